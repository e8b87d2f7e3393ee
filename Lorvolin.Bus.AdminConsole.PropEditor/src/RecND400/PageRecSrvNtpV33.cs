/*
 * Displays and edits three settings held in MainApp.PropRec: the NTP time-adjust on/off flag and
 * the primary and secondary NTP server addresses. The constructor sets label captions from the
 * word table and radio captions from the flag's own value strings. On Load, the stored values are
 * copied into the controls. SaveProperties checks all three values and stops at the first that
 * fails, then writes back only the values that differ and sets IsChanged.
 */
using System;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditor;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    public partial class PageRecSrvNtpV33 : CommonPageSetup
    {
        #region define

        /// <summary>
        /// Each value is cast to int and passed to MainApp.WordCtrl.GetWord to get a label's text.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,              // dummy

            TimeAdjust = 2261001,   // "NTP自動時刻合わせ"
            NtpSrvAdr  = 2261003,   // "NTPサーバーアドレス"
            NtpSrvAdr2 = 2261004,   // "NTPサーバーアドレス2"
        };

        #endregion

        public PageRecSrvNtpV33()
        {
            InitializeComponent();

            this.labelTimeAdjust.Text = MainApp.WordCtrl.GetWord((int)WordIds.TimeAdjust);
            this.labelNtpSrvAdr.Text = MainApp.WordCtrl.GetWord((int)WordIds.NtpSrvAdr);
            this.labelNtpSrvAdr2.Text = MainApp.WordCtrl.GetWord((int)WordIds.NtpSrvAdr2);

            // Captions come from the SrvNtp property's strings for value 1 (On) and value 0 (Off).
            this.radioTimeAdjustOn.Text     = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvNtp, 1);
            this.radioTimeAdjustOff.Text    = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvNtp, 0);
        }

        /// <summary>
        /// Load
        /// </summary>
        private void PageRecSrvNtp_Load(object sender, EventArgs e)
        {
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.SrvNtpServerAddress, this.txtNtpSrvAdr);
            CommonControl.SetTextProperty((int)RecProperties.PropRecKind.SrvNtpServerAddressSecondary, this.txtNtpSrvAdr2);

            bool val = false;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvNtp, ref val);
            // Both radios are set explicitly, so the stored value replaces the designer default
            // that checks On.
            this.radioTimeAdjustOn.Checked = val;
            this.radioTimeAdjustOff.Checked = !val;

            string str = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvNtpServerAddress, ref str);
            this.txtNtpSrvAdr.Text = str;
            // str is reused, and this call replaces the primary address already copied into
            // txtNtpSrvAdr.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvNtpServerAddressSecondary, ref str);
            this.txtNtpSrvAdr2.Text = str;
        }

        /// <summary>
        /// Save
        /// </summary>
        /// <returns>true:OK / false:NG</returns>
        public override bool SaveProperties()
        {
            int RetValue = 0;

            // check
            RetValue = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvNtp, this.radioTimeAdjustOn.Checked);
            // A nonzero result is an error code, which is reported against the offending control.
            // Because this return comes before any SetValue, a failed check leaves PropRec
            // untouched.
            if (RetValue != 0)
            {
                CommonControl.Error(this, this.radioTimeAdjustOn, RetValue);
                return false;
            }

            RetValue = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvNtpServerAddress, this.txtNtpSrvAdr.Text);
            if (RetValue != 0)
            {
                CommonControl.Error(this, this.txtNtpSrvAdr, RetValue);
                return false;
            }

            RetValue = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvNtpServerAddressSecondary, this.txtNtpSrvAdr2.Text);
            if (RetValue != 0)
            {
                CommonControl.Error(this, this.txtNtpSrvAdr2, RetValue);
                return false;
            }

            // store changed values
            bool val = false;
            // The stored value is read again so that SetValue and IsChanged happen only on a real
            // difference. IsChanged is never cleared here, so an earlier change stays flagged.
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvNtp, ref val);
            if (this.radioTimeAdjustOn.Checked != val)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvNtp, this.radioTimeAdjustOn.Checked);
                MainApp.PropRec.IsChanged = true;
            }

            string str = null;
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvNtpServerAddress, ref str);
            if (this.txtNtpSrvAdr.Text != str)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvNtpServerAddress, this.txtNtpSrvAdr.Text);
                MainApp.PropRec.IsChanged = true;
            }
            MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvNtpServerAddressSecondary, ref str);
            if (this.txtNtpSrvAdr2.Text != str)
            {
                MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvNtpServerAddressSecondary, this.txtNtpSrvAdr2.Text);
                MainApp.PropRec.IsChanged = true;
            }

            // True means all three checks passed, even if nothing was written.
            return true;
        }
    }
}
