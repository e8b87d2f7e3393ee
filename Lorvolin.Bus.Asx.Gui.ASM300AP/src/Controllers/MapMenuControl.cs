/*
 * Connects the map view settings flyout to the map tab. Init subscribes to the menu panel's
 * CheckChanged event. Each switch change is then compared with the stored registry flag for
 * operation panel visibility. Only a differing value is passed to the map tab content to show or
 * close its control panel. The constructor only stores the two windows, so Init must be called
 * before switch changes have any effect.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Flyouts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers
{
    /// <summary>
    /// MapMenuControl
    /// </summary>
    public class MapMenuControl    //066
    {
        private MasterWindow _masterWindow;
        private MenuFlyoutWindow _menuFlyout;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="masterWindow">MainWindow(MasterWindow)を指定してください。</param>
        /// <param name="menuFlyout">menuFlyoutを指定してください。</param>
        public MapMenuControl(MasterWindow masterWindow, MenuFlyoutWindow menuFlyout)    //066
        {
            this._masterWindow = masterWindow;
            this._menuFlyout = menuFlyout;                       //066
        }
        /// <summary>
        /// Call once after construction; each further call subscribes the same handler again.
        /// </summary>
        public void Init()
        {
            //イベントハンド―ラセット
            _menuFlyout.MapViewSettingFlyout.MenuPanel.CheckChanged += MenuPanel_CheckChanged;
        }

        private void MenuPanel_CheckChanged(object sender, RoutedEventArgs e)
        {
            SwitchButton s = sender as SwitchButton;
            // The comparison is against the persisted registry flag, not against the switch's
            // previous state.
            if (s.IsChecked == RegistryAssistant.Instance.MapData.MapFormOperationPanelVisible)
            {
                // 状態に変化がなければ何もしない
                return;
            }

            try
            {
                // マップのパネルの表示切替
                _masterWindow.MapTabItem.MapTabItemContent.MapCtrlPanelCloseFlag(s.IsChecked);                             // 066
            }
            catch (Exception)
            {
                //何もしない
            }
        }
    }
}
