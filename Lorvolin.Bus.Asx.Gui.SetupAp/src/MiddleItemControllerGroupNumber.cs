/*
 * Loads the group number records through _cuOperationNumberSetting into lvwGroupList, with the
 * number in column 0, the name in column 1 and the record in Tag, and lets the user edit,
 * renumber, clear and sort the numbers. A red row background is the shared error mark:
 * SetErrorColor and RecoverRepetitionColor set and clear it, the focus and edit handlers adjust
 * selection by it, and the nested comparer sorts red rows last. The set button runs ErrorCheck and
 * then passes the rows that have a number to UpdateControllerGroup. The save button runs
 * ErrorCheck, shows saveGroupDialog (checked by saveGroupDialog_FileOk) and snapshots the rows
 * into _csvData on the UI thread. _wpd_DoWork then writes the file in the background and records
 * the outcome in _saveError, which _wpd_RunWorkerCompleted turns into a message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Threading;

using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;                       // ＡＰ共通ログ対応
using Lorvolin.Bus.Asx.FW.Common;                         // 加入オプション(ご利用になっている機能)

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 管制操作グループ番号表中間部User コントロール
    /// クラス名       ：MiddleItemControllerGroupNumber.cs<br />
    /// クラス概要     ： 管制操作グループ番号を設定するGUIです。<br />
    /// 注意事項       ：なし<br />
    /// 作成日         ：2007/7/25<br /> 
    /// 更新日         ：<br />
    /// 更新内容       ：<br />
    /// </summary>
    public partial class MiddleItemControllerGroupNumber : MiddleItemBase
    {

        /// <summary>
        /// リソースファイルのクラスのインスタンス化
        /// </summary>
        private System.Resources.ResourceManager _resourceManager
            = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemUserAdmin).Assembly);

        //ここからメンバ----------------------------------------------------------

        /// <summary>ダイアログ種別定数</summary>
        private const string DIALOG_FILTER_STRING = "csv files (*.csv)|*.csv";
        // Add 2007/08/06 No.28
        /// <summary>
        /// カメラ最小値定数
        /// </summary>
        private const int MINI_NUMBER = 1;
        // Add 2007/08/06 No.28
        /// <summary>
        /// カメラ最大値定数
        /// </summary>
        private const int MAX_NUMBER = 99999;
        // Add 2007/08/06 No.28
        // Add 2007/08/09 No.82
        /// <summary>
        /// 管制操作番号の最大文字数定数
        /// </summary>
        private const int MAX_LENGTH = 5;
        //Add 2007/08/09
        /// <summary>
        /// 管制操作番号の最小文字数定数
        /// </summary>
        private const int MINI_LENGTH = 1;

        /// <summary>
        /// 並び替え時の番号列の区分（登録済み &lt; 未登録 &lt; 重複・形式エラー）。未登録と重複は
        /// どの登録番号（最大 MAX_NUMBER）よりも後ろに並ぶ。
        /// </summary>
        private const int REGISTERED = 0;
        /// <summary>
        /// With MAX_NUMBER at 99999, NO_REGISTERED is 100000 and REPETITION is 100001. In an
        /// ascending sort by number, a registered 99999 still comes before an empty row, and an
        /// empty row comes before a red one.
        /// </summary>
        private const int NO_REGISTERED = MAX_NUMBER + 1;
        private const int REPETITION = MAX_NUMBER + 2;

        /// <summary>管理クラスへの参照</summary>
        private ControllerNumberSetting _cuOperationNumberSetting    = new ControllerNumberSetting();
        /// <summary>管制操作番号種別コレクション</summary>
        private Collection<ControllerGroupNumberSettingModel> _colCuOperationGroup  = new Collection<ControllerGroupNumberSettingModel>();
        /// <summary>CSVデータ格納用CuOpNo.コレクション</summary>
        private Collection<ControllerGroupNumberSettingModel> _csvCuOperationGroupData = new Collection<ControllerGroupNumberSettingModel>();
        /// <summary>CSVデータ格納用コレクション</summary>
        private Collection<StringBuilder> _csvData;
        /// <summary>保存ファイル名</summary>
        private string _saveFileName;
        /// <summary>プログレスダイアログ</summary>
        private WorkProgressDialog _wpd;
        /// <summary>結果種別</summary>
        private SaveResult _saveError = new SaveResult();
        /// <summary>csvの行数用</summary>
        private int _csvGroupCount = 0;
        /// <summary>デフォルトの保存ファイル名</summary>
        private string _defaultSaveFileName;



        //ここまでメンバ----------------------------------------------------------



        /// <summary>
        /// 結果種別
        /// </summary>
        private enum SaveResult
        {
            /// <summary>Ok</summary>
            Ok,
            /// <summary>IOError</summary>
            IoError,
            /// <summary>AccessError</summary>
            AccessError,
            /// <summary>PathError</summary>
            PathError
        }

        /// <summary>
        /// コンストラクタ(メンバ変数の初期化)
        /// </summary>
        public MiddleItemControllerGroupNumber()
        {
            // InitializeComponent must run first because it creates lvwGroupList and
            // saveGroupDialog, which the Load handler and every other handler use. The tab caption
            // and the default CSV file name are read only once, here.
            InitializeComponent();

            // タブのキャプションを設定
            this.TabName = _resourceManager.GetString("CON_CTL_MIDDLE_TITLE_GROUP_NUM");

            // 初期保存ファイル名(csvファイル)
            _defaultSaveFileName = ConstantManager.Instance.GetAsString("SaveGroupNumberFileName");
        }
        /// <summary>
        /// 管制操作グループ番号管理部Load	イベント
        /// </summary>
        /// <parameter>object sender, System.EventArgs e
        /// <return>なし</return>
        private void MiddleItemCuOperationGroup_Load(object sender, System.EventArgs e)
        {
            // マウスカーソルを待機状態（砂時計）に設定
            Cursor cursorOld = Cursor.Current;
            // Load fills the list, disables buttons when nothing was fetched, prepares the save
            // dialog and installs the initial sorter, in that order. The previous cursor is
            // restored at the end.
            Cursor.Current = Cursors.WaitCursor;

            //　グループ番号情報の取得
            GetGroupNumberInfoList();

            //　グループ番号表が空の場合は、各種ボタンを無効化する
            if (_colCuOperationGroup.Count == 0)
            {
                // The test is on the full fetched collection, not on the rows shown. If every
                // record is filtered out by screen count, these buttons stay enabled over an empty
                // list.
                btnAutoGroupNumber.Enabled = false;
                btnSaveGroupNumberList.Enabled = false;
                //20071010 ADD クリアボタン無効化 No.34
                btnAllClearGroupNumberList.Enabled = false;
            }

            // カメラ番号設定待受画面保存ダイアログの初期化
            InitializesSveCameraDialog();

            // ソート初期化
            for (int i = lvwGroupList.Columns.Count - 1; i >= 0; i--)
            {
                // The loop runs from the last column down to 0, so the sorter left in place is
                // column 0 ascending. lvwGroupList_ColumnClick casts this sorter back, so it must
                // be a ListViewItemComparer before any header is clicked.
                lvwGroupList.ListViewItemSorter = new ListViewItemComparer(i, SortOrder.Ascending);
            }

            // マウスカーソルを元に戻す
            Cursor.Current = cursorOld;
        }
        /// <summary>
        /// カメラのソート機能実行イベント
        /// </summary>
        /// <parameter>object sender, System.Windows.Forms.ColumnClickEventArgs e
        /// <return>なし</return>
        private void lvwGroupList_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
        {
            // 引数eにはクリックされた列のインデックスが入っている

            // 前回クリックした列番号と今回クリックした列番号が同じならソート順を反転、
            // 違うなら反転しない
            SortOrder sortOrder = SortOrder.Ascending;

            ListViewItemComparer sorter = (ListViewItemComparer)lvwGroupList.ListViewItemSorter;

            // Clicking the sorted column again flips its order (ascending, then descending, then
            // ascending). Clicking a different column always starts that column ascending.
            if (sorter.Col == e.Column)
            {
                if (sorter.Order == SortOrder.Descending)
                {
                    sortOrder = SortOrder.Ascending;
                }
                else
                {
                    sortOrder = SortOrder.Descending;
                }
            }

            //比較オブジェクトにソート順序を通知
            lvwGroupList.ListViewItemSorter = new ListViewItemComparer(e.Column, sortOrder);
        }
        /// <summary>
        /// カメラのダブルクリック時の動作
        /// </summary>
        /// <parameter>object sender, System.Windows.Forms.MouseEventArgs e
        /// <return>なし</return>
        private void lvwGroupList_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
           // Starts label editing of the focused row's first-column text. The new text is handled
           // in lvwGroupList_AfterLabelEdit, and label editing is enabled on the list in the
           // designer.
           lvwGroupList.FocusedItem.BeginEdit();
        }
        /// <summary>
        /// カメラ編集時のイベント処理
        /// </summary>
        /// <parameter>object sender, LabelEditEventArgs e
        /// <return>なし</return>
        /// エラーチェック処理を追加
        private void lvwGroupList_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e)
        {
            // e.Label is null when the user leaves the edit without changing the text, so no
            // validation runs then; the red-row reselect below still runs.
            if (e.Label != null)
            {
                //入力された文字列を取得する
                string before;
                string after;
                // The typed text is not stored as entered: CancelEdit stops the ListView from
                // applying it, and the version with leading zeros trimmed is written below. For
                // example, "0042" becomes "42" and "000" becomes "", an unregistered row, so "042"
                // and "42" are caught as duplicates.
                before = e.Label;
                //初期状態を保持しておく
                e.CancelEdit = true;

                // 02-00-09-02 追加対応
                after = before.TrimStart(new char[] { '0' });

                //入力文字列のエラーチェック
                bool colorFlg;
                // SetErrorColor runs while FocusedItem.Text still holds the old value, which is
                // why it skips the focused row in its duplicate scan. Moving the text assignment
                // above these two calls would break both checks.
                colorFlg = SetErrorColor(after);
                // RecoverRepetitionColor reads the old value from the focused row. If exactly one
                // other row still has that value, the clash is gone and that row's red is removed.
                // Example: rows A and B are both "5"; B changed to "6" clears A.
                RecoverRepetitionColor(after);

                // リスト上の文字列を設定
                lvwGroupList.FocusedItem.Text = after;

                // An invalid value is still stored and its row stays red. ErrorCheck then blocks
                // sending and saving until the value is corrected.
                if (colorFlg == false)
                {
                    // エラーメッセージを表示
                    MessageBox.Show(
                        _resourceManager.GetString("CON_GRO_MSG_NUMBER_ERROR"),
                        _resourceManager.GetString("CON_INPUT_MSG_NUMBER_ERROR_TITLE"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                
            }
            // ２重化時はアイテムの選択を戻す
            if (lvwGroupList.FocusedItem.BackColor == System.Drawing.Color.Red)
            {
                // A row that is still red is reselected and the list refocused, so the offending
                // row stays highlighted. lvwGroupList_Leave and lvwGroupList_BeforeLabelEdit
                // remove this selection again.
                lvwGroupList.FocusedItem.Selected = true;
                lvwGroupList.Select();
            }
        }

        /// <summary>
        /// 番号順にカメラ番号を付与する処理<br />
        /// </summary>
        /// <parameter>object sender, System.EventArgs e
        /// <return>なし</return>
        private void btnAutoGroupNumber_Click(object sender, System.EventArgs e)
        {
            // 確認メッセージを表示します。
            if (MessageBox.Show(
                _resourceManager.GetString("CON_GRO_MSG_GIVING"),
                _resourceManager.GetString("CON_GRO_MSG_GIVING_TITLE"),
                MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                // Numbers follow the current display order, so the result depends on the active
                // sort: three rows shown in that order get 1, 2 and 3. Nothing is sent until the
                // set button is pressed.
                int groupNumber = 1;

                foreach (ListViewItem item in lvwGroupList.Items)
                {
                    item.Text = groupNumber.ToString("d");
                    groupNumber++;

                    // Red marks are cleared because consecutive numbers cannot repeat.
                    item.BackColor = SystemColors.Window;
                }
            }
        }
        /// <summary>
        /// カメラ設定を行う事務所へ送信するイベント処理<br />
        /// </summary>
        /// <parameter>object sender, System.EventArgs e
        /// <return>なし</return>
        /// エラーチェック処理を追加
        private void btnSetGroupNumberSet_Click(object sender, System.EventArgs e)
        {
            // Sending needs more than the General admin level and a list that passes ErrorCheck.
            // The cursor is restored on both early returns.
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MiddleItemOuterInterfaceGroup.btnGroupNumberSet_Click()");

            // マウスカーソルを待機状態（砂時計）に設定
            Cursor cursorOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //　管理者権限の判定
            if( SetupData.Instance.AdminFlag == AdminType.General ) // 権限判定結果が権限無
            {
                MessageBox.Show(
                        _resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                        _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

                // マウスカーソルを元に戻す
                Cursor.Current = cursorOld;
                return;
            }

            // ErrorCheck rechecks every non-empty row for format and duplicates regardless of the
            // red marks. So a list that was never edited can still be rejected here.
            if(false == ErrorCheck())
            {
                MessageBox.Show(
                    _resourceManager.GetString("CON_GRO_MSG_NUMBER_ERROR"),
                    _resourceManager.GetString("CON_INPUT_MSG_NUMBER_ERROR_TITLE"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                // マウスカーソルを元に戻す
                Cursor.Current = cursorOld;
                return;
            }
            //******************************************************************************************
            // コレクション情報の編集
            //******************************************************************************************
            // グループ番号コレクションの作成
            Collection<ControllerGroupNumberSettingModel> tmpColCuOperationGroup = new Collection<ControllerGroupNumberSettingModel>();
            // それぞれの要素を用意する
            ControllerGroupNumberSettingModel colGroupNumberSettingModel;
            // Rows with empty text are left out of the collection passed to UpdateControllerGroup.
            // Each kept row's model comes from the Tag set in GetGroupNumberInfoList, with
            // ControllerGroupId replaced by the edited number.
            foreach (ListViewItem cusData in lvwGroupList.Items)
            {
                colGroupNumberSettingModel = new ControllerGroupNumberSettingModel();
                colGroupNumberSettingModel = (ControllerGroupNumberSettingModel)cusData.Tag;
                if (cusData.Text.Length > 0)
                {
                    // The format check in ErrorCheck has already run on this same text before this
                    // conversion.
                    colGroupNumberSettingModel.ControllerGroupId = Convert.ToInt32(cusData.Text);

                    tmpColCuOperationGroup.Add(colGroupNumberSettingModel);
                }
            }
            // グループ番号の更新
            _cuOperationNumberSetting.UpdateControllerGroup(tmpColCuOperationGroup);

            // マウスカーソルを元に戻す
            Cursor.Current = cursorOld;
        }
        /// <summary>
        /// csv保存ボタン押下時イベント処理<br />
        /// </summary>
        /// <parameter>object sender, EventArgs e)
        /// <return>なし</return>
        /// エラーチェック処理を追加
        private void btnSaveGroupNumberList_Click(object sender, System.EventArgs e)
        {
            // マウスカーソルを待機状態（砂時計）に設定
            Cursor cursorOld = Cursor.Current;
            // Saving goes through these steps: validate, reset CSV state, show the dialog (whose
            // FileOk handler can reject or extend the name), snapshot the rows, then write on the
            // progress dialog's worker.
            Cursor.Current = Cursors.WaitCursor;

            //　エラーチェック
            if (false == ErrorCheck())
            {
                MessageBox.Show(
                    _resourceManager.GetString("CON_GRO_MSG_NUMBER_ERROR"),
                    _resourceManager.GetString("CON_INPUT_MSG_NUMBER_ERROR_TITLE"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }
            //　コレクションのクリア
            if (_csvCuOperationGroupData != null)
            {
                _csvCuOperationGroupData.Clear();
            }
            //　csvの行数リセット
            _csvGroupCount = 0;

            // The dialog is reset to the default file name and the last remembered directory each
            // time, so a previous save's name is not offered again.
            saveGroupDialog.FileName = _defaultSaveFileName;
            saveGroupDialog.InitialDirectory = SetupData.Instance.ControlerGroupNumberSaveDialogDirectory;
            saveGroupDialog.Title = _resourceManager.GetString("COM_MSG_CAPTION_SAVE");
            if (saveGroupDialog.ShowDialog() == DialogResult.OK)
            {
                // CSVデータコレクションの取得
                _csvData = this.CreateCsvCollection(lvwGroupList);
             
                // _csvData and _saveFileName are set on the UI thread before the worker starts.
                // _wpd_DoWork reads these fields and _csvGroupCount rather than the ListView.
                _saveFileName = saveGroupDialog.FileName;
                // A new WorkProgressDialog is created for each save and kept in _wpd, because
                // _wpd_DoWork calls ReportProgress and CancellationPending through that field. The
                // using block disposes it once RunWork returns.
                using (_wpd = new WorkProgressDialog())
                {
                    ProgressBarForm pf = new ProgressBarForm("COM_CTL_SAVING_DATA", "CON_GROUP_PROGRESS_SAVING_DATA");
                    pf.NoControlBox();
                    _wpd.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_wpd_RunWorkerCompleted);
                    _wpd.DoWork += new DoWorkEventHandler(_wpd_DoWork);
                    _wpd.RunWork(pf);
                }
            }
            // マウスカーソルを元に戻す
            Cursor.Current = cursorOld;

        }

        /// <summary>
        /// 保存ダイアログ(csv)押下時のイベント処理<br />
        /// Ｏｋ押下時　初期ディレクトリを保存
        /// </summary>
        private void saveGroupDialog_FileOk(object sender, CancelEventArgs e)
        {
            // Runs when the user confirms the dialog, before ShowDialog returns. Setting e.Cancel
            // keeps the dialog open so another name can be chosen.
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MiddleItemOuterInterfaceCamera.saveGroupDialog_FileOk()");

            // 規定の拡張子がなかったら追加する
            string extension = "." + saveGroupDialog.DefaultExt;
            // Path.GetExtension includes the dot, so "groups" becomes "groups.csv". The comparison
            // is case-sensitive, so "groups.CSV" becomes "groups.CSV.csv".
            if (extension.Equals(Path.GetExtension(saveGroupDialog.FileName)) == false)
            {
                saveGroupDialog.FileName += extension;
            }

            //getting a length of a String
            int length = saveGroupDialog.FileName.Length;

            // 入力されたファイル名による処理
            if (length > 0 && length < 256)
            {
                // オープンダイアログ上で選択されたディレクトリを初期ディレクトリに追加
                SetupData.Instance.ControlerGroupNumberSaveDialogDirectory
                    = Path.GetDirectoryName(saveGroupDialog.FileName);
            }
            else // ファイル名なし or 文字数OVER
            {
                // A full path of 0 characters, or of 256 or more, is rejected here before it
                // reaches StreamWriter. Accepted paths have already updated the directory that
                // btnSaveGroupNumberList_Click offers next time.
                MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_FILE_PASS_ERROR"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SAVE_ERROR"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information,
                    MessageBoxDefaultButton.Button1);
                e.Cancel = true;
                return;
            }
            // ダイアログで選択されたファイルが存在するとき
            if (System.IO.File.Exists(saveGroupDialog.FileName))
            {
                // 選択されたファイルに上書き保存を促す
                if (MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_OVER_WRITE"),
                    _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    // ユーザは上書き保存を選択した
                }
                else
                {
                    // OverwritePrompt is switched off in InitializesSveCameraDialog, so this is
                    // the only overwrite confirmation. Declining keeps the dialog open, but the
                    // remembered directory has already been changed.
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// グループ番号ListView の先頭より BeforeLabelEdit する列の前までの色を元に戻す
        /// カーソルが列上にあると元に戻らない ⇒ ビックリマーク出るので防止対策
        /// </summary>
        private void lvwGroupList_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            // null 参照チェック
            if ((null != lvwGroupList.FocusedItem) && (lvwGroupList.FocusedItem.BackColor == System.Drawing.Color.Red))
            {
                // A red row is deselected before editing starts. lvwGroupList_AfterLabelEdit
                // reselects it if it is still red afterwards.
                this.lvwGroupList.FocusedItem.Selected = false;
            }
        }

        /// グループ番号 ListView のフォーカスがなくなる時の処理
        private void lvwGroupList_Leave(object sender, EventArgs e)
        {
            // null 参照チェック
            if ((null != lvwGroupList.FocusedItem) && (lvwGroupList.FocusedItem.BackColor == System.Drawing.Color.Red))
            {
                // Leaving the list drops the selection on a red focused row, and
                // lvwGroupList_Enter restores it. The error row is therefore shown selected only
                // while the list has focus.
                this.lvwGroupList.FocusedItem.Selected = false;
            }
        }

        /// グループ番号 ListView のフォーカスが来る時の処理
        private void lvwGroupList_Enter(object sender, EventArgs e)
        {
            // null 参照チェック
            if ((null != lvwGroupList.FocusedItem) && (lvwGroupList.FocusedItem.BackColor == System.Drawing.Color.Red))
            {
                this.lvwGroupList.FocusedItem.Selected = true;
            }
        }

        /// <summary>
        /// 番号表クリア押下時動作<br />
        /// </summary>
        private void btnAllClearNumberList_Click(object sender, System.EventArgs e)
        {
            // 全選択
            foreach (ListViewItem item in lvwGroupList.Items)
            {
                // Only the display changes: each row becomes unregistered with no error color. The
                // change reaches storage only through the set button, which leaves empty rows out
                // of its update.
                item.Text = "";
                item.BackColor = System.Drawing.SystemColors.Window;
                
            }
        }
        /// <summary>
        /// グループ番号情報リストの取得
        /// </summary>
        private void GetGroupNumberInfoList()
        {
            // Replaces _colCuOperationGroup through the out parameter. If the call does not return
            // RetValue.OK, the list stays empty.
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MiddleItemOuterInterfaceGroup.GetCameraNumberInfoList()");

            // ListView を初期化
            lvwGroupList.Items.Clear();

            // リスト一覧を取得する
            if (_cuOperationNumberSetting.GetControllerGroup(out _colCuOperationGroup) == RetValue.OK)
            {
                // リストビューアイテムを用意する
                ListViewItem cusData;
                foreach (ControllerGroupNumberSettingModel cuOperationInfo in this._colCuOperationGroup)
                {
                    cusData = new ListViewItem();

                    // 0 の場合には未登録にする
                    if (cuOperationInfo.ControllerGroupId != 0)
                    {
                        // An id of 0 is shown as empty text, the same form the editors, ErrorCheck
                        // and the comparer treat as unregistered.
                        cusData.Text = cuOperationInfo.ControllerGroupId.ToString("d");
                    }
                    else
                    {
                        cusData.Text = "";
                    }

                    cusData.SubItems.Add(cuOperationInfo.GroupName);
                    // Tag keeps the source model, so btnSetGroupNumberSet_Click can write the
                    // edited number back into it.
                    cusData.Tag = cuOperationInfo;

                    //利用している機能によって表示するか判定　2012.07.26
                    // 表示するカメラ登録数判定 true：表示  false：非表示
                    bool flg = false;

                    // 分割数を設定
                    int ScreenNum = cuOperationInfo.ScreenCount;

                    // タイマー切換と画面指定モードならば3に変更
                    if ((cuOperationInfo.ScreenCount == 301) ||
                        (cuOperationInfo.ScreenCount == 302))
                    {
                        ScreenNum = 3;
                    }

                    // シングル登録の場合は16分割以下のカメラ
                    if(!ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.FUNC_SINGLE))
                    {
                        // Without the FUNC_SINGLE option, only rows with a screen count of 16 or
                        // less are listed; 301 and 302 count as 3, so they pass. With the option,
                        // every row is listed. Hidden rows are never sent by the set button, which
                        // reads only ListView items.
                        if(ScreenNum <= 16)
                        {
                            flg = true;
                        }
                    }
                    else
                    {
                        flg = true;
                    }

                    if (flg == true)
                    {
                        // リストビューアイテムを追加する
                        this.lvwGroupList.Items.Add(cusData);
                    }
                }
            }
        }
        /// <summary>
        /// グループ番号設定待受画面保存ダイアログを初期化する
        /// </summary>
        private void InitializesSveCameraDialog()
        {
            // DefaultExt is the extension saveGroupDialog_FileOk appends. OverwritePrompt is off
            // because that handler asks about overwriting itself.
            this.saveGroupDialog.FileName = _defaultSaveFileName;
            this.saveGroupDialog.InitialDirectory = SetupData.Instance.ControlerGroupNumberSaveDialogDirectory;
            this.saveGroupDialog.OverwritePrompt = false;
            this.saveGroupDialog.Filter = DIALOG_FILTER_STRING;
            this.saveGroupDialog.DefaultExt = "csv";
        }







        /// <summary>
        /// 入力チェックを行い色を変更する<br />
        /// </summary>
        /// <parameter><BR />
        /// string ctrlGroupNumber : 設定情報<BR />
        /// </parameter>
        /// <return>なし</return>
        private bool SetErrorColor(string groupNumber)
        {
            // カメラ番号エラーチェック 結果
            // true:正常　false：エラー(色はすでに当てている)
            bool result = true;

            // 文字列が空文字か？
            if (groupNumber == "")
            {
                // 既に赤色になっているか？
                if (lvwGroupList.FocusedItem.BackColor.Equals(Color.Red))
                {
                    // Empty text is valid (unregistered) and is not compared with other rows, so
                    // any number of rows may be empty.
                    lvwGroupList.FocusedItem.BackColor = SystemColors.Window;
                }

            }
            else
            {
                // 正しい入力形式か？
                CheckCuOperationNumber checknumber = new CheckCuOperationNumber(groupNumber, MINI_NUMBER, MAX_LENGTH);
                // A format pass clears red first, and the duplicate scan below can then paint the
                // row red again. Swapping the two checks would let a duplicate lose its mark.
                if (checknumber.CheckInputData() == false)
                {
                    // NG
                    result = false;
                    lvwGroupList.FocusedItem.BackColor = Color.Red;

                }
                else
                {
                    // エラーではなかったらエラーの色を元に戻す
                    if (lvwGroupList.FocusedItem.BackColor.Equals(Color.Red))
                    {
                        lvwGroupList.FocusedItem.BackColor = SystemColors.Window;
                    }
                }

                // 被りがないかチェック
                foreach (ListViewItem item in lvwGroupList.Items)
                {
                    // 空文字でない、数字が一致する、現在編集中のカメラアイテムでない
                    if (item.Text != ""
                        && item.Text == groupNumber
                        && item.Focused == false)
                    {
                        // ダブっている !!色を赤に!!
                        item.BackColor = Color.Red;
                        // 文字列の入力形式の判定に問題がなくても、すでに入力されている番号とかぶっていたらエラー
                        result = false;

                        // Both the matching row and the edited row turn red. The edited row is
                        // excluded by its Focused flag because its text still holds the old value.
                        // Example: rows "3" and "7", with the second edited to "3", both turn red
                        // and the result is false.
                        lvwGroupList.FocusedItem.BackColor = Color.Red;

                    }
                }
            }

            // True means the value was empty or passed both the format check and the duplicate
            // scan.
            return result;


        }






        /// <summary>
        /// 入力形式と重複のチェック
        /// </summary>
        private bool ErrorCheck()
        {
            // 重複しているアイテムを格納するためのコレクション
            Collection<string> items = new Collection<string>();

            // 未入力と重複以外の入力形式が正しいかどうか
            foreach (ListViewItem cusData in lvwGroupList.Items)
            {
                // Empty rows are skipped. The first format error, or the second occurrence of any
                // number, ends the scan with false; for example "1", "", "2", "1" fails at the
                // fourth row. Row colors are not changed here.
                if (cusData.Text != "")
                {
                    // 未入力以外
                    CheckCuOperationNumber checknumber = new CheckCuOperationNumber(cusData.Text, MINI_NUMBER, MAX_LENGTH);

                    // 入力形式のチェック
                    if (checknumber.CheckInputData() == false)
                    {
                        // NG
                        return false;
                    }
                    else
                    {
                        // 重複しているかどうか
                        // 比較用のコレクションに未登録だったら
                        if (items.Contains(cusData.Text.ToString()) == false)
                        {
                            // カメラ名称コレクション 未登録なら追加する
                            items.Add(cusData.Text);
                        }
                        else
                        {
                            // NG
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// ソート用の比較を行うクラス
        /// カメラリスト用ソートクラス
        /// </summary>
        private class ListViewItemComparer : System.Collections.IComparer
        {
            /// <summary>ソートする列番号</summary>
            private int _col;
            /// <summary>ソート順</summary>
            private SortOrder _order = SortOrder.Ascending;

            /// <summary>
            /// Cameraリスト順序初期化処理
            /// </summary>
            public ListViewItemComparer()
            {
                // _col defaults to 0, so this comparer sorts column 0 ascending.
                _order = SortOrder.Ascending;
            }


            /// <summary>
            /// Cameraリスト順序データ定義処理
            /// </summary>
            /// <param name="column"></param>
            /// <param name="sortOrder"></param>
            public ListViewItemComparer(int column, SortOrder sortOrder)
            {
                // ソートする列番号
                this._col = column;
                // ソート順の値
                this._order = sortOrder;
            }

            /// <summary>
            /// 参照用プロパティ　列番号
            /// </summary>
            public int Col
            {
                get
                {
                    return this._col;
                }
            }
            /// <summary>
            /// 参照用プロパティ　ソート順
            /// </summary>
            public SortOrder Order
            {
                get
                {
                    return this._order;
                }
            }

            /// <summary>
            /// ソート用の比較を行うメソッドをオーバーライド
            /// </summary>
            /// <param name="origin">比較対象のアイテム</param>
            /// <param name="destination">比較先のアイテム</param>
            /// <returns> -1：xが小さい、0：同じ、1：xが大きい</returns>
            public int Compare(object origin, object destination)
            {

                // ASCENDING（昇順）の時と、それ以外の時では
                // 結果を反転させる
                int returnValue;
                // The sign multiplier makes descending the exact mirror of ascending. In
                // descending order, red and empty rows therefore come before registered numbers.
                if (this._order == SortOrder.Ascending)
                {
                    returnValue = 1;
                }
                else
                {
                    returnValue = -1;
                }


                // オブジェクトから比較対象の行情報を取得
                ListViewItem item1 = (ListViewItem)origin;
                ListViewItem item2 = (ListViewItem)destination;

                // Column 0 sorts by category and then number. Every other column, here the name,
                // uses ordinal comparison by character code, so "10" sorts before "9" and
                // uppercase before lowercase.
                if (this._col == 0)
                {
                    // Cameraリスト順序のデータ定義
                    // カメラNo.列 並び替え方法の決定
                    int item1Value;
                    // Red is tested before empty text, so a row is ranked REPETITION whenever its
                    // first-column background is red, whatever its text.
                    if (item1.SubItems[_col].BackColor == Color.Red)
                    {
                        //　後でレベルの高い値が出現する最(さい)長昇順に
                        item1Value = REPETITION;
                    }
                    else if (item1.SubItems[_col].Text == "")
                    {
                        item1Value = NO_REGISTERED;
                    }
                    else
                    {
                        item1Value = REGISTERED;
                    }

                    int item2Value;
                    if (item2.SubItems[_col].BackColor == Color.Red)
                    {
                        item2Value = REPETITION;
                    }
                    else if (item2.SubItems[_col].Text == "")
                    {
                        item2Value = NO_REGISTERED;
                    }
                    else
                    {
                        item2Value = REGISTERED;
                    }

                    // ソート順に比較する
                    if (item1Value == REGISTERED
                        && item2Value == REGISTERED)
                    {
                        // Numbers are parsed only when both rows are registered; a text that fails
                        // to parse counts as 0. A registered row against an unregistered one
                        // compares 0 with 100000, so the registered row comes first.
                        int.TryParse(item1.SubItems[_col].Text, out item1Value);
                        int.TryParse(item2.SubItems[_col].Text, out item2Value);
                    }

                    // Ascending examples: "12" against "7" gives 1 * (12 - 7) = 5, so 12 goes
                    // after 7. Empty against red gives 100000 - 100001 = -1, so the empty row goes
                    // first.
                    return (returnValue * (item1Value - item2Value));
                }
                else
                {
                    // カメラ名称列　value(文字列) を ソート順に比較する
                    return returnValue * (string.CompareOrdinal(
                        item1.SubItems[_col].Text, item2.SubItems[_col].Text));
                }
            }
        }

        /// <summary>
        /// グループ番号重複チェックの処理
        /// </summary>
        /// <parameter>string groupNo
        /// <return>なし</return>
        private void RecoverRepetitionColor(string cameraNo)
        {
            // Called from lvwGroupList_AfterLabelEdit before the new text is stored.
            // FocusedItem.Text is the value being replaced, and cameraNo is the new value.
            APLog.Print("TRACE", 
                APLog.LogLevel.TRACE,
                "MiddleItemOuterInterfaceGroup.RecoverRepetitionColor()");

            // 以下はカメラリストの全アイテムに対して
            // 引数のグループ番号とマッチしたアイテムがいくつあるか数えます
            // ⇒１つならその１つを白背景に戻します
            int matching = 0;
            int groupNo = 0;

            //　編集したグループ番号が NULL なら、処理終了
            if (cameraNo == null)
            {
                return;
            }

            // The value did not change, so no earlier clash can have been resolved.
            if ( lvwGroupList.FocusedItem.Text == cameraNo)
            {
                return;
            }
            // 編集したグループ番号が数値以外なら、処理終了
            if (int.TryParse(lvwGroupList.FocusedItem.Text, out groupNo) == false)
            {
                // Old values that are not numbers, or that fall outside 1 to 99999, are left
                // alone, as no duplicate marking is undone for them.
                return;
            }

            if ((groupNo < MINI_NUMBER) || (MAX_NUMBER < groupNo))
            {
                return;
            }


            // Counts the other rows that still carry the old value, reusing groupNo to hold the
            // index of the last match.
            foreach (ListViewItem cusData in lvwGroupList.Items)
            {
                if (cusData.Text == lvwGroupList.FocusedItem.Text && 
                    cusData.Focused == false)
                {
                    matching++;

                    // 位置を記憶しておく
                    groupNo = cusData.Index;
                }
            }


            // Exactly one match means that row no longer clashes, so its red is removed. With two
            // or more matches, those rows still clash with each other and stay red.
            if (matching == 1)
            {
                //システム共通背景色に戻す
                lvwGroupList.Items[groupNo].BackColor = SystemColors.Window;
            }


        }
        /// <summary>
        /// プログレスバーの更新が完了した時のイベント処理
        /// </summary>
        /// <parameter>object sender, RunWorkerCompletedEventArgs e
        /// <return>なし</return>
        private void _wpd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MiddleItemOuterInterfaceGroup.GetCameraNumberInfoList()");
            // A cancelled run without an error shows the cancel message. An error on a cancelled
            // run is rethrown on this thread.
            if (e.Cancelled == true)
            {
                // 中断した時
                if (e.Error == null)
                {
                    MessageBox.Show(
                    _resourceManager.GetString("COM_MSG_TEXT_SAVE_CANCELED"),
                    _resourceManager.GetString("COM_MSG_CAPTION_SAVE_CANCELED"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
               }
                else
                {
                    // プログラムの異常終了
                    throw e.Error;
                }
            }
            else
            {
                // プログレスバーの更新が完了した時

                switch (_saveError)
                {
                    // _saveError was set by _wpd_DoWork. IoError and AccessError show the same
                    // failure message, PathError shows the path message, and Ok shows nothing.
                    case SaveResult.IoError:
                        MessageBox.Show(
                            _resourceManager.GetString("COM_MSG_TEXT_SAVE_FAILED"),
                            _resourceManager.GetString("COM_MSG_CAPTION_SAVE_FILE_ERR"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        break;
                    case SaveResult.AccessError:
                        MessageBox.Show(
                            _resourceManager.GetString("COM_MSG_TEXT_SAVE_FAILED"),
                            _resourceManager.GetString("COM_MSG_CAPTION_SAVE_FILE_ERR"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                        break;
                    case SaveResult.PathError:
                        MessageBox.Show(
                            _resourceManager.GetString("COM_MSG_TEXT_FILE_PASS_ERROR"),
                            _resourceManager.GetString("COM_MSG_CAPTION_SAVE_ERROR"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information,
                            MessageBoxDefaultButton.Button1);
                        break;
                    default: break;
                }
            }
        }
        /// <summary>
        /// ListViewから作成した CSVData用のコレクションを作成する
        /// </summary>
        /// <param name="listView">ListView</param>
        /// <returns>CSVデータ用コレクション</returns>
        private Collection<StringBuilder> CreateCsvCollection(ListView listView)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MiddleItemOuterInterfaceGroup.CreateCsvCollection()");

            // Each row becomes one line of its sub-item texts joined by commas, for example
            // "3,Gate", or ",Gate" for an unregistered row. Texts are written as they are, without
            // quoting. _csvGroupCount is set to the row count for the progress percentage.
            Collection<StringBuilder> csvData = new Collection<StringBuilder>();

            //　 csvファイルの行数
            _csvGroupCount = listView.Items.Count;

            foreach (ListViewItem lvItem in listView.Items)
            {
                //CSVファイルに保存するStringBuilder
                StringBuilder sb = new StringBuilder();

                foreach (System.Windows.Forms.ListViewItem.ListViewSubItem lvSubItem in lvItem.SubItems)
                {
                    // データと"," を格納していく
                    if (lvSubItem.Equals(lvItem.SubItems[0]) == false)
                    {
                        // The comma goes before every sub-item except the first, so a row with a
                        // number and a name yields exactly two fields.
                        sb.Append(",");
                    }
                    sb.Append(lvSubItem.Text);
                }
                // コレクションに格納
                csvData.Add(sb);
            }
            return csvData;
        }
        /// <summary>
        /// ファイルを出力する
        /// </summary>
        /// <param name="e">非同期処理の開始</param>
        private void _wpd_DoWork(object sender, DoWorkEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "MiddleItemOuterInterfaceGroup.CreateCsvCollection()");

            // Runs on the worker, so it works only from _csvData, _saveFileName and _csvGroupCount
            // and reports through _wpd. The one-second pause comes before the file is opened.
            System.Threading.Thread.Sleep(1000);
            // The writer replaces any existing file (append is false) and uses Encoding.Default,
            // whose code page depends on the platform and runtime.
            try
            {
                // 保存正常で初期化
                _saveError = SaveResult.Ok;

                // ファイルオープン
                StreamWriter sw;

                // プログレスバー用カウンタ変数
                int percent = 0;
                // プログレス開始
                _wpd.ReportProgress(percent);

                // 出力ファイル作成
                sw = new StreamWriter(_saveFileName, false, Encoding.Default);

                int totalCount = _csvData.Count;
                int currentCount = 0;

                foreach (StringBuilder lvData in _csvData)
                {
                    // 動作中のキャンセルがあるかどうか
                    if (_wpd.CancellationPending == true)
                    {
                        // On cancel, the lines already flushed stay in the file. e.Cancel makes
                        // _wpd_RunWorkerCompleted show the cancel message.
                        e.Cancel = true;
                        sw.Close();
                        sw.Dispose();
                        sw = null;

                        return;
                    }

                    // ファイル出力
                    try
                    {
                        sw.WriteLine(lvData.ToString());
                        // Flushing after each line means a later failure leaves the earlier lines
                        // written.
                        sw.Flush();
                    }
                    catch (IOException ex)
                    {
                        APLog.Print("MiddleItemMaintenanceEquipmentLog._wpd_DoWork()",
                            APLog.LogLevel.TRACE,
                            ex.Message);
                        // A write failure is recorded for _wpd_RunWorkerCompleted; the run still
                        // ends as not cancelled.
                        _saveError = SaveResult.IoError;

                        sw.Close();
                        sw.Dispose();
                        sw = null;

                        return;
                    }

                    // プログレスバー表示位置を進める
                    percent++;
                    currentCount++;

                    // Progress is rows written over _csvGroupCount, using double arithmetic. With
                    // 3 rows it reports 33, 66 and 100; with 4 rows, 25, 50, 75 and 100.
                    _wpd.ReportProgress((int)(percent * 100.0 / _csvGroupCount));
                }
                // 終了を報告してプログレスバーを閉じる
                _wpd.ReportProgress(100);
                // ファイルClose
                sw.Close();
                sw.Dispose();
                sw = null;
                Console.WriteLine("Output log is END!");
            }
            catch (System.UnauthorizedAccessException ex)
            {
                APLog.Print("MiddleItemMaintenanceEquipmentLog._wpd_DoWork()", APLog.LogLevel.TRACE, ex.Message);
                // Opening the file can throw this, for example for a read-only file. It is not an
                // IOException, so it needs its own catch.
                _saveError = SaveResult.AccessError;
                return;
            }
            catch (PathTooLongException ex)
            {
                APLog.Print("MiddleItem MaintenanceEquipmentLog._wpd_DoWork()", APLog.LogLevel.TRACE, ex.Message);
                // PathTooLongException derives from IOException, so this catch must stay before
                // the IOException catch to be reached.
                _saveError = SaveResult.PathError;
                return;
            }
            catch (IOException ex)
            {
                APLog.Print("MiddleItemMaintenanceEquipmentLog._wpd_DoWork()", APLog.LogLevel.TRACE, ex.Message);
                // I/O failures outside the per-line writes, such as a failure while opening the
                // file, end up here.
                _saveError = SaveResult.IoError;
                return;
            }
        }

    }
}
