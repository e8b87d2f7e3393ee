/*
 * A dialog that adds or edits one mail destination, made of a name and an address. The
 * three-argument constructor fills both boxes and keeps the setting number, so the Set button
 * updates that entry; the parameterless one leaves the number at -1, so Set adds a new entry.
 * Saving goes through the remote ASDB object, but only after the logged-on user's info has been
 * read and its AdminFlag checked. The Set button is enabled only while both boxes have text.
 */
using System.Windows;
using System.Windows.Controls;

using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.Account;

using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// 送信先設定ウインドウ
    /// </summary>
    public partial class SenderSettingWindow
    {
        /// <summary>
        /// 送信先設定番号
        /// </summary>
        private int _no = -1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SenderSettingWindow()
        {
            InitializeComponent();
            // Both boxes start empty, so this disables Set until text is entered.
            ChangebtnSetEnable();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="no">送信先設定番号</param>
        /// <param name="name">送信先名</param>
        /// <param name="mailAddr">送信先</param>
        public SenderSettingWindow(int no, string name, string mailAddr)
        {
            InitializeComponent();
            this.txtName.Text = name;
            this.txtMailAddress.Text = mailAddr;
            // Any value other than -1 makes btnSet_Click update entry `no` instead of adding one.
            _no = no;
            ChangebtnSetEnable();
        }

        #region イベント
        private void btnSet_Click(object sender, RoutedEventArgs e)
        {
            UserDataModel data = null;
            // Reads the logged-on user's record from the server on each click, not once when the
            // dialog opens.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref data);
            // When AdminFlag is 0, the message box is shown and the method returns, so nothing is
            // saved and the dialog stays open.
            if (data.AdminFlag == 0)
            {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006,
                                 MessageBoxButton.OK,
                                 MessageBoxImage.Asterisk,
                                 MessageBoxResult.OK,
                                 MessageBoxOptions.None);      
                return;
            }

            // -1 is the "new entry" marker that only the parameterless constructor leaves in
            // place.
            if (_no == -1)
            {
                ASDBRemoteObjectManager.Instance.ASDB.AddMailSetting(this.txtName.Text, this.txtMailAddress.Text);
            }
            else
            {
                ASDBRemoteObjectManager.Instance.ASDB.UpdateMailSetting(_no, this.txtName.Text, this.txtMailAddress.Text);
            }
            // The dialog closes after the add or update call returns; no result value is set for
            // the caller.
            Close();
        }

        private void txtName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The rule is re-checked on name edits so the button tracks the box contents.
            ChangebtnSetEnable();
        }
        #endregion

        private void ChangebtnSetEnable()
        {

            // Whitespace counts as text here; only null or empty disables the button.
            if (!string.IsNullOrEmpty(txtName.Text) && !string.IsNullOrEmpty(txtMailAddress.Text))
                btnSet.IsEnabled = true;
            else
                btnSet.IsEnabled = false;
        }
    }
}
