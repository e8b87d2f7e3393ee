using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts
{
    /// <summary>
    /// UserSettingPart.xaml 的互動邏輯
    /// </summary>
    public partial class UserSettingPart : Grid
    {
        /// <summary>
        /// Builds the user settings tabs; on the ASM290 lineup the three user tabs are taken out,
        /// leaving the administrator tab.
        /// </summary>
        public UserSettingPart()
        {
            InitializeComponent();

            if (ConstantManager.Lineup == ConstantManager.LineupValue.ASM290)
            {
                Tab.Items.Remove(BasicUserSettingTabItem);
                Tab.Items.Remove(LevelSettingTabItem);
                Tab.Items.Remove(UserRegistTabItem);
            }
        }

        /// <summary>
        /// UserRegistTabItem選択時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserRegistTabItem_Selected(object sender, RoutedEventArgs e)
        {
            //編集中でないときは最新の情報にする
            if (!RegUser.IsEditing)
            {
                // Reloads from the stored settings only when nothing is being edited, so switching
                // back to this tab never discards unsaved input.
                RegUser.InitializeSetting();
            }
        }
    }
}
