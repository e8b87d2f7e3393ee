/*
 * Shows a modal dialog that adds or edits one user's settings: name, password, operator level, and
 * a start-up monitor that is either a camera group or a sequence. The constructor that is called
 * fixes add or update mode and the record to edit. On Load, SetSelectedItems reads levels,
 * equipment access levels, groups and sequences into fields, and DispUserInfo then builds the
 * combo box tables from them and fills in defaults or stored values. The two radio buttons rebuild
 * the start-up list from the same fields and keep the choice made in the list being left. Set
 * checks the admin flag and every input, copies the controls back into the record, hands it to
 * UserSetting, and closes with OK unless a duplicate is reported.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.Common;

using Lorvolin.Bus.Asx.Gui.GuiLib;

using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// クラス名：MiddleItemUserRegisterForm
    /// 説明：ユーザー登録画面を表示する
    /// </summary>
    public partial class MiddleItemUserRegisterForm : System.Windows.Forms.Form
    {
        #region Define Constant And Member Variables

        /// <summary>
        /// Looks up message texts and the level label prefix by key from the Strings resource
        /// embedded in this assembly; GetString returns null for a key it cannot find.
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemUserRegisterForm).Assembly);

        private const string DISPLAY_MEMBER_NAME = "DisplayMember";
        private const string VALUE_MEMBER_NAME = "ValueMember";

        private const string LEVEL_COMBOBOX = "LevelComboBox";
        private const string ACCESS_COMBOBOX = "AccessComboBox";
        private const string START_MONITOR_COMBOBOX = "StartMonitorComboBox";

        /// <summary>
        /// Stores the record through AddUserInfo in add mode or UpdateUserInfo in update mode, and
        /// btnSet_Click treats a return of 2 from either as a duplicate name.
        /// </summary>
        private UserSetting _userSetting = new UserSetting();

        /// <summary>
        /// Fixed by the constructor; it decides whether DispUserInfo fills defaults or stored
        /// values and which UserSetting call Set makes.
        /// </summary>
        private SetupEditType _EditType;

        /// <summary>
        /// The record being edited; SetUserSettingDataModelToForm writes the control values back
        /// into it on Set.
        /// </summary>
        private UserSettingDataModel _userInfo = new UserSettingDataModel();

        /// <summary>
        /// These four are replaced by the out parameters in SetSelectedItems during Load, so the
        /// empty collections created here are only seen before Load has run.
        /// </summary>
        private SortedList<int, AccessLevelInfo> _equipmentAccessData = new SortedList<int, AccessLevelInfo>();
        private Dictionary<int, LevelSettingModel> _levelData = new Dictionary<int, LevelSettingModel>();
        private Collection<SequenceListModel> _colSeqSettingModel = new Collection<SequenceListModel>();
        private Collection<GroupSettingModel> _colGroupSettingModel = new Collection<GroupSettingModel>();

        /// <summary>
        /// Used as a combo box value, not an index: it selects the level row whose OperatorLevel
        /// equals 2, and if no row has it nothing is selected and the Set check flags the box.
        /// </summary>
        private const int DEFAULT_LEVEL = 2;
        /// <summary>
        /// Every save writes this value to AccessLevel, whatever the controls show.
        /// </summary>
        private const int DEFAULT_ACCESS_LEVEL = 1;
        private const int DEFAULT_START_MONITOR_GROUP = 0;

        /// <summary>
        /// Compared with StartMonitorStatus to decide whether the start-up list holds groups (0) or
        /// sequences (1), and which of StartMonitorGroup or StartMonitorSequence the selected value
        /// belongs to.
        /// </summary>
        private const int START_MONITOR_GROUP_STATUS = 0;
        private const int START_MONITOR_SEQUENCE_STATUS = 1;
        /// <summary>
        /// Stays 0 until the radio handler first runs; while it is 0 the handler does not copy the
        /// combo box value into the record, so a change raised while Load sets up the radios cannot
        /// overwrite a stored choice.
        /// </summary>
        private int _checkRadio;

        private System.ComponentModel.IContainer components;
        private SplitContainer splTop;
        private Label lblTitle;
        private Panel pnlMain;
        private Button btnSet;
        private TableLayoutPanel tblMain;
        private Label lblStartMonitorTitle;
        private Label lblSelectedCamera;
        private Label lblUserLevel;
        private Label lblUserPassword;
        private Label lblUserName;
        private Panel panel28;
        private Button btnOpen;
        private Panel panel36;
        private ComboBox cboLevel;
        private Panel panel38;
        private TextBox txtPassword;
        private Panel pnlUserName;
        private TextBox txtUserName;
        private Panel pnlStartMonitor;
        private ComboBox cboStartMonitor;
        private RadioButton rdoSequence;
        private RadioButton rdoGroup;
        #endregion

        #region Function
        /// <constructor>新規登録の場合の処理</constructor>
        /// <history>
        /// 履歴：２０１１．１１ 
        /// </history>
        public MiddleItemUserRegisterForm()
        {
            InitializeComponent();
            _EditType = SetupEditType.AddType;
        }

        /// <summary>
        /// ディレクトリ（LDAP）のユーザまたはグループを新規登録する場合の処理
        /// </summary>
        /// <param name="userName">ディレクトリのユーザ名またはグループ名</param>
        /// <param name="userClassification">ユーザ種別（1: ディレクトリのユーザ、2: ディレクトリのグループ）</param>
        public MiddleItemUserRegisterForm(string userName, int userClassification)
        {
            InitializeComponent();
            _EditType = SetupEditType.AddType;
            // In add mode DispUserInfo does not copy UserId into txtUserName, and Set replaces
            // UserId with whatever text was typed.
            _userInfo.UserId = userName;
            _userInfo.UserClassification = userClassification;
        }

        /// <constructor>更新登録の場合の処理</constructor>
        /// <history>
        /// 履歴：２０１１．１１ 
        /// </history>
        public MiddleItemUserRegisterForm(UserSettingDataModel user)
        {
            InitializeComponent();
            _EditType = SetupEditType.UpdateType;
            _userInfo = user;
        }

        /// <summary>
        /// ユーザー登録画面の初期化処理
        /// </summary>
        /// <history>
        /// 履歴：２０１１．１１ 
        /// </history>
        private void MiddleItemUserRegisterForm_Load(object sender, EventArgs e)
        {
            // SetSelectedItems has to run first, because DispUserInfo builds every combo box from
            // the fields it fills.
            Cursor nowCorsol = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //クラス検索データ取得
            SetSelectedItems();

            //各項目に値を設定する
            DispUserInfo();

            Cursor.Current = nowCorsol;
        }

        /// <summary>
        /// ユーザーを<設定>
        /// </summary>
        /// <history>
        /// 履歴：２０１１．１１ 
        /// </history>
        private void btnSet_Click(object sender, EventArgs e)
        {
            //システム管理者権限をチェック
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                //権限なしのとき
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                                _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1,
                                0);
                // Returns before the wait cursor is set, so there is nothing to restore; with the
                // General flag nothing is validated or saved.
                return;
            }

            Cursor nowCorsol = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //登録前に、必須入力項目の入力ﾃﾞｰﾀﾁｪｯｋを行う
            if (CheckUserInfoForSetting() == false)
            {
                //NGの場合、エラーメッセージを表示し戻る
                //文字数が未入力の場合
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                                _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1,
                                0);

                // All fields were checked before this message, so each invalid control is already
                // red when it appears.
                Cursor.Current = nowCorsol;

                return;
            }

            //UserInfo更新
            this.SetUserSettingDataModelToForm();

            //AsDBに登録する
            if (_EditType == SetupEditType.AddType)
            {
                // 新規登録時
                if (_userSetting.AddUserInfo(_userInfo) == 2)
                {
                    //NGの場合、エラーメッセージを表示し戻る
                    //重複している場合
                    MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DUPLICATION"),
                                    _resourceManager.GetString("COM_MSG_CAPTION_DUPLICATION"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1,
                                    0);

                    //ユーザー名の背景を赤に設定
                    txtUserName.BackColor = System.Drawing.Color.Red;

                    // The dialog stays open and the record already holds the control values, so a
                    // corrected retry sends the new values again.
                    Cursor.Current = nowCorsol;
                    return;
                }
                //背景色を通常に設定
                txtUserName.BackColor = System.Drawing.SystemColors.Window;
            }
            else
            {
                // 更新登録時
                if (_userSetting.UpdateUserInfo(_userInfo) == 2)
                {
                    //NGの場合、エラーメッセージを表示し戻る
                    //重複している場合
                    MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_DUPLICATION"),
                                    _resourceManager.GetString("COM_MSG_CAPTION_DUPLICATION"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning,
                                    MessageBoxDefaultButton.Button1,
                                    0);

                    //ユーザー名の背景を赤に設定
                    txtUserName.BackColor = System.Drawing.Color.Red;

                    Cursor.Current = nowCorsol;
                    return;
                }
                //背景色を通常に設定
                txtUserName.BackColor = System.Drawing.SystemColors.Window;
            }

            // Any return value other than 2 is taken as success, and the caller sees
            // DialogResult.OK.
            Cursor.Current = nowCorsol;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 監視カメラ/X-Y制御登録画面起動処理
        /// </summary>
        /// <history>
        /// 履歴：２０１１．０９
        /// </history>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            Cursor nowCorsol = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Opens the camera form modally with the same record and edit mode, so it runs only
            // after this form has loaded its data.
            MiddleItemUserCameraRegisterForm form = new MiddleItemUserCameraRegisterForm(this._userInfo, this._EditType);
            form.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so Dispose is called
            // here.
            form.Dispose();
            form = null;

            Cursor.Current = nowCorsol;
        }


        /// <summary>
        /// 各項目に値を設定する
        /// </summary>
        /// <history>
        /// 履歴：２０１１．１１ 
        /// </history>
        private void DispUserInfo()
        {
            //アイテム登録に必要なデータの初期化
            if (_EditType == SetupEditType.AddType)
            {
                //アイテムの初期化
                InitializeControlsItems();

                //初期値を指定
                //ユーザー権限
                this.cboLevel.SelectedValue = DEFAULT_LEVEL;

                //起動監視初期値を0:グループ番組を選択
                this.rdoGroup.Checked = true;
                // Built before index 0 is selected; row 0 is always the "--" row with value 0, so
                // this selection always finds a row.
                InitializeControlStartMonitor();

                // 起動時画面
                this.cboStartMonitor.SelectedIndex = DEFAULT_START_MONITOR_GROUP;

                // すべてのアクセスレベルを許可する
                // (the group, sequence and map ranges the database layer also reads: all, too)
                _userInfo.AllEnabledFlag = true;
                _userInfo.AllGroupEnabledFlag = true;
                _userInfo.AllSequenceEnabledFlag = true;
                _userInfo.AllMapEnabledFlag = true;
            }

            //アイテム編集
            if (_EditType == SetupEditType.UpdateType)
            {
                // Filled before the lists are built; the password box shows OldPassword, while Set
                // saves its text as NewPassword.
                this.txtUserName.Text = _userInfo.UserId;
                this.txtPassword.Text = _userInfo.OldPassword;

                //アイテムを初期化した後に設定を行う
                //アイテムの初期化
                InitializeControlsItems();

                //ユーザー権限
                this.cboLevel.SelectedValue = _userInfo.OperateLevel;

                //起動監視
                InitializeControlStartMonitor();
                // The radio and the list follow the stored status; a stored group that is not in
                // the list, for example one hidden by the screen count filter, falls back to the
                // "--" row.
                if (_userInfo.StartMonitorStatus == START_MONITOR_GROUP_STATUS)
                {
                    this.cboStartMonitor.SelectedValue = _userInfo.StartMonitorGroup;
                    // When no row has the value just set, SelectedValue reads null.
                    if (this.cboStartMonitor.SelectedValue == null)
                    {
                        this.cboStartMonitor.SelectedValue = DEFAULT_START_MONITOR_GROUP;
                    }
                    this.rdoGroup.Checked = true;
                }
                else
                {
                    this.cboStartMonitor.SelectedValue = _userInfo.StartMonitorSequence;
                    // Checking rdoSequence unchecks rdoGroup in the same panel, which raises the
                    // radio handler once with _checkRadio still 0; it rebuilds the sequence list
                    // and selects StartMonitorSequence again without copying anything. There is no
                    // fallback here, so a sequence missing from the list leaves nothing selected
                    // and the Set check flags it.
                    this.rdoSequence.Checked = true;
                }
            }
        }


        /// <summary>
        /// アイテムの初期化
        /// </summary>
        /// <history>
        /// 履歴：２０１１．１１ 
        /// </history>
        private void InitializeControlsItems()
        {
            //ユーザー権限データの初期化
            InitializeControlLevel();

            //アクセスレベルデータの初期化
            InitializeControlAccess();
            return;
        }


        /// <summary>
        /// 「ユーザー権限」のアイテムを初期化
        /// </summary>
        /// <history>
        /// 履歴：２０１１．１１ 
        /// </history>
        private void InitializeControlLevel()
        {
            // Two columns: the text shown in the box and the integer value read back through
            // SelectedValue, bound by the column name constants.
            DataTable levelTable = new DataTable(LEVEL_COMBOBOX);

            levelTable.Columns.Add(DISPLAY_MEMBER_NAME, typeof(string));
            levelTable.Columns.Add(VALUE_MEMBER_NAME, typeof(int));

            // Rows follow the enumeration order of _levelData as loaded; nothing sorts them.
            foreach (KeyValuePair<int, LevelSettingModel> lvsetInfo in _levelData)
            {
                // The resource prefix followed by 0 forms a custom numeric format, so with a
                // prefix such as Lv, level 3 shows as Lv3; any format symbols in the prefix are
                // interpreted as such.
                levelTable.Rows.Add(
                  lvsetInfo.Value.OperatorLevel.ToString(_resourceManager.GetString("COM_CTL_LV") + 0),
                  lvsetInfo.Value.OperatorLevel);
            }

            // Binding replaces the items the designer added in InitializeComponent.
            this.cboLevel.DataSource = levelTable;
            this.cboLevel.ValueMember = VALUE_MEMBER_NAME;
            this.cboLevel.DisplayMember = DISPLAY_MEMBER_NAME;
        }

        /// <summary>
        /// 「アクセスレベル」のアイテムを初期化
        /// 機器記号昇順でソート後に登録
        /// </summary>
        /// <history>
        /// 履歴：２０１１．１１ 
        /// </history>
        private void InitializeControlAccess()
        {
            // DataTableに値を追加した場合は、アイテムが登録順に並ぶため、あらかじめソートを行う
            DataTable accessTable = new DataTable(ACCESS_COMBOBOX);
            accessTable.Columns.Add(DISPLAY_MEMBER_NAME, typeof(string));
            accessTable.Columns.Add(VALUE_MEMBER_NAME, typeof(int));

            // ソート条件：EquipmentLogId(機器記号)を指定
            SortedList<string, AccessLevelInfo> sortEquipmentAccessInfoData = new SortedList<string, AccessLevelInfo>();

            // AccessDataにキーをつけて、ソートを行う
            foreach (KeyValuePair<int, AccessLevelInfo> accessLvSetting in _equipmentAccessData)
            {
                // The SortedList keys on EquipmentLogId with the default string comparer, so
                // entries come out in that order; two entries with the same EquipmentLogId make
                // Add throw ArgumentException.
                sortEquipmentAccessInfoData.Add(accessLvSetting.Value.EquipmentLogId, accessLvSetting.Value);
            }

            foreach (KeyValuePair<string, AccessLevelInfo> sortEquipmentAccessInfo in sortEquipmentAccessInfoData)
            {
                accessTable.Rows.Add(
                  sortEquipmentAccessInfo.Value.EquipmentLogId,
                  sortEquipmentAccessInfo.Value.AccessLevel);
            }
        }

        /// <summary>
        /// 起動監視のアイテムを初期化
        /// 番組のみ720TYPEを非表示にする（A200S モデルは 16分割まで) 
        /// グループ番組名の昇順でソートして登録
        /// </summary>
        /// <history>
        /// 履歴：２０１１．１１ 
        /// </history>
        private void InitializeControlStartMonitor()
        {
            DataTable startMonitorTable = new DataTable(START_MONITOR_COMBOBOX);
            startMonitorTable.Columns.Add(DISPLAY_MEMBER_NAME, typeof(string));
            startMonitorTable.Columns.Add(VALUE_MEMBER_NAME, typeof(int));

            // The "--" row with value 0 is always row 0 in both modes and is the fallback for a
            // missing group.
            startMonitorTable.Rows.Add("--", 0);

            // The list type follows StartMonitorStatus in the record, not the radio state, so
            // callers set the status first, as the radio handler does.
            if (_userInfo.StartMonitorStatus == START_MONITOR_GROUP_STATUS)//グループの場合
            {
                // ソート済のグループ番組情報の作成
                foreach (GroupSettingModel goup in _colGroupSettingModel)
                {
                    // ライセンスに基づき720TYPEのグループ番組を表示するか、しないか
                    bool isDisplayGroup = false;
                    int screenCount = goup.ScreenCount;

                    // 特別対応 
                    // 9画面グループ、16画面グループはいずれも3分割と同等
                    if (goup.ScreenCount == 301 ||
                        goup.ScreenCount == 302)
                    {
                        // ScreenCount 302 becomes 3 and passes the 16 limit below, while a group
                        // with ScreenCount 25 is hidden unless the option is licensed.
                        screenCount = 3;
                    }

                    // Without that option in ConstantManager.OptionList, only groups whose
                    // adjusted count is 16 or less are listed; with it, every group is listed.
                    if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.HIGHEND_HIGHSPERTPIX_OPTION)) // 次世代装置は制限をかけない
                    {
                        if (screenCount <= 16) // A200Sは０～１６グループを取り出す
                        {
                            isDisplayGroup = true;
                        }
                    }
                    else
                    {
                        isDisplayGroup = true;
                    }

                    if (isDisplayGroup)//制約判定
                    {
                        // Rows follow the order of _colGroupSettingModel as loaded; nothing sorts
                        // them here.
                        startMonitorTable.Rows.Add(goup.GroupName, goup.CameraGroupSeq);
                    }
                }
            }
            else//シーケンスの場合
            {
                // Every sequence is listed in loaded order, with no filter.
                foreach (SequenceListModel seq in _colSeqSettingModel)
                {
                    startMonitorTable.Rows.Add(seq.SequenceName, seq.SequenceSeq);
                }
            }

            // Rebinding drops the previous selection, so every caller sets SelectedValue after
            // this call.
            this.cboStartMonitor.DataSource = startMonitorTable;
            this.cboStartMonitor.DisplayMember = DISPLAY_MEMBER_NAME;
            this.cboStartMonitor.ValueMember = VALUE_MEMBER_NAME;
        }

        /// <summary>
        /// サブコード一覧を設定
        /// </summary>
        /// <history>
        /// 履歴：２０１１．１１ 
        /// </history>
        private void SetSelectedItems()
        {
            //ユーザー権限のパラメータ
            LevelSetting lSet = new LevelSetting();
            // The out parameter replaces the field with the loaded data, and the same holds for
            // the three loaders below.
            lSet.GetLevelSetting(out _levelData);
            lSet = null;

            //アクセスレベルのパラメータ
            EquipmentAccessUserSetting eaSet = new EquipmentAccessUserSetting();
            eaSet.GetEquipmentAccessLevelInfoList(out _equipmentAccessData);

            //グループ設定のパラメータ
            GroupSetting gpSet = new GroupSetting();
            gpSet.GetGroupSetting(out _colGroupSettingModel);
            gpSet.Dispose();
            gpSet = null;

            SequenceList seqlist = new SequenceList();
            seqlist.GetSequenceList(out _colSeqSettingModel);
            seqlist.Dispose();
            seqlist = null;

        }

        /// <summary>
        /// Only rdoGroup.CheckedChanged is wired to this; because both radios share
        /// pnlStartMonitor, it fires when rdoGroup is checked and again when rdoSequence takes the
        /// check.
        /// </summary>
        private void rdoStartMonitor_CheckedChanged(object sender, EventArgs e)
        {
            Cursor nowCorsol = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            if (rdoGroup.Checked == true)
            {
                // Before the rebuild the combo box still holds the list being left, so switching
                // to groups stores its value as StartMonitorSequence, and switching to sequences
                // stores it as StartMonitorGroup.
                if (_checkRadio>0 && this.cboStartMonitor.SelectedValue != null)
                {
                    this._userInfo.StartMonitorSequence = (int)this.cboStartMonitor.SelectedValue;
                }
                this._userInfo.StartMonitorStatus = START_MONITOR_GROUP_STATUS;
                this.InitializeControlStartMonitor();
                // Restores the earlier group choice; if that group is not in the list, nothing is
                // selected.
                this.cboStartMonitor.SelectedValue = this._userInfo.StartMonitorGroup;
                _checkRadio = 1;
            }
            else
            {
                if (_checkRadio > 0 && this.cboStartMonitor.SelectedValue != null)
                {
                    this._userInfo.StartMonitorGroup = (int)this.cboStartMonitor.SelectedValue;
                }
                this._userInfo.StartMonitorStatus = START_MONITOR_SEQUENCE_STATUS;
                this.InitializeControlStartMonitor();
                // Restores the earlier sequence choice; if that sequence is not in the list,
                // nothing is selected.
                this.cboStartMonitor.SelectedValue = _userInfo.StartMonitorSequence;
                _checkRadio = 1;
            }
            
            Cursor.Current = nowCorsol;
        }

        /// <summary>
        /// 画面上の値をユーザ設定構造体にセットする
        /// </summary>
        /// <history>
        /// 履歴：２０１１．１１ 
        /// </history>
        private void SetUserSettingDataModelToForm()
        {
            //イベント上の値を格納
            this._userInfo.UserId = this.txtUserName.Text;
            this._userInfo.NewPassword = this.txtPassword.Text;
            // The casts rely on CheckUserInfoForSetting having required a selected row in both
            // boxes; with none selected SelectedValue is null and the cast throws.
            this._userInfo.OperateLevel = (int)this.cboLevel.SelectedValue;
            this._userInfo.AccessLevel = DEFAULT_ACCESS_LEVEL;

            // The selected value goes to the field for the current list type, and the other field
            // keeps what the radio handler last saved.
            if (this._userInfo.StartMonitorStatus == START_MONITOR_GROUP_STATUS)
            {
                this._userInfo.StartMonitorGroup = (int)this.cboStartMonitor.SelectedValue;
            }
            else
            {
                this._userInfo.StartMonitorSequence = (int)this.cboStartMonitor.SelectedValue;
            }
        }

        /// <summary>
        /// 画面上の設定値をチェックする<登録>
        /// </summary>
        /// <history>
        /// 履歴：２０１１．０９
        /// </history>
        private bool CheckUserInfoForSetting()
        {
            // All four checks run even after one fails, so every bad field turns red in one pass,
            // and result is false if any check failed.
            bool result = true;
            //設定前に、必須項目の入力チェックを行う

            //ユーザーIDが未入力の場合
            CheckUserId chkUserID = new CheckUserId(txtUserName.Text, 4, 14);
            //文字数や未入力のﾁｪｯｸを行う
            if (chkUserID.CheckInputData() == false)
            {
                result = false;
                txtUserName.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                // Only a red box is reset to the window colour; any other colour is left as it is.
                if (txtUserName.BackColor.Equals(System.Drawing.Color.Red))
                {
                    txtUserName.BackColor = System.Drawing.SystemColors.Window;
                }
            }

            //パスワードが未入力の場合
            CheckUserPassword chkPassword = new CheckUserPassword(txtPassword.Text, 4, 8);
            //文字数や未入力のﾁｪｯｸを行う
            if (chkPassword.CheckInputData() == false)
            {
                result = false;
                txtPassword.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                if (txtPassword.BackColor.Equals(System.Drawing.Color.Red))
                {
                    txtPassword.BackColor = System.Drawing.SystemColors.Window;
                }
            }


            //"ユーザー権限"の選択値をﾁｪｯｸする
            if (CheckInputError_cboLevel() == false)
            {
                result = false;
                this.cboLevel.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                if (cboLevel.BackColor.Equals(System.Drawing.Color.Red))
                {
                    cboLevel.BackColor = System.Drawing.SystemColors.Window;
                }
            }

            //"起動監視"の選択値をﾁｪｯｸする
            if (CheckInputError_cboStartMonitor() == false)
            {
                result = false;
                this.cboStartMonitor.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                if (cboStartMonitor.BackColor.Equals(System.Drawing.Color.Red))
                {
                    cboStartMonitor.BackColor = System.Drawing.SystemColors.Window;
                }
            }
            return result;
        }

        /// <summary>
        ///  ユーザー権限のﾁｪｯｸ 
        /// </summary>
        /// <history>
        /// 履歴：２０１０．１２
        /// </history>
        private bool CheckInputError_cboLevel()
        {
            // SelectedIndex is -1 when nothing was chosen and also when a value set earlier
            // matched no row, so both cases fail here.
            if (this.cboLevel.SelectedIndex < 0)
            {
                //未選択の場合 
                return false;
            }
            return true;
        }

        /// <summary>
        /// 起動監視のチェック
        /// </summary>
        /// <history>
        /// 履歴：２０１０．１２
        /// </history>
        private bool CheckInputError_cboStartMonitor()
        {
            // Catches the sequence case with no matching row as well as an empty choice; the group
            // case always has at least the "--" row to select.
            if (this.cboStartMonitor.SelectedIndex < 0)
            {
                //未選択の場合 
                return false;
            }
            return true;
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, and base.Dispose
            // then disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemUserRegisterForm));
            this.splTop = new System.Windows.Forms.SplitContainer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblStartMonitorTitle = new System.Windows.Forms.Label();
            this.lblSelectedCamera = new System.Windows.Forms.Label();
            this.lblUserLevel = new System.Windows.Forms.Label();
            this.lblUserPassword = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.panel28 = new System.Windows.Forms.Panel();
            this.btnOpen = new System.Windows.Forms.Button();
            this.panel36 = new System.Windows.Forms.Panel();
            this.cboLevel = new System.Windows.Forms.ComboBox();
            this.panel38 = new System.Windows.Forms.Panel();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.pnlUserName = new System.Windows.Forms.Panel();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.pnlStartMonitor = new System.Windows.Forms.Panel();
            this.cboStartMonitor = new System.Windows.Forms.ComboBox();
            this.rdoSequence = new System.Windows.Forms.RadioButton();
            this.rdoGroup = new System.Windows.Forms.RadioButton();
            this.splTop.Panel1.SuspendLayout();
            this.splTop.Panel2.SuspendLayout();
            this.splTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.panel28.SuspendLayout();
            this.panel36.SuspendLayout();
            this.panel38.SuspendLayout();
            this.pnlUserName.SuspendLayout();
            this.pnlStartMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // splTop
            // 
            this.splTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            resources.ApplyResources(this.splTop, "splTop");
            this.splTop.Name = "splTop";
            // 
            // splTop.Panel1
            // 
            this.splTop.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(35)))), ((int)(((byte)(63)))), ((int)(((byte)(96)))));
            this.splTop.Panel1.Controls.Add(this.lblTitle);
            // 
            // splTop.Panel2
            // 
            this.splTop.Panel2.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_background;
            this.splTop.Panel2.Controls.Add(this.pnlMain);
            this.splTop.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.pnlMain.Controls.Add(this.btnSet);
            this.pnlMain.Controls.Add(this.tblMain);
            resources.ApplyResources(this.pnlMain, "pnlMain");
            this.pnlMain.Name = "pnlMain";
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(this.lblStartMonitorTitle, 0, 4);
            this.tblMain.Controls.Add(this.lblSelectedCamera, 0, 3);
            this.tblMain.Controls.Add(this.lblUserLevel, 0, 2);
            this.tblMain.Controls.Add(this.lblUserPassword, 0, 1);
            this.tblMain.Controls.Add(this.lblUserName, 0, 0);
            this.tblMain.Controls.Add(this.panel28, 1, 3);
            this.tblMain.Controls.Add(this.panel36, 1, 2);
            this.tblMain.Controls.Add(this.panel38, 1, 1);
            this.tblMain.Controls.Add(this.pnlUserName, 1, 0);
            this.tblMain.Controls.Add(this.pnlStartMonitor, 1, 4);
            this.tblMain.Name = "tblMain";
            // 
            // lblStartMonitorTitle
            // 
            resources.ApplyResources(this.lblStartMonitorTitle, "lblStartMonitorTitle");
            this.lblStartMonitorTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblStartMonitorTitle.ForeColor = System.Drawing.Color.White;
            this.lblStartMonitorTitle.Name = "lblStartMonitorTitle";
            // 
            // lblSelectedCamera
            // 
            this.lblSelectedCamera.AutoEllipsis = true;
            this.lblSelectedCamera.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblSelectedCamera, "lblSelectedCamera");
            this.lblSelectedCamera.ForeColor = System.Drawing.Color.White;
            this.lblSelectedCamera.Name = "lblSelectedCamera";
            // 
            // lblUserLevel
            // 
            this.lblUserLevel.AutoEllipsis = true;
            this.lblUserLevel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblUserLevel, "lblUserLevel");
            this.lblUserLevel.ForeColor = System.Drawing.Color.White;
            this.lblUserLevel.Name = "lblUserLevel";
            // 
            // lblUserPassword
            // 
            this.lblUserPassword.AutoEllipsis = true;
            this.lblUserPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblUserPassword, "lblUserPassword");
            this.lblUserPassword.ForeColor = System.Drawing.Color.White;
            this.lblUserPassword.Name = "lblUserPassword";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoEllipsis = true;
            this.lblUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblUserName, "lblUserName");
            this.lblUserName.ForeColor = System.Drawing.Color.White;
            this.lblUserName.Name = "lblUserName";
            // 
            // panel28
            // 
            this.panel28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel28.Controls.Add(this.btnOpen);
            resources.ApplyResources(this.panel28, "panel28");
            this.panel28.Name = "panel28";
            // 
            // btnOpen
            // 
            this.btnOpen.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.btnOpen, "btnOpen");
            this.btnOpen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // panel36
            // 
            this.panel36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel36.Controls.Add(this.cboLevel);
            resources.ApplyResources(this.panel36, "panel36");
            this.panel36.Name = "panel36";
            // 
            // cboLevel
            // 
            this.cboLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboLevel, "cboLevel");
            this.cboLevel.FormattingEnabled = true;
            this.cboLevel.Items.AddRange(new object[] {
            resources.GetString("cboLevel.Items"),
            resources.GetString("cboLevel.Items1"),
            resources.GetString("cboLevel.Items2"),
            resources.GetString("cboLevel.Items3"),
            resources.GetString("cboLevel.Items4")});
            this.cboLevel.Name = "cboLevel";
            // 
            // panel38
            // 
            this.panel38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.panel38.Controls.Add(this.txtPassword);
            resources.ApplyResources(this.panel38, "panel38");
            this.panel38.Name = "panel38";
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            // 
            // pnlUserName
            // 
            this.pnlUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlUserName.Controls.Add(this.txtUserName);
            resources.ApplyResources(this.pnlUserName, "pnlUserName");
            this.pnlUserName.Name = "pnlUserName";
            // 
            // txtUserName
            // 
            this.txtUserName.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.Name = "txtUserName";
            // 
            // pnlStartMonitor
            // 
            this.pnlStartMonitor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlStartMonitor.Controls.Add(this.cboStartMonitor);
            this.pnlStartMonitor.Controls.Add(this.rdoSequence);
            this.pnlStartMonitor.Controls.Add(this.rdoGroup);
            resources.ApplyResources(this.pnlStartMonitor, "pnlStartMonitor");
            this.pnlStartMonitor.Name = "pnlStartMonitor";
            // 
            // cboStartMonitor
            // 
            this.cboStartMonitor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboStartMonitor, "cboStartMonitor");
            this.cboStartMonitor.FormattingEnabled = true;
            this.cboStartMonitor.Name = "cboStartMonitor";
            // 
            // rdoSequence
            // 
            resources.ApplyResources(this.rdoSequence, "rdoSequence");
            this.rdoSequence.ForeColor = System.Drawing.Color.Black;
            this.rdoSequence.Name = "rdoSequence";
            this.rdoSequence.UseVisualStyleBackColor = true;
            // 
            // rdoGroup
            // 
            resources.ApplyResources(this.rdoGroup, "rdoGroup");
            this.rdoGroup.Checked = true;
            this.rdoGroup.ForeColor = System.Drawing.Color.Black;
            this.rdoGroup.Name = "rdoGroup";
            this.rdoGroup.TabStop = true;
            this.rdoGroup.UseVisualStyleBackColor = true;
            this.rdoGroup.CheckedChanged += new System.EventHandler(this.rdoStartMonitor_CheckedChanged);
            // 
            // MiddleItemUserRegisterForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemUserRegisterForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MiddleItemUserRegisterForm_Load);
            this.splTop.Panel1.ResumeLayout(false);
            this.splTop.Panel2.ResumeLayout(false);
            this.splTop.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.panel28.ResumeLayout(false);
            this.panel36.ResumeLayout(false);
            this.panel38.ResumeLayout(false);
            this.panel38.PerformLayout();
            this.pnlUserName.ResumeLayout(false);
            this.pnlUserName.PerformLayout();
            this.pnlStartMonitor.ResumeLayout(false);
            this.pnlStartMonitor.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
