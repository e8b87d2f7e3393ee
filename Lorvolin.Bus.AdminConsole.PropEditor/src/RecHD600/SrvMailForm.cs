/*
 * Runs a dialog that edits one mail destination. The caller sets Index, ToAddress, MailWarning and
 * MailAlm before showing it. The Load handler copies those values into the address box and the two
 * check boxes. Save writes the values back only after MainApp.PropRec.CheckValue returns 0 for all
 * three, and then sets DialogResult.OK. Cancel leaves the four properties exactly as the caller
 * set them.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    public partial class SrvMailForm : CommonForm
    {
        #region ワード定義

        /// <summary>
        /// Each member is an id passed to MainApp.WordCtrl.GetWord to fetch the display text for
        /// one control. The trailing comments give the text each id stands for.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            ToAdr = 2263010,        //送信先メールアドレス
            Save = 3000003,         //設定保存
            Cancel = 110200041,     //キャンセル
            Warning = 2000193,      //障害
            Alarm = 2000194,        //アラーム
        }

        #endregion ワード定義

        /// <summary>
        /// These fields hold the caller's values until Load and the accepted values after Save.
        /// Without a successful save they never change, so the caller can read them after any
        /// result.
        /// </summary>
        protected int m_index;
        protected string m_ToAdr;
        protected bool m_mailWarning;
        protected bool m_mailAlmMail;
        #region プロパティ

        public int Index
        {
            get
            {
                return m_index;
            }
            set
            {
                m_index = value;
            }
        }

        public string ToAddress
        {
            get
            {
                return m_ToAdr;
            }
            set
            {
                m_ToAdr = value;
            }
        }

        public bool MailWarning
        {
            get
            {
                return m_mailWarning;
            }
            set
            {
                m_mailWarning = value;
            }
        }

        public bool MailAlm
        {
            get
            {
                return m_mailAlmMail;
            }
            set
            {
                m_mailAlmMail = value;
            }
        }

        #endregion プロパティ

        /// <summary>
        /// The fetched words replace the designer's captions. This has to run after
        /// InitializeComponent, because before that the controls do not exist.
        /// </summary>
        public SrvMailForm()
        {
            InitializeComponent();

            this.labelToAdr.Text = MainApp.WordCtrl.GetWord((UInt32)WordIds.ToAdr);
            this.btnSave.Text = MainApp.WordCtrl.GetWord((UInt32)WordIds.Save);
            this.btnCancel.Text = MainApp.WordCtrl.GetWord((UInt32)WordIds.Cancel);
            this.chkboxWarning.Text = MainApp.WordCtrl.GetWord((UInt32)WordIds.Warning);
            this.chkboxAlarm.Text = MainApp.WordCtrl.GetWord((UInt32)WordIds.Alarm);
        }

        private void SrvMailForm_Load(object sender, EventArgs e)
        {
            // The title is one-based: an Index of 0 gives "No.1" and an Index of 4 gives "No.5".
            this.Text = string.Format(null, "No.{0}", this.m_index + 1);
            CommonControl.SetTextProperty(0xF5, this.txtToAdr);
            // A null address means there is no entry yet. Save starts disabled and the controls
            // keep their designer defaults (empty and unchecked). Otherwise, putting the address
            // into the box fires TextChanged, which enables Save when the text is non-empty.
            if (this.m_ToAdr == null)
            {
                this.btnSave.Enabled = false;
            }
            else
            {
                this.txtToAdr.Text = this.m_ToAdr;
                this.chkboxWarning.Checked = this.m_mailWarning;
                this.chkboxAlarm.Checked = this.m_mailAlmMail;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the dialog. The fields are not touched, so the caller's
            // values survive.
            base.DialogResult = DialogResult.Cancel;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order: address, then warning flag, then alarm flag. The
            // first non-zero code goes to CommonControl.Error together with the failing control,
            // and the method stops. The fields and DialogResult change only when all three checks
            // return 0, so a rejected save leaves no partial update.
            int checkResult = 0;
            checkResult = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvMailToAddress, this.txtToAdr.Text);
            if (checkResult != 0)
            {
                CommonControl.Error(this, this.txtToAdr, checkResult);
                return;
            }
            checkResult = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvMailErrMail, this.chkboxWarning.Checked);
            if (checkResult == 0)
            {
                checkResult = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvMailAlmMail, this.chkboxAlarm.Checked);
                if (checkResult == 0)
                {
                    this.m_ToAdr = this.txtToAdr.Text;
                    this.m_mailWarning = this.chkboxWarning.Checked;
                    this.m_mailAlmMail = this.chkboxAlarm.Checked;
                    base.DialogResult = DialogResult.OK;
                }
                else
                {
                    CommonControl.Error(this, this.chkboxAlarm, checkResult );
                }

            }
            else
            {
                CommonControl.Error(this, this.chkboxWarning, checkResult);
            }
        }

        /// <summary>
        /// Save is allowed only while the box holds at least one character, so an empty address is
        /// never passed to the checks.
        /// </summary>
        private void txtToAdr_TextChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txtToAdr.Text))
            {
                this.btnSave.Enabled = false;
            }
            else
            {
                this.btnSave.Enabled = true;
            }
        }


    }
}
