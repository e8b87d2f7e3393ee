/*
 * Keeps the menu panel and its separator on four Live tabs in step with one switch button in the
 * live-view settings flyout and with stored registry values. Init wires the button and loads its
 * saved state. The SetMenuPanelState methods apply one tab's stored state. A toggle writes the new
 * state into every tab's data and display, then saves it as the shared setting.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Flyouts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using System;
using System.Windows;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    /// <summary>
    /// LiveMenuの表示部をコントロールするクラス
    /// </summary>
    public class LiveMenuControl
    {
        /// <summary>
        /// The master window supplies the four Live tab items; the flyout supplies the switch
        /// button.
        /// </summary>
        private MasterWindow _masterWindow;
        private MenuFlyoutWindow _menuFlyout;

        /// <summary>
        /// メニューの表示部をコントロールするクラスのコンストラクタ
        /// </summary>
        /// <param name="masterWindow">親ウィンドウ</param>
        /// <param name="menuFlyout">Flyout</param>
        public LiveMenuControl(MasterWindow masterWindow, MenuFlyoutWindow menuFlyout)
        {
            _masterWindow = masterWindow;
            _menuFlyout = menuFlyout;
        }
        /// <summary>
        /// バーの初期化
        /// </summary>
        public void Init()
        {
            // The handler is attached before IsChecked is assigned, so a change event raised by
            // that assignment reaches the handler.
            _menuFlyout.LiveViewSettingFlyout.MenuPanel.CheckChanged += MenuPanel_CheckChanged;
            _menuFlyout.LiveViewSettingFlyout.MenuPanel.IsChecked = RegistryAssistant.Instance.OpeData.LiveFormMenuPanelVisible;
        }

        /// <summary>
        /// MenuPanelの表示状態を登録内容で設定する。コントロールの利用者向け。
        /// (LiveTabItem.xamlにコントロールが渡されるので、登録内容の確認などがしやすくする)
        /// <para/>
        /// FormBase.ControlKindI_PnlCtrl1のぶんを設定
        /// </summary>
        public void SetMenuPanelState1()
        {
            menuDisplayInit(RegistryAssistant.Instance.Live1Data, _masterWindow.Live1TabItem);
        }

        /// <summary>
        /// MenuPanelの表示状態を登録内容で設定する。コントロールの利用者向け。
        /// (LiveTabItem.xamlにコントロールが渡されるので、登録内容の確認などがしやすくする)
        /// <para/>
        /// FormBase.ControlKindI_PnlCtrl2のぶんを設定
        /// </summary>
        public void SetMenuPanelState2()
        {
            menuDisplayInit(RegistryAssistant.Instance.Live2Data, _masterWindow.Live2TabItem);
        }

        /// <summary>
        /// MenuPanelの表示状態を登録内容で設定する。コントロールの利用者向け。
        /// (LiveTabItem.xamlにコントロールが渡されるので、登録内容の確認などがしやすくする)
        /// <para/>
        /// FormBase.ControlKindI_PnlCtrl3のぶんを設定
        /// </summary>
        public void SetMenuPanelState3()
        {
            menuDisplayInit(RegistryAssistant.Instance.Live3Data, _masterWindow.Live3TabItem);
        }

        /// <summary>
        /// MenuPanelの表示状態を登録内容で設定する。コントロールの利用者向け。
        /// (LiveTabItem.xamlにコントロールが渡されるので、登録内容の確認などがしやすくする)
        /// <para/>
        /// FormBase.ControlKindI_PnlCtrl4のぶんを設定
        /// </summary>
        public void SetMenuPanelState4()
        {
            menuDisplayInit(RegistryAssistant.Instance.Live4Data, _masterWindow.Live4TabItem);
        }

        /// <summary>
        /// マスターウィンドウで設定したショートカットキーによって表示を切り替えた場合に呼び出され、
        /// SwichButtonの表示が変わる
        /// </summary>
        /// <param name="isChecked"></param>
        public void MenuPanel_CheckChanged(bool isChecked)
        {
            // Each call skips a tab whose stored visibility already equals isChecked, so only tabs
            // that differ are redrawn.
            menuHideIndication(RegistryAssistant.Instance.Live1Data, _masterWindow.Live1TabItem, isChecked);
            menuHideIndication(RegistryAssistant.Instance.Live2Data, _masterWindow.Live2TabItem, isChecked);
            menuHideIndication(RegistryAssistant.Instance.Live3Data, _masterWindow.Live3TabItem, isChecked);
            menuHideIndication(RegistryAssistant.Instance.Live4Data, _masterWindow.Live4TabItem, isChecked);
            // The shared setting is written after the per-tab updates; it is what Init reads back
            // into the button.
            RegistryAssistant.Instance.OpeData.LiveFormMenuPanelVisible = isChecked;
        }

        /// <summary>
        /// Menu Panel の表示状態を登録内容で設定する。
        /// </summary>
        /// <param name="reg">画面管理レジストリ</param>
        /// <param name="tab">対象のLiveTabItem</param>
        private void menuDisplayInit(RegistryAssistant.LiveMaintenanceData reg, LiveTabItem tab)
        {
            // A missing registry entry or tab leaves the display untouched.
            if (reg == null || tab == null)
            {
                return;
            }
            // The menu panel opens only when the operation panel is visible and the close flag is
            // set. For example, visible true and close flag true gives true; visible false gives
            // false whatever the flag.
            bool bValue = reg.LiveFormOperationPanelVisible ? reg.LiveCtrlPanelCloseFlag : false;

            // The separator needs both a visible operation panel and PanelBarFlag; otherwise it is
            // collapsed.
            if (reg.LiveFormOperationPanelVisible)
            {
                tab.LiveTabItemContent.MenuSepalator.Visibility = RegistryAssistant.Instance.PanelBarFlag ? Visibility.Visible : Visibility.Collapsed;
            }
            else
            {
                tab.LiveTabItemContent.MenuSepalator.Visibility = Visibility.Collapsed;
            }

            tab.LiveTabItemContent.SetMenuPanelState(bValue);
        }

        /// <summary>
        /// Live画面描画
        /// </summary>
        /// <param name="reg">画面管理レジストリ</param>
        /// <param name="tab">対象タブ</param>
        /// <param name="isChecked">Hide/Showフラグ</param>
        public void menuHideIndication(RegistryAssistant.LiveMaintenanceData reg, LiveTabItem tab, bool isChecked)
        {
            if (reg == null)
            {
                return;
            }
            // When the requested state equals the stored one, nothing changes, so repeated calls
            // with the same value do no work.
            if (isChecked == reg.LiveFormOperationPanelVisible)
            {
                return;
            }
            try
            {
                // Hiding passes false to SetMenuPanelState; showing replaces it with the tab's
                // stored close flag.
                bool bValue = isChecked;
                // The registry entry is updated before the tab check, so a null tab still records
                // the new state.
                reg.LiveFormOperationPanelVisible = isChecked;
                if (tab != null)
                {
                    if (isChecked)
                    {
                        bValue = reg.LiveCtrlPanelCloseFlag;
                    }

                    separatorHideIndication(tab.LiveTabItemContent.MenuSepalator, isChecked);
                    tab.LiveTabItemContent.SetMenuPanelState(bValue);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// セパレータ表示制御
        /// </summary>
        /// <param name="sep">対象ペインバー</param>
        /// <param name="isChecked">Hide/Showフラグ</param>
        private void separatorHideIndication(VerticalBar sep, bool isChecked)
        {
            if (sep == null)
            {
                return;
            }
            // Showing with PanelBarFlag off leaves the separator's current visibility as it is.
            // menuDisplayInit collapses it in that case.
            if (isChecked)
            {
                if (RegistryAssistant.Instance.PanelBarFlag)
                {
                    sep.Visibility = Visibility.Visible;
                }
            }
            else
            {
                sep.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// スイッチボタンが押されたときに呼び出されるイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuPanel_CheckChanged(object sender, RoutedEventArgs e)
        {
            // The button's new checked state goes to the bool overload, so button clicks and
            // direct calls share one update path.
            var s = sender as SwitchButton;
            MenuPanel_CheckChanged(s.IsChecked);
        }
    }
}
