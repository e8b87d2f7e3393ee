/*
 * Shows a modal dialog that picks a folder and builds a save file name from a fixed prefix, the
 * user's text and the .bin extension, then returns the full path to the caller. The prefix joins
 * the device model string, the IP address and the version string with underscores. It is built in
 * the Load handler, so IpAddress has to be set before the form is shown. The folder starts at the
 * desktop and can be changed with a folder browser. OK checks the path, asks before overwriting an
 * existing file and closes the dialog, after which the caller reads SaveFileName.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    public class SaveDialogForm : CommonForm
    {
        // ウィンドウ内ワードID定義
        protected enum WordIds
        {
            Dummy = 0,                              // ダミーエントリ(enum開始位置調整用)
            WinTitle = 3003001,                     // 一括保存
            LblSaveFolder = 3003002,                // 保存フォルダー名
            LblSaveFile = 3003004,                  // 保存ファイル名
            BtnBrowse = 3003003,                    // 参照
            lblBtnOK = 110200040,                   // OK
            lblBtnCancel = 110200041,               // キャンセル
            ErrInvalidName = 3011009,               // ファイル名に使用できない文字が含まれています。
            /// <summary>
            /// ErrTitle and ErrInvalidName are passed as IDs to CommonControl.ShowErrMsgBox, not
            /// resolved through GetWord here.
            /// </summary>
            ErrTitle = 3011002,                     // エラー 
            ComfirmReplaceFile = 3011008,           // 同じファイルが存在しています。上書きしますか
            ComfirmTitle = 3011003,                 // 確認
        }

        protected string m_ipAddr;
        /// <summary>
        /// Ends with an underscore, so the typed text follows it directly; it stays null until the
        /// Load handler runs.
        /// </summary>
        protected string m_autoFixStr;
        protected string m_saveFile;

        public string IpAddress
        {
            // Read only once, in the Load handler; setting it after the form has loaded does not
            // change the displayed name.
            set { m_ipAddr = value; }
            get { return m_ipAddr; }
        }

        /// <summary>
        /// Assigned on every OK press, even when the later check rejects the path, so it is only
        /// meaningful when ShowDialog returned OK.
        /// </summary>
        public string SaveFileName
        {
            get { return m_saveFile; }
        }

        // ファイル拡張子
        protected string m_fileExt = ".bin";

        public SaveDialogForm()
        {
            // デザイナ用
            InitializeComponent();

            // ワード反映
            this.Text = MainApp.WordCtrl.GetWord((int)WordIds.WinTitle);
            labelFolder.Text = MainApp.WordCtrl.GetWord((int)WordIds.LblSaveFolder);
            labelFile.Text = MainApp.WordCtrl.GetWord((int)WordIds.LblSaveFile);
            btnBrowseFolder.Text = MainApp.WordCtrl.GetWord((int)WordIds.BtnBrowse);
            btnOk.Text = MainApp.WordCtrl.GetWord((int)WordIds.lblBtnOK);
            btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.lblBtnCancel);

            // デスクトップを表示する。
            labelPath.Text = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            // 入力制限
            txtFileName.LimitedMode = false;
            // Blocks the characters Windows does not allow in file names, plus control characters,
            // at typing time.
            txtFileName.SetInputMode(TextBoxExt.CharacterKind.Invalid, "\r\n\t\"*/:<>?\\|");
            // NoControl leaves the IME state as the user has it rather than forcing it on or off.
            txtFileName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        }

        private void SaveDialogForm_Load(object sender, EventArgs e)
        {
            // 固定部分を取得
            m_autoFixStr = MainApp.DevInfo.ModelString + "_" + m_ipAddr + "_" + MainApp.DevInfo.VersionString + "_";

            // 表示反映
            labelAutoSetName.Text = m_autoFixStr + m_fileExt;
        }

        /// <summary>
        /// フォルダ参照 click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrowseFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // Browsing starts at the folder now shown, so a second browse continues from the last
            // choice.
            dlg.SelectedPath = labelPath.Text;

            // On Cancel the shown folder is left as it was.
            if (dlg.ShowDialog() == DialogResult.Cancel) return;

            // 選択されたフォルダを表示する
            labelPath.Text = dlg.SelectedPath;
        }

        /// <summary>
        /// ファイル名変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtFileName_TextChanged(object sender, EventArgs e)
        {
            // The full name is prefix + typed text + ".bin"; an empty text box leaves the prefix
            // ending in "_" just before the extension.
            labelAutoSetName.Text = m_autoFixStr + txtFileName.Text + m_fileExt;
        }

        /// <summary>
        /// OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult;

            // 最終ファイル名
            m_saveFile = labelPath.Text + "\\" + labelAutoSetName.Text;

            // ファイル名妥当性チェック
            FileInfo fileInfo;
            // Building a FileInfo throws for paths the file system rejects, such as an invalid or
            // overlong name; this is used only as a validity check.
            try
            {
                // The path is the shown folder, a backslash and the shown name label, so the label
                // text rather than the raw text box is what gets checked and returned.
                fileInfo = new FileInfo(m_saveFile);
            }
            catch (Exception)
            {
                // エラー
                CommonControl.ShowErrMsgBox(this, (int)WordIds.ErrTitle, (int)WordIds.ErrInvalidName);
                // Returns without setting DialogResult, so the dialog stays open for another name.
                return;
            }

            // 上書き確認
            if (File.Exists(m_saveFile))
            {
                // The message gets only the file name, not the folder, through its format
                // placeholder; No is the default button, so pressing Enter keeps the existing
                // file.
                dialogResult = MessageBox.Show(string.Format(MainApp.WordCtrl.GetWord((int)WordIds.ComfirmReplaceFile), labelAutoSetName.Text),
                    MainApp.WordCtrl.GetWord((int)WordIds.ComfirmTitle),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                // Answering No keeps the dialog open so another name can be entered; DialogResult
                // is not set.
                if (dialogResult == DialogResult.No) return;
            }

            // Setting DialogResult closes the modal dialog; SaveFileName is read by the caller
            // after this.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// キャンセル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the modal dialog without any check.
            this.DialogResult = DialogResult.Cancel;
        }

        #region デザイナ生成
        /// <summary> 
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelPath = new System.Windows.Forms.Label();
            this.btnBrowseFolder = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelFolder = new System.Windows.Forms.Panel();
            this.labelFolder = new System.Windows.Forms.Label();
            this.labelAutoSetName = new System.Windows.Forms.Label();
            this.labelFile = new System.Windows.Forms.Label();
            this.panelFile = new System.Windows.Forms.Panel();
            this.txtFileName = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.panelFolder.SuspendLayout();
            this.panelFile.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelPath
            // 
            this.labelPath.AutoEllipsis = true;
            this.labelPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPath.Location = new System.Drawing.Point(144, 8);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(350, 20);
            this.labelPath.TabIndex = 2;
            this.labelPath.Text = "label3";
            // 
            // btnBrowseFolder
            // 
            this.btnBrowseFolder.BackColor = System.Drawing.SystemColors.Control;
            this.btnBrowseFolder.Location = new System.Drawing.Point(519, 5);
            this.btnBrowseFolder.Name = "btnBrowseFolder";
            this.btnBrowseFolder.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseFolder.TabIndex = 3;
            this.btnBrowseFolder.Text = "参照";
            this.btnBrowseFolder.UseVisualStyleBackColor = true;
            this.btnBrowseFolder.Click += new System.EventHandler(this.btnBrowseFolder_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.SystemColors.Control;
            this.btnOk.Location = new System.Drawing.Point(482, 127);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(563, 127);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelFolder
            // 
            this.panelFolder.BackColor = MainApp.SettingColor;
            this.panelFolder.Controls.Add(this.labelFolder);
            this.panelFolder.Controls.Add(this.labelPath);
            this.panelFolder.Controls.Add(this.btnBrowseFolder);
            this.panelFolder.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelFolder.Location = new System.Drawing.Point(23, 20);
            this.panelFolder.Name = "panelFolder";
            this.panelFolder.Size = new System.Drawing.Size(615, 32);
            this.panelFolder.TabIndex = 9;
            // 
            // labelFolder
            // 
            this.labelFolder.BackColor = MainApp.TitleColor;
            this.labelFolder.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelFolder.ForeColor = System.Drawing.Color.White;
            this.labelFolder.Location = new System.Drawing.Point(0, 0);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelFolder.Size = new System.Drawing.Size(133, 32);
            this.labelFolder.TabIndex = 0;
            this.labelFolder.Text = "保存フォルダー名";
            this.labelFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAutoSetName
            // 
            this.labelAutoSetName.AutoEllipsis = true;
            this.labelAutoSetName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelAutoSetName.Location = new System.Drawing.Point(144, 33);
            this.labelAutoSetName.Name = "labelAutoSetName";
            this.labelAutoSetName.Size = new System.Drawing.Size(450, 17);
            this.labelAutoSetName.TabIndex = 4;
            this.labelAutoSetName.Text = "WJ-ND400_192.168.101.250_v1.0x_.bin";
            // 
            // labelFile
            // 
            this.labelFile.BackColor = MainApp.TitleColor;
            this.labelFile.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelFile.ForeColor = System.Drawing.Color.White;
            this.labelFile.Location = new System.Drawing.Point(0, 0);
            this.labelFile.Name = "labelFile";
            this.labelFile.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelFile.Size = new System.Drawing.Size(133, 58);
            this.labelFile.TabIndex = 0;
            this.labelFile.Text = "保存ファイル名";
            this.labelFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelFile
            // 
            this.panelFile.BackColor = MainApp.SettingColor;
            this.panelFile.Controls.Add(this.labelFile);
            this.panelFile.Controls.Add(this.txtFileName);
            this.panelFile.Controls.Add(this.labelAutoSetName);
            this.panelFile.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelFile.Location = new System.Drawing.Point(23, 54);
            this.panelFile.Name = "panelFile";
            this.panelFile.Size = new System.Drawing.Size(615, 58);
            this.panelFile.TabIndex = 10;
            // 
            // txtFileName
            // 
            this.txtFileName.EnableCopyPaste = true;
            this.txtFileName.LimitedMode = true;
            this.txtFileName.Location = new System.Drawing.Point(144, 8);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(237, 20);
            this.txtFileName.TabIndex = 5;
            this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
            // 
            // SaveDialogForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(661, 171);
            this.Controls.Add(this.panelFile);
            this.Controls.Add(this.panelFolder);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.BackColor = MainApp.BaseColor;
            this.Name = "SaveDialogForm";
            this.Text = "SaveDialogForm";
            this.Load += new System.EventHandler(this.SaveDialogForm_Load);
            this.panelFolder.ResumeLayout(false);
            this.panelFile.ResumeLayout(false);
            this.panelFile.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// InitializeComponent adds nothing to this container, so it stays null and Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label labelPath;
        private Button btnBrowseFolder;
        private Button btnOk;
        private Button btnCancel;
        private Panel panelFolder;
        private Label labelFolder;
        private Label labelAutoSetName;
        private Label labelFile;
        private Panel panelFile;
        private TextBoxExt txtFileName;
        #endregion
    }
}
