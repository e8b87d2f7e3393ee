/*
 * Builds the external-device settings grid and, when constructed with a window, removes inner tabs
 * according to the licensed options and the ExDevice constant. The other-system tab is kept only
 * if AreaFunction or POSFunction is in the option list. The basic tab is removed when ExDevice
 * reads 0. On load, focus is moved to the basic tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts
{
    /// <summary>
    /// 外部機器設定(Device)
    /// </summary>
    public partial class DeviceMngExDeviceSetting : Grid
    {
        /// <summary>
        /// The parameterless constructor only loads the XAML layout, so every tab stays.
        /// </summary>
        public DeviceMngExDeviceSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 外部機器設定を生成
        /// </summary>
        /// <param name="window"></param>
        public DeviceMngExDeviceSetting(Window window)
        {
            InitializeComponent();

            // OPTIONライセンスが入力されていない場合は他システムタブを削除
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AreaFunction) &&
                !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.POSFunction) )
            {
                this.DeviceAnotherSystemTab.Items.Remove(this.DeviceInnerAnotherSystemTab);
            }

            // Any nonzero ExDevice value keeps the basic tab.
            if (ConstantManager.Instance.GetAsInt("ExDevice") == 0)
            {
                // 外部機器未使用の場合は基本タブを削除
                this.DeviceAnotherSystemTab.Items.Remove(this.ExDeviceInnerBasicTab);
            }
        }

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            this.ExDeviceInnerBasicTab.Focus();
        }
    }
}
