/*
 * Binds a page of user-login settings to the MainApp.PropRec property store. The constructor
 * replaces the designer's fixed texts with localized words and property-defined radio labels. The
 * Load handler reads each stored setting into its radio pair or combo box, Selected refills and
 * reselects the two user combos, and VisibleChanged re-reads only the host-authentication flag.
 * SaveProperties checks that host authentication has at least one registered host before it writes
 * any control value back.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
	public partial class PageRecUsrBasic : CommonPageSetup
	{
		/// <summary>
		/// InitializeComponent must run first, because the controls the following lines relabel are
		/// created there.
		/// </summary>
		public PageRecUsrBasic()
		{
			InitializeComponent();
			labelUsrAuth.Text = MainApp.WordCtrl.GetWord((int)WordIds.UsrAuth);
			labelHostAuth.Text = MainApp.WordCtrl.GetWord((int)WordIds.HostAuth);
			// The On/Off captions come from the property definition, using the same property key
			// with the ON or OFF value.
			radioUsrAuthOn.Text = MainApp.PropRec.GetString(PropDef.PropParamRecUser.UsrAuthOn, PropDef.USR_AUTH.ON);
			radioUsrAuthOff.Text = MainApp.PropRec.GetString(PropDef.PropParamRecUser.UsrAuthOn, PropDef.USR_AUTH.OFF);
			radioHostAuthOn.Text = MainApp.PropRec.GetString(PropDef.PropParamRecUser.HostAuthOn, PropDef.HOST_AUTH.ON);
			radioHostAuthOff.Text = MainApp.PropRec.GetString(PropDef.PropParamRecUser.HostAuthOn, PropDef.HOST_AUTH.OFF);
			labelNetwork.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelNetwork);
			labelFrontPanel.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelFrontPanel);
			labelAutoLoginUser.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelAutoLoginUser);
			labelAutoLogin.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelAutoLogin);
			labelAutoLogout.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelAutoLogout);
			labelQuickLogin.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelQuickLogin);
			labelPSData.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelPSData);
			labelPSDuser.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelPSDuser);
		}

		private void PageRecUsrBasic_Load(object sender, EventArgs e)
		{
			bool isEnable = false;
			MainApp.PropRec.GetValue(PropDef.PropParamRecUser.UsrAuthOn, ref isEnable);
			radioUsrAuthOn.Checked = isEnable;
			radioUsrAuthOff.Checked = !isEnable;
			// Resetting to false keeps the user-auth value from carrying over into host auth if
			// the next read does not write isEnable.
			isEnable = false;
			MainApp.PropRec.GetValue(PropDef.PropParamRecUser.HostAuthOn, ref isEnable);
			radioHostAuthOn.Checked = isEnable;
			radioHostAuthOff.Checked = !isEnable;
			string userName = string.Empty;
			CommonForm.AddComboBoxItemsForStringArry(PropDef.PropParamRecUser.AutoLoginUser, comboAutoLoginUser);
			MainApp.PropRec.GetValue(PropDef.PropParamRecUser.AutoLoginUser, ref userName);
			comboAutoLoginUser.SelectedIndex = comboAutoLoginUser.FindString(userName, 0);
			int enbale = 0;
			MainApp.PropRec.GetValue(PropDef.PropParamRecUser.AutoLoginOn, ref enbale);
			// Any stored value other than AUTO_LOGIN.ON shows as Off, so an unexpected number
			// still leaves exactly one radio checked.
			radioAutoLoginOn.Checked = (PropDef.AUTO_LOGIN.ON == enbale) ? true : false;
			radioAutoLoginOff.Checked = !radioAutoLoginOn.Checked;
			CommonForm.AddComboBoxItems(PropDef.PropParamRecUser.AutoLogout, comboAutoLogout);
			// SetComboBoxDefaultIndex selects the stored auto-logout value (it reads it with GetValue).
			CommonForm.SetComboBoxDefaultIndex(PropDef.PropParamRecUser.AutoLogout, comboAutoLogout);
			enbale = 0;
			MainApp.PropRec.GetValue(PropDef.PropParamRecUser.QuickLoginOn, ref enbale);
			radioQuickLoginOn.Checked = (PropDef.QUICK_LOGIN.ON == enbale) ? true : false;
			radioQuickLoginOff.Checked = !radioQuickLoginOn.Checked;
			userName = string.Empty;
			CommonForm.AddComboBoxItemsForStringArry(PropDef.PropParamRecUser.PSDuser, comboPSDuser);
			MainApp.PropRec.GetValue(PropDef.PropParamRecUser.PSDuser, ref userName);
			comboPSDuser.SelectedIndex = comboPSDuser.FindString(userName, 0);
		}

		/// <summary>
		/// Returns false and writes nothing when the check fails; on success every control's value
		/// is written and true is returned.
		/// </summary>
		public override bool SaveProperties()
		{
			if (radioHostAuthOn.Checked)
			{
				int correctCount = 0;
				int arrayCount = 0;
				// Counts the RegisteredHost entries that are not empty; for example, a length of 3
				// with entries 0 and 2 empty gives correctCount 1, which passes.
				MainApp.PropRec.GetArrayLength(PropDef.PropParamRecUser.RegisteredHost, ref arrayCount);
				bool isEmpty = false;
				for (int i = 0; i < arrayCount; i++)
				{
					MainApp.PropRec.IsEmpty(PropDef.PropParamRecUser.RegisteredHost, i, ref isEmpty);
					if (!isEmpty)
					{
						correctCount++;
					}
				}
				// With host authentication on and no filled host entry, the error is shown against
				// the On radio and the save is refused.
				if (0 >= correctCount)
				{
					CommonControl.Error(this, radioHostAuthOn, HRESULT.HAP_E_USER_HOST_CORRECT_NO);
					return false;
				}
			}
			// User names are stored from the combo text, while auto-logout stores the combo's
			// internal value rather than its shown text.
			MainApp.PropRec.SetValue(PropDef.PropParamRecUser.UsrAuthOn, radioUsrAuthOn.Checked);
			MainApp.PropRec.SetValue(PropDef.PropParamRecUser.HostAuthOn, radioHostAuthOn.Checked);
			MainApp.PropRec.SetValue(PropDef.PropParamRecUser.AutoLoginUser, comboAutoLoginUser.Text);
			int ena = radioAutoLoginOn.Checked ? PropDef.AUTO_LOGIN.ON : PropDef.AUTO_LOGIN.OFF;
			MainApp.PropRec.SetValue(PropDef.PropParamRecUser.AutoLoginOn, ena);
			MainApp.PropRec.SetValue(PropDef.PropParamRecUser.AutoLogout, comboAutoLogout.GetInternalVal());
			ena = radioQuickLoginOn.Checked ? PropDef.QUICK_LOGIN.ON : PropDef.QUICK_LOGIN.OFF;
			MainApp.PropRec.SetValue(PropDef.PropParamRecUser.QuickLoginOn, ena);
			MainApp.PropRec.SetValue(PropDef.PropParamRecUser.PSDuser, comboPSDuser.Text);
			return true;
		}

		/// <summary>
		/// Runs on both show and hide, and resets the host-auth radios to the stored value,
		/// dropping any unsaved choice made on this page.
		/// </summary>
		private void PageRecUsrBasic_VisibleChanged(object sender, EventArgs e)
		{
			bool isEnable = false;
			MainApp.PropRec.GetValue(PropDef.PropParamRecUser.HostAuthOn, ref isEnable);
			radioHostAuthOn.Checked = isEnable;
			radioHostAuthOff.Checked = !isEnable;
		}

		/// <summary>
		/// Repeats the Load steps for the auto-login and PSD user combos only, refilling their
		/// items and selecting the item FindString finds for the stored name.
		/// </summary>
		public override void Selected()
		{
			string userName = string.Empty;
			CommonForm.AddComboBoxItemsForStringArry(PropDef.PropParamRecUser.AutoLoginUser, comboAutoLoginUser);
			MainApp.PropRec.GetValue(PropDef.PropParamRecUser.AutoLoginUser, ref userName);
			comboAutoLoginUser.SelectedIndex = comboAutoLoginUser.FindString(userName, 0);
			userName = string.Empty;
			CommonForm.AddComboBoxItemsForStringArry(PropDef.PropParamRecUser.PSDuser, comboPSDuser);
			MainApp.PropRec.GetValue(PropDef.PropParamRecUser.PSDuser, ref userName);
			comboPSDuser.SelectedIndex = comboPSDuser.FindString(userName, 0);
		}
	}
}
