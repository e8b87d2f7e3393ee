/*
 * Shows and saves the basic user sign-in settings for the setup application: the user
 * classification (authentication off, on or single sign-on), the auto sign-in user, whether
 * passwords expire and after how many days, and the sign-on attempt limit and count. On Load, and
 * again on UpdateInformation, it reads the three expiry day options from XML constants, loads the
 * stored basic settings and the user list, fills the combo boxes, and then selects values to match
 * the stored settings. Only Load also hides the attempt-limit rows when the security option
 * license is missing. The Set button builds a fresh BasicSettingModel from the controls and passes
 * it to UpdateSystemInfo. _basicInfo, _userInfoList and _limitDaysItemValues are filled by the
 * load steps, and the display and save steps depend on them being filled first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 基本設定中項目表示の基本情報タブのユーザー項目表示対応.
    /// </summary>
    public class MiddleItemUserMain : MiddleItemBase
    {
        #region メッセージ用文字列

        /// <summary>
        /// 文言変数名：ユーザー_【中項目】基本情報_アイテム表示名
        /// </summary>
        private readonly System.Resources.ResourceManager _resourceManager
            = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemUserMain).Assembly);

        #endregion

        #region 定数定義

        // 31日
        private const int LIMIT_DAY_31 = 31;

        // 92日
        private const int LIMIT_DAY_92 = 92;

        // 184日
        private const int LIMIT_DAY_184 = 184;

        // テーブル名
        private const string TABLE_NAME = "ComboBox";

        // 表示メンバ名
        private const string DISPLAY_MEMBER_NAME = "DisplayMember";

        // 実態値メンバ名
        private const string VALUE_MEMBER_NAME = "ValueMember";

        // 初期値および選択可能なパスワード有効期限の日数のXmlファイルのKey
        private const string ITEM_NAME_XML_KEY = "UserPassLimitDays{0}";

        #endregion

        #region コントロール

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlPasswordTerm;
        /// <summary>
        /// Bound to copies of the three LimitDaysItem objects. Its SelectedValue is read back by
        /// SetUserBasicInfo and turned into a day count.
        /// </summary>
        private System.Windows.Forms.ComboBox cboPasswordTerm;
        private System.Windows.Forms.Label lblPasswordTerm;
        private System.Windows.Forms.Panel pnlPasswordValid;
        private System.Windows.Forms.RadioButton rdoPasswordValidOff;
        private System.Windows.Forms.RadioButton rdoPasswordValidOn;
        private System.Windows.Forms.Label lblPasswordValid;
        private System.Windows.Forms.Panel pnlAutoLogInUser;
        /// <summary>
        /// Filled from a DataTable of eligible users on each load. It is enabled only while the
        /// classification is Off.
        /// </summary>
        private System.Windows.Forms.ComboBox cboAutoLogInUser;
        private System.Windows.Forms.Label lblAutoLogInUser;
        private System.Windows.Forms.Panel pnlUserAuthenticate;
        private System.Windows.Forms.Label lblUserAuthenticate;
        private System.Windows.Forms.Button btnSet;
        /// <summary>
        /// Rows 0 to 5 hold the classification, auto sign-in user, password expiry switch, expiry
        /// days, attempt limit switch and attempt count, as placed in InitializeComponent.
        /// SetLayout hides rows 4 and 5 by these indexes, so reordering rows means changing
        /// SetLayout too.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tblMain1;
        private System.Windows.Forms.ComboBox cboUserClassification;
        private System.Windows.Forms.Label lblLogOnAuthenticationCount;
        private System.Windows.Forms.Label lblLogOnAuthenticationLimit;
        private System.Windows.Forms.Panel pnlLogOnAuthenticationLimit;
        private System.Windows.Forms.RadioButton rdoLogOnAuthenticationLimitOff;
        private System.Windows.Forms.RadioButton rdoLogOnAuthenticationLimitOn;
        private System.Windows.Forms.Panel pnlLogOnAuthenticationCount;
        /// <summary>
        /// Entry i stands for the count LOGIN_LIMIT_COUNT_INDEX[i], which is i + 1, so the third
        /// entry means 3 attempts.
        /// </summary>
        private System.Windows.Forms.ComboBox cboLogOnAuthenticationCount;

        #endregion

        #region インスタンス変数

        /// <summary>システム設定クラスのオブジェクト</summary>
        private readonly SettingSystemSetting _sysSetting = new SettingSystemSetting();

        /// <summary>システム基本情報のオブジェクト</summary>
        private BasicSettingModel _basicInfo = new BasicSettingModel();

        /// <summary>ユーザ設定のオブジェクト</summary>
        private readonly UserSetting _userSetting = new UserSetting();

        /// <summary>ユーザ情報リストのオブジェクト</summary>
        private Collection<UserDataModel> _userInfoList = new Collection<UserDataModel>();

        /// <summary>パスワード有効期限の日数の選択可能な値</summary>
        private LimitDaysItem[] _limitDaysItems = new LimitDaysItem[3];

        /// <summary>パスワード有効期限の日数の選択可能な値</summary>
        private int[] _limitDaysItemValues = new int[3];

        /// <summary>ログオン認証回数・・・選択可能な値のインデックス</summary>
        private readonly int[] LOGIN_LIMIT_COUNT_INDEX = new int[] 
            { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
       
        #endregion

        #region パブリック メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemUserMain()
        {
            // Creates the controls and wires every event handler, including Load. The constructor
            // itself reads no settings; all data loading waits for the Load event.
            this.InitializeComponent();

            // タブ名取得
            TabName = this._resourceManager.GetString("USR_CTL_MIDDLE_TITLE_BASIC");
        }

        #endregion

        #region プライベート メソッド

        #region イベントハンドラ

        /// <summary>
        /// 画面（MiddleItemUserMain）のLoadイベント
        /// </summary>
        /// <param name="sender">イベント発生元（コントロールのインスタンス）</param>
        /// <param name="e">イベント引数</param>
        private void MiddleItemUserMain_Load(object sender, EventArgs e)
        {
            // マウスカーソルを砂時計にする
            Cursor tempCursor = Cursor.Current;
            // The steps below depend on their order. CreateSelectItems fills _limitDaysItemValues,
            // which DispUserBasicInfo compares against. GetUserInfoList fills the list that
            // InitializeControlsItems filters. The combos must be filled before DispUserBasicInfo
            // selects items in them.
            Cursor.Current = Cursors.WaitCursor;

            // 選択可能項目作成
            this.CreateSelectItems();

            // システム基本情報取得
            this.GetUserBasicInfo();

            // ユーザ情報リスト取得
            this.GetUserInfoList();

            // 表示アイテム初期化
            this.InitializeControlsItems();

            // システム基本情報表示
            this.DispUserBasicInfo();

            // オプションライセンスによるレイアウト制御
            this.SetLayout();

            // マウスカーソルを元に戻す
            Cursor.Current = tempCursor;
        }

        /// <summary>
        /// ユーザー区分（cboUserClassification）のSelectionChangeCommittedイベント
        /// </summary>
        /// <param name="sender">イベント発生元（コントロールのインスタンス）</param>
        /// <param name="e">イベント引数</param>
        private void cboUserClassification_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // This runs only on a user's choice, not when the code sets the selection.
            // DispUserBasicInfo calls the same method directly.
            this.SetGrayOutAutoLogInUser();
        }

        /// <summary>
        /// パスワード有効チェックボックス（rdoPasswordValid）のCheckedChangedイベント
        /// </summary>
        /// <param name="sender">イベント発生元（コントロールのインスタンス）</param>
        /// <param name="e">イベント引数</param>
        private void rdoPasswordValid_CheckedChanged(object sender, EventArgs e)
        {
            // The days combo is usable only while password expiry is on. Both radio buttons raise
            // this handler.
            if (this.rdoPasswordValidOn.Checked)
            {
                // A switch between On and Off can run this handler twice, once for each button.
                // Because it reads rdoPasswordValidOn and not sender, both runs give the same
                // result.
                this.cboPasswordTerm.Enabled = true;
            }
            else
            {
                // Disabling keeps the current selection. SetUserBasicInfo still reads it and saves
                // that day count even while expiry is off.
                this.cboPasswordTerm.Enabled = false;
            }

            return;
        }

        /// <summary>
        /// ログオン認証回数チェックボックス（rdoLogOnAuthenticationLimit）のCheckedChangedイベント
        /// </summary>
        /// <param name="sender">イベント発生元（コントロールのインスタンス）</param>
        /// <param name="e">イベント引数</param>
        private void rdoLogOnAuthenticationLimit_CheckedChanged(object sender, EventArgs e)
        {
            // Only the On button is wired to this handler. Checking Off unchecks On, which raises
            // the event.
            if (this.rdoLogOnAuthenticationLimitOn.Checked)
            {
                this.cboLogOnAuthenticationCount.Enabled = true;
            }
            else
            {
                // As with the days combo, the disabled count still holds a selection, and
                // SetUserBasicInfo saves it.
                this.cboLogOnAuthenticationCount.Enabled = false;
            }

            return;
        }

        /// <summary>
        /// 属性設定（btnSet）のClickイベント
        /// </summary>
        /// <param name="sender">イベント発生元（コントロールのインスタンス）</param>
        /// <param name="e">イベント引数</param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // 管理者権限チェック
            if (SetupData.Instance.AdminFlag != AdminType.Admin)
            {
                // Only users with the Allowed admin flag may save. Others get a message and
                // nothing is written.
                MessageBox.Show(
                    this._resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                    this._resourceManager.GetString("COM_MSG_CAPTION_SET"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1);

                // The edits stay on screen unsaved, and the model is not built.
                return;
            }
            
            // マウスカーソルを砂時計にする
            Cursor tempCursor = Cursor.Current;
            // Nothing is reloaded after the update. _basicInfo keeps the values from the last
            // load, so a second save reuses its ManagementSeq and its auto sign-in user fallback.
            Cursor.Current = Cursors.WaitCursor;

            // システム基本情報を作成
            BasicSettingModel basicSettingModel = this.SetUserBasicInfo();

            // システム基本設定を更新
            this._sysSetting.UpdateSystemInfo(basicSettingModel);

            // マウスカーソルを元に戻す
            Cursor.Current = tempCursor;
        }
        #endregion

        /// <summary>
        /// 更新処理
        /// </summary>
        public override void UpdateInformation()
        {
            // 選択可能項目作成
            this.CreateSelectItems();

            // システム基本情報取得
            this.GetUserBasicInfo();

            // ユーザ情報リスト取得
            this.GetUserInfoList();

            // 表示アイテム初期化
            this.InitializeControlsItems();

            // システム基本情報表示
            this.DispUserBasicInfo();
        }

        #region プライベート メソッド

        /// <summary>
        /// 選択可能項目作成
        /// </summary>
        private void CreateSelectItems()
        {
            // 初期値を設定
            // 31日
            this._limitDaysItems[0] = new LimitDaysItem(0);
            // 92日
            this._limitDaysItems[1] = new LimitDaysItem(1);
            // 184日
            this._limitDaysItems[2] = new LimitDaysItem(2);

            string itemName = "";
            int limitDays = 0;

            // 1番目のアイテムの値がXMLファイルに存在したら、値を設定
            itemName = string.Format(CultureInfo.InvariantCulture, ITEM_NAME_XML_KEY, 0);
            // The key is built from the slot index. Index 0 gives UserPassLimitDays0, index 1
            // gives UserPassLimitDays1, and so on.
            if (this.CheckXMLIntDataExist(itemName))
            {
                // An entry is used only if it exists and parses as an int. Otherwise that slot
                // keeps its built-in default, so a bad entry never stops the tab from loading.
                limitDays = ConstantManager.Instance.GetAsInt(itemName);
            }
            else
            {
                // The key is missing or not a valid int, so the slot uses its built-in 31 days.
                limitDays = LIMIT_DAY_31;
            }
            // Later branches reassign limitDays before each store, so reusing the variable cannot
            // carry one slot's value into the next.
            this._limitDaysItemValues[0] = limitDays;

            // 2番目のアイテムの値がXMLファイルに存在したら、値を設定
            itemName = string.Format(CultureInfo.InvariantCulture, ITEM_NAME_XML_KEY, 1);
            // The same check for slot 1, which uses 92 days when the key is missing or not
            // numeric.
            if (this.CheckXMLIntDataExist(itemName))
            {
                limitDays = ConstantManager.Instance.GetAsInt(itemName);
            }
            else
            {
                limitDays = LIMIT_DAY_92;
            }
            this._limitDaysItemValues[1] = limitDays;

            // 3番目のアイテムの値がXMLファイルに存在したら、値を設定
            itemName = string.Format(CultureInfo.InvariantCulture, ITEM_NAME_XML_KEY, 2);
            // The same check for slot 2, which uses 184 days when the key is missing or not
            // numeric.
            if (this.CheckXMLIntDataExist(itemName))
            {
                limitDays = ConstantManager.Instance.GetAsInt(itemName);
            }
            else
            {
                limitDays = LIMIT_DAY_184;
            }
            // DispUserBasicInfo picks the first slot whose value is at least the stored days, so
            // these three values are expected to rise from slot 0 to slot 2. If the XML held 92,
            // 31 and 184, a stored 31 would match slot 0 and then be saved as 92.
            this._limitDaysItemValues[2] = limitDays;
        }

        /// <summary>
        /// XMLファイルに値が存在し、変換も可能であるかをチェックする
        /// </summary>
        /// <param name="xmlKeyName">XMLのKey名</param>
        /// <returns>True：値が存在してかつ変換できる
        ///          False：値が存在しないか変換できない</returns>
        private bool CheckXMLIntDataExist(string xmlKeyName)
        {
            // The key check comes first, so GetAsString is only called for a key that exists.
            bool returnValue = ConstantManager.Instance.CheckKey(xmlKeyName);

            if (returnValue)
            {
                // 値が存在したら、値が数値に変換可能か調べる
                string tempValue = ConstantManager.Instance.GetAsString(xmlKeyName);

                int convertResult = 0;

                // The parsed number is not kept. GetAsInt reads it again, and this check only
                // decides whether that read is used.
                if (int.TryParse(tempValue, out convertResult))
                {
                    // A plain number such as 92 passes. Text with a unit after it, or a number
                    // outside the int range such as 3000000000, fails and sends the caller to its
                    // built-in default.
                    returnValue = true;
                }
                else
                {
                    returnValue = false;
                }
            }
            else
            {
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// システム基本情報を取得する
        /// </summary>
        private void GetUserBasicInfo()
        {
            // Because the argument is out, GetSystemInfo must assign it. The model created in the
            // field initializer is therefore replaced on every load.
            this._sysSetting.GetSystemInfo(out this._basicInfo);
        }

        /// <summary>
        /// ユーザー情報リストを取得する
        /// </summary>
        private void GetUserInfoList()
        {
            // The MaxUser constant is passed as the second argument. The out argument replaces the
            // whole collection, so earlier entries never carry over.
            this._userSetting.GetUserList(out this._userInfoList, ConstantManager.Instance.GetAsInt("MaxUser"));
        }

        /// <summary>
        /// 表示アイテム初期化
        /// </summary>
        private void InitializeControlsItems()
        {
            // ユーザー情報リストから、
            DataTable userIdTable = new DataTable(TABLE_NAME);
            // A new table is built on every call, so UpdateInformation rebinds the combo to fresh
            // rows and does not add them to the old ones. The int type of the value column is what
            // lets SetUserBasicInfo unbox SelectedValue.
            userIdTable.Columns.Add(DISPLAY_MEMBER_NAME, typeof(string));
            userIdTable.Columns.Add(VALUE_MEMBER_NAME, typeof(int));
            // The filter keeps users with classification 0 whose admin flag is Admin or General,
            // or SecondAdmin when the LV0User constant equals OperationType.System.
            // CheckAutoLogInUser applies the same admin-flag rule, so the two conditions should
            // change together.
            foreach (UserDataModel user in this._userInfoList)
            {
                // ユーザ=手動ログインのみとする
                if (user.UserClassification == 0)
                {
                    // 管理者ID、一般ユーザーIDをコンボボックスに表示する
                    if ((user.AdminFlag == (int)AdminType.Admin)
                        || (user.AdminFlag == (int)AdminType.General)
                        // 「ユーザーLv.0のログインID」のチェックボックスON時はのみログインID「Service」を表示させる。
                        || ((user.AdminFlag == (int)AdminType.SecondAdmin) && ((int)OperationType.System == ConstantManager.Instance.GetAsInt("LV0User"))))
                    {
                        // The display text is the user's ID and the value is UserSeq.
                        // CheckAutoLogInUser and SetUserBasicInfo rely on SelectedValue being the
                        // int UserSeq.
                        userIdTable.Rows.Add(new object[] { user.UserId, user.UserSeq });
                    }
                }
            }

            // DisplayMember and ValueMember are set after DataSource, matching the column names
            // added above. The designer's placeholder item is replaced by this binding.
            this.cboAutoLogInUser.DataSource = userIdTable;
            // If no user passes the filter, the table is empty, the combo has no items and
            // SelectedValue stays null. SetUserBasicInfo then falls back to the stored
            // AutoLogOnUserSeq.
            this.cboAutoLogInUser.DisplayMember = DISPLAY_MEMBER_NAME;
            this.cboAutoLogInUser.ValueMember = VALUE_MEMBER_NAME;

            // The combo gets a copy of the array. Rebuilding the items in CreateSelectItems then
            // does not change the list already bound to the combo.
            this.cboPasswordTerm.DataSource = this._limitDaysItems.Clone();
            // These strings must match property names on LimitDaysItem, because the binding finds
            // the display text and the value by those names.
            this.cboPasswordTerm.DisplayMember = "ItemName";
            this.cboPasswordTerm.ValueMember = "ItemValue";

            // Clearing first keeps repeated calls from UpdateInformation from adding the three
            // entries a second time.
            this.cboUserClassification.Items.Clear();
            // The order of these three entries must match AuthenticationFlag 0, 1, 2.
            // SetUserBasicInfo saves SelectedIndex as the flag.
            this.cboUserClassification.Items.Add(this._resourceManager.GetString("USER_CLASSIFICATION_OFF"));
            this.cboUserClassification.Items.Add(this._resourceManager.GetString("USER_CLASSIFICATION_ON"));
            this.cboUserClassification.Items.Add(this._resourceManager.GetString("USER_CLASSIFICATION_SINGLE_SIGN_ON"));

            // Cleared for the same reason, so each call leaves exactly nine count entries.
            this.cboLogOnAuthenticationCount.Items.Clear();
            // The loop walks the values 1 to 9 in order, so the item index always equals the count
            // minus one. DispUserBasicInfo and SetUserBasicInfo rely on that.
            for (int countIndex = 0; countIndex < this.LOGIN_LIMIT_COUNT_INDEX.Length; countIndex++)
            {
                // Counts 1 and 2 have their own resource strings. Higher counts use a format
                // string with the number filled in, for example 5 produces the
                // LOGIN_LIMIT_COUNT_ELSE text with 5.
                if (this.LOGIN_LIMIT_COUNT_INDEX[countIndex] == 1)
                {
                    this.cboLogOnAuthenticationCount.Items.Add(
                        this._resourceManager.GetString("LOGIN_LIMIT_COUNT_1"));
                }
                else if (this.LOGIN_LIMIT_COUNT_INDEX[countIndex] == 2)
                {
                    this.cboLogOnAuthenticationCount.Items.Add(
                        this._resourceManager.GetString("LOGIN_LIMIT_COUNT_2"));
                }
                else
                {
                    // InvariantCulture formats the number the same way on any system locale, for
                    // example 7 as the digit 7.
                    this.cboLogOnAuthenticationCount.Items.Add(
                        string.Format(CultureInfo.InvariantCulture, this._resourceManager.GetString("LOGIN_LIMIT_COUNT_ELSE"),
                                      this.LOGIN_LIMIT_COUNT_INDEX[countIndex]));
                }
            }            
        }

        /// <summary>
        /// ユーザー情報を表示する
        /// </summary>
        private void DispUserBasicInfo()
        {
            // ユーザー区分
            if (this._basicInfo.AuthenticationFlag == 0)
            {
                // Selection is made by matching the localized text, so these strings must equal
                // the ones added in InitializeControlsItems. Any flag other than 0 or 1 shows
                // single sign-on.
                this.cboUserClassification.SelectedItem
                    = this._resourceManager.GetString("USER_CLASSIFICATION_OFF");
            }
            else if (this._basicInfo.AuthenticationFlag == 1)
            {
                // The text must match the second entry added in InitializeControlsItems, or
                // nothing is selected.
                this.cboUserClassification.SelectedItem
                    = this._resourceManager.GetString("USER_CLASSIFICATION_ON");
            }
            else
            {
                this.cboUserClassification.SelectedItem
                    = this._resourceManager.GetString("USER_CLASSIFICATION_SINGLE_SIGN_ON");
            }

            // 自動ログインユーザー（引数がIntのオーバーロード）
            this.cboAutoLogInUser.SelectedValue = this.CheckAutoLogInUser();

            // This must run after the classification is selected, because it reads SelectedItem.
            // That would throw if nothing were selected.
            this.SetGrayOutAutoLogInUser();

            // パスワード有効
            if (this._basicInfo.LimitDaysFlag)
            {
                // Setting Checked raises CheckedChanged when the state changes, and the handler
                // then sets the Enabled state of the days combo. No separate call is needed here.
                this.rdoPasswordValidOn.Checked = true;
            }
            else
            {
                this.rdoPasswordValidOff.Checked = true;
            }
            
            // パスワード有効期限の日数
            if (this._basicInfo.LimitDays <= this._limitDaysItemValues[0])
            {
                // A stored day count is matched to the first option whose configured value is at
                // least as large. With the default values 31, 92 and 184, a stored 60 shows the
                // second option and a stored 31 or less shows the first. The days saved later are
                // the option's value, not the stored number.
                this.cboPasswordTerm.SelectedValue = 0;
            }
            else if (this._basicInfo.LimitDays <= this._limitDaysItemValues[1])
            {
                // For example, with the defaults a stored 92 matches here, and a stored 93 goes on
                // to the next check.
                this.cboPasswordTerm.SelectedValue = 1;
            }
            else if (this._basicInfo.LimitDays <= this._limitDaysItemValues[2])
            {
                this.cboPasswordTerm.SelectedValue = 2;
            }
            else
            {
                // A count above the largest option falls back to the second option, the same
                // fallback SetUserBasicInfo uses for an unknown selection.
                this.cboPasswordTerm.SelectedValue = 1;
            }

            // ログオン認証回数制限
            if (this._basicInfo.LogOnAuthenticationFlag)
            {
                // Checking Off unchecks On, which runs the handler that disables the count combo.
                // Checking On enables it.
                this.rdoLogOnAuthenticationLimitOn.Checked = true;
            }
            else
            {
                this.rdoLogOnAuthenticationLimitOff.Checked = true;
            }

            // ログオン認証回数
            for (int index = 0; index < this.LOGIN_LIMIT_COUNT_INDEX.Length; index++)
            {
                // A stored count outside 1 to 9 matches no entry, so the combo keeps whatever
                // selection it already has.
                if (LOGIN_LIMIT_COUNT_INDEX[index] == this._basicInfo.LogOnAuthenticationCount)
                {
                    // For example, a stored count of 5 is found at index 4, so the fifth entry is
                    // selected.
                    this.cboLogOnAuthenticationCount.SelectedIndex = index;
                    break;
                }
            }
        }

        /// <summary>
        /// 画面上のコントロールから、システム基本情報モデルを作成する（更新処理用）
        /// </summary>
        /// <returns>システム基本情報モデル</returns>
        private BasicSettingModel SetUserBasicInfo()
        {
            // A new model is built, so only the fields set here are sent to UpdateSystemInfo.
            // ManagementSeq is copied from the loaded settings so the same record is updated.
            BasicSettingModel basicSettingModel = new BasicSettingModel();

            // 管理SEQ
            basicSettingModel.ManagementSeq = this._basicInfo.ManagementSeq;

            // ユーザー区分
            basicSettingModel.AuthenticationFlag = this.cboUserClassification.SelectedIndex;

            // 自動ログイン
            basicSettingModel.AutoLogOnFlag =
                (this.cboUserClassification.SelectedItem.ToString() == this._resourceManager.GetString("USER_CLASSIFICATION_OFF"))
                ? true : false;

            // 自動ログインユーザー
            basicSettingModel.AutoLogOnUserSeq = (this.cboAutoLogInUser.SelectedValue != null)
                ? (int)this.cboAutoLogInUser.SelectedValue : this._basicInfo.AutoLogOnUserSeq;

            // パスワード有効
            basicSettingModel.LimitDaysFlag = (this.rdoPasswordValidOn.Checked) ? true : false;

            // パスワード有効期限の日数
            switch ((int)this.cboPasswordTerm.SelectedValue)
            {
                case 0:
                    // The combo value is an option position from 0 to 2. It is turned back into
                    // that option's day count from _limitDaysItemValues, so days from the settings
                    // XML are saved as they were read.
                    basicSettingModel.LimitDays = this._limitDaysItemValues[0];
                    break;

                case 1:
                    // Slot 1 holds 92 unless the XML overrides it.
                    basicSettingModel.LimitDays = this._limitDaysItemValues[1];
                    break;

                case 2:
                    basicSettingModel.LimitDays = this._limitDaysItemValues[2];
                    break;

                default:
                    // 万がいち、初期値を返すように
                    basicSettingModel.LimitDays = this._limitDaysItemValues[1];
                    break;
            }

            // ログオン認証回数制限
            basicSettingModel.LogOnAuthenticationFlag = (this.rdoLogOnAuthenticationLimitOn.Checked) ? true : false;

            // ログオン認証回数
            for (int index = 0; index < this.LOGIN_LIMIT_COUNT_INDEX.Length; index++)
            {
                // With no selection, SelectedIndex is -1 and no count is set, so the new model
                // keeps its default count.
                if (this.cboLogOnAuthenticationCount.SelectedIndex == index)
                {
                    // The reverse of the lookup in DispUserBasicInfo: selected index 3 saves a
                    // count of 4.
                    basicSettingModel.LogOnAuthenticationCount = this.LOGIN_LIMIT_COUNT_INDEX[index];
                    break;
                }
            }

            // AutoLogOnFlag is true only when the classification text is the Off entry, which is
            // the same test SetGrayOutAutoLogInUser uses to enable the user combo.
            return basicSettingModel;
        }

        /// <summary>
        /// 自動ログインユーザーのグレーアウトを制御する
        /// </summary>
        private void SetGrayOutAutoLogInUser()
        {
            // Auto sign-in user can be chosen only while authentication is off. The same text
            // comparison decides AutoLogOnFlag when saving.
            if (this.cboUserClassification.SelectedItem.ToString() == this._resourceManager.GetString("USER_CLASSIFICATION_OFF"))
            {
                this.cboAutoLogInUser.Enabled = true;
            }
            else
            {
                // When the classification is On or single sign-on, the user combo is disabled but
                // keeps its selection. SetUserBasicInfo still saves that UserSeq.
                this.cboAutoLogInUser.Enabled = false;
            }

            return;
        }
        
        /// <summary>
        /// オプションライセンスによるレイアウト制御
        /// </summary>
        private void SetLayout()
        {
            // ログオン認証回数の制限
            if (!ConstantManager.OptionList.Contains
                                (LicenceKeyManage.OptionFunction.EnhancesTheSecurityOfArCs))
            {
                // ログオン認証回数制限に関係する部分を非表示にする
                float downControlHeight = this.tblMain1.RowStyles[4].Height +
                                          this.tblMain1.RowStyles[5].Height;
                // Rows 4 and 5 of tblMain1 hold the sign-on attempt limit and the count. Their
                // heights are summed before being zeroed, so the tab, the table and the button can
                // be moved up by that amount.
                this.tblMain1.RowStyles[4].Height = 0;
                this.tblMain1.RowStyles[5].Height = 0;
                // The two labels in rows 4 and 5 stay visible, but their rows have no height left
                // to show them.
                this.rdoLogOnAuthenticationLimitOn.Visible = false;
                this.rdoLogOnAuthenticationLimitOff.Visible = false;
                this.cboLogOnAuthenticationCount.Visible = false;

                // 画面の表示サイズをログオン認証回数の項目分小さくする
                this.Size = new Size(this.Size.Width, this.Size.Height - (int)downControlHeight);
                // For example, rows of 30 and 25 give 55, so the tab, the table and the button all
                // move up or shrink by 55. Casting to int drops any fraction of a pixel. SetLayout
                // runs only from Load, so this shrink happens once per instance.
                this.tblMain1.Height -= (int)downControlHeight;
                this.btnSet.Location = new Point(this.btnSet.Location.X, this.btnSet.Location.Y - (int)downControlHeight);
            }
        }

        /// <summary>
        /// ユーザ情報リストを検査し、BasicInfo.AutoLogOnUserSeqのユーザーが
        /// 自動ログインユーザーとして選択可能かをチェックする（表示処理用）
        /// </summary>
        /// <returns>選択可能な場合はBasicInfo.AutoLogOnUserSeqのユーザーのUserSeq,
        ///          選択できない場合は管理者ユーザのUserSeq</returns>
        private int CheckAutoLogInUser()
        {
            // Both start as fresh models rather than null, so the checks below can read AdminFlag
            // and UserSeq even when no user in the list matched.
            UserDataModel administorUser = new UserDataModel();
            UserDataModel autoLoginUser = new UserDataModel();

            // If several users have the Allowed flag, the last one in the list is kept as the
            // fallback.
            foreach (UserDataModel user in this._userInfoList)
            {
                // 管理者
                if (user.AdminFlag == (int)AdminType.Admin)
                {
                    administorUser = user;
                }
                // 自動ログインに設定されているユーザー
                if (user.UserSeq == this._basicInfo.AutoLogOnUserSeq)
                {
                    // This matches on UserSeq alone. The admin-flag check that follows decides
                    // whether the match can be shown.
                    autoLoginUser = user;
                }
            }

            // 管理者、一般ユーザー、またはLV0User設定時のシステム保守者の場合は
            // 読み込んだ自動ログインユーザーのUserSeqを返す
            if ((autoLoginUser.AdminFlag == (int)AdminType.Admin)
                || (autoLoginUser.AdminFlag == (int)AdminType.General)
                || ((autoLoginUser.AdminFlag == (int)AdminType.SecondAdmin) && ((int)OperationType.System == ConstantManager.Instance.GetAsInt("LV0User"))))
            {
                // The admin-flag rule here is the same one used to fill the auto sign-in combo, so
                // a stored user that passes it is normally one of the combo's values.
                return autoLoginUser.UserSeq;
            }

            // 該当するユーザが存在しない場合は、
            // 管理者ユーザのユーザーSeqを返す
            return administorUser.UserSeq;
        }
        #endregion

        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when the call comes from Dispose() and the field has
            // been set.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls added to Controls, including the table and
            // the Set button.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemUserMain));
            this.tblMain1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLogOnAuthenticationCount = new System.Windows.Forms.Panel();
            this.cboLogOnAuthenticationCount = new System.Windows.Forms.ComboBox();
            this.pnlLogOnAuthenticationLimit = new System.Windows.Forms.Panel();
            this.rdoLogOnAuthenticationLimitOff = new System.Windows.Forms.RadioButton();
            this.rdoLogOnAuthenticationLimitOn = new System.Windows.Forms.RadioButton();
            this.lblLogOnAuthenticationCount = new System.Windows.Forms.Label();
            this.pnlPasswordTerm = new System.Windows.Forms.Panel();
            this.cboPasswordTerm = new System.Windows.Forms.ComboBox();
            this.pnlAutoLogInUser = new System.Windows.Forms.Panel();
            this.cboAutoLogInUser = new System.Windows.Forms.ComboBox();
            this.pnlPasswordValid = new System.Windows.Forms.Panel();
            this.rdoPasswordValidOff = new System.Windows.Forms.RadioButton();
            this.rdoPasswordValidOn = new System.Windows.Forms.RadioButton();
            this.lblUserAuthenticate = new System.Windows.Forms.Label();
            this.lblPasswordTerm = new System.Windows.Forms.Label();
            this.lblPasswordValid = new System.Windows.Forms.Label();
            this.pnlUserAuthenticate = new System.Windows.Forms.Panel();
            this.cboUserClassification = new System.Windows.Forms.ComboBox();
            this.lblAutoLogInUser = new System.Windows.Forms.Label();
            this.lblLogOnAuthenticationLimit = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain1.SuspendLayout();
            this.pnlLogOnAuthenticationCount.SuspendLayout();
            this.pnlLogOnAuthenticationLimit.SuspendLayout();
            this.pnlPasswordTerm.SuspendLayout();
            this.pnlAutoLogInUser.SuspendLayout();
            this.pnlPasswordValid.SuspendLayout();
            this.pnlUserAuthenticate.SuspendLayout();
            this.SuspendLayout();
            // 
            // tblMain1
            // 
            resources.ApplyResources(this.tblMain1, "tblMain1");
            this.tblMain1.Controls.Add(this.pnlLogOnAuthenticationCount, 1, 5);
            this.tblMain1.Controls.Add(this.pnlLogOnAuthenticationLimit, 1, 4);
            this.tblMain1.Controls.Add(this.lblLogOnAuthenticationCount, 0, 5);
            this.tblMain1.Controls.Add(this.pnlPasswordTerm, 1, 3);
            this.tblMain1.Controls.Add(this.pnlAutoLogInUser, 1, 1);
            this.tblMain1.Controls.Add(this.pnlPasswordValid, 1, 2);
            this.tblMain1.Controls.Add(this.lblUserAuthenticate, 0, 0);
            this.tblMain1.Controls.Add(this.lblPasswordTerm, 0, 3);
            this.tblMain1.Controls.Add(this.lblPasswordValid, 0, 2);
            this.tblMain1.Controls.Add(this.pnlUserAuthenticate, 1, 0);
            this.tblMain1.Controls.Add(this.lblAutoLogInUser, 0, 1);
            this.tblMain1.Controls.Add(this.lblLogOnAuthenticationLimit, 0, 4);
            this.tblMain1.Name = "tblMain1";
            // 
            // pnlLogOnAuthenticationCount
            // 
            this.pnlLogOnAuthenticationCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLogOnAuthenticationCount.Controls.Add(this.cboLogOnAuthenticationCount);
            resources.ApplyResources(this.pnlLogOnAuthenticationCount, "pnlLogOnAuthenticationCount");
            this.pnlLogOnAuthenticationCount.Name = "pnlLogOnAuthenticationCount";
            // 
            // cboLogOnAuthenticationCount
            // 
            this.cboLogOnAuthenticationCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboLogOnAuthenticationCount, "cboLogOnAuthenticationCount");
            this.cboLogOnAuthenticationCount.FormattingEnabled = true;
            this.cboLogOnAuthenticationCount.Name = "cboLogOnAuthenticationCount";
            // 
            // pnlLogOnAuthenticationLimit
            // 
            this.pnlLogOnAuthenticationLimit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLogOnAuthenticationLimit.Controls.Add(this.rdoLogOnAuthenticationLimitOff);
            this.pnlLogOnAuthenticationLimit.Controls.Add(this.rdoLogOnAuthenticationLimitOn);
            resources.ApplyResources(this.pnlLogOnAuthenticationLimit, "pnlLogOnAuthenticationLimit");
            this.pnlLogOnAuthenticationLimit.Name = "pnlLogOnAuthenticationLimit";
            // 
            // rdoLogOnAuthenticationLimitOff
            // 
            resources.ApplyResources(this.rdoLogOnAuthenticationLimitOff, "rdoLogOnAuthenticationLimitOff");
            this.rdoLogOnAuthenticationLimitOff.ForeColor = System.Drawing.Color.Black;
            this.rdoLogOnAuthenticationLimitOff.Name = "rdoLogOnAuthenticationLimitOff";
            this.rdoLogOnAuthenticationLimitOff.UseVisualStyleBackColor = true;
            // 
            // rdoLogOnAuthenticationLimitOn
            // 
            resources.ApplyResources(this.rdoLogOnAuthenticationLimitOn, "rdoLogOnAuthenticationLimitOn");
            this.rdoLogOnAuthenticationLimitOn.Checked = true;
            this.rdoLogOnAuthenticationLimitOn.ForeColor = System.Drawing.Color.Black;
            this.rdoLogOnAuthenticationLimitOn.Name = "rdoLogOnAuthenticationLimitOn";
            this.rdoLogOnAuthenticationLimitOn.TabStop = true;
            this.rdoLogOnAuthenticationLimitOn.UseVisualStyleBackColor = true;
            this.rdoLogOnAuthenticationLimitOn.CheckedChanged += new System.EventHandler(this.rdoLogOnAuthenticationLimit_CheckedChanged);
            // 
            // lblLogOnAuthenticationCount
            // 
            this.lblLogOnAuthenticationCount.AutoEllipsis = true;
            this.lblLogOnAuthenticationCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblLogOnAuthenticationCount, "lblLogOnAuthenticationCount");
            this.lblLogOnAuthenticationCount.ForeColor = System.Drawing.Color.White;
            this.lblLogOnAuthenticationCount.Name = "lblLogOnAuthenticationCount";
            // 
            // pnlPasswordTerm
            // 
            resources.ApplyResources(this.pnlPasswordTerm, "pnlPasswordTerm");
            this.pnlPasswordTerm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlPasswordTerm.Controls.Add(this.cboPasswordTerm);
            this.pnlPasswordTerm.Name = "pnlPasswordTerm";
            // 
            // cboPasswordTerm
            // 
            resources.ApplyResources(this.cboPasswordTerm, "cboPasswordTerm");
            this.cboPasswordTerm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPasswordTerm.FormattingEnabled = true;
            this.cboPasswordTerm.Name = "cboPasswordTerm";
            // 
            // pnlAutoLogInUser
            // 
            resources.ApplyResources(this.pnlAutoLogInUser, "pnlAutoLogInUser");
            this.pnlAutoLogInUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlAutoLogInUser.Controls.Add(this.cboAutoLogInUser);
            this.pnlAutoLogInUser.Name = "pnlAutoLogInUser";
            // 
            // cboAutoLogInUser
            // 
            resources.ApplyResources(this.cboAutoLogInUser, "cboAutoLogInUser");
            this.cboAutoLogInUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAutoLogInUser.FormattingEnabled = true;
            this.cboAutoLogInUser.Items.AddRange(new object[] {
            resources.GetString("cboAutoLogInUser.Items")});
            this.cboAutoLogInUser.Name = "cboAutoLogInUser";
            // 
            // pnlPasswordValid
            // 
            resources.ApplyResources(this.pnlPasswordValid, "pnlPasswordValid");
            this.pnlPasswordValid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlPasswordValid.Controls.Add(this.rdoPasswordValidOff);
            this.pnlPasswordValid.Controls.Add(this.rdoPasswordValidOn);
            this.pnlPasswordValid.Name = "pnlPasswordValid";
            // 
            // rdoPasswordValidOff
            // 
            resources.ApplyResources(this.rdoPasswordValidOff, "rdoPasswordValidOff");
            this.rdoPasswordValidOff.ForeColor = System.Drawing.Color.Black;
            this.rdoPasswordValidOff.Name = "rdoPasswordValidOff";
            this.rdoPasswordValidOff.UseVisualStyleBackColor = true;
            this.rdoPasswordValidOff.CheckedChanged += new System.EventHandler(this.rdoPasswordValid_CheckedChanged);
            // 
            // rdoPasswordValidOn
            // 
            resources.ApplyResources(this.rdoPasswordValidOn, "rdoPasswordValidOn");
            this.rdoPasswordValidOn.Checked = true;
            this.rdoPasswordValidOn.ForeColor = System.Drawing.Color.Black;
            this.rdoPasswordValidOn.Name = "rdoPasswordValidOn";
            this.rdoPasswordValidOn.TabStop = true;
            this.rdoPasswordValidOn.UseVisualStyleBackColor = true;
            this.rdoPasswordValidOn.CheckedChanged += new System.EventHandler(this.rdoPasswordValid_CheckedChanged);
            // 
            // lblUserAuthenticate
            // 
            resources.ApplyResources(this.lblUserAuthenticate, "lblUserAuthenticate");
            this.lblUserAuthenticate.AutoEllipsis = true;
            this.lblUserAuthenticate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblUserAuthenticate.ForeColor = System.Drawing.Color.White;
            this.lblUserAuthenticate.Name = "lblUserAuthenticate";
            // 
            // lblPasswordTerm
            // 
            resources.ApplyResources(this.lblPasswordTerm, "lblPasswordTerm");
            this.lblPasswordTerm.AutoEllipsis = true;
            this.lblPasswordTerm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblPasswordTerm.ForeColor = System.Drawing.Color.White;
            this.lblPasswordTerm.Name = "lblPasswordTerm";
            // 
            // lblPasswordValid
            // 
            resources.ApplyResources(this.lblPasswordValid, "lblPasswordValid");
            this.lblPasswordValid.AutoEllipsis = true;
            this.lblPasswordValid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblPasswordValid.ForeColor = System.Drawing.Color.White;
            this.lblPasswordValid.Name = "lblPasswordValid";
            // 
            // pnlUserAuthenticate
            // 
            resources.ApplyResources(this.pnlUserAuthenticate, "pnlUserAuthenticate");
            this.pnlUserAuthenticate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlUserAuthenticate.Controls.Add(this.cboUserClassification);
            this.pnlUserAuthenticate.Name = "pnlUserAuthenticate";
            // 
            // cboUserClassification
            // 
            resources.ApplyResources(this.cboUserClassification, "cboUserClassification");
            this.cboUserClassification.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUserClassification.FormattingEnabled = true;
            this.cboUserClassification.Name = "cboUserClassification";
            this.cboUserClassification.SelectionChangeCommitted += new System.EventHandler(this.cboUserClassification_SelectionChangeCommitted);
            // 
            // lblAutoLogInUser
            // 
            resources.ApplyResources(this.lblAutoLogInUser, "lblAutoLogInUser");
            this.lblAutoLogInUser.AutoEllipsis = true;
            this.lblAutoLogInUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblAutoLogInUser.ForeColor = System.Drawing.Color.White;
            this.lblAutoLogInUser.Name = "lblAutoLogInUser";
            // 
            // lblLogOnAuthenticationLimit
            // 
            this.lblLogOnAuthenticationLimit.AutoEllipsis = true;
            this.lblLogOnAuthenticationLimit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblLogOnAuthenticationLimit, "lblLogOnAuthenticationLimit");
            this.lblLogOnAuthenticationLimit.ForeColor = System.Drawing.Color.White;
            this.lblLogOnAuthenticationLimit.Name = "lblLogOnAuthenticationLimit";
            // 
            // btnSet
            // 
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // MiddleItemUserMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.tblMain1);
            this.Controls.Add(this.btnSet);
            this.Name = "MiddleItemUserMain";
            this.Load += new System.EventHandler(this.MiddleItemUserMain_Load);
            this.tblMain1.ResumeLayout(false);
            this.pnlLogOnAuthenticationCount.ResumeLayout(false);
            this.pnlLogOnAuthenticationLimit.ResumeLayout(false);
            this.pnlLogOnAuthenticationLimit.PerformLayout();
            this.pnlPasswordTerm.ResumeLayout(false);
            this.pnlAutoLogInUser.ResumeLayout(false);
            this.pnlPasswordValid.ResumeLayout(false);
            this.pnlPasswordValid.PerformLayout();
            this.pnlUserAuthenticate.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
