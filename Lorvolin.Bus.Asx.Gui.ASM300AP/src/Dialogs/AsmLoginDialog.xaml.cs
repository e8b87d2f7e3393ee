/*
 * Runs the login dialog. The OK handler first calls ASDB.UserAuthentication. A return of 0 means a
 * local login, which loads the user's permissions, writes an operation log and checks password
 * expiry; a return of 1 falls back to an LDAP lookup through ADAccess. Failed or empty attempts
 * count toward a retry limit read from the system info, and that limit is capped at 9 when the
 * CIMConnection option is licensed. The final switch either stores Result and hides the dialog, or
 * shows a warning and leaves the dialog open for another try.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using MahApps.Metro.Controls.Dialogs;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
	/// <summary>
	/// AsmLoginDialog.xaml の相互作用ロジック
	/// </summary>
	public partial class AsmLoginDialog : CustomDialog
	{
		/// <summary>
		/// Non is -1, so OK is 0 and the later members count up from there.
		/// </summary>
		public enum LoginResult
		{
			Non = -1,
			OK,
			PasswordChange,
			FailedRetryOver,
			FailedAuthentication,
			FailedLdapCommunication,
			LimitPasswordChange,
		}

		public LoginResult Result
		{
			get{ return _result; }
		}

		/// <summary>
		/// These four fields are filled by ref from UserAuthentication.
		/// </summary>
		private int _adminFlag = 0;
		private int _startMonitorStatus = 0;
		private int _startGroupSeq = 0;
		private int _startSequenceSeq = 0;

		/// <summary>
		/// Starts at 1, so with a limit of 3 the checks see 1 and then 2 (both below the limit),
		/// and the third failure sees 3 and returns FailedRetryOver.
		/// </summary>
		private int _loginFailedCount = 1;
		private LoginResult _result = LoginResult.Non;

		private bool _cancelFlag = false;

		public AsmLoginDialog(object dataContext)
		{
			this.InitializeComponent();
			DataContext = dataContext;
		}

		/// <summary>
		/// An async void handler: the caller gets control back at the first await, which is the
		/// dialog hide.
		/// </summary>
		private async void OkButton_Click(object sender, RoutedEventArgs e)
		{
			string userid = this.UserNameTextBox.Text;
			string password = this.PasswordTextBox.Password;
			LoginResult ret = LoginResult.Non;

			// An empty user id or password skips authentication and goes to the retry-limit check
			// in the else branch.
			if (!string.IsNullOrEmpty(userid) && !string.IsNullOrEmpty(password))
			{
				// Only 0 and 1 are handled; any other code leaves ret as Non, shows the generic
				// mistake message and does not count as a failure.
				int authentitationRet = ASDBRemoteObjectManager.Instance.ASDB.UserAuthentication(userid, password, ref _adminFlag, ref _startMonitorStatus, ref _startGroupSeq, ref _startSequenceSeq);
				if (authentitationRet == 0)
				{
					ret = LoginResult.OK;
					// The provider is disposed once LoadUserInfo has read the user id from it.
					using (LogOnUserInfoProvider provider = new LogOnUserInfoProvider())
					{
						provider.UserId = userid;
						PermissionController.Instance.LoadUserInfo(provider);
					}
					OperationLogWriter.Write("OPE_LOG_LOG_IN", 0, 0, "OPE_LOG_FORMNAME_MAIN");

					//初期値(キャンセル扱い)
					this._cancelFlag = false;

					//パスワード変更期限チェック
					CheckLimitPassword(userid, ref ret);

					//パスワードポリシー運用モードが「強制」で、且つキャンセルされた場合
					//HSの場合 かつ　キャンセルされた場合
					//パスワード変更の強度が使用なし以外で　かつ　キャンセルされた場合
					if ((ConstantManager.Instance.GetAsInt("PasswordMode") == 1 && this._cancelFlag == true)
						|| (ConstantManager.Instance.GetAsString("HSMode") == "1" && this._cancelFlag == true)
						|| (ConstantManager.Instance.GetAsInt("PasswordComplexity") != 0 && this._cancelFlag == true))
					{
						// Returning here leaves the dialog open and _result unchanged.
						return;
					}
				}
				else if (authentitationRet == 1)
				{
					ADConnectModel condition = new ADConnectModel();
					ASDBRemoteObjectManager.Instance.ASDB.GetADConnectInfo(ref condition);
					bool groupAccordance = false;
					int result=0;

					// On failure this returns null, and the out result tells the cases apart: 0
					// gives FailedAuthentication and any other value gives
					// FailedLdapCommunication.
					UserDataModel localUserInfo = ADAccess.GetLDAPUser(userid, password, groupAccordance, out result);
					if (localUserInfo != null)
					{
						using (LogOnUserInfoProvider provider = new LogOnUserInfoProvider())
						{

							provider.UserId = localUserInfo.UserId;
							PermissionController.Instance.LoadUserInfo(provider);
							ASDBRemoteObjectManager.Instance.ASDB.AddSystemErrorLog("SYS_LOG_OPERATIVESOFT_LOGIN", 0, 0, PermissionController.Instance.LogOnUserInfo.UserSeq);
							// Puts the user id that LDAP returned back into the text box.
							this.UserNameTextBox.Text = localUserInfo.UserId;
							ret = LoginResult.OK;
						}
					}
					else
					{
						BasicSettingModel sysinfo = new BasicSettingModel();
						ASDBRemoteObjectManager.Instance.ASDB.GetSystemInfo(ref sysinfo);

						//CIM対応
						if ((ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.CIMConnection)) && sysinfo.LogOnAuthenticationCount > 9)
						{
							sysinfo.LogOnAuthenticationCount = 9;
						}

						// When LogOnAuthenticationFlag is false, the counter grows but never
						// triggers FailedRetryOver.
						if (sysinfo.LogOnAuthenticationFlag && this._loginFailedCount >= sysinfo.LogOnAuthenticationCount)
						{
							string uID = userid;							
							int userSeq = ASDBRemoteObjectManager.Instance.ASDB.GetUserCheckInfo(uID);
							ASDBRemoteObjectManager.Instance.ASDB.AddSystemErrorLog("SYS_LOG_OPERATIVESOFT_LOGIN_LIMIT_ERRER", 0, 0, userSeq);
							ret = LoginResult.FailedRetryOver;
						}
						else
						{
							ASDBRemoteObjectManager.Instance.ASDB.AddSystemErrorLog("SYS_LOG_OPERATIVESOFT_LOGIN_ERRER",0, 0, 0);
							if( result == 0)
							{
								ret = LoginResult.FailedAuthentication;
							}
							else
							{
								ret = LoginResult.FailedLdapCommunication;
							}
						}
					}

					// Incremented whether or not the LDAP lookup succeeded.
					this._loginFailedCount++;
				}

			}
			else
			{
				//"CIM対応が有効になっていればログイン失敗回数上限を9回に設定する"
				BasicSettingModel sysinfo = new BasicSettingModel();
				ASDBRemoteObjectManager.Instance.ASDB.GetSystemInfo(ref sysinfo);
				if (ConstantManager.OptionList.Contains(FW.Common.LicenceKeyManage.OptionFunction.CIMConnection) && sysinfo.LogOnAuthenticationCount > 9)
				{
					sysinfo.LogOnAuthenticationCount = 9;
				}

				// Below the limit, ret stays Non, so empty input shows the generic login-mistake
				// message.
				if (sysinfo.LogOnAuthenticationFlag && this._loginFailedCount >= sysinfo.LogOnAuthenticationCount)
				{
					string uID = userid;
					int userSeq = ASDBRemoteObjectManager.Instance.ASDB.GetUserCheckInfo(uID);
					ASDBRemoteObjectManager.Instance.ASDB.AddSystemErrorLog("SYS_LOG_OPERATIVESOFT_LOGIN_LIMIT_ERRER", 0, 0, userSeq);
					ret = LoginResult.FailedRetryOver;
				}

				this._loginFailedCount++;
			}

			switch (ret)
			{
				case LoginResult.OK:
				case LoginResult.PasswordChange:
				case LoginResult.LimitPasswordChange:
					// A checked box turns any successful result into PasswordChange, overriding
					// LimitPasswordChange.
					if (this.PasswordChangeCheckBox.IsChecked == true)
					{
						this._result = LoginResult.PasswordChange;
					}
					else
					{
						this._result = ret;
					}
					// The caller reads Result after the dialog is hidden.
					await DialogManager.HideMetroDialogAsync((MahApps.Metro.Controls.MetroWindow)Application.Current.MainWindow, this);
					break;

				case LoginResult.FailedRetryOver:
					// Thread.Sleep blocks the UI thread for one second before the warning appears.
					Thread.Sleep(1000);
					MessageBox.Show(MainAPResource.LOF_MSG_LOGIN_LIMIT_MISTAKE, MainAPResource.LOF_MSG_LOGIN_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
					this._result = ret;
					// Only the retry-over failure closes the dialog; the other failures keep it
					// open for another attempt.
					await MahApps.Metro.Controls.Dialogs.DialogManager.HideMetroDialogAsync((MahApps.Metro.Controls.MetroWindow)Application.Current.MainWindow, this, null);
					break;

				case LoginResult.Non:
				case LoginResult.FailedAuthentication:
					Thread.Sleep(1000);
					MessageBox.Show(MainAPResource.LOF_MSG_LOGIN_MISTAKE, MainAPResource.LOF_MSG_LOGIN_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
					break;

				case LoginResult.FailedLdapCommunication:
					Thread.Sleep(1000);
					MessageBox.Show(MainAPResource.LOF_MSG_CONNECT_ERROR, MainAPResource.LOF_MSG_LOGIN_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK);
					break;
			}
		}

		private async void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			// Cancel always reports Non, the same value as an unfinished login.
			this._result = LoginResult.Non;
			await DialogManager.HideMetroDialogAsync((MahApps.Metro.Controls.MetroWindow)Application.Current.MainWindow, this);
		}

		private void InputTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				// The Enter key reuses the OK logic in full, including the failure counting.
				this.OkButton_Click(sender, e);
			}
		}

		/// <summary>
		/// パスワード変更期限チェック
		/// </summary>
		/// <param name="userid">ログイン者ID</param>
		/// <param name="ret">ログイン結果</param>
		private void CheckLimitPassword(string userid, ref LoginResult ret)
		{

			// A false result means the password change deadline has passed, so a successful login
			// becomes LimitPasswordChange; true leaves ret unchanged.
			Boolean flag = ASDBRemoteObjectManager.Instance.ASDB.CheckLimitDateTime(userid);

			//パスワード変更期限
			if (!flag)
			{
				ret = LoginResult.LimitPasswordChange;
			}
		}
	}
}
