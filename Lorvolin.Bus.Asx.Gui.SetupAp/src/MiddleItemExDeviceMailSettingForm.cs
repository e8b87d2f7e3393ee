/*
 * A dialog that adds or edits one name and mail address entry through MailSetting. The constructor
 * that takes a number marks an edit of that entry; the other leaves the number at -1, which means
 * add. The Set button is enabled only while both text boxes are non-empty, and this is rechecked
 * on every text change.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// メール登録画面
    /// </summary>
    public partial class MiddleItemExDeviceMailSettingForm : Form
    {
        //----------------------------------------------------------
        //イベントハンドラ
        //----------------------------------------------------------
        /// <summary>
        /// 「設定」の「Click」イベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベント データを格納しているオブジェクト。</param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // The previous cursor is kept so each exit path can restore it.
            Cursor csr = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // General users are refused before anything is written, and the dialog stays open.
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                MessageBox.Show(_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), _resourceManager.GetString("COM_MSG_CAPTION_SET"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Cursor.Current = csr;
                return;
            }

            // -1 means add; a caller passing -1 to the editing constructor also gets an add.
            if (_no == -1)
            {
                _mailSetting.AddMailSetting(this.txtName.Text, this.txtMailAddress.Text);
            }
            else
            {
                _mailSetting.UpdateMailSetting(_no,this.txtName.Text, this.txtMailAddress.Text);
            }

            Cursor.Current = csr;
            // DialogResult OK tells the caller that a write was made.
            this.DialogResult = DialogResult.OK;
            this.Close();

        }

        /// <summary>
        /// 名称テキストボックス、メールアドレステキストボックス入力チェック
        /// </summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベント データを格納しているオブジェクト。</param>
        private void txtBox_TextChanged(object sender, EventArgs e)
        {
            // Both text boxes share this handler.
            ChangebtnSetEnable();
        }
        //----------------------------------------------------------
        //メソッド
        //----------------------------------------------------------

        /// <summary>
        /// 設定ボタン有効無効制御
        /// </summary>
        private void ChangebtnSetEnable()
        {
            //未入力がないかをチェック
            if (!String.IsNullOrEmpty(this.txtName.Text) &&
                !String.IsNullOrEmpty(this.txtMailAddress.Text))
            {
                // Whitespace-only text counts as filled in, because IsNullOrEmpty does not trim.
                this.btnSet.Enabled = true;
            }
            else
            {
                this.btnSet.Enabled = false;
            }
        }
    }
}
