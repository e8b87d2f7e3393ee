/*
 * Edits the e-mail notification settings of a recording settings store: the SMTP and POP server
 * addresses, the SMTP port, the authentication method, the user name, the password, the sender
 * address, and a table of recipient addresses that each carry a warning flag and an alarm flag.
 * The Load handler copies stored values from MainApp.PropRec into the controls and reads the
 * recipient table length into m_cntSrvMail. DispToAdrList relies on that count and must run after
 * it is set. The add, edit and delete handlers open SrvMailForm or erase a slot, write straight
 * into the recipient table in PropRec, then rebuild the list. Each row's Tag holds its table
 * index. The scalar fields are written back only by SaveProperties, which validates every field
 * before writing any of them.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// 録画管理PCについて、e-mail通知先の設定を行うページ
    /// </summary>
    public partial class PageRecSrvMail : CommonPageSetup
    {
        /// <summary>
        /// リスト表示Indexの制御
        /// </summary>
        protected enum ColNo
        {
            /// <summary>
            /// Column positions in lstVwToAdr. They only match if the constructor adds the headers
            /// in this same order: No, warning, alarm, address.
            /// </summary>
            SeqNo = 0,  // No
            MailWarning,    // 通知対象(注意)
            MailAlarm,     // 通知対象(警報)
            MainAddress // 送信先メールアドレス
        }

        /// <summary>
        /// リスト表示のカラム幅
        /// </summary>
        protected enum Colint
        {
            /// <summary>
            /// Column widths cast to int and assigned to the ListView headers. Each member pairs by
            /// name with a ColNo member. Dummy has no ColNo partner.
            /// </summary>
            Dummy = 0,
            SeqNo = 35,
            MailWarning = 120,
            MailAlarm = 120,
            MainAddress = 120,
        }

        /// <summary>
        /// 設定項目ラベル名
        /// </summary>
        protected enum WordIds
        {
            /// <summary>
            /// Each value is a text identifier passed to MainApp.WordCtrl.GetWord. The returned
            /// string replaces the fixed text set by the designer.
            /// </summary>
            Dummy = 0,
            /// <summary>
            /// sMTPサーバーアドレス
            /// </summary>
            SmtpSrvAdr = 2263002,
            /// <summary>
            /// sMTPポート番号
            /// </summary>
            SmtpPortNum = 2263003,
            /// <summary>
            /// POPサーバーアドレス
            /// </summary>
            PopSrvAdr = 2263004,
            /// <summary>
            /// 認証方法
            /// </summary>
            Auth = 2263005,
            /// <summary>
            /// ユーザー名
            /// </summary>
            UserName = 2263006,
            /// <summary>
            /// パスワード
            /// </summary>
            Password = 2263007,
            /// <summary>
            /// 送信者メールアドレス
            /// </summary>
            FromAdr = 2263008,
            /// <summary>
            /// 送信先メールアドレス
            /// </summary>
            ToAdr = 2263009,
            /// <summary>
            /// add
            /// </summary>
            Add = 3000004,
            /// <summary>
            /// edit
            /// </summary>
            Edit = 3000005,
            /// <summary>
            /// del
            /// </summary>
            Del = 3000006,
            /// <summary>
            /// リスト表示番号ラベル
            /// </summary>
            ListViewNo = 2212010,
            /// <summary>
            /// リスト表示通知対象(注意)ラベル名
            /// </summary>
            ListViewWarning = 2000193,
            /// <summary>
            /// リスト表示通知対象(警報)ラベル名
            /// </summary>
            ListViewAlarm = 2000194,
            /// <summary>
            /// リスト表示送信先メールアドレスラベル名
            /// </summary>
            ListViewAddress = 2251005
        }

        /// <summary>
        /// リストレコード数
        /// </summary>
        protected int m_cntSrvMail;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageRecSrvMail()
        {
            // Must run first, because every label, button and the list view are created here and
            // are null before this call.
            InitializeComponent();

            // Sets the text that should be contained in label.
            labelSmtpSrvAdr.Text = MainApp.WordCtrl.GetWord((int)WordIds.SmtpSrvAdr);
            labelSmtpPortNum.Text = MainApp.WordCtrl.GetWord((int)WordIds.SmtpPortNum);
            labelPopSrvAdr.Text = MainApp.WordCtrl.GetWord((int)WordIds.PopSrvAdr);
            labelAuth.Text = MainApp.WordCtrl.GetWord((int)WordIds.Auth);
            labelUserName.Text = MainApp.WordCtrl.GetWord((int)WordIds.UserName);
            labelPassword.Text = MainApp.WordCtrl.GetWord((int)WordIds.Password);
            labelFromAdr.Text = MainApp.WordCtrl.GetWord((int)WordIds.FromAdr);
            labelToAdr.Text = MainApp.WordCtrl.GetWord((int)WordIds.ToAdr);
            btnAdd.Text = MainApp.WordCtrl.GetWord((int)WordIds.Add);
            btnEdit.Text = MainApp.WordCtrl.GetWord((int)WordIds.Edit);
            btnDel.Text = MainApp.WordCtrl.GetWord((int)WordIds.Del);

            // Initializes ListView.
            lstVwToAdr.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewNo));
            lstVwToAdr.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewWarning));
            lstVwToAdr.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewAlarm));
            lstVwToAdr.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListViewAddress));
            // Headers are indexed by ColNo. For example, ColNo.MailAlarm is 2, so it sets the
            // width of the third header added above. Reordering the Add calls without reordering
            // ColNo would give widths to the wrong columns.
            lstVwToAdr.Columns[(int)ColNo.SeqNo].Width = (int)Colint.SeqNo;
            lstVwToAdr.Columns[(int)ColNo.MailWarning].Width = (int)Colint.MailWarning;
            lstVwToAdr.Columns[(int)ColNo.MailAlarm].Width = (int)Colint.MailAlarm;
            lstVwToAdr.Columns[(int)ColNo.MainAddress].Width = (int)Colint.MainAddress;

            // 選択した行に対する操作ボタンを無効にする
            btnEdit.Enabled = false;
            // Both stay disabled until lstVwToAdr_SelectedIndexChanged sees a selection.
            btnDel.Enabled = false;
        }

        /// <summary>
        /// Processing when page is displayed
        /// </summary>
        /// <param name="sender">Method caller</param>
        /// <param name="e">event information</param>
        private void PageRecSrvMail_Load(object sender, EventArgs e)
        {
            // I set the property to a control on each page
            // 設定項目〜送信先メールアドレス
            CommonControl.SetTextProperty(PropCommon.IEMAILSMTPPORT, txtSmtpPortNum);  // SMTPポート番号
            // Each text box is paired with its property key before its text is filled from PropRec
            // below.
            CommonControl.SetTextProperty(PropCommon.IEMAILSMTPADDR, txtSmtpSrvAdr);   // SMTPサーバーアドレス
            CommonControl.SetTextProperty(PropCommon.IEMAILPOPADDR, txtPopSrvAdr);   // POPサーバーアドレス
            CommonControl.SetTextProperty(PropCommon.IEMAILUSERNAME, txtUserName); // ユーザー名
            CommonControl.SetTextProperty(PropCommon.IEMAILPASSWORD, txtPassword); // パスワード
            CommonControl.SetTextProperty(PropCommon.IMAILSENDERADDR, txtFromAdr);  // 送信者メールアドレス

            // The port is stored as an int and shown with ToString. The remaining fields are read
            // as strings.
            int iVal = 0;
            MainApp.PropRec.GetValue(PropCommon.IEMAILSMTPPORT, ref iVal);
            txtSmtpPortNum.Text = iVal.ToString();
            // sVal is reset to null before each read, so every ref call starts from the same
            // value.
            string sVal = null;
            MainApp.PropRec.GetValue(PropCommon.IEMAILSMTPADDR, ref sVal);
            txtSmtpSrvAdr.Text = sVal;
            sVal = null;
            MainApp.PropRec.GetValue(PropCommon.IEMAILPOPADDR, ref sVal);
            txtPopSrvAdr.Text = sVal;
            sVal = null;
            MainApp.PropRec.GetValue(PropCommon.IEMAILUSERNAME, ref sVal);
            txtUserName.Text = sVal;
            sVal = null;
            MainApp.PropRec.GetValue(PropCommon.IEMAILPASSWORD, ref sVal);
            txtPassword.Text = sVal;
            sVal = null;
            MainApp.PropRec.GetValue(PropCommon.IMAILSENDERADDR, ref sVal);
            txtFromAdr.Text = sVal;

            // Initializes combo-box.
            int[] h_nValues = null;
            // GetOption supplies the permitted internal values for the authentication key. Each is
            // added to comboAuth together with its display text from GetString(key, value). The
            // loop reads h_nValues.Length, so it depends on GetOption having assigned an array.
            int iKey = 0;
            iKey = PropCommon.IEMAILAUTH;
            MainApp.PropRec.GetOption(iKey, ref h_nValues);
            for (int i = 0; i < h_nValues.Length; i++)
            {
                comboAuth.Add(h_nValues[i],
                    MainApp.PropRec.GetString(iKey, h_nValues[i]));
            }
            int iDataVal = 0;
            MainApp.PropRec.GetValue(PropCommon.IEMAILAUTH, ref iDataVal);
            // The stored value is given to SetInternalVal in the same internal-value form used as
            // the key in comboAuth.Add above.
            comboAuth.SetInternalVal(iDataVal);

            // カウントの取得
            MainApp.PropRec.GetArrayLength(
                PropCommon.IADRSENDTBL,
                ref m_cntSrvMail);

            // リストの表示
            DispToAdrList();
        }

        /// <summary>
        /// 送信先メールアドレス訂正ボタンのイベント処理
        /// </summary>
        /// <param name="sender">メソッド呼出し元</param>
        /// <param name="e">付加情報</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The button is enabled only when exactly one row is selected. If several rows are
            // selected, only the first is edited. This guard returns when none is selected.
            if (lstVwToAdr.SelectedItems.Count <= 0)
            {
                return;
            }
            ListViewItem lWk = lstVwToAdr.SelectedItems[0];
            // The Tag is the table index, not the row position. Empty slots are skipped when the
            // list is built, so the first row can carry index 3.
            int iIdx = (int)lWk.Tag;

            // The dialog is prefilled with the stored address and both flags for this slot, so the
            // user starts from the current values.
            SrvMailForm f = new SrvMailForm();
            f.Index = iIdx;
            // 宛先アドレス
            string sVal = null;
            MainApp.PropRec.GetValue(PropCommon.ADRSENDTBLADDR, iIdx, ref sVal);
            f.ToAddress = sVal;
            // 警報種別毎の通知先指定(注意)
            bool bVal = false;
            MainApp.PropRec.GetValue(PropCommon.ADRSENDTBLWARNING, iIdx, ref bVal);
            f.MailWarning = bVal;
            // 警報種別毎の通知先指定(警報)
            bVal = false;
            MainApp.PropRec.GetValue(PropCommon.ADRSENDTBLALARM, iIdx, ref bVal);
            f.MailAlm = bVal;

            // キャンセルされた場合は何もせずに終了
            if (DialogResult.Cancel == f.ShowDialog())
            {
                // On cancel nothing is written, and the list keeps its current rows and selection.
                f.Dispose();
                return;
            }

            // 宛先アドレスの設定を更新
            sVal = null;
            // Each field is re-read and written only when the dialog value differs. IsChanged is
            // raised only if at least one field actually changed.
            MainApp.PropRec.GetValue(PropCommon.ADRSENDTBLADDR, iIdx, ref sVal);
            if (f.ToAddress != sVal)
            {
                MainApp.PropRec.SetValue(PropCommon.ADRSENDTBLADDR, iIdx, f.ToAddress);
                MainApp.PropRec.IsChanged = true;
            }
            // 警報種別毎の通知先指定(注意)の設定を更新
            bVal = false;
            MainApp.PropRec.GetValue(PropCommon.ADRSENDTBLWARNING, iIdx, ref bVal);
            if (f.MailWarning != bVal)
            {
                MainApp.PropRec.SetValue(PropCommon.ADRSENDTBLWARNING, iIdx, f.MailWarning);
                MainApp.PropRec.IsChanged = true;
            }
            // 警報種別毎の通知先指定(警報)の設定を更新
            MainApp.PropRec.GetValue(PropCommon.ADRSENDTBLALARM, iIdx, ref bVal);
            if (f.MailAlm != bVal)
            {
                MainApp.PropRec.SetValue(PropCommon.ADRSENDTBLALARM, iIdx, f.MailAlm);
                MainApp.PropRec.IsChanged = true;
            }

            // The dialog is disposed only after all its results have been read.
            f.Dispose();

            // 宛先アドレスリストを更新
            DispToAdrList();
            // 行の反転表示
            SetLineHighlight(iIdx);
        }

        /// <summary>
        /// 送信先メールアドレス追加ボタンのイベント処理
        /// </summary>
        /// <param name="sender">メソッド呼出し元</param>
        /// <param name="e">付加情報</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // 追加するテーブルの添字を探す
            int iIdx = CommonControl.GetSmallestNum(PropCommon.IADRSENDTBL);

            // 宛先アドレス入力画面を起動し、送信先アドレスを追加する
            SrvMailForm f = new SrvMailForm();
            // iIdx comes from CommonControl.GetSmallestNum over the recipient table and becomes
            // the slot that the new entry is written into.
            f.Index = iIdx;
            if (DialogResult.Cancel == f.ShowDialog())
            {
                f.Dispose();
                return;
            }

            // When OK is pressed, all three fields go into slot iIdx without comparing to stored
            // values. The slot then counts as non-empty in DispToAdrList.
            MainApp.PropRec.SetValue(PropCommon.ADRSENDTBLWARNING, iIdx
                , f.MailWarning);
            MainApp.PropRec.SetValue(PropCommon.ADRSENDTBLALARM, iIdx
                , f.MailAlm);

            MainApp.PropRec.SetValue(PropCommon.ADRSENDTBLADDR, iIdx, f.ToAddress);

            f.Dispose();

            // 送信先リストの表示
            DispToAdrList();
            // Finds the row whose Tag equals iIdx and selects it, so the new entry is highlighted
            // after the rebuild.
            SetLineHighlight(iIdx);
        }

        /// <summary>
        /// 宛先アドレスリストのSelectedIndexChangedイベント
        /// </summary>
        /// <remarks> 編集、削除ボタンの使用可否設定を行う。 </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstVwToAdr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 1件選択されていれば編集ボタンを使用可能にする
            if (1 == lstVwToAdr.SelectedItems.Count)
            {
                // Edit needs exactly one selected row, while delete accepts any number. For
                // example, with three rows selected, Edit is disabled and Delete is enabled.
                btnEdit.Enabled = true;
            }
            else
            {
                btnEdit.Enabled = false;
            }

            // 選択されていれば削除ボタンを使用可能にする
            if (0 < lstVwToAdr.SelectedItems.Count)
            {
                btnDel.Enabled = true;
            }
            else
            {
                btnDel.Enabled = false;
            }
        }

        /// <summary>
        /// 送信先一覧を表示する
        /// </summary>
        protected void DispToAdrList()
        {
            // The list is rebuilt from scratch on every call, which drops the selection. Callers
            // reselect a row afterwards with SetLineHighlight where needed.
            lstVwToAdr.Items.Clear();

            ListViewItem lWk = null;

            // Visits every slot from 0 to m_cntSrvMail - 1 and shows only the slots that IsEmpty
            // reports as filled.
            for (int i = 0; i < m_cntSrvMail; ++i)
            {
                bool bEmpty = true;
                MainApp.PropRec.IsEmpty(PropCommon.IADRSENDTBL, i, ref bEmpty);
                if (bEmpty)
                {
                    continue;
                }

                // The displayed number is the table index plus one, not the row position. With
                // slots 0 and 2 filled, the rows read 1 and 3.
                lWk = new ListViewItem(string.Format("{0}", i + 1));

                // アイテムにテーブル番号を紐付ける
                lWk.Tag = i;

                // Subitems are appended in ColNo order after the first column: warning, alarm,
                // then address.
                lstVwToAdr.Items.Add(lWk);
                // 警報種別毎の通知先指定(注意)
                bool iVal = false;
                MainApp.PropRec.GetValue(PropCommon.ADRSENDTBLWARNING, i, ref iVal);
                // GetString turns the stored bool into display text for this property.
                lWk.SubItems.Add(MainApp.PropRec.GetString(PropCommon.ADRSENDTBLWARNING, iVal));
                // 警報種別毎の通知先指定(警報)
                iVal = false;
                MainApp.PropRec.GetValue(PropCommon.ADRSENDTBLALARM, i, ref iVal);
                lWk.SubItems.Add(MainApp.PropRec.GetString(PropCommon.ADRSENDTBLALARM, iVal));
                // 宛先アドレス
                string sVal = null;
                MainApp.PropRec.GetValue(PropCommon.ADRSENDTBLADDR, i, ref sVal);
                lWk.SubItems.Add(sVal);
            }

            // リスト件数の表示
            labelListNum.Text = string.Format(
                "{0:d} / {1:d}",
                lstVwToAdr.Items.Count, m_cntSrvMail);

            // 最大数に達している場合は追加不可とする
            if (m_cntSrvMail == lstVwToAdr.Items.Count)
            {
                // The label above shows filled rows over table capacity, for example "2 / 64".
                // Adding is blocked once every slot is filled, for example when 64 rows fill 64
                // slots.
                btnAdd.Enabled = false;
            }
            else
            {
                btnAdd.Enabled = true;
            }
        }

        /// <summary>
        /// リスト内行の反転表示
        /// </summary>
        /// <param name="tblNum">テーブル番号</param>
        protected void SetLineHighlight(int tblNum)
        {
            // 指定テーブル番号の行を探す
            int i = -1;
            // The scan does not stop at a match, so the last matching row wins. Tags come from
            // distinct slot indexes, so at most one row matches.
            for (int j = 0; j < lstVwToAdr.Items.Count; ++j)
            {
                if (tblNum == (int)lstVwToAdr.Items[j].Tag)
                {
                    i = j;
                }
            }
            // If no row carries tblNum, for example because the slot is still empty, nothing is
            // selected.
            if (-1 != i)
            {
                // HideSelection is false on this list, so the highlight stays visible even when
                // another control has focus.
                lstVwToAdr.Items[i].Selected = true;
                lstVwToAdr.Items[i].Focused = true;
            }
        }

        /// <summary>
        /// 削除前の確認ボタンイベント
        /// </summary>
        /// <param name="sender">Method caller</param>
        /// <param name="e">event information</param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            // Guards the case where the button is clicked with no row selected.
            if (lstVwToAdr.SelectedItems.Count <= 0)
            {
                return;
            }

            // 確認メッセージ表示
            if (DialogResult.No == CommonControl.ShowConfirmDeleteMsgBox(this))
            {
                return;
            }

            // 選択された項目のキーを一旦格納し削除する。
            // 選択項目の末尾から逆順で処理をする。
            ListViewItem lWk;
            int iIdx;
            // Walks the selection from its last item to its first, using index i - 1. Each row's
            // Tag gives the table slot that is erased. The list itself is only rebuilt after the
            // loop.
            for (int i = lstVwToAdr.SelectedItems.Count; 0 < i; --i)
            {
                lWk = lstVwToAdr.SelectedItems[i - 1];
                iIdx = (int)lWk.Tag;

                // 宛先テーブルを破棄
                MainApp.PropRec.Erase(PropCommon.IADRSENDTBL, iIdx);
            }

            // 子画面の表示を更新する。
            DispToAdrList();
            // The rebuilt list has no selected row, so both row buttons are disabled directly
            // here.
            btnEdit.Enabled = false;
            btnDel.Enabled = false;
        }

        // 基底クラスの仮想関数を上書きして値を保存
        /// <summary>
        /// Set the data to file from control
        /// </summary>
        /// <returns></returns>
        public override bool SaveProperties()
        {
            // Execution value Check
            // 設定項目〜送信先メールアドレス
            int iResult = 0;
            // Fields are checked in a fixed order. The first non-zero result is reported on its
            // control through CommonControl.Error, and false is returned before any scalar field
            // is written.
            iResult = MainApp.PropRec.CheckValue(
                PropCommon.IEMAILSMTPADDR,  // SMTPサーバーアドレス
                txtSmtpSrvAdr.Text);
            if (0 != iResult)
            {
                CommonControl.Error(this, txtSmtpSrvAdr, iResult);
                return false;
            }
            iResult = MainApp.PropRec.CheckValue(
                PropCommon.IEMAILSMTPPORT,  // SMTPポート番号
                txtSmtpPortNum.Text);
            if (0 != iResult)
            {
                CommonControl.Error(this, txtSmtpPortNum, iResult);
                return false;
            }
            iResult = MainApp.PropRec.CheckValue(
                PropCommon.IEMAILPOPADDR,  // POPサーバーアドレス
                txtPopSrvAdr.Text);
            if (0 != iResult)
            {
                CommonControl.Error(this, txtPopSrvAdr, iResult);
                return false;
            }
            iResult = MainApp.PropRec.CheckValue(
                PropCommon.IEMAILAUTH,  // 認証
                comboAuth.GetInternalVal());
            if (0 != iResult)
            {
                CommonControl.Error(this, comboAuth, iResult);
                return false;
            }
            iResult = MainApp.PropRec.CheckValue(
                PropCommon.IEMAILUSERNAME,  // ユーザー名
                txtUserName.Text);
            if (0 != iResult)
            {
                CommonControl.Error(this, txtUserName, iResult);
                return false;
            }
            iResult = MainApp.PropRec.CheckValue(
                PropCommon.IEMAILPASSWORD,  // パスワード
                txtPassword.Text);
            if (0 != iResult)
            {
                CommonControl.Error(this, txtPassword, iResult);
                return false;
            }
            iResult = MainApp.PropRec.CheckValue(
                PropCommon.IMAILSENDERADDR,  // メールアドレス
                txtFromAdr.Text);
            if (0 != iResult)
            {
                CommonControl.Error(this, txtFromAdr, iResult);
                return false;
            }

            int iVal = 0;
            // 設定項目〜送信先アドレス
            MainApp.PropRec.GetValue(PropCommon.IEMAILSMTPPORT, ref iVal);  // SMTPポート番号
            // Int32.Parse relies on CheckValue having accepted the port text above. For example,
            // text "25" against a stored 587 writes 25 and raises IsChanged.
            if (Int32.Parse(txtSmtpPortNum.Text) != iVal)
            {
                MainApp.PropRec.SetValue(PropCommon.IEMAILSMTPPORT, Int32.Parse(txtSmtpPortNum.Text));
                MainApp.PropRec.IsChanged = true;
            }
            string sVal = null;
            MainApp.PropRec.GetValue(PropCommon.IEMAILSMTPADDR, ref sVal);  // SMTPサーバーアドレス
            if (txtSmtpSrvAdr.Text != sVal)
            {
                MainApp.PropRec.SetValue(PropCommon.IEMAILSMTPADDR, txtSmtpSrvAdr.Text);
                MainApp.PropRec.IsChanged = true;
            }
            MainApp.PropRec.GetValue(PropCommon.IEMAILPOPADDR, ref sVal);   // POPサーバーアドレス
            if (txtPopSrvAdr.Text != sVal)
            {
                MainApp.PropRec.SetValue(PropCommon.IEMAILPOPADDR, txtPopSrvAdr.Text);
                MainApp.PropRec.IsChanged = true;
            }
            // iVal is reused for the authentication value, compared with the internal value
            // currently selected in comboAuth.
            MainApp.PropRec.GetValue(PropCommon.IEMAILAUTH, ref iVal);  // 認証
            if (comboAuth.GetInternalVal() != iVal)
            {
                MainApp.PropRec.SetValue(PropCommon.IEMAILAUTH, comboAuth.GetInternalVal());
                MainApp.PropRec.IsChanged = true;
            }
            MainApp.PropRec.GetValue(PropCommon.IEMAILUSERNAME, ref sVal);  // ユーザー名
            if (txtUserName.Text != sVal)
            {
                MainApp.PropRec.SetValue(PropCommon.IEMAILUSERNAME, txtUserName.Text);
                MainApp.PropRec.IsChanged = true;
            }
            MainApp.PropRec.GetValue(PropCommon.IEMAILPASSWORD, ref sVal);  // パスワード
            if (txtPassword.Text != sVal)
            {
                MainApp.PropRec.SetValue(PropCommon.IEMAILPASSWORD, txtPassword.Text);
                MainApp.PropRec.IsChanged = true;
            }
            MainApp.PropRec.GetValue(PropCommon.IMAILSENDERADDR, ref sVal); // 送信者メールアドレス
            if (txtFromAdr.Text != sVal)
            {
                MainApp.PropRec.SetValue(PropCommon.IMAILSENDERADDR, txtFromAdr.Text);
                MainApp.PropRec.IsChanged = true;
            }

            // Returns true once all checks pass, whether or not any value changed. The recipient
            // table was already written by the add, edit and delete handlers.
            return true;
        }
    }
}
