/*
 * Lets the user search the directory for users and groups by name and pick one to register. The
 * search button is enabled only while the name box holds text. A search reads the stored
 * connection settings through _ad, checks access with ADAccess, and fills UserView and GroupView
 * with account names, each list capped at the ADSearchResultMax constant. Selecting in one list
 * clears the other. The set button passes the chosen name to MiddleItemUserRegisterForm, shown
 * modally, with a flag of 1 for a user or 2 for a group, then closes this form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.DirectoryServices;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>中項目登録(ユーザ)：ADユーザー情報選択からのユーザー登録画面</summary>
    public class MiddleItemUserADUser : Form
    {
        #region ===== フィールド =====
        /// <summary>コンポーネントデザイナー</summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.SplitContainer splTop;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.TableLayoutPanel tblMain;
        private System.Windows.Forms.Label lblGroupView;
        private System.Windows.Forms.Label lblUserView;
        private System.Windows.Forms.Label lblSearchUserName;
        /// <summary>
        /// Hosts GroupView in row 3 of tblMain.
        /// </summary>
        private System.Windows.Forms.Panel panel28;
        /// <summary>
        /// Hosts UserView in row 2 of tblMain.
        /// </summary>
        private System.Windows.Forms.Panel panel36;
        /// <summary>
        /// Hosts btnSearch in row 1 of tblMain.
        /// </summary>
        private System.Windows.Forms.Panel panel38;
        private System.Windows.Forms.Panel pnlUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Lists the account names from group search results, sorted ascending, single selection.
        /// </summary>
        private System.Windows.Forms.ListView GroupView;
        /// <summary>
        /// Lists the account names from user search results, sorted ascending, single selection.
        /// </summary>
        private System.Windows.Forms.ListView UserView;
        private System.Windows.Forms.Button btnSearch;
        /// <summary>
        /// Sole column of UserView.
        /// </summary>
        private System.Windows.Forms.ColumnHeader ユーザー名;
        /// <summary>
        /// Sole column of GroupView.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader1;

        /// <summary>リソース管理クラス</summary>
        private System.Resources.ResourceManager _resourceManager = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemUserADUser).Assembly);

        /// <summary>ADサーバ情報</summary>
        private ADSetting _ad = new ADSetting();
        #endregion

        #region ===== 初期化 =====
        /// <summary>コンストラクタ</summary>
        public MiddleItemUserADUser()
        {
            // Creates the controls and attaches every handler below, including the Load handler.
            InitializeComponent();
        }
        #endregion

        #region ===== イベントハンドラ =====

        /// <summary>ロードイベント</summary>
        private void MiddleItemUserADUser_Load(object sender, System.EventArgs e)
        {
            // カーソルの状態を待機状態に変更する
            Cursor preCursor = Cursor.Current;
            // The button starts disabled because the name box is empty at load;
            // txtUserName_TextChanged enables it once text is typed.
            Cursor.Current = Cursors.WaitCursor;

            // 検索ボタン無効
            this.btnSearch.Enabled = false;

            // カーソルを元に戻す
            Cursor.Current = preCursor;
        }

        /// <summary>ユーザー名欄変更イベント</summary>
        private void txtUserName_TextChanged(object sender, EventArgs e)
        {
            // ユーザー名に入力がない場合は検索ボタン無効
            if (this.txtUserName.Text == "")
            {
                // Keeps an empty name from reaching the directory search.
                this.btnSearch.Enabled = false;
            }
            //それ以外は使用可能に
            else
            {
                this.btnSearch.Enabled = true;
            }
        }

        /// <summary>ユーザーItemSelectionChangedイベント</summary>
        private void UserView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (this.UserView.SelectedItems.Count > 0)
            {
                // Both lists have MultiSelect off, so clearing the other list leaves one selected
                // item across both, which btnSet_Click relies on.
                this.GroupView.SelectedItems.Clear();
            }
        }

        /// <summary>グループItemSelectionChangedイベント</summary>
        private void GroupView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (this.GroupView.SelectedItems.Count > 0)
            {
                // Mirrors the rule in UserView_ItemSelectionChanged from the group side.
                this.UserView.SelectedItems.Clear();
            }
        }

        /// <summary>検索ボタンクリックイベント</summary>
        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            // カーソルの状態を待機状態に変更する
            Cursor preCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            DirectoryEntry adEntry;

            // ADアクセスの取得
            ADConnectModel adSetting = new ADConnectModel();
            // The out parameter replaces the instance created above with the stored server
            // address, port, base DN and logon account.
            _ad.GetADSetting(out adSetting);

            //ADアクセス
            try
            {
                //ADアクセス成功かどうか判定
                ErrorMsgFlag checkFlg = ADAccess.CheckADAccess(out adEntry, adSetting.IPAddress,
                                            adSetting.Port, adSetting.BaseDN, adSetting.LogonUser,
                                            adSetting.LogonPassword, true);

                //ADアクセスに成功した場合は
                if (checkFlg == ErrorMsgFlag.EOK)
                {
                    //検索
                    SearchResultCollection searchResultUser;
                    SearchResultCollection searchResultGroup;
                    // Runs the search for the typed name and returns user hits and group hits as
                    // separate collections.
                    ADAccess.ADConnect(adEntry, this.txtUserName.Text, out searchResultUser, out searchResultGroup);

                    //検索にヒットしない場合は メッセージを表示して終了
                    if ((searchResultUser.Count == 0)&&(searchResultGroup.Count == 0))
                    {
                        // Both collections are empty, so the lists keep their earlier contents and
                        // the method returns here.
                        MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_NOT_USER_SEARCH"), this._resourceManager.GetString("COM_MSG_CAPTION_SEARCH_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                        return;
                    }

                    // インスタンス配列作成
                    int index = 0;
                    int userCount = 0;
                    int groupCount = 0;
                    // Holds entries from both loops, so index keeps counting through the group
                    // loop and ldapUser[index] is always the entry just added.
                    List<ADAccess.LDAPUser> ldapUser = new List<ADAccess.LDAPUser>();
                    // Cleared before refilling so results from an earlier search do not remain.
                    this.UserView.Items.Clear();
                    this.GroupView.Items.Clear();

                    // ListViewのItemの書き込み
                    this.UserView.BeginUpdate();
                    foreach (SearchResult searchResult in searchResultUser)
                    {
                        // The count is raised before the limit test. With a limit of 100, the
                        // 101st result makes userCount 101 and ends the loop, so 100 names are
                        // shown and the count stays above the limit for the warning below.
                        userCount += 1;
                        // The limit is read again on every pass rather than cached.
                        if (ConstantManager.Instance.GetAsInt("ADSearchResultMax") < userCount)
                        {
                            break;
                        }

                        // 検索結果をインスタンス配列にセット
                        ldapUser.Add(ADAccess.SetUserBySearchResult(searchResult));
                        // 検索結果一覧にセット
                        UserView.Items.Add(ldapUser[index].dmSamAccountName);

                        // 次のインスタンスへ
                        index += 1;
                    }
                    UserView.EndUpdate();

                    // ListViewのItemの書き込み
                    this.GroupView.BeginUpdate();
                    foreach (SearchResult searchResult in searchResultGroup)
                    {
                        // Same counting as the user loop: a group count above the limit means
                        // results were cut off.
                        groupCount += 1;
                        if (ConstantManager.Instance.GetAsInt("ADSearchResultMax") < groupCount)
                        {
                            break;
                        }

                        // 検索結果をインスタンス配列にセット
                        ldapUser.Add(ADAccess.SetUserBySearchResult(searchResult));
                        // 検索結果一覧にセット
                        GroupView.Items.Add(ldapUser[index].dmSamAccountName);

                        // 次のインスタンスへ
                        index += 1;
                    }
                    GroupView.EndUpdate();

                    // 検索結果が最大検索数を超える場合
                    if ((ConstantManager.Instance.GetAsInt("ADSearchResultMax") < userCount) || (ConstantManager.Instance.GetAsInt("ADSearchResultMax") < groupCount))
                    {
                        // Only reached when a loop stopped early. With exactly as many hits as the
                        // limit, the count equals the limit and no warning appears.
                        string msg = this._resourceManager.GetString("COM_MSG_TEXT_SEARCH_RESULT_OVER");
                        // The message text takes the limit as its single format argument.
                        msg = string.Format(msg, ConstantManager.Instance.GetAsInt("ADSearchResultMax"));
                        MessageBox.Show(msg, this._resourceManager.GetString("COM_MSG_CAPTION_SEARCH_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                    }
                }
                else if (checkFlg == ErrorMsgFlag.EADAccess)
                {
                    // The connection check reported an access failure.
                    MessageBox.Show(this._resourceManager.GetString("COM_MSG_ADACCESS_MISTAKE"), this._resourceManager.GetString("COM_MSG_CAPTION_SEARCH_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                }
                else
                {
                    // Any other result flag is reported as a settings failure.
                    MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_SETTING_FAILED_ADSETTING"), this._resourceManager.GetString("COM_MSG_CAPTION_SEARCH_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                }
            }
            catch (Exception)
            {
                // An exception during the check or the search shows the same settings failure
                // message.
                MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_SETTING_FAILED_ADSETTING"), this._resourceManager.GetString("COM_MSG_CAPTION_SEARCH_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
            }

            // カーソルを元に戻す
            Cursor.Current = preCursor;
        }

        /// <summary>設定ボタンクリックイベント</summary>
        private void btnSet_Click(object sender, System.EventArgs e)
        {
            // カーソルの状態を待機状態に変更する
            Cursor preCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            
            //選択したユーザー名
            string userName = null;
            //選択先のコントロールを判定するフラグ：1＝ユーザビュー:2＝グループビュー
            int viewFlag = 0;

            //ユーザービュー、グループビューでの未選択を判定
            if (this.UserView.SelectedItems.Count == 0 && this.GroupView.SelectedItems.Count == 0)
            {
                // Nothing is selected in either list, so no registration form opens.
                MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_NOT_SELECT"), this._resourceManager.GetString("COM_MSG_CAPTION_SELECT_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, 0);
                return;
            }

            //ユーザービューで選択の場合
            if (this.UserView.SelectedItems.Count > 0)
            {
                // MultiSelect is off, so the first selected item is the only one.
                userName = this.UserView.SelectedItems[0].Text;
                // The flag tells MiddleItemUserRegisterForm which list the name came from: 1 for
                // users, 2 for groups.
                viewFlag = 1;
            }
            //グループビューで選択の場合
            else if (this.GroupView.SelectedItems.Count > 0)
            {
                userName = this.GroupView.SelectedItems[0].Text;
                viewFlag = 2;
            }

            // 選択したADユーザーを、中項目登録にセット
            MiddleItemUserRegisterForm middleItemUserRegisterForm = new MiddleItemUserRegisterForm(userName,viewFlag);
            // Blocks until the registration form closes; it is disposed right after because a
            // dialog shown with ShowDialog stays alive after closing.
            middleItemUserRegisterForm.ShowDialog();
            middleItemUserRegisterForm.Dispose();
            middleItemUserRegisterForm = null;

            // カーソルを元に戻す
            Cursor.Current = preCursor;
            // This selection form closes after a registration form has been shown, whatever the
            // user did there.
            Close();
        }
        #endregion

        #region ===== その他 =====
        /// <summary>オブジェクトが不要になったとき、アンマネージ リソースを解放し、マネージ リソースを解放することができます。</summary>
        /// <param name="disposing">マネージ リソースまたはアンマネージ リソースを解放するかどうかを示す値。マネージ部とアンマネージ部のオブジェクトを解放する場合は true、アンマネージ部のオブジェクトだけを解放する場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // ADサーバ情報
            if (_ad != null)
            {
                // The directory settings object is disposed whether or not disposing is true.
                _ad.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region ===== Windows フォーム デザイナで生成されたコード =====
        /// <summary>デザイナ サポートに必要なメソッドです。</summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemUserADUser));
            this.splTop = new System.Windows.Forms.SplitContainer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnSet = new System.Windows.Forms.Button();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblGroupView = new System.Windows.Forms.Label();
            this.lblUserView = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblSearchUserName = new System.Windows.Forms.Label();
            this.panel28 = new System.Windows.Forms.Panel();
            this.GroupView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panel36 = new System.Windows.Forms.Panel();
            this.UserView = new System.Windows.Forms.ListView();
            this.ユーザー名 = new System.Windows.Forms.ColumnHeader();
            this.panel38 = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.pnlUserName = new System.Windows.Forms.Panel();
            this.txtUserName = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.splTop)).BeginInit();
            this.splTop.Panel1.SuspendLayout();
            this.splTop.Panel2.SuspendLayout();
            this.splTop.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.panel28.SuspendLayout();
            this.panel36.SuspendLayout();
            this.panel38.SuspendLayout();
            this.pnlUserName.SuspendLayout();
            this.SuspendLayout();
            // 
            // splTop
            // 
            this.splTop.BackColor = System.Drawing.Color.FromArgb(35, 63, 96);
            resources.ApplyResources(this.splTop, "splTop");
            this.splTop.Name = "splTop";
            // 
            // splTop.Panel1
            // 
            this.splTop.Panel1.BackColor = System.Drawing.Color.FromArgb(35, 63, 96);
            this.splTop.Panel1.Controls.Add(this.lblTitle);
            // 
            // splTop.Panel2
            // 
            this.splTop.Panel2.BackgroundImage = Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_background;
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
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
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
            this.tblMain.Controls.Add(this.lblGroupView, 0, 3);
            this.tblMain.Controls.Add(this.lblUserView, 0, 2);
            this.tblMain.Controls.Add(this.label2, 0, 1);
            this.tblMain.Controls.Add(this.lblSearchUserName, 0, 0);
            this.tblMain.Controls.Add(this.panel28, 1, 3);
            this.tblMain.Controls.Add(this.panel36, 1, 2);
            this.tblMain.Controls.Add(this.panel38, 1, 1);
            this.tblMain.Controls.Add(this.pnlUserName, 1, 0);
            this.tblMain.Name = "tblMain";
            // 
            // lblGroupView
            // 
            this.lblGroupView.AutoEllipsis = true;
            this.lblGroupView.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblGroupView, "lblGroupView");
            this.lblGroupView.ForeColor = System.Drawing.Color.White;
            this.lblGroupView.Name = "lblGroupView";
            // 
            // lblUserView
            // 
            this.lblUserView.AutoEllipsis = true;
            this.lblUserView.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblUserView, "lblUserView");
            this.lblUserView.ForeColor = System.Drawing.Color.White;
            this.lblUserView.Name = "lblUserView";
            // 
            // label2
            // 
            this.label2.AutoEllipsis = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // lblSearchUserName
            // 
            this.lblSearchUserName.AutoEllipsis = true;
            this.lblSearchUserName.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            resources.ApplyResources(this.lblSearchUserName, "lblSearchUserName");
            this.lblSearchUserName.ForeColor = System.Drawing.Color.White;
            this.lblSearchUserName.Name = "lblSearchUserName";
            // 
            // panel28
            // 
            this.panel28.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel28.Controls.Add(this.GroupView);
            resources.ApplyResources(this.panel28, "panel28");
            this.panel28.Name = "panel28";
            // 
            // GroupView
            // 
            this.GroupView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.GroupView.FullRowSelect = true;
            this.GroupView.HideSelection = false;
            resources.ApplyResources(this.GroupView, "GroupView");
            this.GroupView.MultiSelect = false;
            this.GroupView.Name = "GroupView";
            this.GroupView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.GroupView.UseCompatibleStateImageBehavior = false;
            this.GroupView.View = System.Windows.Forms.View.Details;
            this.GroupView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.GroupView_ItemSelectionChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // panel36
            // 
            this.panel36.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel36.Controls.Add(this.UserView);
            resources.ApplyResources(this.panel36, "panel36");
            this.panel36.Name = "panel36";
            // 
            // UserView
            // 
            this.UserView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ユーザー名});
            this.UserView.FullRowSelect = true;
            resources.ApplyResources(this.UserView, "UserView");
            this.UserView.MultiSelect = false;
            this.UserView.Name = "UserView";
            this.UserView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.UserView.UseCompatibleStateImageBehavior = false;
            this.UserView.View = System.Windows.Forms.View.Details;
            this.UserView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.UserView_ItemSelectionChanged);
            // 
            // ユーザー名
            // 
            resources.ApplyResources(this.ユーザー名, "ユーザー名");
            // 
            // panel38
            // 
            this.panel38.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel38.Controls.Add(this.btnSearch);
            resources.ApplyResources(this.panel38, "panel38");
            this.panel38.Name = "panel38";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // pnlUserName
            // 
            this.pnlUserName.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.pnlUserName.Controls.Add(this.txtUserName);
            resources.ApplyResources(this.pnlUserName, "pnlUserName");
            this.pnlUserName.Name = "pnlUserName";
            // 
            // txtUserName
            // 
            this.txtUserName.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtUserName, "txtUserName");
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.TextChanged += new System.EventHandler(this.txtUserName_TextChanged);
            // 
            // MiddleItemUserADUser
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.BackgroundImage = Lorvolin.Bus.Asx.Gui.SetupAp.Properties.Resources.b_background;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MiddleItemUserADUser";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MiddleItemUserADUser_Load);
            this.splTop.Panel1.ResumeLayout(false);
            this.splTop.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splTop)).EndInit();
            this.splTop.ResumeLayout(false);
            this.pnlMain.ResumeLayout(false);
            this.tblMain.ResumeLayout(false);
            this.panel28.ResumeLayout(false);
            this.panel36.ResumeLayout(false);
            this.panel38.ResumeLayout(false);
            this.pnlUserName.ResumeLayout(false);
            this.pnlUserName.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
