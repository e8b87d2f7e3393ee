/*
 * Shows the licence keys held by the LicenceKeyManage singleton in a list view, lets an admin add,
 * edit or delete keys that are not yet registered, and on OK checks the pending keys, writes them
 * to the database and registry, notifies the service and restarts the application. Data moves from
 * the manager's main and option lists through GetLicenceKey, which turns each entry into a display
 * record with ChangeLicenceList and stores the result in _listRegistKeyInfo. DispLicenceList then
 * rebuilds the rows from that field, and DispErrorLicenceList marks rows that match
 * _listErrorRegistKeyInfo. The OK handler fills that error field when a check fails. Because of
 * this, refreshes must call GetLicenceKey, then DispLicenceList, then DispErrorLicenceList. Rows
 * are matched across handlers by the hyphenated key text, an empty state column and the date
 * string from DateTime.ToString. CheckSelectedItem sets the update and delete buttons from the
 * current selection.
 */
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Controls;
    using System.Reflection;
    using System.Windows.Interop;

    using Lorvolin.Bus.Asx.FW.Account;
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Exceptions;
    using Lorvolin.Bus.Asx.FW.RemoteObjects;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
    using Lorvolin.Bus.Asx.Logic.AsServices;
    using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
    using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;

    #endregion

    /// <summary>
    /// LicenceRegisterPartクラス
    /// </summary>
    public partial class LicenceRegisterPart : Grid
    {
        #region クラス定義
        /// <summary>
        /// ListColumnModelクラス
        /// </summary>
        public class ListColumnModel
        {
            /// <summary>開錠キー番号プロパティ</summary>
            public string UnlockKeyNo { get; set; }
            /// <summary>部品番号プロパティ</summary>
            public string PartNumber { get; set; }
            /// <summary>タイププロパティ</summary>
            public string Type { get; set; }
            /// <summary>ステータスプロパティ</summary>
            public string State { get; set; }
            /// <summary>登録日プロパティ</summary>
            public string RegistDate { get; set; }
            /// <summary>エラーフラグプロパティ</summary>
            public bool IsError { get; set; }
        }
        #endregion

        #region フィールド
        /// <summary>ライセンスキーリスト情報のリスト</summary>
        private List<RegistKeyListInfo> _listRegistKeyInfo = new List<RegistKeyListInfo>();
        /// <summary>ライセンスキーエラー情報のリスト</summary>
        private List<RegistKeyListInfo> _listErrorRegistKeyInfo = new List<RegistKeyListInfo>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LicenceRegisterPart()
        {
            // Creates the XAML controls, including btnOk, lvwLicenceList and lblMPRIDInfoValue, so
            // it has to run before any control is touched.
            this.InitializeComponent();
            // At construction OK depends only on admin rights. DispLicenceList later also disables
            // it when there is no unregistered key to apply.
            this.btnOk.IsEnabled = this.UpdateButtonCheck();
        }
        #endregion

        #region イベント
        /// <summary>
        /// パーツ初期化時に発生するイベント です。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            // Builds "ClassName.MethodName()" through reflection for the trace log, for example
            // "LicenceRegisterPart.Grid_Loaded()". Every traced method in this class uses the same
            // pattern.
            string methodName = string.Format("{0}.{1}()", MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name);
            APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, methodName);

            // If the registry parameters can't be read, the handler stops after the message. The
            // list stays unfilled and this handler leaves the add, update and delete buttons as
            // they were.
            if (!getRegistry())
            {
                MessageBox.Show(SettingMessageResource.ERR_MSG_REINSTALL, MainAPResource.ERR_MSG_TITLE, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The MPR ID label is filled first and does not depend on the key lists.
            this.dispMPRID();
            // Empties the cached list before reloading. GetLicenceKey then replaces the field with
            // a new list.
            this.ClearLicenceKey();
            this.GetLicenceKey();
            // Rows come from the freshly loaded field, and the OK button's state is decided here.
            this.DispLicenceList();
            // Adding is always allowed once loading succeeds. Update and delete wait for
            // CheckSelectedItem to see a single unregistered row.
            this.btnAdd.IsEnabled = true;
            this.btnUpdate.IsEnabled = false;
            this.btnDelete.IsEnabled = false;
        }

        /// <summary>
        /// 登録ボタンを押下した際に発生するイベント です。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            string methodName = string.Format("{0}.{1}()", MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name);
            APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, methodName);

            // Keeps the current cursor so the wait cursor can be undone after the modal dialog
            // closes.
            System.Windows.Forms.Cursor oldState = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            var w = Window.GetWindow(this);
            // A new key starts with an empty key field and the current time. The update handler
            // passes an existing key and its date instead.
            var dialog = new ReleaseKeyDialog(string.Empty, DateTime.Now.ToString());
            // Window_Loaded switches the dialog to software rendering. It is detached again after
            // ShowDialog returns.
            dialog.Loaded += this.Window_Loaded;
            dialog.Owner = w;
            // The dialog shares the owner window's data context, which also supplies the scale
            // factors read below.
            dialog.DataContext = w.DataContext;

            // When the owner's data context is an AsmWindowViewModel, the dialog size is
            // multiplied by its scale. For example, a width of 400 with ScaleX 1.5 becomes 600.
            // Any other data context leaves the size unchanged.
            var item = w.DataContext as AsmWindowViewModel;
            if (item != null)
            {
                dialog.Width *= item.ScaleX;
                dialog.Height *= item.ScaleY;
            }

            dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            dialog.ShowActivated = true;
            // ShowDialog blocks until the dialog closes. Only an explicit true result refreshes
            // the list, so false or null leave the display unchanged.
            bool? dialogResult = dialog.ShowDialog();
            dialog.Loaded -= this.Window_Loaded;
            dialog = null;

            if (dialogResult == true)
            {
                // コンテンツ更新
                this.GetLicenceKey();
                // The rows are rebuilt before error marking, because DispErrorLicenceList matches
                // against the rows currently in the list.
                this.DispLicenceList();
                this.DispErrorLicenceList();
            }

            // Restored on every path, because this handler has no early return after the wait
            // cursor is set.
            System.Windows.Forms.Cursor.Current = oldState;
        }

        /// <summary>
        /// 更新ボタンを押下した際に発生するイベント です。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            string methodName = string.Format("{0}.{1}()", MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name);
            APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, methodName);

            System.Windows.Forms.Cursor oldState = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // Editing works on exactly one row. With no selection or several selected rows, only
            // the cursor is set and then restored.
            if (this.lvwLicenceList.SelectedItems.Count == 1)
            {
                // SelectedItems holds the ListColumnModel rows that DispLicenceList put into the
                // list.
                ListColumnModel cmd = this.lvwLicenceList.SelectedItems[0] as ListColumnModel;
                // The array follows the column order: index 0 is the key, 3 the state and 4 the
                // date string.
                string[] arrLicence = { cmd.UnlockKeyNo, cmd.PartNumber, cmd.Type, cmd.State, cmd.RegistDate };

                string state = arrLicence[3];
                string unlockKeyNo = arrLicence[0];
                // The dialog gets the raw key, so "ABCD-EFGH-IJKL-MNOP" is passed as
                // "ABCDEFGHIJKLMNOP".
                unlockKeyNo = unlockKeyNo.Replace("-", "");
                // The date string is the DateTime.ToString text shown in the row, passed back to
                // the dialog as it is.
                string daytime = arrLicence[4];

                // Only unregistered rows, whose state is empty, open the dialog. A registered row
                // is ignored without any message.
                if (string.IsNullOrEmpty(state))
                {
                    var w = Window.GetWindow(this);
                    var dialog = new ReleaseKeyDialog(unlockKeyNo, daytime);
                    dialog.Loaded += this.Window_Loaded;
                    dialog.Owner = w;
                    dialog.DataContext = w.DataContext;

                    // Uses the same scaling rule as the add dialog.
                    var item = w.DataContext as AsmWindowViewModel;
                    if (item != null)
                    {
                        dialog.Width *= item.ScaleX;
                        dialog.Height *= item.ScaleY;
                    }

                    dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    dialog.ShowActivated = true;
                    // As in the add handler, only a true result reloads the keys and reapplies
                    // error marks.
                    bool? dialogResult = dialog.ShowDialog();
                    dialog.Loaded -= this.Window_Loaded;
                    dialog = null;

                    if (dialogResult == true)
                    {
                        // コンテンツ更新
                        this.GetLicenceKey();
                        this.DispLicenceList();
                        this.DispErrorLicenceList();
                    }
                }
            }

            // Restores the cursor whether or not the dialog was shown.
            System.Windows.Forms.Cursor.Current = oldState;
        }

        /// <summary>
        /// 削除ボタンを押下した際に発生するイベント です。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            string methodName = string.Format("{0}.{1}()", MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name);
            APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, methodName);

            // Any answer other than OK returns before anything is deleted or refreshed.
            if (MessageBox.Show(
                        SettingMessageResource.COM_MSG_TEXT_REGISTKEY_DELETE_CONFIRMATION, 
                        SettingMessageResource.COM_MSG_CAPTION_REGISTKEY_DELETE_CONFIRMATION, 
                        MessageBoxButton.OKCancel, 
                        MessageBoxImage.Question) != MessageBoxResult.OK)
            {
                return;
            }

            // The handler searches the manager's current main and option lists directly, so it
            // sees what they hold at the moment of deletion.
            List<RegistKeyInfoMain> listRegistKeyMain = LicenceKeyManage.Instance.RegistKeyInfoMain;
            List<RegistKeyInfoOption> listRegistKeyOption = LicenceKeyManage.Instance.RegistKeyInfoOption;

            // This loop handles any number of selected rows, although CheckSelectedItem only
            // enables the button for one.
            var selectedItems = this.lvwLicenceList.SelectedItems;

            List<ListColumnModel> listSelectedItem = new List<ListColumnModel>();

            // ライセンスキー情報の削除
            for (int i = 0; i < selectedItems.Count; i++)
            {
                // Rows are unpacked the same way as in the update handler, and hyphens are
                // stripped so the key matches the stored raw key.
                ListColumnModel cmd = selectedItems[i] as ListColumnModel;
                string[] arrLicence = { cmd.UnlockKeyNo, cmd.PartNumber, cmd.Type, cmd.State, cmd.RegistDate };

                string state = arrLicence[3];
                string unlockKeyNo = arrLicence[0];
                unlockKeyNo = unlockKeyNo.Replace("-", "");
                string daytime = arrLicence[4];

                // ライセンスキー削除
                if (string.IsNullOrEmpty(state))
                {
                    // メインライセンスキー情報検索
                    for (int j = 0; j < listRegistKeyMain.Count; j++)
                    {
                        // A row matches a stored key only when the key is still unregistered
                        // (existence 0), its text equals the row's key with the hyphens removed,
                        // and its registration date formats to the same string as the row's date
                        // column. For example, "ABCD-EFGH-IJKL-MNOP" is compared as
                        // "ABCDEFGHIJKLMNOP".
                        if ((listRegistKeyMain[j].RegistrationExistence == 0) && (listRegistKeyMain[j].RegistKey == unlockKeyNo))
                        {
                            RegistKeyInfoMain info = listRegistKeyMain[j];
                            if (info.RegistrationDate.ToString() == daytime)
                            {
                                LicenceKeyManage.Instance.DeleteRegistKeyInfoMain(listRegistKeyMain[j], 0);
                                listSelectedItem.Add(cmd);
                                // Only the first matching main entry is deleted, so duplicate
                                // stored entries with the same key and date need one delete per
                                // entry.
                                break;
                            }
                        }
                    }

                    // オプションライセンスキー情報検索
                    for (int k = 0; k < listRegistKeyOption.Count; k++)
                    {
                        // Option entries are searched with the same existence, key and date rule.
                        // A key present in both lists is removed from both.
                        if ((listRegistKeyOption[k].RegistrationExistence == 0) && (listRegistKeyOption[k].RegistKey == unlockKeyNo))
                        {
                            RegistKeyInfoOption info = listRegistKeyOption[k];
                            if (info.RegistrationDate.ToString() == daytime)
                            {
                                // The second argument here is 0, while the OK handler passes 1
                                // when it deletes entries that are being re-registered.
                                LicenceKeyManage.Instance.DeleteRegistKeyInfoOption(listRegistKeyOption[k], 0);
                                listSelectedItem.Add(cmd);
                                break;
                            }
                        }
                    }
                }
            }

            // The list is rebuilt from the key manager, not edited in place, so rows reflect
            // whatever the deletes left behind.
            this.GetLicenceKey();
            this.DispLicenceList();
            this.DispErrorLicenceList();

            // After the rebuild the grid selection has changed, so the button states are
            // recalculated.
            this.CheckSelectedItem();
        }

        /// <summary>
        /// OKボタンを押下した際に発生するイベント です。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            string methodName = string.Format("{0}.{1}()", MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name);
            APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, methodName);

            // Sets the wait cursor for the whole apply. The admin refusal branch below restores it
            // before returning.
            System.Windows.Forms.Cursor oldState = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            UserDataModel user = null;
            // Admin rights are checked again at apply time, even though the OK button is already
            // disabled for non-admins, because the logged-on user's rights are read from the
            // database on each call.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);
            // Any AdminFlag other than 1 gets an information message and nothing is checked or
            // written.
            if (user.AdminFlag != 1) // 管理者
            {
                MessageBox.Show(
                            SettingMessageResource.COM_MSG_TEXT_NO_ORDER,
                            SettingMessageResource.COM_MSG_CAPTION_SET,
                            MessageBoxButton.OK,
                            MessageBoxImage.Information);
                System.Windows.Forms.Cursor.Current = oldState;
                return;
            }

            // 情報 チェック可能フラグ
            bool checkFlg = false; // 情報チェック OK/NG True/False
            // checkFlg records that the main check passed, and entryFlg that the option check also
            // passed. Both must be true to reach the confirmation.
            bool entryFlg = false; // 情報登録 OK/NG True/False

            //////////////////////////////////////////////////////////////////////////
            // 登録情報チェック
            // メイン機器の情報
            RegistKeyInfoOption registKeyInfoMainRegisted = default(RegistKeyInfoOption);
            // These are the manager's current lists. The register loops below walk them and act
            // only on entries whose existence is 0.
            List<RegistKeyInfoMain> registKeyInfoMainList = LicenceKeyManage.Instance.RegistKeyInfoMain; // 現在設定されているライセンスキーメイン
            List<RegistKeyInfoOption> registKeyInfoOptionList = LicenceKeyManage.Instance.RegistKeyInfoOption; // 現在設定されているライセンスキーオプション
            // The two check calls fill these new and re-register lists through ref parameters. The
            // new lists feed the error display, and the re-register lists are deleted before the
            // new entries are written.
            List<RegistKeyInfoMain> registKeyInfoMainNew = new List<RegistKeyInfoMain>(); // 追加/変更メイン機器一覧
            List<RegistKeyInfoOption> registKeyInfoOptinNew = new List<RegistKeyInfoOption>(); // 追加/変更オプション機器一覧

            List<RegistKeyInfoMain> registKeyInfoMainReRegist = new List<RegistKeyInfoMain>(); // 再登録メイン機器一覧
            List<RegistKeyInfoOption> registKeyInfoOptinReRegist = new List<RegistKeyInfoOption>(); // 再登録オプション機器一覧

            // Starts at DateTime.MinValue and is set by the main check. It is then passed to every
            // AddRegistKeyInfo and CreateRegistry call below.
            DateTime agingTimMain = DateTime.MinValue;

            Collection<EquipmentModel> outParam = new Collection<EquipmentModel>();
            // Stays empty when every device is an ASR500 or ASF900, or when the device query
            // returns nonzero. Otherwise it holds the non-ASR500 message, which is handed to the
            // main check.
            string notAsr500Msg = string.Empty;
            // ASR500 か
            if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoAllList(ref outParam) == 0)
            {
                // The loop stops at the first device outside the two catalog names, since one such
                // device is enough to set the message.
                foreach (EquipmentModel model in outParam)
                {
                    if ((model.CatalogName != "ASR500") && (model.CatalogName != "ASF900"))
                    {
                        notAsr500Msg = SettingMessageResource.COM_MSG_TEXT_REGISTKEY_NOT_ASR500_EQUIPMENT;
                        break;
                    }
                }
            }

            // The two message lines and the caption are passed to the main check together with
            // notAsr500Msg.
            List<string> errMsg = new List<string>();
            errMsg.Add(SettingMessageResource.COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG1);
            errMsg.Add(SettingMessageResource.COM_MSG_TEXT_REGISTKEY_DEL_LISENCE_MSG2);
            errMsg.Add(SettingMessageResource.COM_MSG_CAPTION_CONFIRM);

            // Only return codes 1 and 2 allow the option check to run. Code 2 means the main key
            // runs in real-time mode and a registered main entry is being replaced. -1 shows no
            // message. -2, -3 and -4 have their own messages below.
            int ret = LicenceKeyManage.Instance.CheckRegistKeyCombinationMain(ref registKeyInfoMainNew, ref registKeyInfoMainReRegist, ref agingTimMain, ref registKeyInfoMainRegisted, notAsr500Msg, errMsg);

            // Any other return code skips the option check and leads to the error branch below, or
            // to no message when the code is -1.
            if ((ret == 1) ||
                (ret == 2))
            {
                checkFlg = true;
            }

            // ret2 stays 0 when the option check is skipped, so the error branch then decides on
            // ret alone. For example, ret -2 gives ret2 0, which fails the 3, 7 and 6 tests and
            // shows the product-version message.
            int ret2 = 0;
            if (checkFlg == true)
            {
                bool isRegistKeyMainRealtime = false;
                // Return code 2 from the main check is passed on as real-time mode for the option
                // check.
                if (ret == 2)
                {
                    isRegistKeyMainRealtime = true;
                }
                // Return code 0 from the option check means no conflict. Codes 3 and 7 are shown
                // as a destination-region mismatch, and 6 as ASR500-only.
                ret2 = LicenceKeyManage.Instance.CheckRegistKeyCombinationOption(ref registKeyInfoOptinNew,
                                                                                    ref registKeyInfoOptinReRegist,
                                                                                    isRegistKeyMainRealtime);
                // 情報重複なし
                if (ret2 == 0)
                {
                    // Any nonzero ret2 leaves entryFlg false, so nothing is written and the error
                    // branch runs.
                    entryFlg = true;
                }

                // 上書きだった場合上書き機器に入ってしまったので元に戻す。
                if (ret == 2)
                {
                    // The registered main entry is added to the option re-register list. The
                    // option delete loop below then removes it from the database and the registry.
                    registKeyInfoOptinReRegist.Add(registKeyInfoMainRegisted);
                }
            }

            //////////////////////////////////////////////////////////////////////////
            // 登録情報確認
            if ((checkFlg == true) && (entryFlg == true))
            {

                // Cancel skips every write and the restart, and the handler ends by restoring the
                // cursor.
                if (MessageBox.Show(
                        SettingMessageResource.COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION1 + "\r\n" +
                        SettingMessageResource.COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION2 + "\r\n" +
                        SettingMessageResource.COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION3 + "\r\n" +
                        SettingMessageResource.COM_MSG_TEXT_REGISTKEY_ENTRY_CONFIRMATION4,
                        SettingMessageResource.COM_MSG_CAPTION_REGISTKEY_ENTRY_CONFIRMATION1,
                        MessageBoxButton.OKCancel,
                        MessageBoxImage.Question) == MessageBoxResult.OK)
                {
                    // 再登録のメイン機器を削除
                    foreach (RegistKeyInfoMain info in registKeyInfoMainReRegist)
                    {
                        // Entries being replaced are deleted before any new main entry is written,
                        // using 1 as the second argument.
                        LicenceKeyManage.Instance.DeleteRegistKeyInfoMain(info, 1);
                    }

                    // 情報登録(メイン機器)
                    for (int i = 0; i < registKeyInfoMainList.Count; i++)
                    {
                        // Only unregistered entries (existence 0) are applied; entries that are
                        // already registered are left alone.
                        if (registKeyInfoMainList[i].RegistrationExistence == 0)
                        {
                            string registrationNo = string.Empty;
                            string serialKey = string.Empty;
                            string modelNo = string.Empty;
                            string region = string.Empty;
                            // The return value is ignored here, and only serialKey is used from
                            // the outputs. The option loop below checks the same call's return
                            // value.
                            LicenceKeyManage.Instance.GetCheckRegistKeyInfo(registKeyInfoMainList[i].RegistKey, ref registrationNo, ref serialKey, ref modelNo, ref region);

                            // Category 1 is written with register type 0 and any other category
                            // with type 1. Options below use types 2 and 3 in the same way. All of
                            // them use the aging time returned by the main check.
                            if (registKeyInfoMainList[i].Category == 1)
                            {
                                // The arguments are the registration number, the serial key, the
                                // raw key, 1, the register type (0 for category 1) and the aging
                                // time from the main check.
                                LicenceKeyManage.Instance.AddRegistKeyInfo(registKeyInfoMainList[i].RegistrationNo, serialKey,
                                                    registKeyInfoMainList[i].RegistKey, 1,
                                                    0, agingTimMain);

                                // Besides the number, type and aging time, main entries also pass
                                // their SoftCategory. Success is read afterwards from
                                // RegistryAccessReady, not from a return value.
                                LicenceKeyManage.Instance.CreateRegistry(
                                    registKeyInfoMainList[i].RegistrationNo,
                                    0,
                                    registKeyInfoMainList[i].SoftCategory,
                                    agingTimMain);

                                // A registry failure stops the apply part-way through. Database
                                // rows written before this point remain, and the application is
                                // not restarted.
                                if (LicenceKeyManage.Instance.RegistryAccessReady == false)
                                {
                                    MessageBox.Show(
                                                    SettingMessageResource.ERR_MSG_REINSTALL,
                                                    MainAPResource.ERR_MSG_TITLE,
                                                    MessageBoxButton.OK,
                                                    MessageBoxImage.Error);
                                    return;
                                }
                            }
                            else
                            {
                                // This branch covers every category except 1 and uses register
                                // type 1. Otherwise it follows the category 1 path step for step.
                                LicenceKeyManage.Instance.AddRegistKeyInfo(registKeyInfoMainList[i].RegistrationNo, serialKey,
                                                    registKeyInfoMainList[i].RegistKey, 1,
                                                    1, agingTimMain);

                                LicenceKeyManage.Instance.CreateRegistry(
                                    registKeyInfoMainList[i].RegistrationNo,
                                    1,
                                    registKeyInfoMainList[i].SoftCategory,
                                    agingTimMain);

                                if (LicenceKeyManage.Instance.RegistryAccessReady == false)
                                {
                                    MessageBox.Show(
                                                    SettingMessageResource.ERR_MSG_REINSTALL,
                                                    MainAPResource.ERR_MSG_TITLE,
                                                    MessageBoxButton.OK,
                                                    MessageBoxImage.Error);
                                    return;
                                }
                            }
                        }
                    }

                    // 再登録のオプション機器を削除
                    foreach (RegistKeyInfoOption info in registKeyInfoOptinReRegist)
                    {
                        // Each replaced option is removed from the database first and then from
                        // the registry. The registry delete uses the same DateTime.ToString date
                        // text and the value 3.
                        LicenceKeyManage.Instance.DeleteRegistKeyInfoOption(info, 1);// ＤＢ操作
                        LicenceKeyManage.Instance.DeleteRegistry(info.RegistKey, info.RegistrationDate.ToString(), 3);
                        // A registry failure here returns before any new option entry is written,
                        // after the main entries are already stored.
                        if (LicenceKeyManage.Instance.RegistryAccessReady == false)
                        {
                            MessageBox.Show(
                                            SettingMessageResource.ERR_MSG_REINSTALL,
                                            MainAPResource.ERR_MSG_TITLE,
                                            MessageBoxButton.OK,
                                            MessageBoxImage.Error);
                            return;
                        }
                    }
                    // 情報登録(オプション機器)
                    for (int i = 0; i < registKeyInfoOptionList.Count; i++)
                    {
                        if (registKeyInfoOptionList[i].RegistrationExistence == 0)
                        {
                            string registrationNo = string.Empty;
                            string serialKey = string.Empty;
                            string modelNo = string.Empty;
                            string region = string.Empty;
                            // Unlike the main keys, an option key is only registered when its key
                            // information can be parsed; keys that fail parsing are skipped
                            // without any message.
                            if (LicenceKeyManage.Instance.GetCheckRegistKeyInfo(
                                                registKeyInfoOptionList[i].RegistKey,
                                                ref registrationNo,
                                                ref serialKey,
                                                ref modelNo,
                                                ref region))
                            {
                                // Category 1 options use register type 2 and all others use 3,
                                // both with the main key's aging time.
                                if (registKeyInfoOptionList[i].Category == 1)
                                {
                                    LicenceKeyManage.Instance.AddRegistKeyInfo(registKeyInfoOptionList[i].RegistrationNo, serialKey,
                                                            registKeyInfoOptionList[i].RegistKey, 1,
                                                            2, agingTimMain);

                                    // Unlike the main-key call, the option registry call takes no
                                    // soft category.
                                    LicenceKeyManage.Instance.CreateRegistry(
                                                    registKeyInfoOptionList[i].RegistrationNo,
                                                    2,
                                                    agingTimMain);

                                    if (LicenceKeyManage.Instance.RegistryAccessReady == false)
                                    {
                                        MessageBox.Show(
                                                        SettingMessageResource.ERR_MSG_REINSTALL,
                                                        MainAPResource.ERR_MSG_TITLE,
                                                        MessageBoxButton.OK,
                                                        MessageBoxImage.Error);
                                        return;
                                    }
                                }
                                else
                                {
                                    LicenceKeyManage.Instance.AddRegistKeyInfo(registKeyInfoOptionList[i].RegistrationNo, serialKey,
                                                            registKeyInfoOptionList[i].RegistKey, 1,
                                                            3, agingTimMain);

                                    LicenceKeyManage.Instance.CreateRegistry(
                                                    registKeyInfoOptionList[i].RegistrationNo,
                                                    3,
                                                    agingTimMain);

                                    if (LicenceKeyManage.Instance.RegistryAccessReady == false)
                                    {
                                        MessageBox.Show(
                                                        SettingMessageResource.ERR_MSG_REINSTALL,
                                                        MainAPResource.ERR_MSG_TITLE,
                                                        MessageBoxButton.OK,
                                                        MessageBoxImage.Error);
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    ////////////////////////////////////////////////
                    // ライセンスキー設定済み通知
                    try
                    {
                        // This tells the service that the licences changed. If the remote object
                        // can't be reached, the service is restarted and a warning is shown only
                        // when the restart reports success. The apply goes on either way.
                        ServiceRemoteObject agentCommunicationClient = (ServiceRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("ServiceRemoteObject");
                        // Uses the remote object registered under "ServiceRemoteObject". Any
                        // exception from the lookup, the cast or this call lands in the catch
                        // block.
                        agentCommunicationClient.InitializeLorvolinAlarmReceiver();
                    }
                    catch (Exception)
                    {
                        // リモートオブジェクト生成エラー
                        // リトライ確認画面表示
                        if (RestartService.restart())
                        {
                            // Shown only when RestartService.restart returns true. A false result
                            // shows nothing, and the apply continues in both cases.
                            MessageBox.Show(
                                            SettingMessageResource.COM_MSG_TEXT_SERVICE_ERR,
                                            SettingMessageResource.COM_MSG_CAPTION_SERVICE_ERR,
                                            MessageBoxButton.OK,
                                            MessageBoxImage.Warning);
                        }
                    }

                    // Asmを再起動する前に現在接続されている機器を削除
                    Collection<EquipmentModel> equipmentList = new Collection<EquipmentModel>();
                    // When the registered main key is category 3, every device that is not ASR500
                    // or ASF900 is deleted before the restart.
                    if (LicenceKeyManage.Instance.RegistKeyInfoMainRegisted.Category == 3)
                    {
                        // ASR500 か
                        if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoAllList(ref equipmentList) == 0)
                        {
                            // The filter is the same catalog-name test as the ASR500 check at the
                            // start of the handler, applied here to delete devices instead of
                            // setting a message.
                            foreach (EquipmentModel model in equipmentList)
                            {
                                if ((model.CatalogName != "ASR500") && (model.CatalogName != "ASF900"))
                                {
                                    // Devices are removed one at a time, and the return value of
                                    // each delete is not checked.
                                    ASDBRemoteObjectManager.Instance.ASDB.DeleteEquipmentInfo(model);
                                }
                            }
                        }
                    }

                    // オプション機能登録
                    foreach (RegistKeyInfoOption info in registKeyInfoOptionList)
                    {
                        // 機器選択画面の表示を保存
                        if (info.RegistrationExistence == 0)
                        {
                            // Function 8 turns on the image-save setting in the registry and saves
                            // it at once, so the value survives the restart.
                            if (info.Function == 8) // 画像記録
                            {
                                // The setting "ImageSave" in "ASM300_Setting" is set to 1 and then
                                // saved.
                                RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "ImageSave", 1);
                                RegistryRemoteObjectManager.Instance.ASDB.SaveRegistry("ASM300_Setting");
                            }
                            // Function 12 forces logon authentication on, with a count of 3, in
                            // the system settings.
                            if (info.Function == 12)
                            {
                                // GetSystemInfo fills model through a ref parameter, and the
                                // updated model is written back whole with UpdateSystemInfo.
                                BasicSettingModel model = null;
                                ASDBRemoteObjectManager.Instance.ASDB.GetSystemInfo(ref model);
                                // ログイン認証変更
                                model.LogOnAuthenticationFlag = true;
                                // The count is always set to 3, whatever value was stored before.
                                model.LogOnAuthenticationCount = 3;
                                ASDBRemoteObjectManager.Instance.ASDB.UpdateSystemInfo(model);
                            }
                        }
                    }

                    //再起動
                    ExceptionManager.KickRstExe();

                    // メインウィンドウを閉じる
                    MasterWindow main = (MasterWindow)Window.GetWindow(this);
                    // The flag is set before Close, so it is already true when the window starts
                    // closing. This happens right after the restart is requested.
                    main.FrmClosingFlg = true;
                    main.Close();
                }
            }
            else if (ret != -1)
            {
                // エラー 
                if (ret2 == 3 || ret2 == 7)
                {
                    // The message is built as ERR1 + "(" + region + ")" + ERR2. For example,
                    // destination code 1 gives ERR1 + "(" + the USA text + ")" + ERR2.
                    string dest = SettingMessageResource.COM_MSG_TEXT_REGISTKEY_DEST_ERR1;
                    dest += "(";
                    // Codes 0 to 3 map to region names. Any other code shows the product name
                    // instead, giving for example "...(WV-ASM300)...".
                    switch (LicenceKeyManage.Instance.InstallationInfo.DestinationsCode)
                    {
                        // Codes 0 to 3 pick the Japan, USA, EU or China text.
                        case 0:
                            dest += SettingMessageResource.COM_MSG_TEXT_REGISTKEY_DEST_JAPAN;
                            break;
                        case 1:
                            dest += SettingMessageResource.COM_MSG_TEXT_REGISTKEY_DEST_USA;
                            break;
                        case 2:
                            dest += SettingMessageResource.COM_MSG_TEXT_REGISTKEY_DEST_EU;
                            break;
                        case 3:
                            dest += SettingMessageResource.COM_MSG_TEXT_REGISTKEY_DEST_CHINA;
                            break;
                        default:
                            dest += "WV-ASM300";
                            break;
                    }
                    dest += ")";
                    dest += SettingMessageResource.COM_MSG_TEXT_REGISTKEY_DEST_ERR2;

                    MessageBox.Show(
                        dest,
                        SettingMessageResource.COM_MSG_CAPTION_REGISTKEY_INPUT_ADDERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Warning);
                }
                else if (ret2 == 6 || ret == -3)
                {
                    // Option code 6 and main code -3 share the ASR500-only message.
                    MessageBox.Show(
                        SettingMessageResource.COM_MSG_TEXT_REGISTKEY_ONLY_FOR_ASR500_ERR,
                        SettingMessageResource.COM_MSG_CAPTION_REGISTKEY_INPUT_ADDERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Warning);
                }
                else if (ret == -2)
                {
                    // Shown only when the main check returned -2.
                    MessageBox.Show(
                        SettingMessageResource.COM_MSG_TEXT_REGISTKEY_PRODUCT_VERSION_ERR,
                        SettingMessageResource.COM_MSG_CAPTION_REGISTKEY_INPUT_ADDERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Warning);
                }
                else if (ret == -4)
                {
                    // Main code -4 gets a two-line input error under the input-error caption.
                    MessageBox.Show(
                        SettingMessageResource.COM_MSG_TEXT_REGISTKEY_INPUT_ERROR1 + "\r\n" +
                        SettingMessageResource.COM_MSG_TEXT_REGISTKEY_INPUT_ERROR2,
                        SettingMessageResource.COM_MSG_CAPTION_INPUTERR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Warning);
                }

                else
                {
                    // Shown for any other combination, for example ret 1 with an option code such
                    // as 4, or an unlisted negative main code.
                    MessageBox.Show(
                        SettingMessageResource.COM_MSG_TEXT_REGISTKEY_INPUT_ADDERROR,
                        SettingMessageResource.COM_MSG_CAPTION_REGISTKEY_INPUT_ADDERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Warning);
                }

                // エラー時の表示

                _listErrorRegistKeyInfo.Clear();
                // The error list is rebuilt from the entries the checks reported as new. Entries
                // without a 16-character key fail ChangeLicenceList and are left out, because no
                // row could match them.
                foreach (RegistKeyInfoMain info in registKeyInfoMainNew)
                {
                    RegistKeyListInfo registKey = new RegistKeyListInfo();
                    // RegistrationExistence is cast to int here, while GetLicenceKey passes it
                    // without a cast.
                    if (this.ChangeLicenceList(info.RegistrationNo, info.ProductNo, info.Category, info.RegistrationDate, (int)info.RegistrationExistence, ref registKey))
                    {
                        _listErrorRegistKeyInfo.Add(registKey);
                    }
                }
                foreach (RegistKeyInfoOption info in registKeyInfoOptinNew)
                {
                    RegistKeyListInfo registKey = new RegistKeyListInfo();
                    if (this.ChangeLicenceList(info.RegistrationNo, info.ProductNo, info.Category, info.RegistrationDate, (int)info.RegistrationExistence, ref registKey))
                    {
                        _listErrorRegistKeyInfo.Add(registKey);
                    }
                }
                // Marks the rows that match these errors. The row list itself is not reloaded on
                // this path.
                this.DispErrorLicenceList();
            }

            // Restores the cursor after a cancelled confirmation or the error branch. The early
            // returns inside the register loops leave the wait cursor set.
            System.Windows.Forms.Cursor.Current = oldState;
        }

        /// <summary>
        /// リスト選択状態が変更された際に発生するイベント です。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void lvwLicenceList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string methodName = string.Format("{0}.{1}()", MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name);
            APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, methodName);

            // Every selection change, including the one caused by rebuilding the list,
            // recalculates the update and delete buttons.
            this.CheckSelectedItem();
        }

        /// <summary>
        /// 発生元ウィンドウロードイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Both dialogs attach this handler, so the sender is the dialog that has just loaded.
            // Any sender that is not a Window is ignored.
            Window window = sender as Window;
            if (window != null)
            {
                // The window's presentation source is checked for being an HwndSource. If it is
                // not, rendering is left as it is.
                HwndSource target = PresentationSource.FromVisual(window) as HwndSource;
                if (target != null)
                {
                    HwndTarget hwndTarget = target.CompositionTarget;
                    // Only this window's composition target is switched to software rendering, and
                    // only when it is not already set that way.
                    if (hwndTarget.RenderMode != RenderMode.SoftwareOnly)
                    {
                        hwndTarget.RenderMode = RenderMode.SoftwareOnly;
                    }
                }
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// ライセンスキー登録権限チェック
        /// </summary>
        /// <returns>true：権限あり、false：権限なし</returns>
        private bool UpdateButtonCheck()
        {
            UserDataModel user = null;
            // Looks up the logged-on user by UserSeq on each call, so a change of rights in the
            // database shows the next time the button state is decided.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);
            // Only AdminFlag 1 counts as admin. Any other value, such as 0 or 2, returns false.
            if (user.AdminFlag != 1) // 管理者
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// rtMPRパラメータ取得
        /// </summary>
        /// <returns>true：取得成功、false：取得失敗</returns>
        private bool getRegistry()
        {
            string methodName = string.Format("{0}.{1}()", MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name);
            APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, methodName);

            // GetRegistry reports failure through the RegistryAccessReady flag, and this method
            // turns that flag into its return value.
            LicenceKeyManage.Instance.GetRegistry();
            if (LicenceKeyManage.Instance.RegistryAccessReady == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// MPR_IDを画面に表示
        /// </summary>
        private void dispMPRID()
        {
            // ユニーク機器番号を取得
            string uniqueHardDeviceNo = LicenceKeyManage.Instance.MPRIDInfo;

            // Only a 16-character ID is shown. It is split into groups of four, for example
            // "0123456789ABCDEF" becomes "0123-4567-89AB-CDEF". Any other length shows a blank.
            if (uniqueHardDeviceNo.Length == 16)
            {
                // フォーマッティングで4文字ごとにハイフンを付加
                this.lblMPRIDInfoValue.Text = uniqueHardDeviceNo.Substring(0, 4) + "-" + uniqueHardDeviceNo.Substring(4, 4) + "-" + uniqueHardDeviceNo.Substring(8, 4) + "-" + uniqueHardDeviceNo.Substring(12, 4);
            }
            else
            {
                this.lblMPRIDInfoValue.Text = string.Empty;
            }

        }

        /// <summary>
        /// ライセンスキーリストの初期化
        /// </summary>
        private void ClearLicenceKey()
        {
            string methodName = string.Format("{0}.{1}()", MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name);
            APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, methodName);

            // ライセンス情報クリア
            _listRegistKeyInfo.Clear();
        }

        /// <summary>
        /// ライセンスキー情報の取得
        /// </summary>
        /// <returns>true：リスト情報あり、false：リスト情報なし</returns>
        private bool GetLicenceKey()
        {
            string methodName = string.Format("{0}.{1}()", MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name);
            APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, methodName);

            // A new list is built on each call and only assigned to the field once both source
            // lists have been processed.
            List<RegistKeyListInfo> listRegistKey = new List<RegistKeyListInfo>();

            // メイン情報群
            List<RegistKeyInfoMain> registKeyInfoMainList = LicenceKeyManage.Instance.RegistKeyInfoMain;
            // Main entries are filtered by soft category before conversion, and conversion can
            // drop them again when their key is not 16 characters.
            for (int i = 0; i < registKeyInfoMainList.Count; i++)
            {
                RegistKeyListInfo registKey = new RegistKeyListInfo();

                // Only main keys whose soft category is 3, 4 or 5 are listed. Option keys are
                // always listed.
                if ((registKeyInfoMainList[i].SoftCategory == 3) ||
                    (registKeyInfoMainList[i].SoftCategory == 5) ||
                    (registKeyInfoMainList[i].SoftCategory == 4))
                {
                    // registKey is replaced through ref only when the conversion succeeds. Only
                    // then is it added, so a failed conversion adds nothing.
                    if (this.ChangeLicenceList(registKeyInfoMainList[i].RegistrationNo, registKeyInfoMainList[i].ProductNo, 
                        registKeyInfoMainList[i].Category, registKeyInfoMainList[i].RegistrationDate, 
                        registKeyInfoMainList[i].RegistrationExistence, ref registKey))
                    {
                        listRegistKey.Add(registKey);
                    }
                }
            }

            // オプション情報
            List<RegistKeyInfoOption> registKeyInfoOptionList = LicenceKeyManage.Instance.RegistKeyInfoOption;
            for (int j = 0; j < registKeyInfoOptionList.Count; j++)
            {
                RegistKeyListInfo registKey = new RegistKeyListInfo();

                // Option entries skip the soft-category filter and only depend on
                // ChangeLicenceList succeeding.
                if (this.ChangeLicenceList(registKeyInfoOptionList[j].RegistrationNo, registKeyInfoOptionList[j].ProductNo,
                    registKeyInfoOptionList[j].Category, registKeyInfoOptionList[j].RegistrationDate,
                    registKeyInfoOptionList[j].RegistrationExistence, ref registKey))
                {
                    listRegistKey.Add(registKey);
                }
            }
            // The field is replaced, not appended to, so repeated calls never duplicate rows.
            _listRegistKeyInfo = listRegistKey;

            // Returns false for an empty result. The callers in this class ignore the return
            // value.
            if (listRegistKey.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ライセンスキー情報を画面用の情報に格納
        /// </summary>
        /// <param name="registrationNo">登録番号</param>
        /// <param name="productNo">商品番号</param>
        /// <param name="category">商品カテゴリ</param>
        /// <param name="registrationDate">登録年月日</param>
        /// <param name="RegistrationExistence">登録状態</param>
        /// <param name="listRegistKey">画面用情報</param>
        /// <returns>true：開錠キーが空でない、false：開錠キーが空</returns>
        private bool ChangeLicenceList(string registrationNo, string productNo, int category, DateTime registrationDate, int RegistrationExistence, ref RegistKeyListInfo listRegistKey)
        {
            string methodName = string.Format("{0}.{1}()", MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name);
            APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, methodName);

            // The display record is built separately and only handed back through ref on success.
            // On failure the caller keeps the instance it passed in.
            RegistKeyListInfo registrationKey = new RegistKeyListInfo();

            string registKey = string.Empty;
            // The displayed key is filled in only when it is exactly 16 characters. Otherwise it
            // stays empty, and the method returns false so the entry is left out of the list.
            if (LicenceKeyManage.Instance.GetRegistKeyFromRegistrationNo(registrationNo, ref registKey) == true)
            {
                // Formats the raw key into four hyphen-separated groups, for example
                // "ABCDEFGHIJKLMNOP" becomes "ABCD-EFGH-IJKL-MNOP". This is the text the delete
                // and error-matching code later compare against.
                if (registKey.Length == 16)
                {
                    // フォーマットして表示
                    registrationKey.RegistKey = registKey.Substring(0, 4) + "-" + 
                                                registKey.Substring(4, 4) + "-" + 
                                                registKey.Substring(8, 4) + "-" + 
                                                registKey.Substring(12, 4);
                }
            }

            // Some retail, demo and China model codes are shown under a friendly product name. All
            // other product numbers are shown as they are.
            if ((productNo == ((LicenceKeyManage.RetailModelCodeGlobal)657).ToString()) ||
                (productNo == ((LicenceKeyManage.RetailModelCodeChina)658).ToString()))
            {
                registrationKey.ProductNo = SettingMessageResource.REG_KEY_PRODUCTNO_ASM201;
            }
            else if (productNo == ((LicenceKeyManage.RetailModelCodeGlobal)1029).ToString() ||
                    productNo == ((LicenceKeyManage.RetailModelCodeChina)1030).ToString() ||
                    productNo == ((LicenceKeyManage.DemoModelCodeCommon)16385).ToString())
            {
                registrationKey.ProductNo = SettingMessageResource.REG_KEY_PRODUCTNO_HEATMAP;
            }
            else
            {
                registrationKey.ProductNo = productNo;
            }

            // State stays empty for unregistered keys. The grid's update, delete and error-marking
            // logic relies on an empty state to mean "unregistered".
            if (category == 1)
            {
                // Categories 1, 3 and 4 all show the retail label and a registered state when
                // existence is 1. Any category not handled here leaves both Category and State
                // empty.
                registrationKey.Category = SettingMessageResource.REG_KEY_CATEGORY_RETAIL;
                if (RegistrationExistence == 1)
                {
                    registrationKey.State = SettingMessageResource.REG_KEY_STATE_REGISTERED;
                }
            }
            else if (category == 3)
            {
                registrationKey.Category = SettingMessageResource.REG_KEY_CATEGORY_RETAIL;
                if (RegistrationExistence == 1)
                {
                    registrationKey.State = SettingMessageResource.REG_KEY_STATE_REGISTERED;
                }
            }
            else if (category == 2)
            {
                registrationKey.Category = SettingMessageResource.REG_KEY_CATEGORY_DEMO;
                // A registered demo key shows the days left, with "XX" replaced by the count, or
                // shows expired when the period check fails.
                if (RegistrationExistence == 1)
                {
                    int registDate = 0;
                    // When the period check succeeds it returns the remaining days through
                    // registDate. For example, 12 days turns a template containing "XX" into the
                    // same text with "12" in its place.
                    if (LicenceKeyManage.Instance.CheckRegistKeyPeriod(registrationDate, ref registDate))
                    {
                        string num = registDate.ToString();
                        string str = SettingMessageResource.REG_KEY_STATE_DAYS;
                        str = str.Replace("XX", num);
                        registrationKey.State = str;
                    }
                    else
                    {
                        registrationKey.State = SettingMessageResource.REG_KEY_STATE_EXPIRATION;
                    }
                }
            }
            else if (category == 4)
            {
                registrationKey.Category = SettingMessageResource.REG_KEY_CATEGORY_RETAIL;
                if (RegistrationExistence == 1)
                {
                    registrationKey.State = SettingMessageResource.REG_KEY_STATE_REGISTERED;
                }
            }
            // Existence and the raw date are copied over even when the key is empty, but such a
            // record is only used if the method returns true.
            registrationKey.RegistrationExistence = RegistrationExistence;
            registrationKey.RegistrationDate = registrationDate;

            // The result depends on the key alone. A record with an unknown category still
            // qualifies when its key was formatted.
            if (string.IsNullOrEmpty(registrationKey.RegistKey) == false)
            {
                listRegistKey = registrationKey;
                return true;
            }

            return false;
        }

        /// <summary>
        /// ライセンスキー情報を画面に表示
        /// </summary>
        private void DispLicenceList()
        {
            // isRegist turns true as soon as any row is unregistered, and it decides the OK button
            // after the loop.
            bool isRegist = false;

            string methodName = string.Format("{0}.{1}()", MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name);
            APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, methodName);

            // リストをクリアしておく
            this.lvwLicenceList.Items.Clear();

            // ライセンス情報登録
            foreach (RegistKeyListInfo registKeyInfo in _listRegistKeyInfo)
            {
                // The date column uses DateTime.ToString() with no format, and that text is what
                // the update, delete and error-matching code compare.
                string[] colums = { registKeyInfo.RegistKey, registKeyInfo.ProductNo, registKeyInfo.Category, registKeyInfo.State, registKeyInfo.RegistrationDate.ToString() };
                // Each rebuild starts every row with IsError false, so error marks come back only
                // when DispErrorLicenceList runs afterwards.
                this.lvwLicenceList.Items.Add(new ListColumnModel() { UnlockKeyNo = colums[0], PartNumber = colums[1], Type = colums[2], State = colums[3], RegistDate = colums[4], IsError = false });
                // OK is enabled only when at least one unregistered key is present and the user is
                // an admin.
                if (registKeyInfo.RegistrationExistence == 0)
                {
                    isRegist = true;
                }
            }
            // Checks admin rights again only when there is something to register. Otherwise OK is
            // disabled whatever the user's rights.
            if (isRegist == true)
            {
                this.btnOk.IsEnabled = this.UpdateButtonCheck();
            }
            else
            {
                this.btnOk.IsEnabled = false;
            }
        }

        /// <summary>
        /// エラー情報を画面に表示
        /// </summary>
        private void DispErrorLicenceList()
        {
            int index = 0;
            // items is the list view's live collection, so changes to IsError here act directly on
            // the displayed rows.
            var items = this.lvwLicenceList.Items;
            // Collects only the error entries that still match a row. The result replaces the
            // field below.
            List<RegistKeyListInfo> listErrorRegistKeyInfo = new List<RegistKeyListInfo>();

            // ライセンス情報登録
            foreach (RegistKeyListInfo errorRegistKeyInfo in _listErrorRegistKeyInfo)
            {
                // found records whether any row matched this error entry. Without a match, the
                // entry is dropped from the error list.
                bool found = false;

                // ライセンス情報からエラーマーク付に変換処理
                for (index = 0; index < items.Count; ++index)
                {
                    // Rows are unpacked in the same column order used when they were created.
                    ListColumnModel item = items[index] as ListColumnModel;
                    string[] colums = { item.UnlockKeyNo, item.PartNumber, item.Type, item.State, item.RegistDate };
                    // Error rows are matched on the hyphenated key, an empty state and the same
                    // formatted date. Errors that no longer match a row are dropped from the error
                    // list.
                    if ((errorRegistKeyInfo.RegistKey == colums[0]) &&
                        (string.IsNullOrEmpty(colums[3])))
                    {
                        // The date must match as the same DateTime.ToString text, so an error
                        // entry with the same key but another date leaves the row unmarked.
                        if (errorRegistKeyInfo.RegistrationDate.ToString() == colums[4])
                        {
                            item.IsError = true;
                            // The loop does not stop here, so every matching row of this error
                            // entry is marked.
                            found = true;
                        }
                    }
                }
                if (found == true)
                {
                    listErrorRegistKeyInfo.Add(errorRegistKeyInfo);
                }
            }

            _listErrorRegistKeyInfo.Clear();
            // From here on the field holds only the errors that are shown, so a later call starts
            // from these.
            _listErrorRegistKeyInfo = listErrorRegistKeyInfo;

            // Listを再描画
            if (0 < _listErrorRegistKeyInfo.Count)
            {
                // ItemControlは再描画されないため、Itemsに再登録する
                List<ListColumnModel> list = new List<ListColumnModel>();
                // ListColumnModel raises no change notification, so the rows are removed and added
                // back to make the list redraw the changed IsError values. This runs only when at
                // least one error matched.
                foreach(var item in items)
                {
                    list.Add(item as ListColumnModel);
                }
                items.Clear();
                foreach(var item in list)
                {
                    items.Add(item);
                }
                list.Clear();
            }
        }

        /// <summary>
        /// DataGridの選択アイテムの状態により、ボタンのEnabled/Disabledを制御します。
        /// </summary>
        private void CheckSelectedItem()
        {

            // Update and delete are allowed only for a single selected row that is unregistered
            // (empty state). Selecting several rows disables both buttons, even though the delete
            // handler itself can handle several rows.
            if (this.lvwLicenceList.SelectedItems.Count == 1) // 選択件数 = 1
            {
                // With exactly one row selected, the loop below runs once and its branch sets both
                // buttons.
                var selectedItems = this.lvwLicenceList.SelectedItems;
                // 選択件数分ループ
                for (int i = 0; i < selectedItems.Count; i++)
                {
                    // 選択された行のステータスが空白であること
                    ListColumnModel cmd = selectedItems[i] as ListColumnModel;
                    // Only the single selected row is checked, so this branch settles both
                    // buttons.
                    if (string.IsNullOrEmpty(cmd.State))
                    {
                        this.btnUpdate.IsEnabled = true;
                        this.btnDelete.IsEnabled = true;
                    }
                    else
                    {
                        this.btnUpdate.IsEnabled = false;
                        this.btnDelete.IsEnabled = false;
                        break;
                    }
                }
            }
            else
            {
                // No selection, or several selected rows, disables both update and delete.
                this.btnUpdate.IsEnabled = false;
                this.btnDelete.IsEnabled = false;
            }
        }
        #endregion
    }
}
