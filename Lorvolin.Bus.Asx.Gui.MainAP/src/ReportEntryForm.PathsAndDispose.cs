/*
 * Forwards this report form's download and graph paths to its owning main window and handles
 * closing and disposal. Which main-form type holds the paths depends on the display-size setting.
 * Both path properties cast Owner on every get and set, so Owner must be the main form that
 * matches the current setting.
 */
using System.Windows.Forms;
using System.Runtime;

using Lorvolin.Bus.Asx.Gui.GuiLib;


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 帳票出力画面一覧フォームクラス
    /// </summary>
    public partial class ReportEntryForm : Form
    {
        /// <summary>
        /// 帳票出力ファイルのパス
        /// </summary>
        private string DownloadPath_4K
        {
            get
            {
                // The two values are compared as ints so the setting's enum and the constants enum
                // need not be the same type; any value other than FullHD goes to the 4K owner.
                if ((int)SettingData.Instance.UseDisplaySize == (int)DataModel.Constants.DisplaySize.FullHD)
                {
                    return ((MainForm)Owner).DownloadPath;
                }
                return ((MainForm_4K)Owner).DownloadPath;
            }
            set
            {
                // The setter uses the same test as the getter, so a written value can be read back
                // from the same owner.
                if ((int)SettingData.Instance.UseDisplaySize == (int)DataModel.Constants.DisplaySize.FullHD)
                {
                    ((MainForm)Owner).DownloadPath = value;
                    return;
                }
                ((MainForm_4K)Owner).DownloadPath = value;
            }
        }

        /// <summary>
        /// グラフ画像の保存先
        /// </summary>
        private string GraphPath_4K
        {
            get
            {
                if ((int)SettingData.Instance.UseDisplaySize == (int)DataModel.Constants.DisplaySize.FullHD)
                {
                    return ((MainForm)Owner).GraphPath;
                }
                return ((MainForm_4K)Owner).GraphPath;
            }
            set
            {
                if ((int)SettingData.Instance.UseDisplaySize == (int)DataModel.Constants.DisplaySize.FullHD)
                {
                    ((MainForm)Owner).GraphPath = value;
                    return;
                }
                ((MainForm_4K)Owner).GraphPath = value;
            }
        }
        /// <summary>
        /// ダウンロードフォームを強制的に終了する
        /// </summary>
        public void ForcedClose()
        {
            // The download form may not exist yet; when it does, it is force-closed before this
            // form closes.
            if (this._frmDownload != null)
            {
                this._frmDownload.ForcedClose();
            }
            this.Close();
        }

        /// <summary>
        /// 使用しているリソースを解放します。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose; when disposing is
            // false, only the base class runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
