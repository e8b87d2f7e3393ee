/*
 * Lets an account holder with rights choose, per account, which camera group or sequence is shown
 * when monitoring starts, and saves that choice to the remote database. The constructor fills
 * UserList with the admin account and the ordinary users, and caches the group and sequence master
 * lists. Selecting an account stores its model in _selectUserInfo, rebuilds cboStartMonitor from
 * the cached masters for the stored mode, and selects the stored value. Switching radio buttons
 * first saves the combo's current value into the model field for the mode being left, so both the
 * group and the sequence choice survive a toggle. btnSet_Click checks the logged-on account's
 * rights, writes the radio mode and combo value into the model, sends it to the database and
 * reloads the list.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using System.Threading.Tasks;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// MonitorInnerOperationMonitor.xaml の相互作用ロジック
    /// </summary>
    public partial class MonitorInnerOperationMonitor : UserControl
    {
        /// <summary>
        /// 最大ユーザー情報数
        /// </summary>
        private int _maxUserCount = int.Parse(ConstantManager.Instance.GetAsString("MaxUser"));

        /// <summary>
        /// シーケンスマスタ情報保持変数
        /// </summary>
        private Collection<SequenceListModel> _colSeqSettingModel = new Collection<SequenceListModel>();
        
        /// <summary>
        /// グループマスタ情報保持変数
        /// </summary>
        private Collection<GroupSettingModel> _colGroupSettingModel = new Collection<GroupSettingModel>();

        /// <summary>
        /// Holds either the AdminUserSettingModel or a UserSettingDataModel, taken from a list
        /// item's Tag or a tree item's UserInfo. It is the same instance the list holds, so the
        /// radio handler and the update methods change the listed model in place. It stays null
        /// until the first selection, which btnSet_Click checks.
        /// </summary>
        private object _selectUserInfo = null;

        /// <summary>
        /// Mode the combo currently lists: 0 (START_MONITOR_STATUS_GROUP) or 1
        /// (START_MONITOR_STATUS_SEQUENCE). rdoStartMonitor_Checked compares the radio state with
        /// it to tell a real mode switch from a re-check of the same mode.
        /// </summary>
        private int preSelectStartMonitorStatus;

        /// <summary>
        /// 表示名
        /// </summary>
        private const string DISPLAY_NAME = "Text";

        /// <summary>
        /// 値
        /// </summary>
        private const string VALUE_NAME = "Value";

        /// <summary>
        /// 起動監視設定コンボボックス
        /// </summary>
        private const string START_MONITOR_COMBOBOX = "StartMonitorComboBox";

        /// <summary>
        /// グループ
        /// </summary>
        private const int START_MONITOR_STATUS_GROUP = 0;

        /// <summary>
        /// シーケンス
        /// </summary>
        private const int START_MONITOR_STATUS_SEQUENCE = 1;

        /// <summary>
        /// インスタンスを作成します。
        /// </summary>
        public MonitorInnerOperationMonitor()
        {
            // InitializeComponent
            InitializeComponent();

            //ユーザー情報一覧
            SetUserInfoList();

            // Group and sequence masters are read only once, here; every later rebuild of
            // cboStartMonitor filters these cached collections.
            SetSelectedItems();

            //起動監視設定非表示
            pnlStartMonitorSetting.Visibility = Visibility.Hidden;

            //管理者チェック
            UserDataModel loginUser = null;
            // The set button stays enabled only when the logged-on account's AdminFlag equals
            // Admin; any other flag disables it. btnSet_Click still re-reads the account and
            // repeats its own rights checks at click time.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref loginUser);
            if (loginUser.AdminFlag != (int)Lorvolin.Bus.Asx.Logic.AsDB.AdminType.Admin)
            {
                btnSet.IsEnabled = false;
            }
        }

        #region FilterTextBox_FilterButtonClick
        /// <summary>
        /// フィルター文字から表示するリストをフィルター処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void UserFilter_FilterButtonClick(object sender, FilterButtonClickEventArgs e)
        {
            //nullではない場合
            if (e.InputString != null)
            {
                //別スレッドで実行
                await Task.Run(() =>
                {
                    //GUIの操作部分のみ、呼び出し元スレッドで実行
                    //ユーザーID部分一致検索を行う。
                    SearchTreeViewItem(e.InputString, UserList);
                });
            }
        }
        #endregion

        #region SearchTreeViewItem
        /// <summary>
        /// フィルター処理を行う
        /// </summary>
        /// <param name="searchStr">検索文字</param>
        /// <param name="bindingSouceList">検索対象list</param>
        /// <returns>
        /// 検索した内容にヒットするアイテムの有無<br/>
        /// true:存在 false:存在しない
        /// </returns>
        private bool SearchTreeViewItem(string searchStr, ListBox bindingSouceList)
        {
            //見つかったかどうかを保持する変数
            bool isHit = false;

            //GUIの操作部分のみ、UIスレッドで実行
            this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    //一覧にフィルター処理を行なう
                    foreach (ListBoxItem item in bindingSouceList.Items)
                    {
                        //入力値を半角必須化し大文字・小文字を判定しないように変更
                        string bufItem = "";
                        string bufSearch = "";
                        // Uppercasing makes the match case-insensitive, and StrConv with Narrow
                        // folds full-width characters to half-width. For example, an item "ＡＢｃ"
                        // becomes "ABC" and a typed "ab" becomes "AB", so the item matches.
                        try
                        {
                            // ToUpper()で大文字化し、VisualBasicの文字種変換関数を使用して
                            // 半角英数字を確実に半角化する
                            bufItem = Microsoft.VisualBasic.Strings.StrConv(item.Content.ToString().ToUpper(),
                                            Microsoft.VisualBasic.VbStrConv.Narrow);
                            bufSearch = Microsoft.VisualBasic.Strings.StrConv(searchStr.ToUpper(),
                                            Microsoft.VisualBasic.VbStrConv.Narrow);
                        }
                        catch(ArgumentException)
                        {
                            // StrConvで処理できない場合は大文字化のみ行う
                            bufItem = item.Content.ToString().ToUpper();
                            // If StrConv rejects the input, the filter still works, with case
                            // folding only.
                            bufSearch = searchStr.ToUpper();
                        }
                        //部分一致検索
                        if (bufItem.Contains(bufSearch))
                        {
                            //存在する場合はtrue
                            isHit = true;
                            // An empty search string is contained in every string, so clearing the
                            // filter makes all items visible again.
                            item.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            // Collapsed, unlike Hidden, also removes the non-matching item from
                            // the list layout.
                            item.Visibility = Visibility.Collapsed;
                        }
                    }
                }));
            return isHit;
        }
        #endregion

        #region TreeViewItem_MouseLeftButtonDown
        /// <summary>
        /// ユーザー選択時の起動監視設定表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TreeViewItem_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Exact type test, so a class derived from UserTreeViewItem is ignored. On a match,
            // the same load steps as a list selection run on the item's UserInfo.
            if (sender.GetType() == typeof(UserTreeViewItem))
            {
                UserTreeViewItem treeViewItem = sender as UserTreeViewItem;

                _selectUserInfo = treeViewItem.UserInfo;

                int startMonitorStatus = GetStartMonitorStatus(_selectUserInfo);
                // Any non-zero stored status is treated as sequence mode; for example, a stored 2
                // becomes 1. The combo therefore only ever lists groups (0) or sequences (1).
                startMonitorStatus = startMonitorStatus == 0 ? 0 : 1;
                // The combo's rows must be rebuilt for the mode before SetSelectedUserInfo assigns
                // SelectedValue, because that value is looked up among the current rows.
                InitializeControlStartMonitor(startMonitorStatus);

                SetSelectedUserInfo(startMonitorStatus);
            }
        }
        #endregion TreeViewItem_MouseLeftButtonDown

        #region UserList_SelectionChanged
        /// <summary>
        /// Shows the start-monitor panel for the selected row and loads that account's stored mode
        /// and value. With no selection, for example after SetUserInfoList clears the list, the
        /// panel is hidden.
        /// </summary>
        private void UserList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ListBoxItem listBoxItem = UserList.SelectedItem as ListBoxItem;
            if(listBoxItem != null)
            {
                pnlStartMonitorSetting.Visibility = Visibility.Visible;

                // The row's Tag decides the model type: SetUserInfoList tags the admin row with an
                // AdminUserSettingModel and each ordinary user row with a UserSettingDataModel.
                if (listBoxItem.Tag.GetType() == typeof(AdminUserSettingModel))
                {
                    AdminUserSettingModel adminUserInfo = listBoxItem.Tag as AdminUserSettingModel;
                    _selectUserInfo = adminUserInfo;
                    if (adminUserInfo != null)
                    {
                        int startMonitorStatus = GetStartMonitorStatus(adminUserInfo);
                        startMonitorStatus = startMonitorStatus == 0 ? 0 : 1;
                        InitializeControlStartMonitor(startMonitorStatus);
                        SetSelectedUserInfo(startMonitorStatus);
                    }
                }
                else if (listBoxItem.Tag.GetType() == typeof(UserSettingDataModel))
                {
                    UserSettingDataModel userInfo = listBoxItem.Tag as UserSettingDataModel;
                    _selectUserInfo = userInfo;
                    if (userInfo != null)
                    {
                        int startMonitorStatus = GetStartMonitorStatus(userInfo);
                        startMonitorStatus = startMonitorStatus == 0 ? 0 : 1;
                        InitializeControlStartMonitor(startMonitorStatus);
                        SetSelectedUserInfo(startMonitorStatus);
                    }
                }
            }
            else
            {
                pnlStartMonitorSetting.Visibility = Visibility.Hidden;
            }
        }
        #endregion

        #region StartMonitorStatus_Checked
        /// <summary>
        /// On a real mode switch, the combo still lists the old mode's rows, so its value is saved
        /// into that mode's field before the combo is rebuilt. For example, switching from sequence
        /// to group with sequence 5 selected stores StartMonitorSequence = 5. The combo then lists
        /// groups and selects the stored StartMonitorGroup.
        /// </summary>
        private void rdoStartMonitor_Checked(object sender, RoutedEventArgs e)
        {
            if (Convert.ToBoolean(rdoGroup.IsChecked) && preSelectStartMonitorStatus == START_MONITOR_STATUS_SEQUENCE)
            {
                preSelectStartMonitorStatus = START_MONITOR_STATUS_GROUP;
                if (_selectUserInfo.GetType() == typeof(AdminUserSettingModel))
                {
                    AdminUserSettingModel adminUserInfo = _selectUserInfo as AdminUserSettingModel;
                    adminUserInfo.StartMonitorSequence = (int)cboStartMonitor.SelectedValue;
                }
                else if (_selectUserInfo.GetType() == typeof(UserSettingDataModel))
                {
                    UserSettingDataModel userInfo = _selectUserInfo as UserSettingDataModel;
                    userInfo.StartMonitorSequence = (int)cboStartMonitor.SelectedValue;
                }
            }
            else if (Convert.ToBoolean(rdoSequence.IsChecked) && preSelectStartMonitorStatus == START_MONITOR_STATUS_GROUP)
            {
                preSelectStartMonitorStatus = START_MONITOR_STATUS_SEQUENCE;
                if (_selectUserInfo.GetType() == typeof(AdminUserSettingModel))
                {
                    AdminUserSettingModel adminUserInfo = _selectUserInfo as AdminUserSettingModel;
                    adminUserInfo.StartMonitorGroup = (int)cboStartMonitor.SelectedValue;
                }
                else if (_selectUserInfo.GetType() == typeof(UserSettingDataModel))
                {
                    UserSettingDataModel userInfo = _selectUserInfo as UserSettingDataModel;
                    userInfo.StartMonitorGroup = (int)cboStartMonitor.SelectedValue;
                }
            }

            // When neither branch matched, because the radio already agreed with
            // preSelectStartMonitorStatus, the combo is still rebuilt and reselected from the
            // model for the current mode.
            InitializeControlStartMonitor(preSelectStartMonitorStatus);
            SetSelectedUserInfo(preSelectStartMonitorStatus);
        }
        #endregion

        #region btnSet_Click
        /// <summary>
        /// 設定ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is saved until an account has been selected.
            if(_selectUserInfo == null)
            {
                return;
            }
            try
            {
                UserDataModel loginUser = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref loginUser);

                // Rights depend on the account being edited. The admin record needs an Admin
                // login. An ordinary user record is refused to General logins, and a SecondAdmin
                // login is refused only when the target is a different SecondAdmin account; its
                // own record and non-SecondAdmin accounts pass.
                if (_selectUserInfo.GetType() == typeof(AdminUserSettingModel))
                {
                    AdminUserSettingModel adminUserInfo = (AdminUserSettingModel)_selectUserInfo;

                    //管理者権限チェック
                    if (loginUser.AdminFlag != (int)Lorvolin.Bus.Asx.Logic.AsDB.AdminType.Admin)
                    {
                        MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    //ユーザー情報確認
                    if (!CheckUserInfoForSetting())
                    {
                        MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_OUTOFUSE, Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }

                    //登録処理
                    if (UpdateAdminUserInfo(adminUserInfo) != (int)Lorvolin.Bus.Asx.Logic.AsDB.RetValue.OK)
                    {
                        // Any return other than OK is reported as a failure. The model already
                        // holds the new values written by UpdateAdminUserInfo, even when the
                        // database call does not return OK.
                        MessageBox.Show(Properties.Resources.COMMON_0010, Properties.Resources.TAB_SET_0005_0001, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
                else if (_selectUserInfo.GetType() == typeof(UserSettingDataModel))
                {
                    UserSettingDataModel userInfo = (UserSettingDataModel)_selectUserInfo;

                    //ログインユーザー権限チェック
                    if (loginUser.AdminFlag == (int)Lorvolin.Bus.Asx.Logic.AsDB.AdminType.General)
                    {
                        MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    else if (loginUser.AdminFlag == (int)Lorvolin.Bus.Asx.Logic.AsDB.AdminType.SecondAdmin && userInfo.AdminFlag == (int)Lorvolin.Bus.Asx.Logic.AsDB.AdminType.SecondAdmin && userInfo.UserSeq != loginUser.UserSeq)
                    {
                        MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    //リモートチェック
                    if (userInfo.UserClassification == (int)Lorvolin.Bus.Asx.Logic.AsDB.UserClassification.LOCAL_USER)
                    {
                        //ユーザー情報確認
                        if (!CheckUserInfoForSetting())
                        {
                            // Reached only for LOCAL_USER records; other classifications skip this
                            // selection check and go straight to UpdateUserInfo.
                            MessageBox.Show(SettingMessageResource.COM_MSG_TEXT_OUTOFUSE, Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                    }

                    //登録処理
                    if (UpdateUserInfo(userInfo) != (int)ErrorModel.OK)
                    {
                        MessageBox.Show(Properties.Resources.COMMON_0010, Properties.Resources.TAB_SET_0005_0001, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }

                // Reloading clears and refills UserList with freshly fetched models. The selection
                // is dropped, while _selectUserInfo still refers to the saved instance.
                SetUserInfoList();
                
                // The settings-changed notification is raised only after a successful save; early
                // returns and exceptions skip it.
                NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.StartMonitor);
            }
            catch (Exception exp)
            {
                // Any exception from the checks, the update or the reload is only logged; no
                // message box is shown.
                APLog.Print("ERROR", APLog.LogLevel.ERROR,
                    "MonitorInnerOperationMonitor.btnSet_Click : " + exp.ToString());
            }
        }
        #endregion btnSet_Click

        #region SetSelectedItems
        /// <summary>
        /// グループ、シーケンスリストの設定
        /// </summary>
        private void SetSelectedItems()
        {
            //グループマスタ情報取得
            ASDBRemoteObjectManager.Instance.ASDB.GetGroupSetting(ref _colGroupSettingModel);

            //シーケンスマスタ情報取得
            ASDBRemoteObjectManager.Instance.ASDB.GetSequenceList(ref _colSeqSettingModel);
        }
        #endregion SetSelectedItems

        /// <summary>
        /// ユーザー情報の設定
        /// </summary>
        private void SetUserInfoList()
        {
            //リスト初期化
            UserList.Items.Clear();

            //管理者情報取得
            AdminUserSettingModel adminUserInfo = new AdminUserSettingModel();
            // The admin account is added right after the clear, so when it is present it is item
            // 0.
            ASDBRemoteObjectManager.Instance.ASDB.GetAdminUserInfo(ref adminUserInfo);
            if (adminUserInfo != null)
            {
                ListBoxItem listBoxItem = new ListBoxItem() { Content = adminUserInfo.UserId, Tag = adminUserInfo };
                UserList.Items.Add(listBoxItem);
            }

            //ユーザー情報リスト取得
            Collection<UserSettingDataModel> colUserInfo = null;
            // Ordinary users are added only when GetUserList returns OK; otherwise the list holds
            // at most the admin row.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetUserList(ref colUserInfo) == (int)Lorvolin.Bus.Asx.Logic.AsDB.RetValue.OK)
            {
                foreach (UserSettingDataModel userInfo in colUserInfo)
                {
                    ListBoxItem listBoxItem = new ListBoxItem() { Content = userInfo.UserId, Tag = userInfo };

                    //インスタンスの中のパスワードを変更されたパスワードに変更
                    userInfo.Password = userInfo.NewPassword;
                    
                    // The Password assignment changes the model stored in Tag, so the model later
                    // passed to UpdateUserInfo carries NewPassword in its Password field.
                    UserList.Items.Add(listBoxItem);
                }
            }

            // The counter shows listed rows over MaxUser + 1. For example, the admin plus 3 users
            // with MaxUser 10 displays "4/11".
            lblUserCount.Text = UserList.Items.Count.ToString() + "/" + (_maxUserCount + 1);

            return;
        }

        /// <summary>
        /// Reads the model's stored group and sequence ids and selects the group id when status is
        /// 0, otherwise the sequence id. InitializeControlStartMonitor must already have filled the
        /// combo for the same status.
        /// </summary>
        private void SetSelectedUserInfo(int status)
        {
            //起動監視シーケンス・グループ設定
            int group;
            int sequence;
            GetStartMonitorGroupSequence(_selectUserInfo, out group, out sequence);
            // This is set before the radio button is checked. If rdoStartMonitor_Checked is raised
            // by that change, it sees no mode switch and does not overwrite a stored value with
            // the combo's.
            preSelectStartMonitorStatus = status;
            if (status == 0)
            {
                cboStartMonitor.SelectedValue = group;
                rdoGroup.IsChecked = true;
            }
            else
            {
                cboStartMonitor.SelectedValue = sequence;
                rdoSequence.IsChecked = true;
            }
            // A stored id that is not among the filtered rows leaves SelectedValue null. Falling
            // back to 0 selects the unset row, so the later (int) casts of SelectedValue get a
            // number.
            if (cboStartMonitor.SelectedValue == null)
            {
                cboStartMonitor.SelectedValue = 0;
            }
            pnlStartMonitorSetting.Visibility = Visibility.Visible;
            return;
        }

        //起動監視設定の表示状態を初期化
        private void InitializeControlStartMonitor(int status)
        {
            //表示に使うDataTable作成
            DataTable _dtbModeTemp = new DataTable(START_MONITOR_COMBOBOX);
            // Each row is a Text/Value pair. The combo shows Text, and SelectedValue returns the
            // int Value: a CameraGroupSeq, a SequenceSeq, or 0 for the unset row, which is always
            // first.
            _dtbModeTemp.Columns.Add(DISPLAY_NAME, typeof(string));
            _dtbModeTemp.Columns.Add(VALUE_NAME, typeof(int));

            // 未設定
            _dtbModeTemp.Rows.Add(SettingMessageResource.EQP_CTL_UNKNOWN, 0);

            if (status == 0)
            {
                foreach (GroupSettingModel groupSettingModel in _colGroupSettingModel)
                {
                    // 1/4/9/16分割しか表示しない
                    bool set = false;

                    //ここでマトリクスの分割数取得
                    int screenCount = LayoutAssistant.GetScreenCount(groupSettingModel.ScreenCount);

                    //オプション機能契約中か
                    if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MultiMonitor))
                    {
                        // Without the MultiMonitor option, only groups whose layout has at most 16
                        // screens are offered; with the option, every group is listed.
                        if (screenCount <= 16)
                        {
                            set = true;
                        }
                    }
                    else
                    {
                        set = true;
                    }

                    if (set)
                    {
                        _dtbModeTemp.Rows.Add(groupSettingModel.GroupName, groupSettingModel.CameraGroupSeq);
                    }
                }
            }
            else
            {
                //シーケンスマスタの一覧で検索
                foreach (SequenceListModel sequenceSettingModel in _colSeqSettingModel)
                {
                    bool set = false;

                    //オプション機能契約中か
                    if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MultiMonitor))
                    {
                        // Without the option, a sequence qualifies if any of its camera groups
                        // fits in 16 screens. For example, groups of 25 and 9 screens qualify on
                        // the 9, and a sequence with no groups is left out.
                        for (int i = sequenceSettingModel.SeqCameraGroupData.Count - 1; i >= 0; i--)
                        {
                            if (LayoutAssistant.GetScreenCount(sequenceSettingModel.SeqCameraGroupData[i].ScreenCount) <= 16)
                            {
                                set = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        set = true;
                    }

                    if (set)
                    {
                        _dtbModeTemp.Rows.Add(sequenceSettingModel.SequenceName, sequenceSettingModel.SequenceSeq);
                    }
                }
            }

            // Binding through IListSource.GetList hands the combo the table's rows, which
            // DisplayMemberPath and SelectedValuePath read by column name.
            cboStartMonitor.ItemsSource = ((IListSource)_dtbModeTemp).GetList();
            cboStartMonitor.DisplayMemberPath = DISPLAY_NAME;
            cboStartMonitor.SelectedValuePath = VALUE_NAME;
        }

        #region CheckUserInfoForSetting
        /// <summary>
        /// ユーザー情報の入力チェック
        /// </summary>
        /// <returns>OK:true/NG:false</returns>
        /// <remarks></remarks>
        private bool CheckUserInfoForSetting()
        {
            // The rows always include the unset entry, so only having no selection fails; choosing
            // the unset row (value 0) passes. A failure paints the combo with the NG brush, and a
            // pass restores the normal brush.
            bool ret = true;

            Brush backgroundBrush = ResourceAssistant.GetResources("ASMControlBackgroundBrush") as Brush;
            Brush backgroundNgBrush = ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as Brush;
            
            // 起動監視設定
            if (cboStartMonitor.SelectedIndex < 0)
            {
                ret = false;
                cboStartMonitor.Background = backgroundNgBrush;
            }
            else
            {
                cboStartMonitor.Background = backgroundBrush;
            }

            return ret;
        }
        #endregion CheckUserInfoForSetting

        /// <summary>
        /// ユーザーシーケンス取得
        /// </summary>
        /// <returns></returns>
        private int GetUserSeq(object userInfo)
        {
            // Exact type match; any other object, including a derived type, yields 0.
            int userSeq = 0;

            if (userInfo.GetType() == typeof(AdminUserSettingModel))
            {
                AdminUserSettingModel info = userInfo as AdminUserSettingModel;
                userSeq = info.UserSeq;
            }
            else if (userInfo.GetType() == typeof(UserSettingDataModel))
            {
                UserSettingDataModel info = userInfo as UserSettingDataModel;
                userSeq = info.UserSeq;
            }

            return userSeq;
        }

        private int GetStartMonitorStatus(object userInfo)
        {
            // Returns 0, meaning group mode, for any object that is not exactly one of the two
            // models.
            int startMonitorStatus = 0;
            if (userInfo.GetType() == typeof(AdminUserSettingModel))
            {
                AdminUserSettingModel info = userInfo as AdminUserSettingModel;
                startMonitorStatus = info.StartMonitorStatus;
            }
            else if (userInfo.GetType() == typeof(UserSettingDataModel))
            {
                UserSettingDataModel info = userInfo as UserSettingDataModel;
                startMonitorStatus = info.StartMonitorStatus;
            }

            return startMonitorStatus;
        }

        private void GetStartMonitorGroupSequence(object userInfo, out int group, out int sequence)
        {
            // Both outputs default to 0, the unset combo value, when the type does not match.
            group = 0;
            sequence = 0;
            if (userInfo.GetType() == typeof(AdminUserSettingModel))
            {
                AdminUserSettingModel info = userInfo as AdminUserSettingModel;
                group = info.StartMonitorGroup;
                sequence = info.StartMonitorSequence;
            }
            else if (userInfo.GetType() == typeof(UserSettingDataModel))
            {
                UserSettingDataModel info = userInfo as UserSettingDataModel;
                group = info.StartMonitorGroup;
                sequence = info.StartMonitorSequence;
            }
        }

        #region UpdateUserInfo
        /// <summary>
        /// ユーザー情報の更新
        /// </summary>
        /// <returns>更新結果</returns>
        /// <remarks></remarks>
        private int UpdateAdminUserInfo(AdminUserSettingModel adminUserInfo)
        {
            // Writes the radio mode, and the combo value for that mode, into the model before
            // sending it. The other mode's field keeps what rdoStartMonitor_Checked last stored,
            // so both values reach UpdateAdminUserInfo.
            bool isRadioGroup = Convert.ToBoolean(rdoGroup.IsChecked);
            adminUserInfo.StartMonitorStatus = isRadioGroup ? START_MONITOR_STATUS_GROUP : START_MONITOR_STATUS_SEQUENCE;
            if (isRadioGroup)
            {
                adminUserInfo.StartMonitorGroup = (int)cboStartMonitor.SelectedValue;
            }
            else
            {
                adminUserInfo.StartMonitorSequence = (int)cboStartMonitor.SelectedValue;
            }

            return ASDBRemoteObjectManager.Instance.ASDB.UpdateAdminUserInfo(adminUserInfo);
        }

        /// <summary>
        /// Same steps as UpdateAdminUserInfo, for an ordinary user; btnSet_Click compares the
        /// result with ErrorModel.OK.
        /// </summary>
        private int UpdateUserInfo(UserSettingDataModel userInfo)
        {
            bool isRadioGroup = Convert.ToBoolean(rdoGroup.IsChecked);
            userInfo.StartMonitorStatus = isRadioGroup ? START_MONITOR_STATUS_GROUP : START_MONITOR_STATUS_SEQUENCE;
            if (isRadioGroup)
            {
                userInfo.StartMonitorGroup = (int)cboStartMonitor.SelectedValue;
            }
            else
            {
                userInfo.StartMonitorSequence = (int)cboStartMonitor.SelectedValue;
            }

            return ASDBRemoteObjectManager.Instance.ASDB.UpdateUserInfo(userInfo);
        }
        #endregion UpdateUserInfo
    }
}
