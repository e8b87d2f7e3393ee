/*
 * Shows a settings tab that lists controller sequence entries, lets the operator edit their
 * numbers in place, and then registers them or exports the list to a CSV file. On load the entries
 * come from ControllerNumberSetting, and each one becomes a ListView row whose text is the number,
 * whose subitem is the name and whose Tag keeps the model. Edits pass through AfterLabelEdit,
 * which trims the value, validates it and marks bad or duplicate rows red. Register and export
 * both run ErrorCheck over every row first. Export builds its lines and file path on the UI
 * thread, then a WorkProgressDialog worker writes them and leaves its outcome in _saveError for
 * the completion handler to report.
 */
namespace Lorvolin.Bus.Asx.Gui.SetupAp
{

//****************************************************
// 指揮卓順序番号リストウィンドウクラス
//****************************************************

    using System;
    using System.IO;
    using System.Text;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Resources;
    using System.Threading;
    using GuiLib;

    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Common;

    using Lorvolin.Bus.Asx.Logic.AsDB;
    using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
    using Lorvolin.Bus.Asx.Logic.Setting;

//************************************************************
//  中項目指揮卓順序番号リストタブ親クラス
//************************************************************
    public class MiddleItemControllerSequenceNumber : MiddleItemBase
    {
        #region 指揮卓順序番号リストウィンドウ情報

