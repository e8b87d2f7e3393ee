/*
 * Shows the stored mail settings in a WPF list view with a checkbox on each row and one in the
 * header, and lets the user add, edit or delete them. The rows live in a DataTable that is bound
 * to the list view; DispMailSettings refills it from the remote ASDB object, and
 * GetSelectedSettings reads back the checked rows. The add, edit and delete handlers open
 * SenderSettingWindow or call DeleteMailSetting, then reload the list and reset the buttons. Two
 * flags keep the row checkbox handler and the header routine from undoing each other's work.
 * Entries are capped at MAX_REGIST_COUNT.
 */
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    using System;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Windows;
    using System.Windows.Controls;

    using Lorvolin.Bus.Asx.FW.Account;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
    using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

    /// <summary>
    /// メール設定パーツ
    /// </summary>
    public partial class MailPart : System.Windows.Controls.Grid, IDisposable
    {
        #region 定数

        /// <summary>
        /// The Add button is disabled once the list view holds this many items, and the count label
        /// shows the total against it, as in "7/100".
        /// </summary>
        private const int MAX_REGIST_COUNT = 100; // メール登録上限数
        /// <summary>
        /// Column names of the bound table. The setting column is typed object and holds the whole
        /// MailSettingData, so a row can be mapped back to its MailID.
        /// </summary>
        private const string DT_COL_CHECK_STATUS = "IsChecked";
        private const string DT_COL_NAME = "Name";
        private const string DT_COL_MAIL_ADDRES = "MailAddress";
        private const string DT_COL_MAIL_SETTING_DATA = "MailSettingData";

        #endregion

        #region メンバ変数

        /// <summary>
        /// リストビューのデータバインドに使用するデータテーブル
        /// </summary>
        private DataTable _mailListDataTalbe;

        /// <summary>
        /// チェックされたメール設定ID群
        /// </summary>
        private Collection<MailSettingData> _mailIDList;

        /// <summary>
        /// ヘッダcheckbox状態
        /// </summary>
        private bool _headerCheckingFlag;

        /// <summary>
        /// リストcheckbox状態
        /// </summary>
        private bool _listCheckingFlag;

        #endregion

        #region public プロパティ

        /// <summary>
        /// チェックされたメール設定ID群
        /// </summary>
        public Collection<MailSettingData> MailIDList 
		{
			get { return this._mailIDList; }
			// Rows whose MailID is in this list start out checked on the next DispMailSettings
			// call, which then sets the field to null, so each list is used only once.
			set { this._mailIDList = value; }
		}

        #endregion

        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MailPart()
        {
            this.InitializeComponent();

            this._mailListDataTalbe = new DataTable("MailAddresDataList");
            this._mailListDataTalbe.Columns.Add(new DataColumn(DT_COL_CHECK_STATUS, typeof(bool)));
            this._mailListDataTalbe.Columns.Add(new DataColumn(DT_COL_NAME, typeof(string)));
            this._mailListDataTalbe.Columns.Add(new DataColumn(DT_COL_MAIL_ADDRES, typeof(string)));
            this._mailListDataTalbe.Columns.Add(new DataColumn(DT_COL_MAIL_SETTING_DATA, typeof(object)));
            // The list view binds through its DataContext, so later row changes reach the screen
            // without rebinding.
            this.lvwMailingList.DataContext = this._mailListDataTalbe;

            // The list is still empty here, so this leaves Add enabled and both Modify and Delete
            // disabled.
            InitializeButtonEnabled();
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// lvwMailinglist_SelectedIndexChanged
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">EventArgs</param>
        private void lvwMailingList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Button state follows the list view's selected items, while ModBtn_Click and
            // DelBtn_Click act on the checked rows.
            InitializeButtonEnabled();
        }

        /// <summary>
        /// AddButton_Click
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">EventArgs</param>
        private void AddBtn_Click(object sender, RoutedEventArgs e)
        {
            SenderSettingWindow window = new SenderSettingWindow();
            // ShowDialog blocks until the dialog closes, and the list is reloaded whatever the
            // dialog's result.
            window.ShowDialog();

            this.DispMailSettings(); // 表示更新
            this.InitializeButtonEnabled();
        }

        /// <summary>
        /// ModButton_Click
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">EventArgs</param>
        private void ModBtn_Click(object sender, RoutedEventArgs e)
        {
            Collection<MailSettingData> settings = this.GetSelectedSettings();

            // If no row is checked, nothing happens.
            if (settings.Count < 1)
            {
                return;
            }

            // Only the first checked row in table order is edited, even when several rows are
            // checked.
            MailSettingData data = settings[0];

            SenderSettingWindow window = new SenderSettingWindow(data.MailID, data.Name, data.MailAddr);
            window.ShowDialog();

            this.DispMailSettings(); // 表示更新
            this.InitializeButtonEnabled();
        }

        /// <summary>
        /// DelButton_Click
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">EventArgs</param>
        private void DelBtn_Click(object sender, RoutedEventArgs e)
        {
            UserDataModel userData = null;
            // The logged-on user's record is read again from ASDB on every delete and comes back
            // through the ref argument.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref userData);

            // Users of the General admin type get an information message and cannot delete.
            if (userData.AdminFlag == (int)Lorvolin.Bus.Asx.Logic.AsDB.AdminType.General)
            {
                System.Windows.MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Information);

                return;
            }

            Collection<MailSettingData> settings = this.GetSelectedSettings();

            if (settings.Count < 1)
            {
                return;
            }

            Collection<int> ids = new Collection<int>();

            foreach (MailSettingData setting in settings)
            {
                ids.Add(setting.MailID);
            }

            // Confirmation is asked only after the permission check and the empty check pass, and
            // Cancel leaves the data unchanged.
            if (System.Windows.MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_DELETE, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.Cancel)
            {
                return;
            }

            // All checked IDs are deleted in one call, then the list and the buttons are
            // refreshed.
            ASDBRemoteObjectManager.Instance.ASDB.DeleteMailSetting(ids);
            this.DispMailSettings(); // 表示更新
            this.InitializeButtonEnabled();
        }

        /// <summary>
        /// リストのチェック変更時にヘッダのチェック状態を更新
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">EventArgs</param>
        private void MailList_CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // ヘッダ操作中はリスト側の処理を行わない
            if (!this._headerCheckingFlag)
            {
                // While this flag is set, chkMailingList_CheckedChanged skips its loop. Setting
                // the header state below therefore cannot push that state onto every row.
                this._listCheckingFlag = true;

                // The row is taken from the sender checkbox's data context, so it is the row
                // that holds the clicked checkbox.
                DataRowView drv = ((System.Windows.Controls.CheckBox)sender).DataContext as DataRowView;
                if (drv != null)
                {
                    bool check = false;
                    MailSettingData tmpData = drv.Row.Field<MailSettingData>(DT_COL_MAIL_SETTING_DATA);

                    // The clicked row gets the checkbox's state written in, and other rows only
                    // have their state read. The loop stops at the first checked row. For example,
                    // with row A checked and row B being unchecked, it stops at A and the header
                    // stays checked. If no row is left checked, check ends false and the header
                    // clears. A clicked row that comes after an earlier checked row is not
                    // reached.
                    foreach (DataRow row in this._mailListDataTalbe.Rows)
                    {
                        if (((MailSettingData)row[DT_COL_MAIL_SETTING_DATA]).MailID == tmpData.MailID)
                        {
                            check = Convert.ToBoolean(((System.Windows.Controls.CheckBox)sender).IsChecked);
                            row[DT_COL_CHECK_STATUS] = check;
                            // EndEdit commits the edit to the row.
                            row.EndEdit();
                        }
                        else
                        {
                            check = Convert.ToBoolean(row[DT_COL_CHECK_STATUS]);
                        }

                        if (check) // 一つでもチェックついてたらヘッダのチェックは付ける
                        {
                            break;
                        }
                    }

                    MailListHeaderChkBox.IsChecked = check;
                }
            }

            // This is cleared on both paths, so the next header change is handled again.
            this._listCheckingFlag = false;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 設定情報を表示
        /// </summary>
        public void DispMailSettings()
        {
            Collection<MailSettingData> settings = new Collection<MailSettingData>();
            // The remote call fills settings through the ref argument.
            ASDBRemoteObjectManager.Instance.ASDB.GetMailSetting(ref settings);

            // Existing rows are dropped before the table is refilled, so repeated calls do not add
            // duplicates.
            this._mailListDataTalbe.Clear();

            // This becomes true if any row is pre-checked from _mailIDList, and the header
            // checkbox is set from it at the end.
            bool check = false;
            foreach (MailSettingData setting in settings)
            {
                DataRow row = this._mailListDataTalbe.NewRow();
                row[DT_COL_NAME] = setting.Name;
                row[DT_COL_MAIL_ADDRES] = setting.MailAddr;
                row[DT_COL_MAIL_SETTING_DATA] = setting;
                row[DT_COL_CHECK_STATUS] = false;

                if (this._mailIDList != null)
                {
                    foreach (MailSettingData tmpData in this._mailIDList)
                    {
                        if (setting.MailID == tmpData.MailID)
                        {
                            row[DT_COL_CHECK_STATUS] = true;

                            check = true;
                            break;
                        }
                    }
                }

                this._mailListDataTalbe.Rows.Add(row);
            }

            Action proc = () => {
                this._mailListDataTalbe.AcceptChanges();
            };

            // Dispatcher.Invoke runs AcceptChanges on the list view's thread and waits for it to
            // finish.
            this.lvwMailingList.Dispatcher.Invoke(proc);

            // For example, 7 bound items gives "7/100".
            this.lblCount.Text = this.lvwMailingList.Items.Count.ToString() + "/" + MAX_REGIST_COUNT;
            // The preselection list is used up here.
            this._mailIDList = null;

            this.MailListHeaderChkBox.IsChecked = check;
        }

        /// <summary>
        /// リストビューcheckbox操作
        /// </summary>
        /// <param name="checkState">チェック状態</param>
        public void chkMailingList_CheckedChanged(bool checkState)
        {
            // This is skipped while the row handler is updating the header, so a header change
            // caused by one row does not set every row.
            if (!this._listCheckingFlag)
            {
                this._headerCheckingFlag = true;

                foreach (object r in this._mailListDataTalbe.Rows)
                {
                    DataRow row = (DataRow)r;

                    // Every row gets the header's state, including rows the user never touched.
                    row[DT_COL_CHECK_STATUS] = checkState;
                }

                Action proc = () => {
                    this._mailListDataTalbe.AcceptChanges();
                };

                this.lvwMailingList.Dispatcher.Invoke(proc);
            }

            this._headerCheckingFlag = false;
        }

        /// <summary>
        /// 選択済み GetSelectedSettings
        /// </summary>
        /// <returns>選択済メール設定情報群</returns>
        public Collection<MailSettingData> GetSelectedSettings()
        {
            // Checked rows are returned in table order, and the collection is empty when none is
            // checked.
            Collection<MailSettingData> datas = new Collection<MailSettingData>();

            foreach (DataRow row in this._mailListDataTalbe.Rows)
            {
                MailSettingData data = (MailSettingData)row[DT_COL_MAIL_SETTING_DATA];

                if (Convert.ToBoolean(row[DT_COL_CHECK_STATUS]))
                {
                    datas.Add(data);
                }
            }

            return datas;
        }

        /// <summary>
        /// メール管理ボタンデータ設定 InitializeButtonEnabled
        /// </summary>
        private void InitializeButtonEnabled()
        {
            // At 100 or more items, Add is turned off.
            if (this.lvwMailingList.Items.Count >= MAX_REGIST_COUNT)
            {
                this.AddBtn.IsEnabled = false;
            }
            else
            {
                this.AddBtn.IsEnabled = true;
            }

            // With no selection, Modify and Delete are both off. With several selected, only
            // Delete is on. With exactly one, both are on.
            if (this.lvwMailingList.SelectedItems.Count < 1)
            {
                this.ModBtn.IsEnabled = false;
                this.DelBtn.IsEnabled = false;
            }
            else if (this.lvwMailingList.SelectedItems.Count > 1)
            {
                this.ModBtn.IsEnabled = false;
                this.DelBtn.IsEnabled = true;
            }
            else
            {
                this.ModBtn.IsEnabled = true;
                this.DelBtn.IsEnabled = true;
            }
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        /// <param name="disposing">フラグ</param>
        protected virtual void Dispose(bool disposing)
        {
            // The DataTable is released only when disposing is true. Setting the field to null
            // makes a second Dispose call do nothing.
            if (disposing)
            {
                if (this._mailListDataTalbe != null)
                {
                    this._mailListDataTalbe.Dispose();
                    this._mailListDataTalbe = null;
                }
            }
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Dispose(true) has already released everything, so finalization is suppressed.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
