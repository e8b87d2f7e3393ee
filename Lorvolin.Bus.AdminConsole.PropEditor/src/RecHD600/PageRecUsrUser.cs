/*
 * Lists the administrator and registered users from the shared property store MainApp.PropRec in a
 * three-column list view, and lets them be added, edited and deleted through modal dialogs. Load
 * reads the table sizes, then DispUesrList rebuilds every row. Each row's Tag holds its row
 * position, with 0 for the administrator. A user row's Tag is one more than that user's table
 * index. The add, edit and delete handlers write their changes straight into MainApp.PropRec,
 * rebuild the list, and then re-select the row that was affected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    public partial class PageRecUsrUser : CommonPageSetup
    {
        /// <summary>
        /// Set in Load to the user table length plus the admin count. It is the loop bound for
        /// DispUesrList, the denominator of the row counter and the limit at which adding is
        /// disabled.
        /// </summary>
        protected int m_nMaxUserCnt = 0;    // 最大ユーザー数
        /// <summary>
        /// Read in Load from the admin table's array length. It is added into m_nMaxUserCnt and
        /// shown in the admin dialog's title.
        /// </summary>
        protected int m_nAdminCnt = 0;      // Admin数
        protected int m_ListCnt = 0;        // 画面上アイテムリスト
        /// <summary>
        /// Number of camera-part entries per user, read in Load. It bounds every loop that copies
        /// the CamPart arrays between the store and the dialogs.
        /// </summary>
        protected int m_nMaxCamTblCnt = 0;  // 最大カメラテーブル数

        /// <summary>
        /// Replaces the designer's fixed captions with looked-up words and adds the three columns
        /// in No, UserName, Level order, so that ListViewColNo values can index them.
        /// </summary>
        public PageRecUsrUser()
        {
            InitializeComponent();
            // ------------------
            // 画面設定
            // ------------------
            //ユーザー設定
            this.labelSetUsr.Text = MainApp.WordCtrl.GetWord((int)WordIds.SetUsr);
            // 追加
            this.btnAdd.Text = MainApp.WordCtrl.GetWord((int)WordIds.Add);
            // 編集
            this.btnEdit.Text = MainApp.WordCtrl.GetWord((int)WordIds.Edit);
            // 削除
            this.btnDel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Del);

            //No
            this.lstVwSetUsr.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewNo));
            //ユーザー名
            this.lstVwSetUsr.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.lblUserName));
            //レベル
            this.lstVwSetUsr.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListLevel));
            // ------------------
            // 位置・サイズ
            // ------------------
            this.lstVwSetUsr.Columns[(int)ListViewColNo.No].Width = (int)ListViewSize.No;
            // The widths can only be set by index after the three Columns.Add calls, because the
            // columns do not exist before then.
            this.lstVwSetUsr.Columns[(int)ListViewColNo.UserName].Width = (int)ListViewSize.UserName;
            this.lstVwSetUsr.Columns[(int)ListViewColNo.Level].Width = (int)ListViewSize.Level;
        }
        /// <summary>プロパティ情報更新</summary>
        public override bool SaveProperties()
        {
            // Always reports success without writing anything, because the handlers below have
            // already stored every change in MainApp.PropRec.
            return (true);
        }
        // 追加ボタン
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // ユーザー設定ダイアログ（追加）
            UsrUserForm formDlg = new UsrUserForm(true);
            // 番号を取得し画面を更新する
            int iTblNum = CommonControl.GetSmallestNum(PropRecTblIds.UsrUserList_1to1999_User);
            // idxからユーザ番号とAdmin数の2つを足した数が画面表示上の番号になる
            formDlg.UserIndex = iTblNum;
            // レベル情報を取得し画面を更新
            int nWkLevel = 0;
            // The dialog is prefilled with the level, priority and start-monitor values already
            // held at the chosen table index. It is titled No.(iTblNum + 2) because display
            // numbers start at 1 and the admin row takes No.1. For example, table index 0 is shown
            // as No.2.
            MainApp.PropRec.GetValue(PropRecItemIds.UsrUserList_1to1999_User_Level, iTblNum, ref nWkLevel);
            formDlg.Level = nWkLevel;
            // 優先度情報を取得し画面を更新
            int nWkPriority = 0;
            MainApp.PropRec.GetValue(PropRecItemIds.UsrUserList_1to1999_User_Priority, iTblNum, ref nWkPriority);
            formDlg.Priority = nWkPriority;
            // 監視開始画面情報を取得し画面を更新
            int nWkStartMonitor = 0;
            MainApp.PropRec.GetValue(PropRecItemIds.UsrUserList_1to1999_User_StartMonitor, iTblNum, ref nWkStartMonitor);
            formDlg.StartMonitor = nWkStartMonitor;
            // ダイアログのタイトル設定
            formDlg.Text = string.Format("No.{0}", iTblNum + 2);
            // ダイアログのフォームサイズ設定
            formDlg.Size = new Size((int)FormSize.Width, (int)FormSize.Height);
            // OKボタンでなければ
            if (DialogResult.Cancel ==
                formDlg.ShowDialog())
            {
                // On Cancel the dialog is disposed and nothing is written, so the store and the
                // list stay unchanged.
                formDlg.Dispose();
                return;
            }
            // それぞれの画面で入力された値をプロパティにセットする
            MainApp.PropRec.SetValue(PropRecItemIds.UsrUserList_1to1999_User_UserName, iTblNum, formDlg.AdminName);
            // The entered name, password, level, priority and start monitor are stored at iTblNum,
            // each field on its own call.
            MainApp.PropRec.SetValue(PropRecItemIds.UsrUserList_1to1999_User_Password, iTblNum, formDlg.Password);
            MainApp.PropRec.SetValue(PropRecItemIds.UsrUserList_1to1999_User_Level, iTblNum, formDlg.Level);
            MainApp.PropRec.SetValue(PropRecItemIds.UsrUserList_1to1999_User_Priority, iTblNum, formDlg.Priority);
            MainApp.PropRec.SetValue(PropRecItemIds.UsrUserList_1to1999_User_StartMonitor, iTblNum, formDlg.StartMonitor);
            for (int i = 0; i < m_nMaxCamTblCnt; i++)
            {
                // Copies camera parts 0 through m_nMaxCamTblCnt - 1 from the dialog. The dialog's
                // CamPart array must hold at least that many entries.
                MainApp.PropRec.SetValue(PropRecItemIds.UsrUserList_1to1999_User_CamPart, iTblNum, i, formDlg.CamPart[i]);
            }

            // 要素が使用中であることを示すフラグを立てる
            MainApp.PropRec.SetValue(PropRecItemIds.UsrUserList_1to1999_IsUsed, iTblNum, true);

            // After the dialog is disposed, the list is rebuilt and the row tagged iTblNum + 1 is
            // selected, because a user row's Tag is its table index plus one.
            formDlg.Dispose();

            // 再表示
            DispUesrList();
            // 選択した要素をハイライトする
            SetLineHighlight(iTblNum + 1);
        }
        // 編集ボタン
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Used only by the admin branch, to hold each stored camera part so it can be compared
            // with the dialog's value.
            int[] workCamTblNum = new int[m_nMaxCamTblCnt];

            // With nothing selected, edit does nothing. Only the first selected item is ever
            // edited.
            if (lstVwSetUsr.SelectedItems.Count <= 0)
                return;

            // 選択の番号でフォームを生成
            ListViewItem item = lstVwSetUsr.SelectedItems[0];
            // Admin設定
            if ((int)item.Tag == 0)
            {
                // A Tag of 0 marks the admin row. It is edited through the admin dialog and stored
                // in the UsrAdmin properties, not in the user table.
                UsrAdminForm formDlg = new UsrAdminForm();
                // ダイアログのタイトル設定
                formDlg.Text = string.Format("No.{0}", m_nAdminCnt);
                // 編集するプロパティ情報を画面コントロール上に反映
                // アドミン名
                String sWkAdminName = null;
                // The admin dialog is prefilled with the stored name, level, priority and start
                // monitor.
                MainApp.PropRec.GetValue(PropRecItemIds.UsrAdmin_AdminName, ref sWkAdminName);
                formDlg.AdminName = sWkAdminName;
                // レベル
                int nWkLevel = 0;
                MainApp.PropRec.GetValue(PropRecItemIds.UsrAdmin_Level, ref nWkLevel);
                formDlg.Level = nWkLevel;
                // 優先度
                int nWkPriority = 0;
                MainApp.PropRec.GetValue(PropRecItemIds.UsrAdmin_Priority, ref nWkPriority);
                formDlg.Priority = nWkPriority;
                // 起動監視
                int nWkStartMonitor = 0;
                MainApp.PropRec.GetValue(PropRecItemIds.UsrAdmin_StartMonitor, ref nWkStartMonitor);
                formDlg.StartMonitor = nWkStartMonitor;
                // キャンセルボタンが押されていないかチェック
                if (DialogResult.Cancel == formDlg.ShowDialog())
                {
                    // Cancel leaves every admin property unchanged.
                    formDlg.Dispose();
                    return;
                }
                // キャンセルボタンが押されていないのでカメラアイテムに対して変更を加えたかをチェック
                // アドミン名
                String sWkGetAdminName = null;

                // アドミン名を取得する
                MainApp.PropRec.GetValue(PropRecItemIds.UsrAdmin_AdminName, ref sWkGetAdminName);
                // 入力されたアドミン名が違ったら
                if (formDlg.AdminName != sWkGetAdminName)
                {
                    // セット
                    MainApp.PropRec.SetValue(PropRecItemIds.UsrAdmin_AdminName, formDlg.AdminName);
                    // フラグ立てる
                    MainApp.PropRec.IsChanged = true;
                }
                // パスワードを比較
                MainApp.PropRec.GetValue(PropRecItemIds.UsrAdmin_Password, ref sWkGetAdminName);
                // 入力されたパスワードと現在のパスワードを比較し違っていたら
                if (formDlg.Password != sWkGetAdminName)
                {
                    // セット
                    MainApp.PropRec.SetValue(PropRecItemIds.UsrAdmin_Password, formDlg.Password);
                    // フラグ立てる
                    MainApp.PropRec.IsChanged = true;
                }

                // Name, password and start monitor are each written back only when they differ
                // from the stored value, and each difference sets IsChanged. The password check
                // above reuses sWkGetAdminName to hold the stored password.
                int nWkStartMonitorOld = 0;
                // 起動監視
                MainApp.PropRec.GetValue(PropRecItemIds.UsrAdmin_StartMonitor, ref nWkStartMonitorOld);
                // 入力された起動監視と現在の起動監視を比較し違っていたら
                if (formDlg.StartMonitor != nWkStartMonitorOld)
                {
                    // セット
                    MainApp.PropRec.SetValue(PropRecItemIds.UsrAdmin_StartMonitor, formDlg.StartMonitor);
                    // フラグ立てる
                    MainApp.PropRec.IsChanged = true;
                }

                for (int i = 0; i < m_nMaxCamTblCnt; i++)
                {
                    // Each camera part is compared with the dialog's value and written only when
                    // it differs. Any single difference marks the store as changed.
                    MainApp.PropRec.GetValue(
                    PropRecItemIds.UsrAdmin_CamPart, i, ref workCamTblNum[i]);
                    // 入力された値とユーザーテーブルが違っていた場合
                    if (workCamTblNum[i] != (int)formDlg.CamPart[i])
                    {
                        MainApp.PropRec.SetValue(
                            PropRecItemIds.UsrAdmin_CamPart, i, formDlg.CamPart[i]);
                        // フラグ立てる
                        MainApp.PropRec.IsChanged = true;
                    }

                }
                // After the dialog is disposed, control falls through to the list rebuild and
                // re-selection shared with the user branch.
                formDlg.Dispose();
            }
            // それ以外は一般ユーザーとして扱う
            else
            {
                // For example, a row tagged 3 edits table index 2 and is titled No.4, which
                // matches the number shown in its first column.
                UsrUserForm formDlg = new UsrUserForm(false);

                // Here the table index is derived from the Tag minus one, and the
                // title from Tag + 1.
                int iTblNum = (int)item.Tag - 1;

                // ダイアログのタイトル設定
                formDlg.Text = string.Format("No.{0}", ((int)item.Tag + 1).ToString());
                // 選択した要素のtag（本来の情報）をタグにセットしてやる
                formDlg.UserIndex = iTblNum;

                // 追加を押して追加した状態か編集いずれかで取得した場合の処理
                bool isEmpty = false;

                // An empty slot means the entry has not been stored yet. The two branches below
                // prefill the dialog differently.
                MainApp.PropRec.IsEmpty(PropRecTblIds.UsrUserList_1to1999_User, formDlg.UserIndex, ref isEmpty);

                // ユーザー追加を行って本登録前にこの画面に来ていた場合（ユーザー追加で本番のデータはない）
                if (true == isEmpty)
                {
                    // レベル情報を取得し画面を更新
                    int nWkLevel = 0;
                    // For an empty slot, only level, priority and start monitor are loaded. The
                    // name and camera parts keep the dialog's own defaults.
                    MainApp.PropRec.GetValue(PropRecItemIds.UsrUserList_1to1999_User_Level, formDlg.UserIndex, ref nWkLevel);
                    formDlg.Level = nWkLevel;
                    // 優先度情報を取得し画面を更新
                    int nWkPriority = 0;
                    MainApp.PropRec.GetValue(PropRecItemIds.UsrUserList_1to1999_User_Priority, formDlg.UserIndex, ref nWkPriority);
                    formDlg.Priority = nWkPriority;
                    // 監視開始画面情報を取得し画面を更新
                    int nWkStartMonitor = 0;
                    MainApp.PropRec.GetValue(PropRecItemIds.UsrUserList_1to1999_User_StartMonitor, formDlg.UserIndex, ref nWkStartMonitor);
                    formDlg.StartMonitor = nWkStartMonitor;
                }
                else
                {
                    // 編集時
                    string workUserName = null;
                    // For a stored user, the name and every camera part are loaded along with the
                    // other fields.
                    MainApp.PropRec.GetValue(PropRecItemIds.UsrUserList_1to1999_User_UserName, formDlg.UserIndex, ref workUserName);
                    formDlg.AdminName = workUserName;

                    int nWkLevel = 0;
                    MainApp.PropRec.GetValue(PropRecItemIds.UsrUserList_1to1999_User_Level, formDlg.UserIndex, ref nWkLevel);
                    formDlg.Level = nWkLevel;

                    int nWkPriority = 0;
                    MainApp.PropRec.GetValue(PropRecItemIds.UsrUserList_1to1999_User_Priority, formDlg.UserIndex, ref nWkPriority);
                    formDlg.Priority = nWkPriority;

                    int nWkStartMonitor = 0;
                    MainApp.PropRec.GetValue(PropRecItemIds.UsrUserList_1to1999_User_StartMonitor, formDlg.UserIndex, ref nWkStartMonitor);
                    formDlg.StartMonitor = nWkStartMonitor;
                    for (int i = 0; i < m_nMaxCamTblCnt; i++)
                    {
                        // Camera parts are read directly into the dialog's CamPart array by
                        // reference.
                        MainApp.PropRec.GetValue(PropRecItemIds.UsrUserList_1to1999_User_CamPart,
                            formDlg.UserIndex, i, ref formDlg.CamPart[i]);
                    }
                }

                // キャンセルボタンが押された
                if (DialogResult.Cancel == formDlg.ShowDialog())
                {
                    // Cancel writes nothing and skips the list rebuild.
                    formDlg.Dispose();
                    return;
                }

                // UserIndex、Passwordがグレイアウトのため変更しない可能性があり
                MainApp.PropRec.SetValue(
                    PropRecItemIds.UsrUserList_1to1999_User_UserName, formDlg.UserIndex, formDlg.AdminName);
                // Unlike the admin branch, every field is written unconditionally.
                MainApp.PropRec.SetValue(
                    PropRecItemIds.UsrUserList_1to1999_User_Password, formDlg.UserIndex, formDlg.Password);
                MainApp.PropRec.SetValue(
                    PropRecItemIds.UsrUserList_1to1999_User_Level, formDlg.UserIndex, formDlg.Level);
                MainApp.PropRec.SetValue(
                    PropRecItemIds.UsrUserList_1to1999_User_Priority, formDlg.UserIndex, formDlg.Priority);
                MainApp.PropRec.SetValue(
                    PropRecItemIds.UsrUserList_1to1999_User_StartMonitor, formDlg.UserIndex, formDlg.StartMonitor);
                for (int i = 0; i < m_nMaxCamTblCnt; i++)
                {
                    MainApp.PropRec.SetValue(PropRecItemIds.UsrUserList_1to1999_User_CamPart, formDlg.UserIndex, i, formDlg.CamPart[i]);
                }

                // Marks the slot as in use, so that a slot that was empty before this edit becomes
                // a listed user.
                MainApp.PropRec.SetValue(PropRecItemIds.UsrUserList_1to1999_IsUsed, formDlg.UserIndex, true);

                // The old item's Tag is still readable after the list is cleared. Since rebuilt
                // rows get the same Tag for the same position, the edited row is selected again.
                formDlg.Dispose();
            }
            // リストビュー再表示
            DispUesrList();
            // 選択した要素をハイライトする
            SetLineHighlight((int)item.Tag);
        }

        // 画面初期化
        private void PageRecUsrUser_Load(object sender, EventArgs e)
        {
            // Admin数を取得
            MainApp.PropRec.GetArrayLength(PropRecTblIds.UsrAdminList_1to64_Admin, ref m_nAdminCnt);
            // ユーザー最大数を取得
            MainApp.PropRec.GetArrayLength(PropRecTblIds.UsrUserList_1to1999_User, ref m_nMaxUserCnt);
            // カメラの最大数を取得
            MainApp.PropRec.GetArrayLength(PropRecTblIds.UsrUserList_1to1999_User_CamPart, ref m_nMaxCamTblCnt);
            // ユーザー最大数とAdmin数の合計を求める
            m_nMaxUserCnt += m_nAdminCnt;
            // リストビュー再表示
            DispUesrList();

            // Nothing is selected right after the list is built, so edit and delete start disabled
            // until the selection handler enables them.
            btnEdit.Enabled = false;
            btnDel.Enabled = false;
        }
        // アイテムのindexが変わったら
        private void lstVwSetUsr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // アイテムリストで1つ以上の項目が選択されているかを判定
            if (0 < lstVwSetUsr.SelectedItems.Count)
            {
                // 選択されたアイテムを取得し&ListViewItem　型に変換後未処理行数を格納
                ListViewItem item = lstVwSetUsr.SelectedItems[0];
                // admin行以外を選択できるようにする
                if ((int)item.Tag == 0)
                {
                    // The admin row can be edited but never deleted. Whether delete is enabled
                    // depends on the first selected item only.
                    btnDel.Enabled = false; // 削除ボタン非アクティブ
                }
                else
                {
                    btnDel.Enabled = true;      // 削除ボタンアクティブ
                }
                // リストビュー内アイテム1つが選択されている場合
                if (1 == lstVwSetUsr.SelectedItems.Count)
                {
                    // Edit needs exactly one selected row. Selecting several rows keeps delete
                    // enabled but disables edit.
                    btnEdit.Enabled = true;       // 編集ボタンアクティブ
                    return;
                }
                btnEdit.Enabled = false;          // 編集ボタン非アクティブ
                return;
            }
            // An empty selection disables both buttons. Add is managed separately by DispUesrList.
            btnDel.Enabled = false;           // 削除ボタン非アクティブ
            btnEdit.Enabled = false;          // 編集ボタン非アクティブ
        }
        // リストビュー表示処理
        private void DispUesrList()
        {
            // Table index into the user list. It runs separately from the row counter i, because i
            // also counts the admin row.
            int workNum = 0;            // ダイアログ初期値
            // 画面表示情報を消去
            lstVwSetUsr.Items.Clear();
            // アイテム数ループ
            for (int i = 0; i < m_nMaxUserCnt; i++)
            {
                // No.1の処理
                if (i == 0)
                {
                    // 先頭の情報はAdminなのでリストを構築
                    ListViewItem itemAdmin = new ListViewItem(
                        string.Format("{0}", i + 1));
                    // Tagはデータの場所を認識するための数値データ
                    itemAdmin.Tag = i;
                    // アイテムのリストにNo.とAdmin用の情報を追加
                    lstVwSetUsr.Items.Add(itemAdmin);
                    // Admin用のユーザー名を取得
                    string workAdminName = null;
                    // Row 0 is always the admin. Its name and level come from the UsrAdmin
                    // properties, and GetString turns the level value into its display text.
                    MainApp.PropRec.GetValue(PropRecItemIds.UsrAdmin_AdminName, ref workAdminName);
                    // ユーザー名をリストに追加
                    itemAdmin.SubItems.Add(workAdminName);
                    // Admin用のレベルを取得
                    int workAdminLevel = 0;
                    MainApp.PropRec.GetValue(PropRecItemIds.UsrAdmin_Level, ref workAdminLevel);
                    // レベルをリストに追加
                    itemAdmin.SubItems.Add(MainApp.PropRec.GetString(PropRecItemIds.UsrAdmin_Level, workAdminLevel));
                }
                // それ以降は一般ユーザーなのでAdmin用のリストの分      
                else
                {
                    bool isEmpty = false;
                    // The same slot workNum is checked on every remaining pass until it is found
                    // to be used.
                    MainApp.PropRec.IsEmpty(PropRecTblIds.UsrUserList_1to1999_User, workNum, ref isEmpty);
                    if (false == isEmpty)
                    {
                        ListViewItem item = new ListViewItem(
                            string.Format("{0}", i + 1));      // No.追加
                        // Because rows are added only for consecutive used slots, i equals the
                        // row's position. Its table index is therefore i - 1, the value workNum
                        // holds here.
                        item.Tag = i;
                        // アイテムのリストにNo.を追加
                        lstVwSetUsr.Items.Add(item);
                        // ユーザー登録番号を取得
                        item.Tag = i;
                        // テーブルインデックスに対してユーザーの名前を取得
                        string workUserName = null;
                        MainApp.PropRec.GetValue(PropRecItemIds.UsrUserList_1to1999_User_UserName, workNum, ref workUserName);
                        // アイテムのリストにユーザー名を追加
                        item.SubItems.Add(workUserName);
                        // ユーザーレベルを取得
                        int workUserLevel = 0;
                        MainApp.PropRec.GetValue(PropRecItemIds.UsrUserList_1to1999_User_Level, workNum, ref workUserLevel);
                        // アイテムのリストにユーザーレベルを追加
                        item.SubItems.Add(MainApp.PropRec.GetString(PropRecItemIds.UsrUserList_1to1999_User_Level, workUserLevel));
                        // workNum advances only past a used slot. Once an empty slot is met, no
                        // later iteration adds a row, so the list shows the admin followed by the
                        // leading run of used slots.
                        workNum++;
                    }
                }
            }
            // 画面に表示している項目のを算出し画面に反映
            this.labelListNum.Text =
                string.Format("{0:d}/ {1:d}", lstVwSetUsr.Items.Count, m_nMaxUserCnt);

            // アイテムのリスト数が取得したアイテム数を上回ったら
            if (m_nMaxUserCnt <= lstVwSetUsr.Items.Count)
            {
                // The counter reads, for example, "5/ 65" for five rows out of a total of 65. Add
                // is disabled once the row count reaches that total.
                btnAdd.Enabled = false;
            }
            else
            {
                btnAdd.Enabled = true;
            }
        }
        // 削除ボタンを押した場合
        private void btnDel_Click(object sender, EventArgs e)
        {
            // 選択された項目がなかったら
            if (lstVwSetUsr.SelectedItems.Count <= 0)
            {
                return;
            }
            // メッセージを表示
            if (DialogResult.No == CommonControl.ShowConfirmDeleteMsgBox(this))
            {
                return;
            }
            // アイテムのリスト数だけループ（逆走）
            for (int i = (lstVwSetUsr.Items.Count - 1); 1 <= i; i--)
            {
                // 選択状態かどうかの判定
                if (lstVwSetUsr.Items[i].Selected)
                {
                    // この場合 -1 しないとおかしくなる
                    MainApp.PropRec.Erase(PropRecTblIds.UsrUserList_1to1999_User, i - 1);
                }
            }
            // The loop above runs from the last row down to row 1, so the admin row at row 0 is
            // never erased. Row i is erased at table index i - 1. The store is marked as changed
            // once confirmation has been given, even if nothing was erased.
            MainApp.PropRec.IsChanged = true;
            // ボタンを抑制
            btnEdit.Enabled = false;
            btnDel.Enabled = false;
            // The list is rebuilt with the edit and delete buttons disabled, because the rebuild
            // clears the selection.
            DispUesrList();
        }
        // 処理する項目を指定する
        protected void SetLineHighlight(int tblNum)
        {
            // -1 means no row's Tag matched, in which case nothing is selected.
            int nSelectLine = -1;
            for (int i = 0; i < lstVwSetUsr.Items.Count; i++)
            {
                // Rows are matched by Tag, not by position. If several rows match, the last one
                // wins.
                if (tblNum == (int)lstVwSetUsr.Items[i].Tag)
                {
                    //行指定（ハイライト）
                    nSelectLine = i;
                }
            }

            // 該当する番号があったら
            if (nSelectLine != -1)
            {
                // 選択状態にする（一行反転）
                lstVwSetUsr.Items[nSelectLine].Selected = true;
                // The match is both selected and focused. The list view keeps the row highlighted
                // even without focus, because HideSelection is false.
                lstVwSetUsr.Items[nSelectLine].Focused = true;
            }
        }
    }
}