        /// <summary>
        /// 中項目指揮卓順序番号リスト表示用リソースマネージャを取得する。
        /// </summary>
        /// <value>
        /// リソースマネージャを取得
        /// </value>
        private System.Resources.ResourceManager _resourceManager = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemUserAdmin).Assembly);

        /// <summary>
        /// Csvファイルの出力件数を取得する。
        /// </summary>
        /// <value>
        /// 指揮卓順序番号数を取得
        /// </value>
        private int _csvSequenceCount = 0;

        /// <summary>
        /// ダイアログフィルタを取得する
        /// </summary>
        /// <value>
        /// ダイアログフィルタ
        /// </value>
        //ダイアログフィルタに設定する文字列
        private const string DIALOG_FILTER_STRING = "csv files (*.csv)|*.csv";

        /// <summary>
        /// 最小数値を取得する。
        /// </summary>
        /// <value>
        /// 最小の数値
        /// </value>
        private const int MINI_NUMBER = 1;

        /// <summary>
        /// 最大数値を取得する。
        /// </summary>
        /// <value>
        /// 最大数値数を取得
        /// </value>
        private const int MAX_NUMBER = 99999;

        /// <summary>
        /// 最大長を取得する。
        /// </summary>
        /// <value>
        /// 最大長数を取得
        /// </value>
        private const int MAX_LENGTH = 5;

        /// <summary>
        /// 最小長を取得する。
        /// </summary>
        /// <value>
        /// 最小長数を取得
        /// </value>
        private const int MINI_LENGTH = 1;

        /// <summary>
        /// 指揮卓番号設定クラスを作成する
        /// </summary>
        private ControllerNumberSetting _cuOperationNumberSetting = new ControllerNumberSetting();

        /// <summary>
        /// 指揮卓順序番号データアクセスモデルのリストを作成する。
        /// </summary>
        /// <remarks>
        /// 新しくキャッシュを利用するときは、new演算子を利用して
        /// アイテムを新しく作る必要がある。
        ///</remarks>
        private Collection<ControllerSequenceNumberSettingModel> _colCuSequenceList = new Collection<ControllerSequenceNumberSettingModel>();

        /// <summary>
        /// 指揮卓順序番号Csvデータアクセスリストを作成する。
        /// </summary>
        /// <remarks>
        /// 新しくキャッシュを利用するときは、new演算子を利用して
        /// アイテムを新しく作る必要がある。
        ///</remarks>
        private Collection<ControllerSequenceNumberSettingModel> _csvCuSequenceData = new Collection<ControllerSequenceNumberSettingModel>();

        /// <summary>
        /// コントローラID則番号書き込む格納領域。
        /// </summary>
        /// <remarks>
        /// コントローラリストからOutputされるCsvをセットしておく領域
        /// </remarks>
        private Collection<StringBuilder> _csvData;

        /// <summary>
        /// 保存ファイルパスを取得する。
        /// </summary>
        /// <value>
        /// 保存ファイルパス
        /// </value>
        private string _saveFileName;

        /// <summary>
        /// 処理中ダイアログを取得する
        /// </summary>
        /// <value>
        /// 処理中ダイアログを取得
        /// </value>
        private WorkProgressDialog _wpd;

        /// <summary>
        /// 保存ダイアログの状態を設定する。
        /// </summary>
        /// <value>
        /// 保存ダイアログの状態を設定
        /// </value>
        private SaveResult _saveError;

        /// <summary>
        /// デフォルトの保存ファイル名を取得する。
        /// </summary>
        /// <value>
        /// デフォルトの保存ファイルを取得
        /// </value>
        private string _defaultSaveFileName;

        #endregion

        #region コントロール

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblSequenceNumber;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSaveSequenceNumberList;
        private System.Windows.Forms.Button btnAutoSequenceNumber;
        /// <summary>
        /// Column 0 holds the editable sequence number text, where an empty string means no number
        /// is set. Column 1 holds the name, and each item's Tag keeps the model it was built from,
        /// which the register handler reuses.
        /// </summary>
        private System.Windows.Forms.ListView lvwSequenceList;
        private System.Windows.Forms.ColumnHeader colSequenceNo;
        private System.Windows.Forms.ColumnHeader colＳｅｑｕｅｎｃｅＮｍａｅ;
        private System.Windows.Forms.Button btnSetSequenceNumbe;
        /// <summary>
        /// OverwritePrompt is switched off in InitializesSveCameraDialog, so the FileOk handler
        /// below does its own extension fixing, length check and overwrite confirmation.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveSequenceDialog;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnAllClearSequenceNumberList;

        #endregion

        #region Initialize Method

    //****************************************************
    // 指揮卓順序番号リスト画面コンストラクタ
    //****************************************************
        public MiddleItemControllerSequenceNumber()
        {
            //初期処理をコンストラクタに作成する.
            InitializeComponent();

            //タブ名を設定する
            TabName = _resourceManager.GetString("CON_CTL_MIDDLE_TITLE_SEQUENCE_NUM");
            //保存ファイル名を設定する
            _defaultSaveFileName = ConstantManager.Instance.GetAsString("SaveSequenceNumberFileName");
        }

    //****************************************************
    // 指揮卓順序番号リスト画面ロード処理
    //****************************************************
        private void MiddleItemCuOperationSequence_Load(object sender, EventArgs e)
        {
            //マウスカーソルをWait表示に変更
            Cursor currentCursor = Cursor.Current;
            // The previous cursor is kept so it can be restored after the list has been loaded.
            Cursor.Current = Cursors.WaitCursor;

            // 指揮卓順序番号リスト情報取得処理
            GetSequenceNumberInfoList();

            // リストにデータが無い場合
            if (_colCuSequenceList.Count == 0)
            {
                //一括付与ボタンを使用不可にする
                btnAutoSequenceNumber.Enabled = false;
                //全てクリアボタンを使用不可にする
                btnAllClearSequenceNumberList.Enabled = false;
                //ＣＳＶ出力ボタン使用不可にする
                btnSaveSequenceNumberList.Enabled = false;
            }

            //保存ダイアログ初期設定
            InitializesSveCameraDialog(); 
            
            // 後ろの列から順にソーターを設定し、最後に先頭列で昇順ソートする
            for (int i = this.lvwSequenceList.Columns.Count - 1; 0 <= i; i--)
            {
                // Each assignment replaces the previous sorter and re-sorts the list, so the
                // column 0 ascending comparer is the one left in place. The column click handler
                // relies on a ListViewItemComparer always being set here.
                this.lvwSequenceList.ListViewItemSorter = new ListViewItemComparer(i, SortOrder.Ascending);
            }
            //マウスカーソルをデフォルトに戻す
            Cursor.Current = currentCursor;
        }

    //****************************************************
    // リストビュークリックイベント
    //****************************************************
        private void lvwSequenceList_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        // 二度目のクリックか調べる
        SortOrder so = SortOrder.Ascending;
        // The cast assumes the sorter set during load is still a ListViewItemComparer. Clicking
        // the column that is already sorted flips its order, and clicking any other column starts
        // it ascending.
        ListViewItemComparer lvc = (ListViewItemComparer)this.lvwSequenceList.ListViewItemSorter;
        if (lvc.Col == e.Column)
        {
            if (lvc.Order == SortOrder.Descending)
            {
                // 元が降順なら昇順に切り替える
                so = SortOrder.Ascending;
            }
            else
            {
                // 降順に切り替える
                so = SortOrder.Descending;
             }
            }

       	// Assigning a new comparer re-sorts the rows straight away.
       	ListViewItemComparer lvic = new ListViewItemComparer(e.Column, so);
	    this.lvwSequenceList.ListViewItemSorter = lvic;
    }

    //****************************************************
    // リストビューダブルクリックイベント
    //****************************************************
        private void lvwSequenceList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double click starts label editing on the focused row, which edits the column 0
            // number, because LabelEdit only covers the item text.
            lvwSequenceList.FocusedItem.BeginEdit();
        }

    //****************************************************
    // リストビュー値整形イベント
    //****************************************************
        private void lvwSequenceList_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // Label is null when the edit ends without a change, and then only the red selection
            // handling at the end runs.
            if (e.Label != null)
            {
                string sequenceNumber = e.Label;
                // The raw label is discarded so that the trimmed value set below is the one that
                // stays. For example, "007" is stored as "7", and "000" becomes an empty string,
                // which counts as no number.
                e.CancelEdit = true;

                //先頭のゼロを消す
                sequenceNumber = sequenceNumber.TrimStart('0');

                // The focused item's Text still holds the old value at this point, so
                // SetErrorColor compares the new value against the other rows only.
                bool checkData = SetErrorColor(sequenceNumber);

                //色を戻す処理
                RecoverRepetitionColor(sequenceNumber);

                // 整形した値を設定する
                lvwSequenceList.FocusedItem.Text = sequenceNumber;

                // The new value is stored before this warning is shown, so an invalid value stays
                // in the row and is marked red. It is then blocked later by ErrorCheck.
                if (checkData != true)
                {
                    MessageBox.Show(this._resourceManager.GetString("CON_SEQ_MSG_NUMBER_ERROR"), this._resourceManager.GetString("CON_INPUT_MSG_NUMBER_ERROR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // A red row is deselected so its red background stays visible. Select then gives focus
            // back to the list.
            if (lvwSequenceList.FocusedItem.BackColor == Color.Red)
            {
                //赤色なら選択状態を解除する
                lvwSequenceList.FocusedItem.Selected = false;
                lvwSequenceList.Select();
            }
        }

    //****************************************************
    // 一括付与ボタンクリックイベント
    //****************************************************
        private void btnAutoSequenceNumber_Click(object sender, EventArgs e)
        {
            // The second button (Cancel) is the default, so pressing Enter does not renumber the
            // list.
            if (MessageBox.Show(this._resourceManager.GetString("CON_SEQ_MSG_GIVING"), this._resourceManager.GetString("CON_SEQ_MSG_GIVING_TITLE"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                // Rows are numbered 1, 2, 3 and so on in the order of the Items collection, which
                // replaces every existing number.
                int i = 1;
                foreach (ListViewItem sequenceRow in lvwSequenceList.Items)
                {
                    sequenceRow.Text = i.ToString("d");
                    i++;
                    // The new numbers are unique and in range, so any red error marking is
                    // cleared.
                    sequenceRow.BackColor = SystemColors.Window;
                }
            }
        }

    //****************************************************
    // 登録ボタンクリックイベント
    //****************************************************
        private void btnSetSequenceNumbe_Click(object sender, EventArgs e)
        {
            //ログ出力
            APLog.Print("TRACE", APLog.LogLevel._3, "MiddleItemOuterInterfaceSequence.btnSetSequenceNumbe_Click()");

            //マウスカーソルをWait表示に変更
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // General users are refused before any validation or update takes place.
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                                this._resourceManager.GetString("COM_MSG_CAPTION_SET"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);

                // The cursor is restored here because this path returns early.
                Cursor.Current = currentCursor;
                return;
            }

            // 入力チェックが失敗した場合
            if (ErrorCheck() != true)
            {
                // ErrorCheck failed because of a bad or duplicate value, so nothing is sent for
                // update.
                MessageBox.Show(this._resourceManager.GetString("CON_SEQ_MSG_NUMBER_ERROR"), this._resourceManager.GetString("CON_INPUT_MSG_NUMBER_ERROR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Cursor.Current = currentCursor;
                return;
            }

            // リストビューの中身を作成する
            Collection<ControllerSequenceNumberSettingModel> changesequencelist = new Collection<ControllerSequenceNumberSettingModel>();
            // Each row's Tag model is reused, and its ControllerSequenceId is overwritten with the
            // edited number.
            ControllerSequenceNumberSettingModel tagvalue;
            foreach (ListViewItem lvItem in lvwSequenceList.Items)
            {
                tagvalue = new ControllerSequenceNumberSettingModel();
                // Rows left empty are not added, so their ids are not part of the update list.
                tagvalue = (ControllerSequenceNumberSettingModel)lvItem.Tag;
                //順序番号が設定されているかチェック
                if (lvItem.Text.Length > 0)
                {
                    // The text has already passed ErrorCheck, so it consists of the digits that
                    // CheckCuOperationNumber accepts.
                    tagvalue.ControllerSequenceId = Convert.ToInt32(lvItem.Text);
                    changesequencelist.Add(tagvalue);
                }
            }

            // 順序番号登録（更新）処理
            _cuOperationNumberSetting.UpdateControllerSequence(changesequencelist);

            //マウスカーソルをデフォルトに戻す
            Cursor.Current = currentCursor;

        }

    //****************************************************
    // ＣＳＶ出力ボタン
    //****************************************************
        private void btnSaveSequenceNumberList_Click(object sender, EventArgs e)
        {
            //ログ出力
            APLog.Print("TRACE", APLog.LogLevel._3, "MiddleItemOuterInterfaceSequence.btnSaveCameraNumberList_Click()");

            //マウスカーソルをWait表示に変更
            Cursor currentCursor = Cursor.Current;
            // ErrorCheck is run first, so an invalid list never reaches the save dialog.
            Cursor.Current = Cursors.WaitCursor;

            // 入力チェックが失敗した場合
            if (ErrorCheck() != true)
            {
                MessageBox.Show(this._resourceManager.GetString("CON_SEQ_MSG_NUMBER_ERROR"), this._resourceManager.GetString("CON_INPUT_MSG_NUMBER_ERROR_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // ファイル出力するCSVリストの初期化処理
            if (_csvCuSequenceData != null)
            {
                _csvCuSequenceData.Clear();
            }

            // The count is set again by CreateCsvCollection, which uses it as the denominator for
            // progress.
            _csvSequenceCount = 0;
            //ファイル名称を設定する
            saveSequenceDialog.FileName = _defaultSaveFileName;
            // インスタンスにある保存ダイアログの指定ディレクトリを読み込む。
            saveSequenceDialog.InitialDirectory = SetupData.Instance.ControlerSequenceNumberSaveDialogDirectory;
            //ダイアログのタイトルを設定する
            saveSequenceDialog.Title = this._resourceManager.GetString("COM_MSG_CAPTION_SAVE");
            //ファイル出力ダイヤログが表示された場合
            if (saveSequenceDialog.ShowDialog() == DialogResult.OK)
            {
                // ファイル書き込みDataを作成する。
                _csvData = CreateCsvCollection(this.lvwSequenceList);

                // 保存ファイルパスを取得
                _saveFileName = saveSequenceDialog.FileName;

                // 「保存中」ショートメッセージダイアログを作る
                ProgressBarForm newForm = null;
                //処理中ダイヤログを取得
                this._wpd = new WorkProgressDialog();
                // The CSV lines and the target path are captured into fields before the worker
                // starts, so _wpd_DoWork reads only _csvData and _saveFileName and never the
                // controls.
                try
                {
                    newForm = new ProgressBarForm("COM_CTL_SAVING_DATA", "CON_SEQUENCE_PROGRESS_SAVING_DATA");
                    // ウィンドウクローズボタンを非表示にする
                    newForm.NoControlBox();

                    // The completion handler is attached before RunWork so that it receives the
                    // result and the _saveError value the worker leaves behind.
                    _wpd.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_wpd_RunWorkerCompleted);
                    _wpd.DoWork += new DoWorkEventHandler(_wpd_DoWork);
                    _wpd.RunWork(newForm);
                }
                finally
                {
                    // The dialog is disposed whether RunWork returns normally or throws.
                    if (_wpd != null)
                    {
                        _wpd.Dispose();
                    }
                }
            }

            //マウスカーソルをデフォルトに戻す
            Cursor.Current = currentCursor;
        }


        //****************************************************
        // ファイルダイアログOKｌイベント
        //****************************************************
        private void saveSequenceDialog_FileOk(object sender, CancelEventArgs e)
        {
            //ログ出力
            APLog.Print("TRACE", APLog.LogLevel._3, "MiddleItemOuterInterfaceSequence.saveCameraDialog_FileOk()");

            //拡張子を補正
            string ext = "." + saveSequenceDialog.DefaultExt;

            // Path.GetExtension includes the dot and the comparison is case-sensitive. So "list"
            // becomes "list.csv", and "list.CSV" becomes "list.CSV.csv".
            if (!ext.Equals(Path.GetExtension(saveSequenceDialog.FileName)))
            {
                // ファイル名に拡張子がついていない、もしくは、ピリオドで始まる拡張子がついていない場合は拡張子を付加する
                saveSequenceDialog.FileName += ext;
            }

            // The length is measured after the extension has been added. Only names of 1 to 255
            // characters are accepted.
            int fNameLgth = saveSequenceDialog.FileName.Length;
            if (fNameLgth > 0 && fNameLgth < 256)
            {
                // The chosen folder is remembered in SetupData, and the export handler uses it as
                // InitialDirectory the next time.
                SetupData.Instance.ControlerSequenceNumberSaveDialogDirectory = Path.GetDirectoryName(saveSequenceDialog.FileName);
            }
            else
            {
                //ファイル名が無いというメッセージを表示
                MessageBox.Show(
                    this._resourceManager.GetString("COM_MSG_TEXT_FILE_PASS_ERROR"),
                    this._resourceManager.GetString("COM_MSG_CAPTION_SAVE_ERROR"), 
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, 
                    MessageBoxDefaultButton.Button1);

                // Cancelling FileOk keeps the save dialog open so the user can pick another name.
                e.Cancel = true;
                //ダイアログをキャンセル
                return;
            }

            //ファイルが存在する場合、上書き確認
            if (System.IO.File.Exists(saveSequenceDialog.FileName))
            {
                //上書きしても良いかどうか確認
                if (MessageBox.Show(
                        this._resourceManager.GetString("COM_MSG_TEXT_OVER_WRITE"),
                        this._resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"), 
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    // Declining the overwrite keeps the dialog open instead of closing it with OK.
                    e.Cancel = true;
                    //キャンセル
                }
            }
        }


        //****************************************************
        // 全てクリアボタンｌイベント
        //****************************************************
        private void btnAllClearSequenceNumberList_Click(object sender, EventArgs e)
        {
            // Every number is set to empty and red marking is removed. ErrorCheck skips empty
            // rows, so the cleared list passes validation.
            foreach (ListViewItem listViewItem in lvwSequenceList.Items)
            {
                //リストビューの文字を空白にする
                listViewItem.Text = "";
                // All duplicates disappear along with the numbers, so every row goes back to the
                // window color.
                listViewItem.BackColor = SystemColors.Window;
            }
        }


        //****************************************************
        //リストビュー編集前のイベント
        //****************************************************
        private void lvwSequenceList_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            //フォーカスされているアイテムの色を判断
            if (lvwSequenceList.FocusedItem != null && lvwSequenceList.FocusedItem.BackColor == Color.Red)
            {
                //赤色なら選択状態を解除する
                lvwSequenceList.FocusedItem.Selected = false;
            }
        }

        //****************************************************
        //リストビューフォーカスが外れた時に呼び出されるイベント
        //****************************************************
        private void lvwSequenceList_Leave(object sender, EventArgs e)
        {
            //フォーカスされているアイテムの色を判断
            if (lvwSequenceList.FocusedItem != null && lvwSequenceList.FocusedItem.BackColor == Color.Red)
            {
                //赤色なら選択状態を解除する
                lvwSequenceList.FocusedItem.Selected = false;
            }
        }


        //****************************************************
        //リストビューフォーカスされた時に呼び出されるイベント
        //****************************************************
        private void lvwSequenceList_Enter(object sender, EventArgs e)
        {
            //フォーカスされているアイテムの色を判断
            if (lvwSequenceList.FocusedItem != null && lvwSequenceList.FocusedItem.BackColor == Color.Red)
            {
                //赤色なら選択状態にする
                lvwSequenceList.FocusedItem.Selected = true;
            }
        }

        #endregion

        #region 個人処理メソッド

        /// <summary>
        /// The worker stores one of these values in _saveError, and _wpd_RunWorkerCompleted turns
        /// it into a message. Ok shows nothing.
        /// </summary>
        private enum SaveResult  // Saveエラー時定義
        {
            /// <summary>
            /// This is set at the start of every background save.
            /// </summary>
            Ok = 0,         // エラーなし
            IoError = 1,      // IOエラー
            AccessError = 2,  // アクセス権無し
            PathError = 3     // PathNameエラー
        }

        //****************************************************
        // 指揮卓順序番号情報リスト取得処理
        //****************************************************
        private void GetSequenceNumberInfoList()
        {
            //ログ出力
            APLog.Print("TRACE", APLog.LogLevel._3, "MiddleItemOuterInterfaceSequence.GetSequenceNumberInfoList()");

            // The list is emptied first, so a failed read leaves the list empty and load then
            // disables the bulk, clear and CSV buttons.
            lvwSequenceList.Items.Clear();

            // 順序番号情報読み込み処理
            if (_cuOperationNumberSetting.GetControllerSequence(out _colCuSequenceList) == RetValue.NORMAL)
            {
                // Each model read from ControllerNumberSetting becomes one row.
                ListViewItem itemRecord;
                //検索結果の取得
                foreach (ControllerSequenceNumberSettingModel dataList in _colCuSequenceList)
                {
                    itemRecord = new ListViewItem();
                    // 順序番号が無い場合
                    if (dataList.ControllerSequenceId != 0)
                    {
                        // An id of 0 is shown as an empty cell, so rows without a number appear
                        // blank. Saving such a row blank then leaves it out of the update list.
                        itemRecord.Text = dataList.ControllerSequenceId.ToString("d");
                    }
                    else
                    {
                        itemRecord.Text = "";
                    }
                    itemRecord.SubItems.Add(dataList.SequenceName);
                    // The model is kept on the row so that the register handler can send it back
                    // with the edited number.
                    itemRecord.Tag = dataList;
                    lvwSequenceList.Items.Add(itemRecord);
                }
            }
        }

        //****************************************************
        // 指揮卓順序番号リストダイアログ設定初期処理
        //****************************************************
        private void InitializesSveCameraDialog()
        {
            // The same defaults are set again each time the export button is pressed.
            this.saveSequenceDialog.FileName = _defaultSaveFileName;
            // インスタンスにある保存ダイアログの指定ディレクトリを読込む。
            this.saveSequenceDialog.InitialDirectory = SetupData.Instance.ControlerSequenceNumberSaveDialogDirectory;
            this.saveSequenceDialog.OverwritePrompt = false;  //ここをfalseにしないと、ダイアログの上書き確認メッセージが出力されてしまう
            this.saveSequenceDialog.Filter = DIALOG_FILTER_STRING;
            // FileOk builds the expected extension from DefaultExt, giving ".csv".
            this.saveSequenceDialog.DefaultExt = "csv";
        }

        //****************************************************
        //色を変更するチェック
        //****************************************************
        private bool SetErrorColor(string sequenceNumber)
        {
            // The result is true unless the format check fails or another row already has the same
            // text. The method also sets the focused row's background as a side effect.
            bool checkData = true;

            // An empty value clears the number. It is never an error, so only the red marking is
            // removed.
            if (sequenceNumber == "")
            {
                //リストビューの色取得
                System.Drawing.Color SequenceColor = lvwSequenceList.FocusedItem.BackColor;
                if (SequenceColor.Equals(Color.Red))
                {
                    lvwSequenceList.FocusedItem.BackColor = SystemColors.Window;
                }
                return checkData;
            }

            //共通のチェック
            //コントローラ番号の入力で数字のみ入力可能かどうかをチェック
            CheckCuOperationNumber inputCuOperationNumber = new CheckCuOperationNumber(sequenceNumber, MINI_NUMBER, MAX_LENGTH);
            // CheckCuOperationNumber receives the value with minimum 1 and maximum length 5, and
            // its own rules decide whether the value is accepted.
            if (inputCuOperationNumber.CheckInputData() != true)
            {
                // 文字の入力が無い場合・フォーマットエラー
                checkData = false;
                lvwSequenceList.FocusedItem.BackColor = Color.Red;
            }
            else
            {
                // A value that passes clears any earlier red marking. The duplicate loop below may
                // still turn the row red again.
                if (lvwSequenceList.FocusedItem.BackColor.Equals(Color.Red))
                {
                    lvwSequenceList.FocusedItem.BackColor = SystemColors.Window;
                }
            }
            //リストビューの全部をチェック
            foreach (ListViewItem lvItem in lvwSequenceList.Items)
            {
                // Empty rows are never treated as duplicates of each other.
                if (lvItem.Text != "")
                {
                    //入力したコントローラ番号がリスト内にあるか
                    if (lvItem.Text == sequenceNumber && !lvItem.Focused)
                    {
                        // 同値の時赤くするリストビュー同士の色を赤くする
                        lvItem.BackColor = Color.Red;
                        // Both the other row and the focused row are marked red. For example,
                        // entering "4" while another row shows "4" turns both rows red and returns
                        // false.
                        checkData = false;
                        lvwSequenceList.FocusedItem.BackColor = Color.Red;
                    }
                }
            }
            // The value is returned to AfterLabelEdit, which shows a warning when it is false.
            return checkData;
        }

        //****************************************************
        // リストビュー内のエラーチェック
        //****************************************************
        private bool ErrorCheck()
        {
            // This holds the accepted texts seen so far, and duplicates are found by exact text
            // match. Leading zeros are stripped during editing, so "7" and "07" do not both occur
            // from edits.
            Collection<string> inputStringCheck = new Collection<string>();
            foreach (ListViewItem listViewItem in lvwSequenceList.Items)
            {
                //何も設定されていない場合は確認をしない
                if (listViewItem.Text != "")
                {
                    //入力値が5桁以内の数値かチェック
                    CheckCuOperationNumber inputLength = new CheckCuOperationNumber(listViewItem.Text, MINI_NUMBER, MAX_LENGTH);
                    // Validation stops at the first row that fails the CheckCuOperationNumber
                    // rules.
                    if (inputLength.CheckInputData() == true)
                    {
                        //重複した番号が無いかチェック
                        if (inputStringCheck.Contains(listViewItem.Text.ToString()) != true)
                        {
                            inputStringCheck.Add(listViewItem.Text);
                        }
                        else
                        {
                            //入力値が重複していた場合falseを返す
                            return false;
                        }
                    }
                    else
                    {
                        //入力チェックにエラーの場合falseを返す
                        return false;
                    }
                }
            }
            // This is reached only when every non-empty row is valid and unique. A list with no
            // numbers also passes.
            return true;
        }


        //****************************************************
        // ＣＳＶファイル出力完了処理
        //****************************************************
        private void _wpd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //ログ出力
            APLog.Print("TRACE", APLog.LogLevel._3, "MiddleItemOuterInterfaceSequence._wpd_RunWorkerCompleted()");

            // 例外またはキャンセル情報がある場合
            if (e.Cancelled == true)
            {
                // キャンセル
                if (e.Error == null)
                {
                    // The cancelled path shows a message only when there was no error.
                    MessageBox.Show(
                        this._resourceManager.GetString("COM_MSG_TEXT_SAVE_CANCELED"),
                        this._resourceManager.GetString("COM_MSG_CAPTION_SAVE_CANCELED"), 
                        MessageBoxButtons.OK, 
                        MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button1);
                }
                    // 例外発生
                else
                {
                    // The worker's exception is rethrown on the thread that raised this event.
                    throw e.Error;
                }
            }
                // 正常終了 （エラーがある場合、エラーウィンドウを表示）
            else
            {
                //各エラー状態毎のメッセージを表示する
                switch (_saveError)
                {
                    // _saveError was set by the worker, either from a write failure or from an
                    // IOException while opening the file.
                    case SaveResult.IoError:
                        //メッセージウィンドウを表示
                        MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_SAVE_FAILED"),
                                        this._resourceManager.GetString("COM_MSG_CAPTION_SAVE_FILE_ERR"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                        // A write failure and a missing access right show the same text and
                        // caption.
                        break;
                    case SaveResult.AccessError:
                        //メッセージウィンドウを表示
                        MessageBox.Show(
                            this._resourceManager.GetString("COM_MSG_TEXT_SAVE_FAILED"),
                            this._resourceManager.GetString("COM_MSG_CAPTION_SAVE_FILE_ERR"),
                            MessageBoxButtons.OK, 
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1);
                        break;
                    // This case is reached when opening the file raised PathTooLongException.
                    case SaveResult.PathError:
                        //メッセージウィンドウを表示
                        MessageBox.Show(
                            this._resourceManager.GetString("COM_MSG_TEXT_FILE_PASS_ERROR"),
                            this._resourceManager.GetString("COM_MSG_CAPTION_SAVE_ERROR"), 
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk,
                            MessageBoxDefaultButton.Button1);
                        break;
                }
            }
        }


        //****************************************************
        // Csv形式に母データ作成する
        //****************************************************
        private Collection<StringBuilder> CreateCsvCollection( ListView listView )
        {
            // This runs on the UI thread before the worker starts, and it reads the rows in their
            // current displayed sort.
            APLog.Print("TRACE", APLog.LogLevel._3, "MiddleItemOuterInterfaceSequence.CreateCsvCollection()");
            //ファイル書き込み内容の格納領域を作る
            Collection<StringBuilder> csvData = new Collection<StringBuilder>();
            // The item count is the denominator for progress in _wpd_DoWork, and it always matches
            // the number of lines built here.
            _csvSequenceCount = listView.Items.Count;

            foreach (ListViewItem listRecord in listView.Items)
            {
                StringBuilder builder = new StringBuilder();
                foreach (ListViewItem.ListViewSubItem item in listRecord.SubItems)
                {
                    // Every subitem after the first is preceded by a comma. So a row numbered "3"
                    // with name "North" gives "3,North", and an empty number gives ",North".
                    if (!item.Equals(listRecord.SubItems[0]))
                    {
                        builder.Append(",");
                    }
                    builder.Append(item.Text);
                }
                // Each row gives one line, in the same order as the rows.
                csvData.Add(builder);
            }
            return csvData;
        }


        //****************************************************
        // Csvファイル保存バックグラウンド処理
        //****************************************************
        private void _wpd_DoWork(object sender, DoWorkEventArgs e)
        {
            //ログ出力
            APLog.Print("TRACE", APLog.LogLevel._3, "MiddleItemOuterInterfaceSequence._wpd_DoWork()");

            // The worker pauses for one second before it opens the file.
            System.Threading.Thread.Sleep(1000);

            // Exceptions from opening the file land in the catch blocks below. Write errors inside
            // the loop are handled separately.
            try
            {
                // 正常にセットしておく
                _saveError = SaveResult.Ok;

                // 状態表示用 【保存中！】 と表示する  1〜100
                int progress = 0;
                // Progress starts at 0 and rises to 100 as the lines are written.
                _wpd.ReportProgress(progress);

                // 保存用ファイルオープン
                StreamWriter csvFile = new StreamWriter(_saveFileName, false, System.Text.Encoding.Default);
                // Neither this value nor graphCount is used to compute progress. Progress uses
                // _csvSequenceCount instead.
                int sequenceCount = _csvData.Count;

                //円グラフどのくらい入っているか
                int graphCount = 0;

                //内容を書き込む
                foreach (StringBuilder writeString in _csvData)
                {
                    //キャンセル要求があったか。
                    if (_wpd.CancellationPending == true)
                    {
                        // キャンセル時の処理

                        // ファイルの終了処理
                        e.Cancel = true;
                        // The file is closed before returning, so the lines already flushed stay
                        // on disk. e.Cancel marks the run as cancelled for the completion handler.
                        csvFile.Close();
                        csvFile.Dispose();
                        csvFile = null;
                        return;
                    }

                    try
                    {
                        // 保存データを書き込み
                        csvFile.WriteLine(writeString);
                        // Each line is flushed as soon as it is written, so a failure or cancel
                        // part-way leaves the earlier lines in the file.
                        csvFile.Flush();
                    }
                    catch (IOException ex)
                    {
                        //ログ出力
                        APLog.Print("MiddleItemMaintenanceEquipmentLog._wpd_DoWork()", APLog.LogLevel._3, ex.Message);
                        // A write failure ends the save with IoError, and no exception reaches the
                        // worker.
                        _saveError = SaveResult.IoError;
                        csvFile.Close();
                        csvFile.Dispose();
                        csvFile = null;
                        return;
                    }

                    //プラスする
                    progress++;
                    // For example, after the third of four lines, progress is 3 * 100 / 4 = 75.
                    // With no rows the loop body never runs, so there is no division by zero.
                    graphCount++;

                    //進捗率を計算して円グラフの状態を表示する
                    this._wpd.ReportProgress((int)(Convert.ToDouble(progress * 100) / Convert.ToDouble(_csvSequenceCount)));
                }

                //円グラフを満杯にする
                this._wpd.ReportProgress(100);

                //Outputした内容を閉じる
                csvFile.Close();

                // ファイルを閉じる
                csvFile.Dispose();
                // The file is fully written and closed at this point. _saveError is still Ok, so
                // the completion handler shows no message.
                csvFile = null;

                Console.WriteLine("Output log is END!");
            }
            catch (UnauthorizedAccessException ex)
            {
                //ログ出力
                APLog.Print("MiddleItemMaintenanceEquipmentLog._wpd_DoWork()", APLog.LogLevel._3, ex.Message);
                // 保存エラーを設定する
                _saveError = SaveResult.AccessError;
            }
            catch (PathTooLongException ex)
            {
                //ログ出力
                APLog.Print("MiddleItem MaintenanceEquipmentLog._wpd_DoWork()", APLog.LogLevel._3, ex.Message);
                // 保存エラーを設定する
                _saveError = SaveResult.PathError;
            }
            catch (IOException ex)
            {
                //ログ出力
                APLog.Print("MiddleItemMaintenanceEquipmentLog._wpd_DoWork()", APLog.LogLevel._3, ex.Message);
                // 保存エラーを設定する
                _saveError = SaveResult.IoError;
            }
        }


        //****************************************************
        // 重複していた色を戻す処理
        //****************************************************
        private void RecoverRepetitionColor(string sequenceNo)
        {
            //ログ出力
            APLog.Print("TRACE", APLog.LogLevel._3, "MiddleItemOuterInterfaceSequence.RecoverRepetitionColor()");

            // This counts the other rows that still carry the focused row's old value.
            int sameNumber = 0;
            // This first holds the parsed old value, and is later reused to hold the index of the
            // matching row.
            int itemNo = 0;

            //もしsequenceNoがnullだった場合処理をを抜ける
            if (sequenceNo == null)
            {
                // A null value leaves all colors unchanged.
                return;
            }

            //同じ値だった場合処理を抜ける
            if (lvwSequenceList.FocusedItem.Text == sequenceNo)
            {
                // When the value did not change, any duplicate marking is still valid and is left
                // as it is.
                return;
            }

            //string型をint型に変換
            if (!int.TryParse(lvwSequenceList.FocusedItem.Text, out itemNo))
            {
                // An old value that is empty or not a number cannot have had a duplicate, so
                // nothing is reset.
                return;
            }

            //数値未設定の場合処理を抜ける
            if (itemNo < MINI_NUMBER || MAX_NUMBER < itemNo)
            {
                // An old value outside 1 to 99999 is skipped.
                return;
            }

            //リストビューの全部をチェック
            foreach (ListViewItem lvItem in lvwSequenceList.Items)
            {
                //同じ値が存在するかどうか
                if (lvItem.Text == lvwSequenceList.FocusedItem.Text && !lvItem.Focused)
                {
                    // The last matching row's index is kept, and it is the one reset when there is
                    // exactly one match.
                    sameNumber++;
                    itemNo = lvItem.Index;
                }
            }

            //重複が1件だけの場合は色をもどす
            if (sameNumber == 1)
            {
                // This runs while the focused row still holds its old text. For example, if rows A
                // and B both showed "3" and A is changed to "5", B is the only other "3" and
                // returns to normal. If a third row also held "3", the count would be 2 and both
                // would stay red.
                lvwSequenceList.Items[itemNo].BackColor = SystemColors.Window;
            }
        }

        /// <summary>
        /// 指揮卓順序番号リストのリストビューの列比較クラス
        /// </summary>
        /// <remarks>
        ///   リスト表示の列で，クリックされた時のソート順を決める。
        /// </remarks>
        private class ListViewItemComparer : IComparer
        {
            /// <summary>
            /// This is the column index being sorted, and it defaults to 0.
            /// </summary>
            private int _col;
            private SortOrder _order = SortOrder.Ascending;
            
            /// <summary>
            /// Without arguments the comparer sorts column 0 ascending.
            /// </summary>
            public ListViewItemComparer()
            {
                _order = SortOrder.Ascending;
            }
            
            public ListViewItemComparer(int column, SortOrder sortOrder)
            {
                _col = column;
                _order = sortOrder;
            }
            
            /// <summary>
            /// The column click handler reads Col and Order to decide whether to flip the order.
            /// </summary>
            public int Col
            {
                get
                {
                    return _col;
                }
            }
            
            public SortOrder Order
            {
                get 
                {
                    return _order;
                }
            }
            
            /// <summary>
            /// A positive result places origin after destination. Scale flips the sign for
            /// descending order.
            /// </summary>
            public int Compare(object origin, object destination)
            {
                int scale;
                
                // Descending simply negates every comparison, including the ranks below, so red
                // rows come first when descending.
                if (_order == SortOrder.Ascending)
                {
                    scale = 1;
                }
                else
                {
                    scale = -1;
                }

                // 比較して、結果を返す
                ListViewItem itemOrigin = (ListViewItem)origin;
                ListViewItem itemDestination = (ListViewItem)destination;

                // Column 0 is ranked first: numbered rows get rank 1, empty rows rank 2 and red
                // rows rank 3. Ascending order therefore puts numbers first, then empty rows, then
                // rows with errors.
                if (this._col == 0)
                {  // 順序番号の列は特別

                    //もしSubItemの色が赤だった場合、一番最後にソートする
                    int originValue;
                    // The red error marking set on a row shows up in its first subitem's back
                    // color.
                    if (itemOrigin.SubItems[this._col].BackColor == System.Drawing.Color.Red)
                    {
                        originValue = 3;
                    }
                    //もしSubItemの文字が無かった場合、赤色の次にソートする
                    else if (itemOrigin.SubItems[this._col].Text == "")
                    {
                        originValue = 2;
                    }
                    //その他の場合は普通にソートする
                    else
                    {
                        originValue = 1;
                    }


                    int destinationValue;
                    if (itemDestination.SubItems[this._col].BackColor == System.Drawing.Color.Red)
                    {
                        destinationValue = 3;
                    }
                    else if (itemDestination.SubItems[this._col].Text == "")
                    {
                        destinationValue = 2;
                    }
                    else
                    {
                        destinationValue = 1;
                    }

                    //両方普通にソートする時の値を入れる
                    if (originValue == 1 && destinationValue == 1)
                    {
                        // Only when both rows are ordinary are the ranks replaced by the parsed
                        // numbers, so "5" sorts before "12". Text that does not parse counts as 0.
                        int.TryParse(itemOrigin.SubItems[this._col].Text, out originValue);
                        int.TryParse(itemDestination.SubItems[this._col].Text, out destinationValue);
                    }


                    // Values stay within 0 to 99999, so the subtraction cannot overflow. For
                    // example, 12 and 5 give 7, which places 5 first in ascending order.
                    return scale * (originValue - destinationValue);
                }
                
                // 順序番号以外は文字列としてソートする
                return scale * String.CompareOrdinal(itemOrigin.SubItems[this._col].Text, itemDestination.SubItems[this._col].Text);
            }
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This releases the designer container, if one exists, before the base class disposes
            // the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッド。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemControllerSequenceNumber));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSequenceNumber = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAllClearSequenceNumberList = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSaveSequenceNumberList = new System.Windows.Forms.Button();
            this.btnAutoSequenceNumber = new System.Windows.Forms.Button();
            this.lvwSequenceList = new System.Windows.Forms.ListView();
            this.colSequenceNo = new System.Windows.Forms.ColumnHeader();
            this.colＳｅｑｕｅｎｃｅＮｍａｅ = new System.Windows.Forms.ColumnHeader();
            this.btnSetSequenceNumbe = new System.Windows.Forms.Button();
            this.saveSequenceDialog = new System.Windows.Forms.SaveFileDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblSequenceNumber, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnSetSequenceNumbe, 0, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblSequenceNumber
            // 
            resources.ApplyResources(this.lblSequenceNumber, "lblSequenceNumber");
            this.lblSequenceNumber.AutoEllipsis = true;
            this.lblSequenceNumber.BackColor = System.Drawing.Color.FromArgb(34, 63, 95);
            this.lblSequenceNumber.ForeColor = System.Drawing.Color.White;
            this.lblSequenceNumber.Name = "lblSequenceNumber";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            this.panel1.Controls.Add(this.btnAllClearSequenceNumberList);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnSaveSequenceNumberList);
            this.panel1.Controls.Add(this.btnAutoSequenceNumber);
            this.panel1.Controls.Add(this.lvwSequenceList);
            this.panel1.Name = "panel1";
            // 
            // btnAllClearSequenceNumberList
            // 
            resources.ApplyResources(this.btnAllClearSequenceNumberList, "btnAllClearSequenceNumberList");
            this.btnAllClearSequenceNumberList.BackColor = System.Drawing.SystemColors.Control;
            this.btnAllClearSequenceNumberList.Name = "btnAllClearSequenceNumberList";
            this.btnAllClearSequenceNumberList.UseVisualStyleBackColor = false;
            this.btnAllClearSequenceNumberList.Click += new System.EventHandler(this.btnAllClearSequenceNumberList_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnSaveSequenceNumberList
            // 
            resources.ApplyResources(this.btnSaveSequenceNumberList, "btnSaveSequenceNumberList");
            this.btnSaveSequenceNumberList.BackColor = System.Drawing.SystemColors.Control;
            this.btnSaveSequenceNumberList.Name = "btnSaveSequenceNumberList";
            this.btnSaveSequenceNumberList.UseVisualStyleBackColor = false;
            this.btnSaveSequenceNumberList.Click += new System.EventHandler(this.btnSaveSequenceNumberList_Click);
            // 
            // btnAutoSequenceNumber
            // 
            resources.ApplyResources(this.btnAutoSequenceNumber, "btnAutoSequenceNumber");
            this.btnAutoSequenceNumber.BackColor = System.Drawing.SystemColors.Control;
            this.btnAutoSequenceNumber.Name = "btnAutoSequenceNumber";
            this.btnAutoSequenceNumber.UseVisualStyleBackColor = false;
            this.btnAutoSequenceNumber.Click += new System.EventHandler(this.btnAutoSequenceNumber_Click);
            // 
            // lvwSequenceList
            // 
            resources.ApplyResources(this.lvwSequenceList, "lvwSequenceList");
            this.lvwSequenceList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colSequenceNo,
            this.colＳｅｑｕｅｎｃｅＮｍａｅ});
            this.lvwSequenceList.FullRowSelect = true;
            this.lvwSequenceList.LabelEdit = true;
            this.lvwSequenceList.MultiSelect = false;
            this.lvwSequenceList.Name = "lvwSequenceList";
            this.lvwSequenceList.UseCompatibleStateImageBehavior = false;
            this.lvwSequenceList.View = System.Windows.Forms.View.Details;
            this.lvwSequenceList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwSequenceList_MouseDoubleClick);
            this.lvwSequenceList.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvwSequenceList_AfterLabelEdit);
            this.lvwSequenceList.Leave += new System.EventHandler(this.lvwSequenceList_Leave);
            this.lvwSequenceList.Enter += new System.EventHandler(this.lvwSequenceList_Enter);
            this.lvwSequenceList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwSequenceList_ColumnClick);
            this.lvwSequenceList.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.lvwSequenceList_BeforeLabelEdit);
            // 
            // colSequenceNo
            // 
            resources.ApplyResources(this.colSequenceNo, "colSequenceNo");
            // 
            // colＳｅｑｕｅｎｃｅＮｍａｅ
            // 
            resources.ApplyResources(this.colＳｅｑｕｅｎｃｅＮｍａｅ, "colＳｅｑｕｅｎｃｅＮｍａｅ");
            // 
            // btnSetSequenceNumbe
            // 
            resources.ApplyResources(this.btnSetSequenceNumbe, "btnSetSequenceNumbe");
            this.btnSetSequenceNumbe.BackColor = System.Drawing.SystemColors.Control;
            this.btnSetSequenceNumbe.Name = "btnSetSequenceNumbe";
            this.btnSetSequenceNumbe.UseVisualStyleBackColor = false;
            this.btnSetSequenceNumbe.Click += new System.EventHandler(this.btnSetSequenceNumbe_Click);
            // 
            // saveSequenceDialog
            // 
            resources.ApplyResources(this.saveSequenceDialog, "saveSequenceDialog");
            this.saveSequenceDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveSequenceDialog_FileOk);
            // 
            // MiddleItemControllerSequenceNumber
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(54, 84, 120);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "MiddleItemControllerSequenceNumber";
            this.Load += new System.EventHandler(this.MiddleItemCuOperationSequence_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
