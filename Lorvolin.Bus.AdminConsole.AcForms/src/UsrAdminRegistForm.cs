/*
 * Dialog for creating the first administrator when no users exist, built on CmnForm. The caller
 * passes the existing user list to the constructor, sets the SetTextProp and DataCheck callbacks
 * and the two TextProperty values, and then calls SetTextProperty. SetMenuWord and SetMenuColor
 * can relabel and recolor it. Save stays disabled until all three boxes hold text; on Save,
 * DataCheck judges the entries, and only when it returns true are the name and password stored and
 * the dialog closed with OK for the caller to read AdminUser and AdminPass.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// Userが存在しない時の管理者作成画面
    /// </summary>
    public partial class UsrAdminRegistForm : CmnForm
    {
        #region デリゲート
        // ユーザ作成関係
        public delegate void SetTextProp_UserAdminRegist(ref TextBoxExt txtBox, TextProperty txtProp);
        /// <summary>
        /// Receives the name, password, confirmation and existing user list; returning true accepts
        /// the entries and closes the dialog.
        /// </summary>
        public delegate bool DataCheck_UserAdminRegist(string user, string pass, string passCombi, List<string> registUser);
        public SetTextProp_UserAdminRegist SetTextProp;
        public DataCheck_UserAdminRegist DataCheck;
        #endregion

        #region 変数

        private TextProperty textPropAdminUser;
        private TextProperty textPropPass;
        /// <summary>
        /// Replaced by the constructor's list, which is kept as the same reference.
        /// </summary>
        private List<string> m_UserList = new List<string>();
        private string _adminUser = string.Empty;
        private string _adminPass = string.Empty;

        #endregion

        public UsrAdminRegistForm(List<string> userList)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it wires handlers onto the controls created
            // there.
            InitializeView();

            m_UserList = userList;
        }
        /// <summary>
        /// 各ボタン初期化
        /// </summary>
        private void InitializeView()
        {
            this.Icon = global::AcForms.Properties.Resources.AC;
            // Save starts disabled; TextBox_TextChanged enables it once all three boxes hold text.
            btnSave.Enabled = false;
            // テキストボックスのイベントハンドラ登録
            txt_UserName.TextChanged += new EventHandler(TextBox_TextChanged);
            txtPassword.TextChanged += new EventHandler(TextBox_TextChanged);
            txtChangePass.TextChanged += new EventHandler(TextBox_TextChanged);
        }

        /// <summary>
        /// 表示文字列の設定
        /// </summary>
        /// <param name="wordList"></param>
        public void SetMenuWord(List<string> wordList)
        {
            // Expects at least six words in this order: admin name label, password label,
            // confirmation label, Save, Cancel and info text. A shorter list throws
            // ArgumentOutOfRangeException partway through, after the earlier labels have already
            // changed.
            this.labelAdminName.Text = wordList[0];
            this.labelPassword.Text = wordList[1];
            this.labelChangePass.Text = wordList[2];
            this.btnSave.Text = wordList[3];
            this.btnCancel.Text = wordList[4];
            this.labelInfo1.Text = wordList[5];
        }

        /// <summary>
        /// Color情報一括設定
        /// </summary>
        /// <param name="lstColor"></param>
        public void SetMenuColor(List<Color> lstColor)
        {
            // Expects at least seven colors: form back, form fore, label back, label fore, panel
            // back, panel fore and button fore.
            this.BackColor = lstColor[0];
            this.ForeColor = lstColor[1];
            this.labelAdminName.BackColor = lstColor[2];
            this.labelChangePass.BackColor = lstColor[2];
            this.labelInfo1.BackColor = lstColor[2];
            this.labelPassword.BackColor = lstColor[2];
            this.labelChangePass.ForeColor = lstColor[3];
            this.labelInfo1.ForeColor = lstColor[3];
            this.labelPassword.ForeColor = lstColor[3];
            this.panelChangePass.BackColor = lstColor[4];
            this.panelUserName.BackColor = lstColor[4];
            this.panelPassword.BackColor = lstColor[4];
            this.panelChangePass.ForeColor = lstColor[5];
            this.panelUserName.ForeColor = lstColor[5];
            this.panelPassword.ForeColor = lstColor[5];
            this.btnCancel.ForeColor = lstColor[6];
            this.btnSave.ForeColor = lstColor[6];
        }


        /// <summary>
        /// TextBoxに文字列プロパティ設定
        /// </summary>
        public void SetTextProperty()
        {
            SetTextProp_UserAdminRegist setTextProperty;

            setTextProperty = new SetTextProp_UserAdminRegist(SetTextProp);

            // The callback gets each box by ref, so it may replace the control stored in the
            // field; the password and confirmation boxes share textPropPass. TextPropAdminUser,
            // TextPropPass and SetTextProp need to be set before this call.
            setTextProperty(ref txt_UserName, textPropAdminUser);
            setTextProperty(ref txtPassword, textPropPass);
            setTextProperty(ref txtChangePass, textPropPass);
        }

        #region イベント


        /// <summary>
        /// 登録ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnSave_Click(object sender, System.EventArgs e)
        {
            bool dataCkBool = false;
            DataCheck_UserAdminRegist setDataCheck;
            setDataCheck = new DataCheck_UserAdminRegist(DataCheck);

            dataCkBool = setDataCheck(txt_UserName.Text, txtPassword.Text, txtChangePass.Text, m_UserList);

            // 不正の判断があった場合には保存まわり処理しない
            if (dataCkBool)
            {
                // Stored only on acceptance; when DataCheck returns false the dialog stays open
                // and the stored values keep their previous contents.
                _adminUser = txt_UserName.Text;
                _adminPass = txtPassword.Text;

                // Setting DialogResult before Close makes ShowDialog return OK.
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// キャンセルボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// テキストボックス文字変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            // Null and empty are treated alike, and any one empty box disables Save.
            if ((txt_UserName.Text == null || txt_UserName.Text == string.Empty) ||
                (txtPassword.Text == null || txtPassword.Text == string.Empty) ||
                (txtChangePass.Text == null || txtChangePass.Text == string.Empty))
            {
                this.btnSave.Enabled = false;
            }
            else
            {
                this.btnSave.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// 管理者ユーザー名
        /// </summary>
        public string AdminUser
        {
            // Writing AdminUser does not change the text boxes; only a successful Save copies from
            // them.
            get
            {
                return _adminUser;
            }
            set
            {
                _adminUser = value;
            }
        }

        /// <summary>
        /// 管理者パスワード
        /// </summary>
        public string AdminPass
        {
            get
            {
                return _adminPass;
            }
            set
            {
                _adminPass = value;
            }
        }

        /// <summary>
        /// 管理者ユーザー名設定用テキストボックスプロパティ
        /// </summary>
        public TextProperty TextPropAdminUser
        {
            get
            {
                return textPropAdminUser;
            }
            set
            {
                textPropAdminUser = value;
            }
        }

        /// <summary>
        /// 管理者パスワード設定用テキストボックスプロパティ
        /// </summary>
        public TextProperty TextPropPass
        {
            get
            {
                return textPropPass;
            }
            set
            {
                textPropPass = value;
            }
        }
    }
}
