/*
 * Edits the PcMorDispTextPosition and PcMorDispTextFlag fields of a DispTextSettingModel. They are
 * loaded with GetPcMorDispTextSetting and saved with UpdatePcMorDispTextSetting. This panel has no
 * font size and runs no input validation before saving. It uses the same six-entry position table
 * as the other text panel, and the items are bound before the stored position is applied. Saving
 * uses the same AdminFlag gating and then sends a System settings notification.
 */
using System.Windows;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// SystemInnerTextSettingMOR.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemInnerTextSettingMOR
    {
        /// <summary>
        /// SystemInnerTextSettingMOR
        /// </summary>
        public SystemInnerTextSettingMOR()
        {
            // InitializeComponent runs before InitializeSetting because the combo box and toggle
            // must already exist.
            InitializeComponent();

            //初期表示
            this.InitializeSetting();

            //権限確認
            UserDataModel userInfo = null;
            // Fetches the logged-on user's record. Only AdminFlag 1 keeps the Save button enabled.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq,
                ref userInfo);
            if (userInfo.AdminFlag != 1)
            {
                SaveBtn.IsEnabled = false;
            }

        }

        #region Event
        /// <summary>
        /// 保存ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveBtn_Click(object sender, RoutedEventArgs e)
        {
            //設定保存値インスタンス生成
            DispTextSettingModel model = new DispTextSettingModel();

            //権限確認
            UserDataModel userInfo = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq,
                ref userInfo);

            // A nonzero AdminFlag proceeds. Zero only shows the permission message.
            if (userInfo.AdminFlag != 0)
            {
                //画面の値から設定保存値インスタンスに設定
                model.PcMorDispTextPosition = (int)DispPositionCmb.SelectedValue;
                // Only the two PcMor properties are set on this fresh model before
                // UpdatePcMorDispTextSetting receives it.
                model.PcMorDispTextFlag = TextVisibilityTgl.IsChecked;
                //DBに自身の設定を保存
                ASDBRemoteObjectManager.Instance.ASDB.UpdatePcMorDispTextSetting(model);

                //最新化処理
                NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.System);
            }
            else
            {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006,
                    MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
            }
        }
        #endregion

        #region Method
        /// <summary>
        /// 初期表示設定処理
        /// </summary>
        private void InitializeSetting()
        {
            //設定保存値インスタンス生成
            DispTextSettingModel model = new DispTextSettingModel();

            //設定保存値をDBから取得
            ASDBRemoteObjectManager.Instance.ASDB.GetPcMorDispTextSetting(ref model);

            //テキスト表示するかのComboBox用choice生成
            this.SettingComboBoxResource();

            //設定保存値から画面の値に設定
            DispPositionCmb.SelectedValue = model.PcMorDispTextPosition;

            // The toggle is set explicitly in both branches from the stored flag.
            if (model.PcMorDispTextFlag)
            {
                TextVisibilityTgl.IsChecked = true;
            }
            else
            {
                TextVisibilityTgl.IsChecked = false;
            }
        }

        /// <summary>
        /// ComboBox用ResourceDictionary設定
        /// </summary>
        private void SettingComboBoxResource()
        {
            //テキスト表示するかのComboBox用choice
            var dt = new System.Data.DataTable("DispPositionTable");
            // Six rows pair resource labels with position codes 0 to 5, the same codes the stored
            // PcMorDispTextPosition uses.
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(int));
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0008_0002, 0);
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0008_0003, 1);
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0008_0004, 2);
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0008_0005, 3);
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0008_0006, 4);
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0008_0007, 5);
            // The combo box displays Text and exposes Value as SelectedValue. The save handler
            // casts that Value to int.
            DispPositionCmb.ItemsSource = dt.DefaultView;
            DispPositionCmb.DisplayMemberPath = "Text";
            DispPositionCmb.SelectedValuePath = "Value";
        }
        #endregion

    }
}
