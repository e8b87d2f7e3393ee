/*
 * Shows the cameras fetched through ControllerNumberSetting in a list view, lets the user type a
 * camera number into the first column of each row, and either writes the numbers back or exports
 * the list to a CSV file. Loading fills the list, keeps each row's model in its Tag for the update
 * button, and leaves out entries filtered by CheckNetworkMic and CheckVIServer. SetErrorColor and
 * RecoverRepetitionColor check each edit as it happens and mark invalid or duplicated numbers with
 * a red background, while ErrorCheck checks the whole list again before any update or export. The
 * red backgrounds also decide sort rank in ListViewItemComparer and the selection changes made by
 * the edit, enter and leave handlers. Export builds the CSV lines on the UI thread and passes them
 * through fields to a WorkProgressDialog, whose DoWork writes the file and whose completion
 * handler reports the result held in _saveError.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.Logic.Setting;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// カメラ番号の単票のクラス
    /// </summary>
    public partial class MiddleItemControllerCameraNumber : MiddleItemBase
    {
        /// <summary>
        /// SaveFileDialogに表示されるfilterを定数定義
        /// </summary>
        private const string DIALOG_FILTER_STRING = "csv files (*.csv)|*.csv";

        /// <summary>
        ///  入力されるカメラ番号の下限の定数定義
        /// </summary>
        private const int MINI_NUMBER = 1;

        /// <summary>
        /// 入力されるカメラ番号の上限
        /// </summary>
        private const int MAX_NUMBER = 99999;
        /// <summary>
        /// MaxLength設定の数値
        /// </summary>
        private const int MAX_LENGTH = 5;

        /// <summary>
        /// 入力文字列の最小桁数
        /// </summary>
        private const int MINI_LENGTH = 1;

        /// <summary>
        /// カメラ番号取得リソースマネージャを作成
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemControllerCameraNumber).Assembly);

        /// <summary>
        /// ControllerNumberSettingクラス
        /// </summary>
        private ControllerNumberSetting _cuOperationNumberSetting = new ControllerNumberSetting();

        /// <summary>
        /// CuOperationControllerCameraNumberSettingModelのコレクション
        /// </summary>
        private Collection<ControllerCameraNumberSettingModel> _colCuOperationCameraList = new Collection<ControllerCameraNumberSettingModel>();

        /// <summary>
        /// CSVファイルに書き込むカメラ番号などの情報
        /// </summary>
        private Collection<ControllerCameraNumberSettingModel> _csvCuOperationCameraData = new Collection<ControllerCameraNumberSettingModel>();

        /// <summary>
        /// 出力するカメラの台数
        /// </summary>
        private int _csvCameraCount;

        /// <summary>
        /// CSVファイルに書き込むデータ
        /// </summary>
        private System.Collections.ObjectModel.Collection<System.Text.StringBuilder> _csvData;

        /// <summary>
        /// 保存するファイル名
        /// </summary>
        private string _saveFileName;

        /// <summary>
        /// 進捗状況を示すウインドウを管理
        /// </summary>
        private WorkProgressDialog _wpd;

        /// <summary>
        /// 保存した結果のエラーリスト
        /// </summary>
        private MiddleItemControllerCameraNumber.SaveResult _saveError;

        /// <summary>
        /// 保存ダイアログのデフォルトのファイル名
        /// </summary>
        private string _defaultSaveFileName;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemControllerCameraNumber()
        {
            InitializeComponent();

            // Field initializers run before the constructor body, so _resourceManager already
            // exists when the tab name is read from the Strings resources.
            TabName = _resourceManager.GetString("CON_CTL_MIDDLE_TITLE_CAMERA_NUM");

            // The default name is read once here and put back into the dialog on every export, so
            // a name the user typed is not carried over to the next export.
            this._defaultSaveFileName = ConstantManager.Instance.GetAsString("SaveCameraNumberFileName");
        }

        /// <summary>
        /// ロード時のイベントハンドラ
        /// </summary>
        /// <param name="sender">ロードイベントオブジェクト</param>
        /// <param name="e">イベント</param>
        private void MiddleItemCuOperationCamera_Load(object sender, EventArgs e)
        {
            // The previous cursor is kept so it can be restored once the list is filled.
            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            //一覧作成関数を呼んで一覧表示する
            GetCameraNumberInfoList();

            // 一覧に表示されなかったらボタンを使用不可にする
            if (lvwCameraList.Items.Count == 0)
            {
                // Only the three buttons that act on existing rows are disabled when nothing was
                // loaded; btnSetCameraNumber is left as it is.
                btnAutoCameraNumber.Enabled = false;
                btnSaveCameraNumberList.Enabled = false;
                btnAllClearCameraNumberList.Enabled = false;
            }

            //ダイアログにファイル名とファイル形式と出力先を指定する
            InitializesSveCameraDialog();

            //ソート可能にする
            int i;
            // The loop assigns a comparer for column 1 and then one for column 0. Each assignment
            // of ListViewItemSorter sorts the list again, and the comparer that stays in place,
            // which lvwCameraList_ColumnClick reads back, is column 0 ascending: numbers first,
            // then blanks, then red rows.
            for (i = 1; i >= 0; i--)
            {
                lvwCameraList.ListViewItemSorter = new MiddleItemControllerCameraNumber.ListViewItemComparer(i, SortOrder.Ascending);
            }

            Cursor.Current = current;
        }

        /// <summary>
        /// リスト項目名clickのイベントハンドラ
        /// </summary>
        /// <param name="sender">リストClickイベントオブジェクト</param>
        private void lvwCameraList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            //昇順に
            SortOrder sortOrder = SortOrder.Ascending;

            //ListViewItemComparerを変数に入れる
            MiddleItemControllerCameraNumber.ListViewItemComparer lvic = (MiddleItemControllerCameraNumber.ListViewItemComparer)lvwCameraList.ListViewItemSorter;

            //最後にクリックした時と同じ種類の列がクリックされたか調べる
            if (lvic.Col == e.Column)
            {
                // Clicking the column that is already sorted reverses its order, and clicking any
                // other column starts ascending. The cast above expects the sorter installed by
                // the Load handler to still be a ListViewItemComparer.
                if (lvic.Order == SortOrder.Descending)
                {
                    //今降順なら昇順に
                    sortOrder = SortOrder.Ascending;
                }
                else
                {
                    //今昇順なら降順に
                    sortOrder = SortOrder.Descending;
                }
            }

            //ListViewItemComparerを作る
            lvwCameraList.ListViewItemSorter = new MiddleItemControllerCameraNumber.ListViewItemComparer(e.Column, sortOrder);

        }

        /// <summary>
        /// 編集可能にするイベントハンドラ
        /// </summary>
        /// <param name="sender">リストのダブルクリックオブジェクト</param>
        private void lvwCameraList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // With FullRowSelect on and MultiSelect off, the focused item is the row that was
            // double-clicked. LabelEdit lets the user edit only the text of its first column, the
            // camera number.
            lvwCameraList.FocusedItem.BeginEdit();
        }
        
        /// <summary>
        /// 編集後のイベントハンドラ
        /// </summary>
        /// <param name="sender">ラベル編集イベントオブジェクト</param>
        private void lvwCameraList_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // Label is null when an edit ends with no change, so validation is skipped, but the
            // red-row reselection below still runs.
            if (e.Label != null)
            {
                //入力された情報をe.Labelに入れてtryする
                string str = e.Label;
                // Cancelling stops the ListView from storing the raw input. This handler writes
                // the cleaned text itself further down, so the stored value is the one with its
                // leading zeros removed.
                e.CancelEdit = true;

                // 先頭の0を除去
                str = str.TrimStart(new Char[]{'0'});

                //入力された情報をエラーチェックする
                bool iAns = SetErrorColor(str);

                //被っていたらリスト項目テキストの色を元に戻す
                RecoverRepetitionColor(str);

                // Because leading zeros were stripped, "007" is stored as "7" and "000" becomes
                // blank. The text is assigned only after RecoverRepetitionColor has run, because
                // that method compares the row's old text with the new value and returns early
                // when they already match.
                lvwCameraList.FocusedItem.Text = str;

                // SetErrorColor has already coloured the rows, and this message only informs the
                // user. The invalid text stays in the list until ErrorCheck refuses an update or
                // an export.
                if (false == iAns)
                {
                    MessageBox.Show(_resourceManager.GetString("CON_CAM_MSG_NUMBER_ERROR"), _resourceManager.GetString("CON_INPUT_MSG_NUMBER_ERROR_TITLE")
                    , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                }
            }
            // A row left red is selected and the list is given focus, so the error stays
            // highlighted. lvwCameraList_BeforeLabelEdit and lvwCameraList_Leave remove this
            // selection, and lvwCameraList_Enter restores it.
            if (lvwCameraList.FocusedItem.BackColor == Color.Red)
            {
                lvwCameraList.FocusedItem.Selected = true;
                lvwCameraList.Select();
            }
        }

        /// <summary>
        /// 自動付番クリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender"> 自動付番イベントオブジェクト</param>
        private void btnAutoCameraNumber_Click(object sender, EventArgs e)
        {
            // Cancel is the default button, so pressing Enter on this prompt leaves the numbers
            // unchanged.
            if (MessageBox.Show(_resourceManager.GetString("CON_CAM_MSG_GIVING"), _resourceManager.GetString("CON_CAM_MSG_GIVING_TITLE")
                    , MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, 0)
                        == DialogResult.OK)
            {
                //自動付番を行う
                int iCnt = 1;
                // Numbers follow the current display order, so after a sort by recorder name the
                // first row in that order gets 1. Five rows get 1 to 5 with no gaps, and all red
                // backgrounds are cleared because these values cannot clash.
                foreach (ListViewItem item in lvwCameraList.Items)
                {
                    item.Text = iCnt.ToString("d");
                    iCnt++;
                    item.BackColor = SystemColors.Window;
                }
            }
        }

        /// <summary>
        /// 番号設定ボタンクリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender">番号設定のイベントオブジェクト</param>
        private void btnSetCameraNumber_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "MiddleItemOuterInterfaceCamera.btnSetCameraNumber_Click()");

            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // 管理者チェック
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                // Users with AdminType.General are turned away before any validation or database
                // call.
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0);
                Cursor.Current = current;
                return;
            }

            // エラーチェック
            if (!ErrorCheck())
            {
                // ErrorCheck covers every row, including rows that were never edited, and nothing
                // is sent unless every non-blank number passes.
                MessageBox.Show(_resourceManager.GetString("CON_CAM_MSG_NUMBER_ERROR")
                                , _resourceManager.GetString("CON_INPUT_MSG_NUMBER_ERROR_TITLE")
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Exclamation
                                , MessageBoxDefaultButton.Button1
                                , 0);
                Cursor.Current = current;
                return;
            }

            // Only rows that have text are collected, so blank rows are left out of the update.
            Collection<ControllerCameraNumberSettingModel> colUpDateItem = new Collection<ControllerCameraNumberSettingModel>();
            ControllerCameraNumberSettingModel itemTag;
            foreach (ListViewItem item in lvwCameraList.Items)
            {
                itemTag = new ControllerCameraNumberSettingModel();
                // The Tag holds the model stored by GetCameraNumberInfoList, so the ids and names
                // fetched at load time go along with the new number.
                itemTag = (ControllerCameraNumberSettingModel)item.Tag;
                if (item.Text.Length > 0)
                {
                    // The text has already passed ErrorCheck and becomes ControllerCameraId; for
                    // example "12" becomes 12.
                    itemTag.ControllerCameraId = Convert.ToInt32(item.Text);
                    colUpDateItem.Add(itemTag);
                }
            }

            // All accepted rows are handed to ControllerNumberSetting in a single call.
            this._cuOperationNumberSetting.UpdateControllerCamera(colUpDateItem);

            Cursor.Current = current;
        }

        /// <summary>
        ///  リスト出力ボタンクリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender">リストボタンのクリックイベントオブジェクト</param>
        private void btnSaveCameraNumberList_Click(object sender, EventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "MiddleItemOuterInterfaceCamera.btnSaveCameraNumberList_Click()");

            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Export is refused while any number is invalid or repeated, so the exported non-blank
            // numbers are unique.
            if (!ErrorCheck())
            {
                MessageBox.Show(_resourceManager.GetString("CON_CAM_MSG_NUMBER_ERROR")
                                , _resourceManager.GetString("CON_INPUT_MSG_NUMBER_ERROR_TITLE")
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Exclamation
                                , MessageBoxDefaultButton.Button1
                                , 0);
                return;
            }        

            // Both fields are reset on every export. CreateCsvCollection sets _csvCameraCount
            // again, and that value becomes the divisor for the progress percentage.
            if (this._csvCuOperationCameraData != null)
            {
                this._csvCuOperationCameraData.Clear();
            }

            // ファイルを出力するカメラの台数を初期化
            this._csvCameraCount = 0;

            // The dialog settings are applied again on each export, so the default file name and
            // the directory saved by saveCameraDialog_FileOk at the last save are used.
            this.saveCameraDialog.FileName = this._defaultSaveFileName;
            this.saveCameraDialog.InitialDirectory = SetupData.Instance.ControlerCameraNumberSaveDialogDirectory;
            this.saveCameraDialog.Title = _resourceManager.GetString("COM_MSG_CAPTION_SAVE");

            // saveCameraDialog_FileOk runs before ShowDialog returns and can keep the dialog open,
            // so OK here means the name passed the length check and the overwrite check.
            if (this.saveCameraDialog.ShowDialog() == DialogResult.OK)
            {
                // CSVファイルへ出力するデータを作成
                this._csvData = this.CreateCsvCollection(this.lvwCameraList);

                // 出力するファイル名を保存
                this._saveFileName = this.saveCameraDialog.FileName;

                // The CSV lines and the file name are prepared on the UI thread and left in fields
                // for _wpd_DoWork to read. That handler also uses _wpd for progress reports and
                // cancellation checks.
                using (this._wpd = new WorkProgressDialog())
                {
                    ProgressBarForm pbf = new ProgressBarForm("COM_CTL_SAVING_DATA","CON_CAMERA_PROGRESS_SAVING_DATA");
                    pbf.NoControlBox();
                    // Both handlers are attached to the new dialog before RunWork starts it.
                    this._wpd.RunWorkerCompleted += _wpd_RunWorkerCompleted;
                    this._wpd.DoWork += _wpd_DoWork;
                    this._wpd.RunWork(pbf);
                }
            }

            Cursor.Current = current;
        }

        /// <summary>
        /// SaveFileDialogで「保存」をクリックした時に呼ばれるハンドラ
        /// </summary>
        /// <param name="sender">ダイアログ保存のイベントオブジェクト</param> 
        /// <param name="e">ファイル保存のイベント</param>
        private void saveCameraDialog_FileOk(object sender, CancelEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "MiddleItemOuterInterfaceCamera.saveCameraDialog_FileOk()");

            // 拡張子が指定された拡張子と違う
            string extOrig = "." + this.saveCameraDialog.DefaultExt;
            // DefaultExt is "csv", set by InitializesSveCameraDialog, so "cameras" becomes
            // "cameras.csv" and "cameras.txt" becomes "cameras.txt.csv".
            if (!extOrig.Equals(Path.GetExtension(this.saveCameraDialog.FileName)))
            {
                // 拡張子が追加されていないので追加する
                this.saveCameraDialog.FileName = this.saveCameraDialog.FileName + extOrig;
            }

            // パスの長さを判定
            int pathlength = this.saveCameraDialog.FileName.Length;
            // Only full paths of 1 to 255 characters are accepted. The directory is stored in
            // SetupData so the next export opens there.
            if((pathlength > 0) && (pathlength < 256))
            {
                // ディレクトリを保存しておく
                SetupData.Instance.ControlerCameraNumberSaveDialogDirectory = Path.GetDirectoryName(this.saveCameraDialog.FileName);
            }
            else
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_FILE_PASS_ERROR"),
                            _resourceManager.GetString("COM_MSG_CAPTION_SAVE_ERROR"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                // Setting Cancel keeps the dialog open so the user can choose another name.
                e.Cancel = true;
                return;
            }
            // InitializesSveCameraDialog turns OverwritePrompt off, so this is the only overwrite
            // confirmation. Declining it keeps the dialog open.
            if (File.Exists(this.saveCameraDialog.FileName))
            {
                // 上書きの確認
                if (MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_OVER_WRITE"),
                        _resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 文字列編集が始まるときのイベントハンドラ
        /// </summary>
        /// <param name="sender">ラベル編集前のイベントオブジェクト</param>
        /// <param name="e">ラベル編集前のイベント</param>
        private void lvwCameraList_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            // A red row that lvwCameraList_AfterLabelEdit or lvwCameraList_Enter selected is
            // deselected when an edit begins on it.
            if ((this.lvwCameraList.FocusedItem != null)
                 && (this.lvwCameraList.FocusedItem.BackColor == Color.Red))
            {
                this.lvwCameraList.FocusedItem.Selected = false;
            }
        }

        /// <summary>
        /// フォーカスが外れた時のイベントハンドラ
        /// </summary>
        /// <param name="sender">番号入力欄のイベントオブジェクト</param>
        /// <param name="e"> 番号入力欄のイベント</param>
        private void lvwCameraList_Leave(object sender, EventArgs e)
        {
            // Leaving the list deselects a red focused row. lvwCameraList_Enter selects it again
            // when focus returns, as long as FocusedItem still points to the same row.
            if((this.lvwCameraList.FocusedItem != null)
                    && (this.lvwCameraList.FocusedItem.BackColor == Color.Red))
            {
                this.lvwCameraList.FocusedItem.Selected = false;
            }
        }
        
        /// <summary>
        /// フォーカスが入ってきた時にエラーの項目をハイライトする
        /// </summary>
        /// <param name="sender">フォーカス入力欄のイベントオブジェクト</param>
        /// <param name="e"> フォーカス入力欄のイベント</param>
        private void lvwCameraList_Enter(object sender, EventArgs e)
        {
            // Only a red focused row is selected again; rows with a normal background keep
            // whatever selection they had.
            if ((this.lvwCameraList.FocusedItem != null)
                && (this.lvwCameraList.FocusedItem.BackColor == Color.Red))
            {
                this.lvwCameraList.FocusedItem.Selected = true;
            }
        }

        /// <summary>
        ///　全ヵメラ番号空白に設定ボタンクリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender">モードオブジェクト</param>
        private void btnAllClearCameraNumberList_Click(object sender, EventArgs e)
        {
            // Every number is blanked and every red background is cleared. Nothing is stored until
            // btnSetCameraNumber is pressed, and blank rows are then left out of the update.
            foreach (ListViewItem item in this.lvwCameraList.Items)
            {
                // 空白で初期化
                item.Text = "";

                // 背景色　もともと赤色の場合を考慮して初期化
                item.BackColor = SystemColors.Window;
            }
        }

        #region エラーチェック関係
            /// <summary>
            /// カメラ番号情報一覧を取得する関数
            /// </summary>
            private void GetCameraNumberInfoList()
            {
                APLog.Print("TRACE", APLog.LogLevel.Trace, "MiddleItemOuterInterfaceCamera.GetCameraNumberInfoList()");

                // The list is cleared first. If GetControllerCamera does not return RetValue.Ok,
                // the list stays empty and the Load handler disables the row buttons.
                lvwCameraList.Items.Clear();
                // カメラ情報を取得
                if (RetValue.Ok == this._cuOperationNumberSetting.GetControllerCamera(out this._colCuOperationCameraList))
                {
                    // 取得した情報を一覧にセットする
                    foreach (ControllerCameraNumberSettingModel cuOperationCameraModel in this._colCuOperationCameraList)
                    {
                        //ネットワークマイクなら表示しない
                        if (false == MicInfoManager.Instance.CheckNetworkMic(cuOperationCameraModel.EquipmentCatalogName, cuOperationCameraModel.EquipmentVersion)
                            && false == MicInfoManager.Instance.CheckNetworkMic(cuOperationCameraModel.CameraCatalogName, cuOperationCameraModel.CameraVersion))
                        {
                            // Rows for which CheckNetworkMic reported true for either the
                            // equipment or the camera were skipped above. A remaining row is shown
                            // unless CheckVIServer returns true for its equipment and the matching
                            // option is missing from ConstantManager.OptionList. CheckVIServer
                            // makes one equipment lookup for each row that reaches this test.
                            if (!CheckVIServer(cuOperationCameraModel.EquipmentId) || ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VideoInsightIP))
                            {
                                ListViewItem item = new ListViewItem();

                                // カメラ番号を表示する行
                                if (cuOperationCameraModel.ControllerCameraId != 0)
                                {
                                    // An id of 0 is shown as blank, so it acts like a cleared
                                    // number: ErrorCheck skips it and the update leaves the row
                                    // out. Other ids use the "d" format, so 7 is shown as "7".
                                    item.Text = cuOperationCameraModel.ControllerCameraId.ToString("d");
                                }
                                else
                                {
                                    item.Text = "";
                                }

                                // レコーダ名とカメラ名を表示する行
                                item.SubItems.Add(cuOperationCameraModel.EquipmentName);
                                // The subitems follow the column order set in the designer:
                                // number, recorder name, camera name. CreateCsvCollection writes
                                // them in the same order.
                                item.SubItems.Add(cuOperationCameraModel.CameraName);

                                // タグにカメラ情報を格納しておく

                                item.Tag = cuOperationCameraModel;

                                // アイテムの追加
                                lvwCameraList.Items.Add(item);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// カメラ番号のダイアログを初期化する関数
            /// </summary>
            private void InitializesSveCameraDialog()
            {
                // This runs once, from Load. The export button sets FileName and InitialDirectory
                // again but depends on OverwritePrompt, Filter and DefaultExt, which are set only
                // here.
                this.saveCameraDialog.FileName = this._defaultSaveFileName;                
                this.saveCameraDialog.InitialDirectory = SetupData.Instance.ControlerCameraNumberSaveDialogDirectory;
                this.saveCameraDialog.OverwritePrompt = false;
                this.saveCameraDialog.Filter = DIALOG_FILTER_STRING;
                this.saveCameraDialog.DefaultExt = "csv";
            }

            /// <summary>
            /// 入力された情報をエラーチェックして色をつける関数
            /// </summary>
            /// <param name="cameraNumber">入力された文字列</param>
            private bool SetErrorColor(string cameraNumber)
            {
                
                // The result is false when the text fails the format check or matches another row.
                // As a side effect, the colours of the focused row and of any clashing row are
                // updated.
                bool bAns = true;

                // 空白の時
                if (cameraNumber == "")
                {
                    // A blank number is always accepted and only clears the focused row's red.
                    // Other rows that clashed with its old value are handled by
                    // RecoverRepetitionColor.
                    Color itemBackColor = this.lvwCameraList.FocusedItem.BackColor;
                    if(itemBackColor.Equals(Color.Red))
                    {
                        this.lvwCameraList.FocusedItem.BackColor = SystemColors.Window;
                    }
                }
                else
                {
                    //半角数値＆長さチェック
                    var c = new CheckCuOperationNumber(cameraNumber, MINI_LENGTH, MAX_LENGTH);
                    // CheckCuOperationNumber is given the length range MINI_LENGTH to MAX_LENGTH,
                    // which is 1 to 5 characters. A failing value turns the focused row red, and a
                    // passing one clears an earlier red.
                    if (!c.CheckInputData())
                    {
                        bAns = false;
                        this.lvwCameraList.FocusedItem.BackColor = Color.Red;
                    }
                    else if (this.lvwCameraList.FocusedItem.BackColor.Equals(Color.Red))
                    {
                        this.lvwCameraList.FocusedItem.BackColor = SystemColors.Window;
                    }

                    //被りチェック
                    foreach (ListViewItem i in this.lvwCameraList.Items)
                    {
                        // The focused row is excluded because it still holds its old text at this
                        // point. If the new value is "4" and another row already shows "4", both
                        // rows turn red and the result is false. Rows that are red for other
                        // reasons stay red.
                        if (i.Text != "" && i.Text == cameraNumber && !i.Focused)
                        {
                            i.BackColor = Color.Red;
                            bAns = false;
                            this.lvwCameraList.FocusedItem.BackColor = Color.Red;
                        }
                    }
                }

                return bAns;
            }

            /// <summary>
            /// 入力されたカメラ番号をエラーチェックするメソッド
            /// </summary>
            private bool ErrorCheck()
            {
                // Accepted numbers are collected here so that a later row with the same text is
                // found as a duplicate.
                Collection<string> col = new Collection<string>();
                
                //①数値以外の文字　もしくは　5文字を超えて入っていないかをチェック
                foreach (ListViewItem item in this.lvwCameraList.Items)
                {
                    // Blank rows are skipped, so any number of them is allowed.
                    if (item.Text != "")
                    {

                        // Unlike SetErrorColor, this check changes no colours and stops at the
                        // first problem. For rows "3", "", "3", the third row is already in col,
                        // so false is returned.
                        var c = new CheckCuOperationNumber(item.Text, MINI_LENGTH, MAX_LENGTH);
                        if (c.CheckInputData())
                        {
                            //②同じ値がもう入っていないかチェック
                            if (!col.Contains(item.Text.ToString()))
                            {
                                col.Add(item.Text);
                            }
                            else
                            {
                                // エラーがあれば、falseを返す
                                return false;
                            }
                        }
                        else
                        {
                            // エラーがあれば、falseを返す
                            return false;
                        }
                    }
                }

                // エラーがなければ、trueを返す
                return true;
            }
        #endregion

        #region 保存
        /// <summary>
        /// CSVファイル出力のデータを作成するメソッド
        /// </summary>
        /// <param name="listView">カメラ番号入力欄のイベントオブジェクト</param> 
        /// <returns>カメラ番号情報を入れたCollection型のStringBuilder</returns>
        private Collection<StringBuilder> CreateCsvCollection(ListView listView)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "MiddleItemOuterInterfaceCamera.CreateCsvCollection()");

            Collection<StringBuilder> returnVal = new Collection<StringBuilder>();

            // 出力数を更新
            this._csvCameraCount = listView.Items.Count;

            // One CSV line is built per row, in the current display order. The subitems are joined
            // with commas exactly as they appear, so number 3 gives "3,R1,C1" and a blank number
            // gives ",R1,C1".
            foreach (ListViewItem row in listView.Items)
            {
                StringBuilder sb = new StringBuilder();

                foreach (ListViewItem.ListViewSubItem cell in row.SubItems)
                {
                    // The first cell is found by comparing with SubItems[0], so every cell after
                    // it gets a leading comma.
                    if (!cell.Equals(row.SubItems[0]))
                    {
                        sb.Append(",");
                    }
                    sb.Append(cell.Text);
                }

                returnVal.Add(sb);
            }

            return returnVal;
        }

        /// <summary>
        /// DoWorkのイベントハンドラ(非同期で動かす処理。この中ではGUI機能停止中)
        /// </summary>
        /// <param name="sender">DoWorkイベントオブジェクト</param>
        /// <param name="e"> DoWorkイベント</param>
        private void _wpd_DoWork(object sender, DoWorkEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "MiddleItemOuterInterfaceCamera._wpd_DoWork()");

            // 進捗状況のウィンドウが確実に表示されるように1秒待チ
            Thread.Sleep(1000);

            // This runs on the worker and reads only fields prepared before RunWork:
            // _saveFileName, _csvData and _csvCameraCount. The outcome goes into _saveError
            // instead of escaping as an exception, and _wpd_RunWorkerCompleted reads it from
            // there.
            try
            {
                // 保存した結果を初期化
                this._saveError = SaveResult.Ok;
                
                // 出力処理
                int count = 0;
                this._wpd.ReportProgress(count);

                // Passing false for append means an existing file is overwritten. The file is
                // written with Encoding.Default. Access or path-length failures raised while
                // opening the file are caught by the handlers below.
                StreamWriter sw = new StreamWriter(this._saveFileName, false, Encoding.Default);

                foreach (StringBuilder str in this._csvData)
                {
                    // Cancellation is checked before each line, and setting e.Cancel leads the
                    // completion handler to show the cancelled message. Lines already written
                    // remain in the file.
                    if (this._wpd.CancellationPending)
                    {
                        e.Cancel = true;
                        sw.Close();
                        sw.Dispose();
                        sw = null;
                        return;
                    }

                    try
                    {
                        sw.WriteLine(str.ToString());
                        sw.Flush();
                    }
                    catch (IOException ex)
                    {
                        // A failed write ends the export with IoError; lines already flushed
                        // remain in the file.
                        APLog.Print("MiddleItemMaintenanceEquipmentLog._wpd_DoWork()", APLog.LogLevel.Trace, ex.Message);

                        this._saveError = SaveResult.IoError;
                        sw.Close();
                        sw.Dispose();
                        sw = null;
                        return;
                    }

                    count++;
                    // The percentage is lines written times 100 divided by the row count: after 3
                    // of 8 rows, 300 / 8 = 37.5, which is truncated to 37. The loop runs only when
                    // rows exist, so the divisor is never zero here.
                    this._wpd.ReportProgress((int)((((double)count) * 100) / this._csvCameraCount));
                }

                this._wpd.ReportProgress(100);
                sw.Close();
                sw.Dispose();
                sw = null;
           
                System.Console.WriteLine("Output log is END!");
            }
            catch (UnauthorizedAccessException uex)
            {
                APLog.Print("MiddleItemMaintenanceEquipmentLog._wpd_DoWork()", APLog.LogLevel.Trace, uex.Message);

                this._saveError = SaveResult.AccessError;
            }
            catch (PathTooLongException pathex)
            {
                // PathTooLongException derives from IOException, so this catch must stay before
                // the IOException catch for it to be reached.
                APLog.Print("MiddleItem MaintenanceEquipmentLog._wpd_DoWork()", APLog.LogLevel.Trace, pathex.Message);
                this._saveError = SaveResult.PathError;
            }
            catch (IOException ioex)
            {
                // Any other IO failure, including one raised while opening the file, ends as
                // IoError.
                APLog.Print("MiddleItemMaintenanceEquipmentLog._wpd_DoWork()", APLog.LogLevel.Trace, ioex.Message);

                this._saveError = SaveResult.IoError;
            }
        }

        /// <summary>
        /// RunWorkerCompletedのイベントハンドラ(非同期が終了すると起動するイベントハンドラ)
        /// </summary>
        /// <param name="sender">RunWorkerCompletedイベントオブジェクト</param>
        /// <param name="e"> RunWorkerCompletedイベント</param>
        private void _wpd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "MiddleItemOuterInterfaceCamera._wpd_RunWorkerCompleted()");

            // A cancelled run shows the cancel message. A cancelled run that also carries an error
            // rethrows that error on the UI thread.
            if (e.Cancelled == true)
            {
                // キャンセルでエラーはない
                if (e.Error == null)
                {
                    MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SAVE_CANCELED"),
                        _resourceManager.GetString("COM_MSG_CAPTION_SAVE_CANCELED"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0);
                }
                else
                {
                    throw (e.Error);
                }
            }
            else
            {
                // Without cancellation, the _saveError value set by _wpd_DoWork chooses the
                // message. IoError and AccessError share the same text, and Ok shows nothing.
                switch (this._saveError)
                {
                    case MiddleItemControllerCameraNumber.SaveResult.IoError:
                        MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SAVE_FAILED"),
                            _resourceManager.GetString("COM_MSG_CAPTION_SAVE_FILE_ERR")
                            , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                        break;
                    case MiddleItemControllerCameraNumber.SaveResult.AccessError:
                        MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_SAVE_FAILED"),
                            _resourceManager.GetString("COM_MSG_CAPTION_SAVE_FILE_ERR")
                            , MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                        break;
                    case MiddleItemControllerCameraNumber.SaveResult.PathError:
                        MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_FILE_PASS_ERROR"),
                            _resourceManager.GetString("COM_MSG_CAPTION_SAVE_ERROR"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0);
                        break;
                    default:
                        // 何もしない。正常終了。
                        break;
                }
            }
        }
        #endregion

        #region 被りチェック関係
        /// <summary>
        /// カメラ番号入力欄で被りを解消した時に、一つになった番号の色を白にする関数
        /// </summary>
        private void RecoverRepetitionColor(string cameraNo)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "MiddleItemOuterInterfaceCamera.RecoverRepetitionColor()");
            // After the focused row changes from an old number to a new one, this clears the red
            // from the one row that was its only partner on the old number. Example: rows A and B
            // both show "5" in red, and A is edited to "6". The old text "5" differs from "6" and
            // parses within 1 to 99999, and only B matches, so B goes back to the window colour.
            int overlapping = 0;
            int indexItem = 0;

            if (cameraNo == null) { return; }
            // Unchanged text means no clash was resolved. Old text that is not a number, or is
            // outside 1 to MAX_NUMBER, returns before the scan.
            if (this.lvwCameraList.FocusedItem.Text == cameraNo) { return; }
            if (!int.TryParse(this.lvwCameraList.FocusedItem.Text, out indexItem)) { return; }
            if (indexItem < 1 || MAX_NUMBER < indexItem) { return; }

            foreach (ListViewItem item in this.lvwCameraList.Items)
            {
                if (item.Text == this.lvwCameraList.FocusedItem.Text && !item.Focused)
                {
                    overlapping++;
                    // indexItem first held the parsed old number; from here on it holds the list
                    // index of the last matching row.
                    indexItem = item.Index;
                }
            }

            // When two or more other rows still share the old number, they still clash with each
            // other, so their red is kept.
            if (overlapping == 1)
            {
                this.lvwCameraList.Items[indexItem].BackColor = SystemColors.Window;
            }
        }
        #endregion

        /// <summary>
        /// VIServerかどうかチェックするメソッド
        /// </summary>
        /// <param name="equipmentID">機器ID</param> 
        /// <returns>true：VIServer、false：VIServerではない</returns>
        private bool CheckVIServer(int equipmentID)
        {
            bool retCheckVIServer = false;

            EquipmentModel dispEquipment;
            // EquipmentInfo is disposed right after the lookup, and the model it returned through
            // dispEquipment is read afterwards.
            using (EquipmentInfo equipmentInfo = new EquipmentInfo())
            {
                equipmentInfo.GetEquipmentInfo(equipmentID, out dispEquipment);
            }

            // The equipment counts as this server type only when DispCatalogName is an exact,
            // case-sensitive match for the fixed string.
            if (dispEquipment.DispCatalogName == "VideoInsight IP Server")
            {
                retCheckVIServer = true;
            }

            return retCheckVIServer;
        }

        /// <summary>
        /// リストソートのクラス
        /// </summary>
        private class ListViewItemComparer : IComparer
        {
            /// <summary>
            /// 列
            /// </summary>
            private int _col;

            /// <summary>
            /// 昇順 or 降順
            /// </summary>
            private SortOrder _order = SortOrder.Ascending;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ListViewItemComparer()
            {
                //昇順に
                this._order = SortOrder.Ascending;
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="column">列</param>
            /// <param name="sortOrder">昇順 or 降順</param>
            public ListViewItemComparer(int column, SortOrder sortOrder)
            {
                // Col and Order are read back by lvwCameraList_ColumnClick to decide whether the
                // next click on the same column reverses the order.
                this._col = column;
                this._order = sortOrder;
            }

            /// <summary>
            /// _colのプロパティ
            /// </summary>
            public int Col
            {
                get
                {
                    return this._col;
                }
            }

            /// <summary>
            /// _orderのプロパティ
            /// </summary>
            public SortOrder Order
            {
                get
                {
                    return this._order;
                }
            }

            /// <summary>
            /// Compareメソッド
            /// </summary>
            /// <param name="origin">x</param>
            /// <param name="destination">y</param>
            public int Compare(object origin, object destination)
            {
                // sign multiplies every result, so descending order is exactly ascending order
                // reversed.
                int sign = 0;
                if (this._order == SortOrder.Ascending)
                {
                    sign = 1;
                }
                else
                {
                    sign = -1;
                }

                ListViewItem listViewItemOrg = (ListViewItem)origin;
                ListViewItem listViewItemDtn = (ListViewItem)destination;

                // Column 0 ranks rows by state first: 1 for a number, 2 for a blank, 3 for a red
                // background. Ascending therefore shows numbers, then blanks, then errors; red
                // against blank gives 3 - 2 = 1, which puts the red row after the blank one.
                if (this._col == 0)
                {
                    //カメラ番号は数値 → 空白 → 赤の背景色 の順位になるように

                    int orgVal;
                    if (listViewItemOrg.SubItems[_col].BackColor == Color.Red)
                    {
                        orgVal = 3;
                    }
                    else if (listViewItemOrg.SubItems[_col].Text == "")
                    {
                        orgVal = 2;
                    }
                    else
                    {
                        orgVal = 1;
                    }

                    int dtnVal;
                    if (listViewItemDtn.SubItems[_col].BackColor == Color.Red)
                    {
                        dtnVal = 3;
                    }
                    else if (listViewItemDtn.SubItems[_col].Text == "")
                    {
                        dtnVal = 2;
                    }
                    else
                    {
                        dtnVal = 1;
                    }

                    // Only two plain numbers are compared by value, so "9" sorts before "10". Both
                    // ranks are replaced by the parsed numbers, so 12 and 3 give 12 - 3 = 9 and
                    // ascending puts 3 first. Text that fails to parse counts as 0.
                    if (orgVal == 1 && dtnVal == 1)
                    { 
                        // 同じ順位の時、数値であれば数値比較する
                        int.TryParse(listViewItemOrg.SubItems[_col].Text, out orgVal);
                        int.TryParse(listViewItemDtn.SubItems[_col].Text, out dtnVal);
                    }

                    return sign * (orgVal - dtnVal);
                }
                else
                {
                    // The recorder and camera name columns use ordinal comparison, so uppercase
                    // letters sort before lowercase and no culture rules apply.
                    return sign * String.CompareOrdinal(listViewItemOrg.SubItems[_col].Text, listViewItemDtn.SubItems[_col].Text);
                }
            }
        }

        /// <summary>
        /// CSV書き込み結果
        /// </summary>
        private enum SaveResult
        {
            /// <summary>
            /// 正常
            /// </summary>
            Ok,

            /// <summary>
            /// 書き込み中にIOで例外
            /// </summary>
            IoError,

            /// <summary>
            /// 書き込みのアクセス権がない
            /// </summary>
            AccessError,

            /// <summary>
            /// 書き込みファイル名のパスで例外
            /// </summary>
            PathError
        }
    }
}
