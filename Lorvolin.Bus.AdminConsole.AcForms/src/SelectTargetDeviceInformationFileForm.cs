/*
 * Modal dialog that asks which kind of device-information source to load and where it is. The
 * combo's values 0 and 1 are cast straight to FileTypes: NetworkText picks a single file, while
 * SystemAdminSetupCsvFile picks a folder. Changing the type relabels the path field and may reset
 * it. The path text box enables Load only while it is non-empty. Load copies the type and path
 * into the fields behind SelectedFileType and SelectedFolderOrFileName and closes with OK. Cancel
 * closes through the button's DialogResult.Cancel and leaves those values untouched.
 */
using System;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon; // データ型変換用

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// 対象機器情報ファイルを選択するフォーム
    /// </summary>
    public class SelectTargetDeviceInformationFileForm : CmnForm
    {
        // ファイル種別
        public enum FileTypes
        {
            /// <summary>
            /// ネットワークテキスト
            /// </summary>
            NetworkText = 0,
            /// <summary>
            /// システム管理者設定CSVファイル
            /// </summary>
            SystemAdminSetupCsvFile = 1
        }

        // ワードディクショナリ取得
        protected enum eWordIDs : int
        {
            Dummy = 0,
            // 機器情報読込タイトル
            lblTiTleLoadDeviceInfo = 130001004,
            // ラベル：参照(R) > 複数IP ダイアログ
            lblBtnBrowseToRefer = 130000113,
            // ラベル：読込むダイアログ
            lblBtnLoad = 130001003,
            // ラベル：キャンセル
            lblBtnCancel = 110200041,
            // ファイル種別：ネットワークテキスト
            FileTypeNetworkText = 130001000,
            // ファイル種別：システム管理者設定CSVファイル
            FileTypeSystemAdminSetupCsvFile = 120001002,
            // ファイルダイアログ：拡張テキスト
            lblExtTypeText = 170100301,
            // ラベル：ファイル名
            LblFileName = 110240008,
            // ラベル：フォルダ
            lblFolderName = 112700001,
            // ラベル：ファイル種別
            LabelFileType = 130001002
        }

        private ComboBoxExt cmbFileType;
        private System.Windows.Forms.TextBox txtFolderOrFile;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblFolderOrFile;
        private System.Windows.Forms.Label lblFileType;

        /// <summary>
        /// 選択したファイルの種別
        /// </summary>
        private FileTypes _selectedFileType;
        /// <summary>
        /// 選択したフォルダ名
        /// </summary>
        private string _selectedFolderName;

        /// <summary>
        /// 前回指定したフォルダ名
        /// </summary>
        private string _selectedFolderOrFileName;

        /// <summary>
        /// 指定したファイルの種別を取得します。
        /// </summary>
        public FileTypes SelectedFileType
        {
            // Holds the value stored by the last Load click; before any Load it is the enum
            // default, NetworkText.
            get
            {
                return _selectedFileType;
            }
        }

        /// <summary>
        /// 指定したフォルダ名を返す
        /// </summary>
        public string SelectedFolderOrFileName
        {
            get
            {
                return this._selectedFolderOrFileName;
            }
        }

        /// <summary>
        /// 対象機器情報ファイルを選択するフォーム
        /// </summary>
        public SelectTargetDeviceInformationFileForm()
        {
            InitializeComponent();

            // Stays disabled until txtFolderOrFile_TextChanged sees non-empty text.
            btnLoad.Enabled = false;

            _selectedFolderName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            this.Text = GetWord((int) eWordIDs.lblTiTleLoadDeviceInfo);
            this.lblFileType.Text = GetWord((int) eWordIDs.LabelFileType);

            this.cmbFileType.Clear();
            // These keys must match the FileTypes values, because every handler casts
            // GetInternalVal() straight to FileTypes.
            this.cmbFileType.Add(0, GetWord((int) eWordIDs.FileTypeNetworkText));
            this.cmbFileType.Add(1, GetWord((int) eWordIDs.FileTypeSystemAdminSetupCsvFile));

            this.btnCancel.Text = GetWord((int) eWordIDs.lblBtnCancel);
            this.btnLoad.Text = GetWord((int) eWordIDs.lblBtnLoad);
            this.btnBrowse.Text = GetWord((int) eWordIDs.lblBtnBrowseToRefer);
            // Starts on NetworkText, the single-file mode.
            this.cmbFileType.SetInternalVal(0);
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbFileType = new ComboBoxExt();
            this.txtFolderOrFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblFolderOrFile = new System.Windows.Forms.Label();
            this.lblFileType = new System.Windows.Forms.Label();
            System.Windows.Forms.Panel palFolderOrFileName = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel pnlFileType = new System.Windows.Forms.Panel();
            palFolderOrFileName.SuspendLayout();
            pnlFileType.SuspendLayout();
            this.SuspendLayout();
            //
            // cmbFileType
            //
            this.cmbFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileType.FormattingEnabled = true;
            this.cmbFileType.Location = new System.Drawing.Point(138, 5);
            this.cmbFileType.Name = "cmbFileType";
            this.cmbFileType.Size = new System.Drawing.Size(412, 22);
            this.cmbFileType.TabIndex = 1;
            this.cmbFileType.SelectedIndexChanged += new System.EventHandler(this.cmbFileType_SelectedIndexChanged);
            //
            // txtFolderOrFile
            //
            this.txtFolderOrFile.Location = new System.Drawing.Point(140, 6);
            this.txtFolderOrFile.Name = "txtFolderOrFile";
            this.txtFolderOrFile.Size = new System.Drawing.Size(335, 20);
            this.txtFolderOrFile.TabIndex = 1;
            this.txtFolderOrFile.TextChanged += new System.EventHandler(this.txtFolderOrFile_TextChanged);
            //
            // btnBrowse
            //
            this.btnBrowse.Location = new System.Drawing.Point(481, 4);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(69, 24);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            //
            // btnLoad
            //
            this.btnLoad.Location = new System.Drawing.Point(208, 85);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(76, 24);
            this.btnLoad.TabIndex = 2;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(293, 85);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // palFolderOrFileName
            //
            palFolderOrFileName.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            palFolderOrFileName.Controls.Add(this.txtFolderOrFile);
            palFolderOrFileName.Controls.Add(this.lblFolderOrFile);
            palFolderOrFileName.Controls.Add(this.btnBrowse);
            palFolderOrFileName.Location = new System.Drawing.Point(8, 44);
            palFolderOrFileName.Name = "palFolderOrFileName";
            palFolderOrFileName.Size = new System.Drawing.Size(559, 32);
            palFolderOrFileName.TabIndex = 1;
            //
            // lblFolderOrFile
            //
            this.lblFolderOrFile.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
            this.lblFolderOrFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFolderOrFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFolderOrFile.ForeColor = System.Drawing.Color.White;
            this.lblFolderOrFile.Location = new System.Drawing.Point(0, 0);
            this.lblFolderOrFile.Name = "lblFolderOrFile";
            this.lblFolderOrFile.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblFolderOrFile.Size = new System.Drawing.Size(131, 32);
            this.lblFolderOrFile.TabIndex = 0;
            this.lblFolderOrFile.Text = "フォルダ";
            this.lblFolderOrFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // lblFileType
            //
            this.lblFileType.BackColor = System.Drawing.Color.FromArgb(32, 68, 98);
            this.lblFileType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFileType.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblFileType.ForeColor = System.Drawing.Color.White;
            this.lblFileType.Location = new System.Drawing.Point(0, 0);
            this.lblFileType.Name = "lblFileType";
            this.lblFileType.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lblFileType.Size = new System.Drawing.Size(131, 32);
            this.lblFileType.TabIndex = 0;
            this.lblFileType.Text = "ファイル種別";
            this.lblFileType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // pnlFileType
            //
            pnlFileType.BackColor = System.Drawing.Color.FromArgb(196, 212, 235);
            pnlFileType.Controls.Add(this.cmbFileType);
            pnlFileType.Controls.Add(this.lblFileType);
            pnlFileType.Location = new System.Drawing.Point(8, 9);
            pnlFileType.Name = "pnlFileType";
            pnlFileType.Size = new System.Drawing.Size(559, 32);
            pnlFileType.TabIndex = 0;
            //
            // SelectTargetDeviceInformationFileForm
            //
            this.BackColor = System.Drawing.Color.FromArgb(54, 83, 120);
            this.ClientSize = new System.Drawing.Size(577, 116);
            this.Controls.Add(pnlFileType);
            this.Controls.Add(palFolderOrFileName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnLoad);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectTargetDeviceInformationFileForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            palFolderOrFileName.ResumeLayout(false);
            palFolderOrFileName.PerformLayout();
            pnlFileType.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 「参照」ボタンのクリックイベント
        /// 読込む対象機器一覧情報を選択する
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            FileTypes fileType = (FileTypes)this.cmbFileType.GetInternalVal();
            if (FileTypes.NetworkText == fileType)
            {
                // ファイル指定を行なう
                OpenFileDialog ofd = new OpenFileDialog();
                // FilterIndex is 1-based, so this selects the first entry of the filter string
                // taken from the word dictionary.
                ofd.Filter = GetWord((int)eWordIDs.lblExtTypeText);
                ofd.FilterIndex = 1;
                ofd.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                // Cancelling leaves the text box as it was.
                if (DialogResult.Cancel == ofd.ShowDialog())
                {
                    ofd.Dispose();
                    return;
                }
                this.txtFolderOrFile.Text = ofd.FileName;
                ofd.Dispose();
            }
            else
            {
                // フォルダ指定を行なう
                FolderBrowserDialog fbd = new FolderBrowserDialog();

                // The label text is the dictionary word that cmbFileType_SelectedIndexChanged set
                // for the current type.
                fbd.Description = this.lblFolderOrFile.Text;
                fbd.SelectedPath = this.lblFolderOrFile.Text;

                if (DialogResult.Cancel == fbd.ShowDialog())
                {
                    return;
                }
                txtFolderOrFile.Text = fbd.SelectedPath;
            }
            return;
        }

        /// <summary>
        /// ファイル種別変更
        /// </summary>
        private void cmbFileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            FileTypes fileType = (FileTypes)this.cmbFileType.GetInternalVal();
            // When the chosen type differs from the one last confirmed by Load, the box is
            // restored to the last confirmed path. Before any Load that path is null, which
            // empties the box and so disables Load.
            if (fileType != this.SelectedFileType)
            {
                txtFolderOrFile.Text = this.SelectedFolderOrFileName;
            }

            // NetworkText labels the field as a file name; the CSV type labels it as a folder.
            int wordId = ((FileTypes)this.cmbFileType.GetInternalVal() == FileTypes.NetworkText)
                                            ? (int)eWordIDs.LblFileName : (int)eWordIDs.lblFolderName;
            lblFolderOrFile.Text = GetWord(wordId);

            return;
        }

        /// <summary>
        /// 「読込む」ボタンクリック時
        /// 選択した項目の格納と入力チェックを行なう
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Values are stored only here, so cancelling the dialog never changes SelectedFileType
            // or SelectedFolderOrFileName.
            this._selectedFileType = (FileTypes)this.cmbFileType.GetInternalVal();
            this._selectedFolderOrFileName = this.txtFolderOrFile.Text;
            // Setting DialogResult on a modally shown form closes it with that result.
            this.DialogResult = DialogResult.OK;
        }
        private void txtFolderOrFile_TextChanged(object sender, EventArgs e)
        {
            // Whitespace-only text still counts as non-empty and enables Load.
            btnLoad.Enabled = !System.String.IsNullOrEmpty(txtFolderOrFile.Text);
        }
    }
}
