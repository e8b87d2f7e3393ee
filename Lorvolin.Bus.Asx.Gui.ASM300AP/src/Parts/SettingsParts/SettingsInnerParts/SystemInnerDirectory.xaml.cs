/*
 * Shows and saves the Active Directory (LDAP) connection settings in a settings panel. On
 * construction, the stored settings are read through the remote ASDB object into the controls, and
 * the Save button is disabled unless the logged-on user's AdminFlag is 1. Saving checks the flag
 * again and validates the fields when the directory service toggle is on. It then copies the
 * controls back into a connection model, writes it, and raises the System settings-changed
 * notification. The directory ID read at load is kept in a field so the saved model carries it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ASMGuiLib = Lorvolin.Bus.Asx.Gui.GuiLib;
using ASMGuiAssistant = Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using ASMSettingDataModel = Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using ASMASDBRemoteObject = Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using ASMAccount = Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// SystemInnerDirectory.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemInnerDirectory : Grid
    {
        #region [Declaration]

        /// <summary>
        /// ActiveDirectoryID from the load in InitializeSetting. No control shows it, so it is kept
        /// here and written into every model that is saved.
        /// </summary>
        int _adID;     // adID
        #endregion

        #region [Constructor]
        /// <summary>
        /// Constructor
        /// </summary>
        public SystemInnerDirectory()
        {
            // InitializeComponent must run first, because InitializeSetting writes into the
            // controls it creates.
            InitializeComponent();
            InitializeSetting();

            Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.UserDataModel userModel = null;
            Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.LogOnUserInfo.UserSeq, ref userModel);
            // Save stays enabled only for AdminFlag 1; any other value disables it.
            if (userModel.AdminFlag != 1)
            {
                SaveBtn.IsEnabled = false;
            }
        }
        #endregion

        #region [Method]
        #region [EventDriven]
        /// <summary>
        /// Clickイベント[Save]ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveBtn_Click(object sender, RoutedEventArgs e)
        {
            Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.UserDataModel userModel = null;
            Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.LogOnUserInfo.UserSeq, ref userModel);
            // Only AdminFlag 0 is rejected here, with an information message; nothing is saved and
            // no notification is raised.
            if (userModel.AdminFlag == 0)
            {
                System.Windows.MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006,
                    MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK, MessageBoxOptions.None);
                return;
            }

            ASMSettingDataModel.ADConnectModel adModel = new ASMSettingDataModel.ADConnectModel();

            // With the directory service on, every field must pass validation before saving. A
            // failure shows the warning and returns, leaving the bad fields highlighted for
            // correction.
            if (DirectoryServiceTgl.IsChecked)
            {
                if (CheckInfoADSetting())
                {
                    adModel = AdSetting(adModel);

                    ASMASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.SetADSetting(adModel);
                }
                else
                {
                    System.Windows.MessageBox.Show(Properties.Resources.TAB_SET_0002_0005_001,
                        Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.None);
                    return;
                }

            }
            else
            {
                // The result is ignored because with the toggle off the check returns true. It
                // still clears old error highlights and may rewrite the address text, which
                // AdSetting then copies.
                CheckInfoADSetting();
                adModel = AdSetting(adModel);

                ASMASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.SetADSetting(adModel);
            }

            // Reached after either save path, so the notification is raised only once a setting
            // has been written.
            ASMGuiAssistant.NotifySettingsAssistant.OnNotifySettingsChanged(TabItems.SettingsType.System);
        }
        #endregion

        /// <summary>
        /// 設定の初期化
        /// </summary>
        private void InitializeSetting()
        {
            //設定
            this.SettingComboBoxResource();

            //Load ADConnectModel
            Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.ADConnectModel adConnectModel = new Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.ADConnectModel();
            // Filled by reference; the remote call supplies the stored values that replace the
            // default model.
            ASMASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetADSetting(ref adConnectModel);

            this._adID = adConnectModel.ActiveDirectoryID;  //ActiveDirectoryID.
            this.DirectoryServiceTgl.IsChecked = adConnectModel.DirectroryServiceFlag ? true : false;
            this.LDAPAddressTxt.Text = adConnectModel.IPAddress; //IPAddress
            this.LDAPPorttext.Text = adConnectModel.Port.ToString(); //Port
            // This works only because the combo items were bound earlier in
            // SettingComboBoxResource. A stored Schema other than 0 matches no item and leaves
            // nothing selected.
            this.LDAPSchemaCmb.SelectedValue = adConnectModel.Schema;   //Schema
            LDAPBaseTxt.Text = adConnectModel.BaseDN;//BaseDN
            this.LDAPBindingTxt.Text = adConnectModel.LogonUser; //LogonUser
            this.LDAPPasswordTxt.Password = adConnectModel.LogonPassword;   //Password

        }
        #region [1] Combo Add Item
        /// <summary>
        /// コンボボックスの項目を設定
        /// </summary>
        private void SettingComboBoxResource()
        {
            // The schema list has a single row, "ActiveDirectory" with value 0. Binding through
            // the Text and Value columns lets SelectedValue be set and read as that int.
            System.Data.DataTable dt = new System.Data.DataTable("IntervalTimeTable");
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(int));
            dt.Rows.Add(new object[] { "ActiveDirectory", 0 });

            // The IListSource cast yields the table's default view, whose rows expose Text and
            // Value to the two member paths below.
            this.LDAPSchemaCmb.ItemsSource = ((System.ComponentModel.IListSource)dt).GetList();
            this.LDAPSchemaCmb.DisplayMemberPath = "Text";
            this.LDAPSchemaCmb.SelectedValuePath = "Value";

        }
        #endregion

        /// <summary>
        /// 設定情報チェック：Administrator
        /// </summary>
        /// <returns></returns>
        private bool CheckInfoADSetting()
        {
            // Both brushes come from application resources. A field's error highlight is later
            // detected by comparing its Background with the error brush.
            System.Windows.Media.Brush normal = ASMGuiAssistant.ResourceAssistant.GetResources("ASMControlBackgroundBrush") as System.Windows.Media.Brush;//グレー
            System.Windows.Media.Brush error = ASMGuiAssistant.ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as System.Windows.Media.Brush;//ピンク
            bool flagOk = true;     // OK状態
            string spArrdess = null;   // eliminateZeroで使用する

            // IPAddress
            ASMGuiLib.CheckAddress checkAddress = new ASMGuiLib.CheckAddress(LDAPAddressTxt.Text, 1, 255);

            // When the address check yields a corrected form in spArrdess, the text box is
            // overwritten with it before validation, whether or not the toggle is on.
            if (checkAddress.eliminateZero(ref spArrdess))
            {
                //ゼロ埋め情報補正
                LDAPAddressTxt.Text = spArrdess;
            }

            // Each field follows this pattern: if it is invalid while the toggle is on, flagOk
            // becomes false and the field gets the error brush; otherwise a leftover error brush
            // is reset to normal. No check returns early, so every bad field is highlighted in one
            // pass.
            if (this.DirectoryServiceTgl.IsChecked && checkAddress.CheckInputData() == false)
            {
                flagOk = false;
                LDAPAddressTxt.Background = error;
            }
            else if (LDAPAddressTxt.Background.Equals(error))
            {
                LDAPAddressTxt.Background = normal;
            }

            // Port
            ASMGuiLib.CheckEquipmentHttpPortNo checkPort = new ASMGuiLib.CheckEquipmentHttpPortNo(LDAPPorttext.Text, 1, 5);

            if (this.DirectoryServiceTgl.IsChecked && checkPort.CheckInputData() == false)
            {
                flagOk = false;
                LDAPPorttext.Background = error;
            }
            else if (LDAPPorttext.Background.Equals(error))
            {
                LDAPPorttext.Background = normal;
            }

            // パスワード
            if (this.DirectoryServiceTgl.IsChecked && LDAPPasswordTxt.Password.Length < 1)
            {
                flagOk = false;
                LDAPPasswordTxt.Background = error;
            }
            else if (LDAPPasswordTxt.Background.Equals(error))
            {
                LDAPPasswordTxt.Background = normal;
            }

            // ベース
            if (this.DirectoryServiceTgl.IsChecked && string.IsNullOrEmpty(LDAPBaseTxt.Text))
            {
                flagOk = false;
                LDAPBaseTxt.Background = error;
            }
            else if (LDAPBaseTxt.Background.Equals(error))
            {
                LDAPBaseTxt.Background = normal;
            }

            // LDAP名
            if (this.DirectoryServiceTgl.IsChecked && string.IsNullOrEmpty(LDAPBindingTxt.Text))
            {
                flagOk = false;
                LDAPBindingTxt.Background = error;
            }
            else if (LDAPBindingTxt.Background.Equals(error))
            {
                LDAPBindingTxt.Background = normal;
            }

            // True when the toggle is off, or when it is on and all five checks passed.
            return flagOk;
        }
        /// <summary>
        /// AD接続設定
        /// </summary>
        /// <param name="adSetting"></param>
        /// <returns></returns>
        private ASMSettingDataModel.ADConnectModel AdSetting(ASMSettingDataModel.ADConnectModel adSetting)
        {
            // Fills and returns the same instance that was passed in; the ID from load ties this
            // save to the loaded setting.
            adSetting.ActiveDirectoryID = this._adID;
            adSetting.DirectroryServiceFlag = this.DirectoryServiceTgl.IsChecked ? true : false;
            adSetting.IPAddress = this.LDAPAddressTxt.Text;
            // Port is copied as the raw text, while the load converted the stored port with
            // ToString.
            adSetting.Port = this.LDAPPorttext.Text;
            // Requires a selected item, because unboxing a null SelectedValue to int throws.
            adSetting.Schema = (int)this.LDAPSchemaCmb.SelectedValue;
            adSetting.BaseDN = this.LDAPBaseTxt.Text;
            adSetting.LogonUser = this.LDAPBindingTxt.Text;
            adSetting.LogonPassword = this.LDAPPasswordTxt.Password;

            return adSetting;
        }
        #endregion
    }
}
