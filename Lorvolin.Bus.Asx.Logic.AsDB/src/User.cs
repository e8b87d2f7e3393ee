/*
 * Authenticates users and reads or updates user records through one SqlUser helper. Each method
 * copies its inputs into the helper's DataUserDataModel or UserSeq and passes one of the helper's
 * methods as a callback to SQLiteDBConnection.ExecTransCommand. It then reads Result and any
 * output fields back from that same helper. A Result of 0 means success.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
	public class User : IUser, IDisposable
	{
		private SqlUser _sqlUser;

		public User()
		{
			_sqlUser = new SqlUser();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing && _sqlUser != null)
			{
				_sqlUser.Dispose();
				_sqlUser = null;
			}
		}

		public int UserAuthentication(string userId, string password, out int adminFlag, out int startMonitorStatus, out int startGroupSeq, out int startSequenceSeq)
		{
			APLog.Print("AsDB", APLog.LogLevel.Info, "User.UserAuthentication()");
			// The out values are zeroed first, so a caller that gets a non-zero result, or the
			// early return of 1, sees 0 in each of them.
			adminFlag = 0;
			startMonitorStatus = 0;
			startGroupSeq = 0;
			startSequenceSeq = 0;
			int result = -9999;
			if (string.IsNullOrEmpty(userId))
			{
				throw new ArgumentException("パラメータuserIdに設定された値が無効です。");
			}
			if (string.IsNullOrEmpty(password))
			{
				throw new ArgumentException("パラメータpasswordに設定された値が無効です。");
			}
			// An id that DBCommon.InputCheck rejects returns 1 without a database query. Null or
			// empty ids never reach this check because they throw above.
			if (DBCommon.InputCheck(userId, 32, 1) != 0)
			{
				return 1;
			}
			_sqlUser.DataUserDataModel.UserId = userId;
			_sqlUser.DataUserDataModel.Password = password;
			SQLiteDBConnection.ExecTransCommand(_sqlUser.UserAuthenticationExecTrans, 0, 1000, true);
			// Result is the value the callback stored. The start-monitor values and the admin flag
			// are copied out only when it is 0.
			if ((result = _sqlUser.Result) == 0)
			{
				startMonitorStatus = _sqlUser.DataUserDataModel.StartMonitorStatus;
				startGroupSeq = _sqlUser.DataUserDataModel.StartMonitorGroup;
				startSequenceSeq = _sqlUser.DataUserDataModel.StartMonitorSequence;
				adminFlag = _sqlUser.DataUserDataModel.AdminFlag;
			}
			return result;
		}

		public int UpdatePassword(string userId, string oldPassword, string newPassword)
		{
			APLog.Print("AsDB", APLog.LogLevel.Info, "User.UpdatePassword()");
			if (string.IsNullOrEmpty(userId))
			{
				throw new ArgumentException("パラメータuserIdに設定された値が無効です。");
			}
			if (string.IsNullOrEmpty(oldPassword))
			{
				throw new ArgumentException("パラメータoldPasswordに設定された値が無効です。");
			}
			if (string.IsNullOrEmpty(newPassword))
			{
				throw new ArgumentException("パラメータnewPasswordに設定された値が無効です。");
			}
			_sqlUser.DataUserDataModel.UserId = userId;
			_sqlUser.DataUserDataModel.OldPassword = oldPassword;
			_sqlUser.DataUserDataModel.NewPassword = newPassword;
			SQLiteDBConnection.ExecTransCommand(_sqlUser.UpdatePasswordExecTrans, 0, 1000, true);
			// The helper's Result is returned unchanged, so its meaning is set entirely by
			// UpdatePasswordExecTrans.
			return _sqlUser.Result;
		}

		public int GetAutoLogOnUserInfo(out string userId, out int adminFlag, out int startMonitorStatus, out int startGroupSeq, out int startSequenceSeq)
		{
			APLog.Print("AsDB", APLog.LogLevel.Info, "User.GetAutoLogOnUserInfo()");
			userId = "";
			startMonitorStatus = 0;
			startGroupSeq = 0;
			startSequenceSeq = 0;
			adminFlag = 0;
			// UserId is blanked before the query and read back on success, so the id returned
			// comes from the callback and not from the caller.
			_sqlUser.DataUserDataModel.UserId = "";
			SQLiteDBConnection.ExecTransCommand(_sqlUser.GetAutoLogOnUserInfo, 0, 1000, true);
			int result;
			if ((result = _sqlUser.Result) == 0)
			{
				startMonitorStatus = _sqlUser.DataUserDataModel.StartMonitorStatus;
				startGroupSeq = _sqlUser.DataUserDataModel.StartMonitorGroup;
				startSequenceSeq = _sqlUser.DataUserDataModel.StartMonitorSequence;
				userId = _sqlUser.DataUserDataModel.UserId;
				adminFlag = _sqlUser.DataUserDataModel.AdminFlag;
			}
			return result;
		}

		public bool CheckLimitDateTime(string userId, bool lineup)
		{
			APLog.Print("AsDB", APLog.LogLevel.Info, "User.CheckLimitDateTime()");
			bool result = false;
			if (string.IsNullOrEmpty(userId))
			{
				throw new ArgumentException("パラメータuserIdに設定された値が無効です。");
			}
			_sqlUser.DataUserDataModel.UserId = userId;
			SQLiteDBConnection.ExecTransCommandCallback execTransCommandCallback = null;
			// lineup selects the callback: true uses CheckEnablePassExecTransForAsm30 and false
			// uses CheckEnablePassExecTrans. In both cases only a Result of 0 becomes true.
			execTransCommandCallback = (lineup ? ((SQLiteDBConnection.ExecTransCommandCallback)_sqlUser.CheckEnablePassExecTransForAsm30) : ((SQLiteDBConnection.ExecTransCommandCallback)_sqlUser.CheckEnablePassExecTrans));
			SQLiteDBConnection.ExecTransCommand(execTransCommandCallback, 0, 1000, true);
			if (_sqlUser.Result == 0)
			{
				result = true;
			}
			return result;
		}

		public int GetAllUserInfo(out List<Logic.DataModel.OperationDataModel.UserDataModel> userList)
		{
			APLog.Print("AsDB", APLog.LogLevel.Info, "User.GetAllUserInfo()");
			SQLiteDBConnection.ExecTransCommand(_sqlUser.GetAllUserInfo, 0, 1000, true);
			// userList is the helper's own list object, not a copy. The result is 0 when it holds
			// at least one user and 1 when it is empty.
			userList = _sqlUser.UserList;
			int result = 1;
			if (userList.Count > 0)
			{
				result = 0;
			}
			return result;
		}

		public int GetUserInfo(int userSeq, out Logic.DataModel.OperationDataModel.UserDataModel user)
		{
			APLog.Print("AsDB", APLog.LogLevel.Info, "User.GetUserInfo()");
			_sqlUser.UserSeq = userSeq;
			SQLiteDBConnection.ExecTransCommand(_sqlUser.GetUserInfo, 0, 1000, true);
			// This returns 0 in every case, so whether a user was found must be judged from user
			// itself.
			user = _sqlUser.User;
			return 0;
		}

		public int GetUserCheckInfo(string userId)
		{
			APLog.Print("AsDB", APLog.LogLevel.Info, "User.GetUserCheckInfo()");
			int result = 0;
			_sqlUser.DataUserDataModel.UserId = userId;
			SQLiteDBConnection.ExecTransCommand(_sqlUser.GetUserCheckInfo, 0, 1000, true);
			if (_sqlUser.Result == 0)
			{
				// When Result is 0 this returns the UserSeq that the callback stored in the model;
				// otherwise it returns 0.
				result = _sqlUser.DataUserDataModel.UserSeq;
			}
			return result;
		}
	}
}
