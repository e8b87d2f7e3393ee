/*
 * Modal dialog that lets the user pick a folder and type part of a file name, then assembles the
 * full save path. Callers set ModelName, IpAddress and VerName before the form loads. Load
 * combines them into a fixed prefix, each text change appends the typed name and the extension,
 * and OK joins the folder with that name. OK checks the path and asks before replacing an existing
 * file; only then is DialogResult set to OK.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public partial class SaveDialogForm : CmnForm
    {
        /// <summary>
        /// Ids of message strings fetched through CmnForm.GetWord for the error and overwrite
        /// prompts.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            ErrInvalidName = 3011009,
            ErrTitle = 3011002,
            ComfirmReplaceFile = 3011008,
            ComfirmTitle = 3011003,
        }

        protected string m_modelName;
        protected string m_verName;
        protected string m_ipAddr;

        /// <summary>
        /// Prefix built on Load from model, address and version, each followed by an underscore.
        /// </summary>
        protected string m_autoFixStr;
        /// <summary>
        /// Set at the start of every OK click, so read SaveFileName only when the dialog returned
        /// OK.
        /// </summary>
        protected string m_saveFile;

        public string ModelName
        {
            get
            {
                return m_modelName;
            }
            set
            {
                m_modelName = value;
            }
        }

        public string VerName
        {
            get
            {
                return m_verName;
            }
            set
            {
                m_verName = value;
            }
        }

        public string IpAddress
        {
            get
            {
                return m_ipAddr;
            }
            set
            {
                m_ipAddr = value;
            }
        }

        public string SaveFileName
        {
            get
            {
                return m_saveFile;
            }
        }

        protected string m_fileExt = @".bin";

        public SaveDialogForm()
        {
            InitializeComponent();

            // アイコンの設定
            this.Icon = global::AcForms.Properties.Resources.AC;

            // The folder starts at the user's desktop.
            labelPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            txtFileName.LimitedMode = false;
            // Line breaks, tab and the characters reserved in Windows file names are given to the
            // text box as the Invalid kind.
            txtFileName.SetInputMode(TextBoxExt.CharacterKind.Invalid, "\r\n\t\"*/:<>?\\|");
            txtFileName.ImeMode = ImeMode.NoControl;
        }

        /// <summary>
        /// Needs at least six strings: title, two labels, then the browse, OK and Cancel button
        /// texts, in that order.
        /// </summary>
        public void SetMenuWord(List<string> lstWord)
        {
            this.Text = lstWord[0];
            this.labelFolder.Text = lstWord[1];
            this.labelFile.Text = lstWord[2];
            this.btnBrowseFolder.Text = lstWord[3];
            this.btnOk.Text = lstWord[4];
            this.btnCancel.Text = lstWord[5];
        }

        /// <summary>
        /// Needs at least seven colors; indexes 2 and 3 color both field labels, 4 and 5 the
        /// panels, and 6 all buttons.
        /// </summary>
        public void SetMenuColor(List<Color> lstColor)
        {
            this.BackColor = lstColor[0];
            this.ForeColor = lstColor[1];
            this.labelFile.BackColor = lstColor[2];
            this.labelFolder.BackColor = lstColor[2];
            this.labelFile.ForeColor = lstColor[3];
            this.labelFolder.ForeColor = lstColor[3];
            this.panelFile.BackColor = lstColor[4];
            this.panelFolder.BackColor = lstColor[4];
            this.labelPath.BackColor = lstColor[4];
            this.labelAutoSetName.BackColor = lstColor[4];
            this.panelFile.ForeColor = lstColor[5];
            this.panelFolder.ForeColor = lstColor[5];
            this.btnBrowseFolder.ForeColor = lstColor[6];
            this.btnOk.ForeColor = lstColor[6];
            this.btnCancel.ForeColor = lstColor[6];
        }

        /// <summary>
        /// Loadイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void SaveDialogForm_Load(object sender, EventArgs e)
        {
            this.m_autoFixStr = string.Format("{0}_{1}_{2}_", m_modelName, m_ipAddr, m_verName);
            labelAutoSetName.Text = this.m_autoFixStr + this.m_fileExt;
        }

        /// <summary>
        /// フォルダー参照ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnBrowseFolder_Click(object sender, EventArgs e)
        {
            var frmsave = new FolderBrowserDialog();
            frmsave.SelectedPath = this.labelPath.Text;
            // Cancelling the folder browser keeps the previous folder.
            if (DialogResult.Cancel == frmsave.ShowDialog())
            {
                return;
            }
            this.labelPath.Text = frmsave.SelectedPath;
        }

        /// <summary>
        /// ファイル名入力テキストボックスの文字入力完了イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void TxtFileName_TextChanged(object sender, EventArgs e)
        {
            labelAutoSetName.Text = this.m_autoFixStr + this.txtFileName.Text + this.m_fileExt;
        }

        /// <summary>
        /// OKボタンのクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnOk_Click(object sender, EventArgs e)
        {
            // The folder and the displayed name are joined with a backslash, so the label text is
            // the name that gets saved.
            this.m_saveFile = this.labelPath.Text + @"\" + this.labelAutoSetName.Text;

            try
            {
                // The FileInfo constructor throws for a malformed or too long path, which is the
                // only validation done here.
                var info = new FileInfo(m_saveFile);
            }
            catch (Exception)
            {
				MessageBox.Show(this, CmnForm.GetWord((int)WordIds.ErrTitle), CmnForm.GetWord((int)WordIds.ErrInvalidName), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            if (File.Exists(this.m_saveFile))
            {
                // No is the default button, and choosing it leaves the dialog open for another
                // name.
                if (DialogResult.No == MessageBox.Show(string.Format(CmnForm.GetWord((int)WordIds.ComfirmReplaceFile), this.labelAutoSetName.Text), CmnForm.GetWord((int)WordIds.ComfirmTitle), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                {
                    return;
                }
            }

            // Setting DialogResult on a modal form closes it and returns that result from
            // ShowDialog.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Cancelボタンのクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
