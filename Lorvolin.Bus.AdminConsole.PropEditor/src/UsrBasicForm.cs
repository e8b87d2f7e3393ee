/*
 * Base dialog for editing a user's name and password, with an optional password-change field. The
 * constructor collects the three text boxes into one array and hooks them all to a single handler,
 * which enables Save only while every required field has text. The change-password field counts as
 * required only while it is visible. Cancel closes the dialog with a Cancel result, while the Load
 * and Save handlers here are empty virtual methods. PasswordEffectCheck reports whether a password
 * mixes enough character classes, using the CameraBase checks.
 */
using System;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditor
{
	public partial class UsrBasicForm : CommonForm
	{
		#region Constructors
		public UsrBasicForm()
		{
			// Must run before the array below is built, because it creates the text box fields;
			// until then they are null.
			InitializeComponent();
			
            // TextBox の配列
			m_textBox = new TextBoxExt[]
			{
                this.txtAdminName,
                this.txtPassword,
                this.txtChangePass
			};

            // All three boxes share one handler, so an edit to any of them re-checks every field
            // together. Save's state changes only on a text change; nothing here sets it at
            // construction.
            for (int i = 0; i < m_textBox.Length; i++)
            {
                m_textBox[i].TextChanged += new EventHandler(this.m_textBox_TextChanged);
            }
        }
        #endregion

        #region Form events
        protected void btnCancel_Click(object sender, EventArgs e)
		{
			//-----------
            // [Cancel]
			//-----------
			DialogResult = DialogResult.Cancel;
		}

        protected virtual void UsrUserForm_Load(object sender, EventArgs e)
        {
        }

        protected virtual void btnSave_Click(object sender, EventArgs e)
        {

        }

        private void m_textBox_TextChanged(object sender, EventArgs e)
        {
            // Visibility decides the rule. For example, with name "a", password "1" and the change
            // field hidden, Save is enabled; if the change field is shown and empty, Save is
            // disabled.
            if (txtChangePass.Visible)
            {
                if (txtAdminName.Text == null || txtAdminName.Text == "" ||
                    txtPassword.Text == null || txtPassword.Text == "" ||
                    txtChangePass.Text == null || txtChangePass.Text == "")
                {
                    btnSave.Enabled = false;
                    return;
                }
            }
            else
            {
                if (txtAdminName.Text == null || txtAdminName.Text == "" ||
                    txtPassword.Text == null || txtPassword.Text == "")
                {
                    btnSave.Enabled = false;
                    return;
                }
            }
            btnSave.Enabled = true;
        }

        protected bool PasswordEffectCheck(string strPassword, ePasswordType type)
        {
            CameraBase cb = new CameraBase();
            bool bRet = false;
            bool bAlpha = false;
            bool bNumeric = false;
            bool bSign = false;

            // A null or empty password fails for every type.
            if (String.IsNullOrEmpty(strPassword))
            {
                return bRet;
            }
            
            char[] chs = strPassword.ToCharArray();
            // Dummy and Max match neither branch, so they return false.
            if (type == ePasswordType.AlphaNumeric)
            {
                // The flags cover the whole string, so character order doesn't matter: "a1" and
                // "1a" both pass.
                foreach (char ch in chs)
                {
                    if (cb.IsAlphaCheck(ch))
                    {
                        bAlpha = true;
                    }
                    if (cb.IsNumericCheck(ch))
                    {
                        bNumeric = true;
                    }
                }
                if (bAlpha == true && bNumeric == true)
                {
                    bRet = true;
                }
            }
            else if (type == ePasswordType.AlphaNumericSign2)
            {
                foreach (char ch in chs)
                {
                    if (cb.IsAlphaCheck(ch))
                    {
                        bAlpha = true;
                    }
                    if (cb.IsNumericCheck(ch))
                    {
                        bNumeric = true;
                    }
                    if (cb.IsSignCheck(ch, SaCommonDefine.ValidSpecialStringsDeviceAccessPassword2))
                    {
                        bSign = true;
                    }
                }
                // At least two of the three classes are required. Letters plus digits pass with no
                // sign at all; letters alone fail.
                if ((bAlpha == true && bNumeric == true) || (bAlpha == true && bSign == true) || (bNumeric == true && bSign == true))
                {
                    bRet = true;
                }
            }
            return bRet;
        }

        #endregion
    }
}
