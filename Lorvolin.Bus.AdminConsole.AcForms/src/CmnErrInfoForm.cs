/*
 * Shows a fixed-size dialog that lists the entries of an ErrorInfoCtrl in a three-column list view
 * and can write them to a tab-separated text file. The constructors set the localized captions,
 * mark every column visible, and store the error source, style and owner before the form loads. On
 * Load, the Extra1 style hides the Item column, the columns are added, and ApplyErrorList fills
 * one row per readable entry. The base GetErrorText overloads return an empty string, so derived
 * forms supply the error wording. VisibleDevListColumns is shared by ShowColumn and both width
 * events, which keep hidden columns at width 0.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using System.IO;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public class CmnErrInfoForm: CmnForm
    {
        // 列種別定義
        public enum ColumnType
        {
            /// <summary>
            /// Each value is the ListView column index of that column, matching the order in which
            /// Form_Load adds the columns and ApplyErrorList adds the sub-items.
            /// </summary>
            No = 0,                 // 表示順
            Item,                   // 項目欄
            ErrorContents,          // エラー内容欄
            /// <summary>
            /// NoOfColumns is the column count (3); it sizes VisibleDevListColumns, and ShowColumn
            /// rejects it as an index.
            /// </summary>
            NoOfColumns             // 列数
        };

        // コンポーネント
        private System.ComponentModel.IContainer components;

        // エラー情報
        public ErrorInfoCtrl ErrorInfoCtrl
        {
            get { return m_errInfoCtrl; }
            set { m_errInfoCtrl = value; }
        }
        /// <summary>
        /// The field starts with an empty instance, so ApplyErrorList has a source even when the
        /// parameterless constructor is used.
        /// </summary>
        protected ErrorInfoCtrl m_errInfoCtrl = new ErrorInfoCtrl();

        // 表示するカラムの設定
        private bool[] VisibleDevListColumns = new bool[(int)ColumnType.NoOfColumns];

        // エラー情報フォームの形態
        protected CmnDefine.ErrorInformationFormStyle m_formStyle = CmnDefine.ErrorInformationFormStyle.Extra1;

        // コントロール変数の定義
        protected System.Windows.Forms.ListView lstVwError;
        protected System.Windows.Forms.Button btnOK;
        protected System.Windows.Forms.Button btnSave;

        //コンストラクタ
        public CmnErrInfoForm()
        {
            // This must run before the caption assignments below, because btnOK and btnSave are
            // created inside InitializeComponent.
            InitializeComponent();

            btnOK.Text = GetWord((int)WordId.lblBtnOK);                        // OK
            btnSave.Text = GetWord((int)WordId.lblBtnSave);                    // 保存
            Text = GetWord((int)WordId.FormTitle);                             // エラー情報

            // Every column starts visible; Form_Load may later hide the Item column, and
            // ShowColumn may change any column.
            for (int nIndex = 0; nIndex < VisibleDevListColumns.Length; nIndex++)
            {
                VisibleDevListColumns[nIndex] = true;
            }
        }

        /// <summary>
        /// Description : コンストラクタ（エラー情報を渡す場合）
        /// Create      : 2013.09.30
        /// </summary>
        /// <param name="errInfo">エラー情報</param>
        /// <param name="style">エラー情報フォームのスタイル</param>
        public CmnErrInfoForm(ErrorInfoCtrl errInfo, CmnDefine.ErrorInformationFormStyle style):this()
        {
            // This runs after this(), so it replaces the default ErrorInfoCtrl and the default
            // Extra1 style set by the field initializers.
            m_errInfoCtrl = errInfo;
            m_formStyle = style;
        }

        /// <summary>
        /// Description : コンストラクタ（エラー情報を渡す場合）
        /// Create      : 2013.09.30
        /// </summary>
        /// <param name="errInfo">エラー情報</param>
        /// <param name="style">エラー情報フォームのスタイル</param>
        /// <param name="ownerForm">親フォームのインスタンス</param>
        public CmnErrInfoForm(ErrorInfoCtrl errInfo, CmnDefine.ErrorInformationFormStyle style, Form ownerForm)
            : this(errInfo, style)
        {
            // The chained constructor has already stored errInfo and style by the time Owner is
            // set.
            this.Owner = ownerForm;
        }

        /// <summary>
        /// Description : 画面ロード
        /// Create      : 2013.09.30
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        protected virtual void Form_Load(object sender, EventArgs e)
        {
            // Extra1形態の場合は、装置名列の表示がないと判定する
            if (CmnDefine.ErrorInformationFormStyle.Extra1 == m_formStyle)
            {
                // Because the flag is now false, the column is added with width 0 and the width
                // events keep it at 0.
                VisibleDevListColumns[(int)ColumnType.Item] = false;
            }

            // 数列を設定する。
            if (SharedInstance.Wording != null)
            {
                // No
                lstVwError.Columns.Add(SharedInstance.Wording.GetWord((int)WordId.lblDevNo), 50);

                // エラー項目
                lstVwError.Columns.Add(SharedInstance.Wording.GetWord((int)WordId.ColumnTextItem),
                    VisibleDevListColumns[(int)ColumnType.Item] ? 150 : 0);

                // エラー内容
                lstVwError.Columns.Add(SharedInstance.Wording.GetWord((int)WordId.lblDevErrDescription), 300);
            }

            // Rows are added after the columns, so each sub-item lands under the column whose
            // index matches its ColumnType.
            ApplyErrorList();
        }

        /// <summary>
        /// Description : エラー文字列取得
        /// Create      : 2013.09.30
        /// </summary>
        /// <param name="taskCode">タスクコード</param>
        /// <param name="errorCode">エラーコード</param>
        /// <returns>エラー文字列</returns>
        public virtual string GetErrorText(int taskCode, int errorCode)
        {
            // In the base class this returns an empty string, so a row's error column shows only
            // ErrorInformation.ErrorText unless a derived form overrides it.
            return string.Empty;
        }
        /// <summary>
        /// ApplyErrorList calls this overload instead of the int one whenever the entry's
        /// ErrorObject is non-null.
        /// </summary>
        public virtual string GetErrorText(int taskCode, object errorInformation)
        {
            return string.Empty;
        }

        /// <summary>
        /// Description : 保存ボタンのクリックイベント
        /// Create      : 2013.09.30
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        protected virtual void btnSave_Click(object sender, EventArgs e)
        {
            // The value is only read after the dialog returns something other than Cancel, which
            // is when it has been given a file name.
            string saveFileName = null;

            // 保存先のファイル名の入力フォームを表示
            if (DialogResult.Cancel == ShowSelectSaveFileName(ref saveFileName))
            {
                // キャンセルの場合は保存しない
                return;
            }

            // TSVファイルに書き出し
            StreamWriter sw = File.CreateText(saveFileName);

            // リスト数
            int nErrInfoCounts = lstVwError.Items.Count;
            string strWriteText;

            // File.CreateText creates the file or overwrites an existing one. Each row is written
            // with a fresh sequence number (nIndex + 1), not the number shown in the list view, so
            // the third row is always written as "3".
            for (int nIndex = 0; nIndex < nErrInfoCounts; nIndex++)
            {
                // In the Extra1 style the hidden Item column is left out, giving "No<TAB>error";
                // other styles write "No<TAB>item<TAB>error".
                if (CmnDefine.ErrorInformationFormStyle.Extra1 == m_formStyle)
                {
                    // Extra1の場合は、「No」「エラー」で出力する
                    strWriteText = String.Format("{0}\t{1}",
                        Convert.ToString(nIndex + 1), lstVwError.Items[nIndex].SubItems[(int)ColumnType.ErrorContents].Text);
                }
                else
                {
                    // Extra1以外の場合「No」「装置名」「エラー」で出力する
                    strWriteText = String.Format("{0}\t{1}\t{2}",
                        Convert.ToString(nIndex + 1),
                        lstVwError.Items[nIndex].SubItems[(int)ColumnType.Item].Text,
                        lstVwError.Items[nIndex].SubItems[(int)ColumnType.ErrorContents].Text);
                }

                sw.WriteLine(strWriteText);
            }

            // Close flushes the buffered text to disk and releases the file.
            sw.Close();
        }

        /// <summary>
        /// Description : 保存先のファイル名の入力フォームを表示する
        /// Create      : 2013.09.30
        /// </summary>
        /// <param name="saveFileName">保存先のファイル名の参照</param>
        /// <returns>結果</returns>
        protected virtual DialogResult ShowSelectSaveFileName(ref string saveFileName)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            // 各形式ファイルの拡張子を設定する
            saveFileDialog.Filter = SharedInstance.Wording.GetWord((int)WordId.lblExtTypeText);

            // FilterIndex is 1-based, so this selects the first filter pair in the wording string.
            saveFileDialog.FilterIndex = 1;

            // 保存先のファイル名の入力フォームを表示
            if (DialogResult.Cancel == saveFileDialog.ShowDialog())
            {
                // キャンセルの場合は保存しない
                saveFileDialog.Dispose();
                // saveFileName is left untouched here; any result other than Cancel is treated as
                // OK below.
                return DialogResult.Cancel;
            }

            // ファイル名を保持する。
            saveFileName = saveFileDialog.FileName;

            // The file name is read before disposing the dialog.
            saveFileDialog.Dispose();

            return DialogResult.OK;
        }

        /// <summary>
        /// Description : 列を表示するかどうか？
        /// Create      : 2013.09.30
        /// </summary>
        /// <param name="col">列種別</param>
        /// <param name="bShow">表示するか</param>
        public void ShowColumn(ColumnType col, bool bShow)
        {
            // Any value outside 0 to 2, including NoOfColumns, returns without changing anything.
            // Otherwise the columns must already exist, meaning Form_Load has run, or the Columns
            // index below fails.
            if ((int)col < 0 || (int)col >= (int)ColumnType.NoOfColumns)
            {
                return;
            }

            // The flag is stored before the width changes, so the width events see the new state
            // when the change raises ColumnWidthChanged.
            VisibleDevListColumns[(int)col] = bShow;
            if (!bShow)
            {
                lstVwError.Columns[(int)col].Width = 0;
            }
            else if (lstVwError.Columns[(int)col].Width == 0)
            {
                // The column is resized only if it is currently 0, so an already visible column
                // keeps its width; it is sized to fit its header text.
                lstVwError.Columns[(int)col].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
        }

        /// <summary>
        /// Description : リストビューの列幅が変更された場合のイベント
        /// Create      : 2013.09.30
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">ColumnWidthChangedEventArgs</param>
        private void lstVwError_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // This catches width changes that bypass ColumnWidthChanging, such as autosizing, and
            // forces a hidden column back to 0.
            if (!VisibleDevListColumns[e.ColumnIndex] && lstVwError.Columns[e.ColumnIndex].Width != 0)
            {
                lstVwError.Columns[e.ColumnIndex].Width = 0;
            }
        }

        /// <summary>
        /// Description : リストビューの列幅が変更中の場合のイベント
        /// Create      : 2013.09.30
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">ColumnWidthChangingEventArgs</param>
        private void lstVwError_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
            // Hidden columns cannot be dragged wider; the resize is cancelled and the proposed
            // width is pinned at 0.
            if (!VisibleDevListColumns[e.ColumnIndex])
            {
                e.Cancel = true;
                if (e.NewWidth != 0)
                {
                    e.NewWidth = 0;
                }
            }
        }

        /// <summary>
        /// Description : エラー情報のリストを表示する
        /// Create      : 2013.09.30
        /// </summary>
        protected virtual void ApplyErrorList()
        {
            // リスト数
            int nErrInfoCounts = m_errInfoCtrl.GetCount();         
            // The same variable is passed by ref on each loop and overwritten by GetErrInfo.
            ErrorInformation errInfo = null;
            StringBuilder itemErr;
            string strFromErrInfo;

            // Rows are numbered by controller index plus one, so if entry 1 cannot be read, the
            // list shows 1 then 3; the saved file would number the rows 1 and 2.
            for (int nCnt = 0; nCnt < nErrInfoCounts; nCnt++)
            {
                // エラー情報を取得する
                if (m_errInfoCtrl.GetErrInfo(nCnt, ref errInfo))
                {
                    // 表示順のリストから作成する
                    ListViewItem item = new ListViewItem(Convert.ToString(nCnt + 1));

                    // The Item column is filled from the entry's IPv4Address through
                    // ConvertIp.ToString.
                    item.SubItems.Add(ConvertIp.ToString(errInfo.IPv4Address));

                    // エラー内容の取得
                    if (errInfo.ErrorObject != null)
                    {
                        // ErrorObject takes priority over ErrorCode when choosing the GetErrorText
                        // overload.
                        strFromErrInfo = this.GetErrorText(errInfo.TaskCode, errInfo.ErrorObject);
                    }
                    else
                    {
                        strFromErrInfo = this.GetErrorText(errInfo.TaskCode, errInfo.ErrorCode);
                    }

                    // フォーマットにより文字列が変更になる場合があります。
                    itemErr = new StringBuilder(strFromErrInfo);

                    if (!string.IsNullOrEmpty(errInfo.ErrorText))
                    {
                        itemErr.Append(errInfo.ErrorText);
                    }

                    item.SubItems.Add(itemErr.ToString());

                    lstVwError.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// リソースを後片付けする。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the controls and wires both width events and Load. Because btnOK sets
        /// DialogResult.OK, it closes the form when the form is shown modally. The literal texts
        /// here are replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstVwError = new System.Windows.Forms.ListView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();

            //リストビューコントロールの生成
            this.lstVwError.FullRowSelect = true;
            this.lstVwError.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lstVwError.Location = new System.Drawing.Point(13, 13);
            this.lstVwError.Name = "lstVwError";
            this.lstVwError.Size = new System.Drawing.Size(560, 265);
            this.lstVwError.TabIndex = 0;
            this.lstVwError.UseCompatibleStateImageBehavior = false;
            this.lstVwError.View = System.Windows.Forms.View.Details;
            this.lstVwError.ColumnWidthChanged += new ColumnWidthChangedEventHandler(lstVwError_ColumnWidthChanged);
            this.lstVwError.ColumnWidthChanging += new ColumnWidthChangingEventHandler(lstVwError_ColumnWidthChanging);

            //ＯＫボタン生成
            this.btnOK.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(255, 293);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;

            //保存ボタン生成
            this.btnSave.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Location = new System.Drawing.Point(498, 293);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);

            //ダイアログ生成
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = Color.FromArgb(54, 84, 120);
            this.ClientSize = new System.Drawing.Size(585, 331);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstVwError);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CmnErrInfoForm";
            this.ShowInTaskbar = false;
            this.Text = "WizardConfirmErrorForm";
            this.Load += new EventHandler(Form_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// システム監理語ワードID
        /// </summary>
        protected enum WordId
        {
            /// <summary>
            /// The values are keys passed to GetWord, and each trailing comment shows the word the
            /// key is used for.
            /// </summary>
            Dummy = 0,
            
            lblDevNo = 130000121,           // No
            ColumnTextItem = 130000119,     // 装置名
            lblDevErrDescription = 110215002, // エラー
            FormTitle = 170100141,          // エラー情報
            lblBtnOK = 110200040,           // OK
            lblBtnSave = 110215001,         // 保存
            lblExtTypeText = 170100301,     // TSVファイルなど
        };
    }       // クラス定義の終了
}           // 名前空間の終り
