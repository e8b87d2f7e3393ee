/*
 * Reads and updates the admin/user password settings through a SqlAdminUserSetting helper that
 * each instance creates in its constructor and owns. Each public method puts its input onto a
 * property of that helper and runs one of the helper's callbacks in a transaction through
 * SQLiteDBConnection.ExecTransCommand. It then reads the outcome back from the helper's
 * properties, so those properties are the only channel between caller and database code. Dispose
 * releases the helper and sets the field to null, and the methods need it to be set.
 */
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System;
using System.Security;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// Admin/User Setting Class
    /// </summary>
    public class AdminUserSetting : IDisposable
    {
        #region " private member "
        /// <summary>
        /// Created in the constructor and cleared by Dispose; every call passes its input and
        /// result through this one object.
        /// </summary>
        private SqlAdminUserSetting _sqlAdminUserSetting;
        #endregion "  private member  "

        #region " Constructor and Destructor "
        public AdminUserSetting()
        {
            _sqlAdminUserSetting = new SqlAdminUserSetting();
        }

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // GCに、当該オブジェクトに対するデストラクタ処理を呼び出さないように要求
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // マネージオブジェクトの明示的解放処理
                if (_sqlAdminUserSetting != null)
                {
                    // Because of the null check above, a second Dispose call does nothing.
                    _sqlAdminUserSetting.Dispose();
                    _sqlAdminUserSetting = null;
                }
            }
        }
        #endregion " Constructor and Destructor  "

        #region " public method "

        /// <summary>
        /// Admin/Userパスワード編集画面データ取得処理
        /// </summary>
        /// <param name="adminUserInfo">Admin/User設定</param>
        public void GetAdminUserInfo(out AdminUserSettingModel adminUserInfo)
        {
            APLog.Print(APLog.TraceLevel, APLog.LogLevel.INFO, "AdminUserSetting.GetAdminUserInfo()");
            adminUserInfo = null;

            // Db Connection Manager while called UI Usecase
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlAdminUserSetting.GetAdminUserExecTrans), 0, 1000, true);

            // Read only after ExecTransCommand returns, so the model is whatever
            // GetAdminUserExecTrans stored on the helper.
            adminUserInfo = _sqlAdminUserSetting.DataAdminUserSettingModel;
        }

        /// <summary>
        /// Admin/Userパスワード設定更新処理
        /// </summary>
        /// <param name="adminUserInfo">Admin/User設定</param>
        public int UpdateAdminUserInfo(AdminUserSettingModel adminUserInfo)
        {
            APLog.Print(APLog.TraceLevel, APLog.LogLevel.INFO, "AdminUserSetting.UpdateAdminUserInfo()");
            if (adminUserInfo == null)
            {
                // Checked before the helper is touched, so a rejected call leaves the helper's
                // current model unchanged.
                throw new ArgumentNullException("adminUserInfo");
            }

            _sqlAdminUserSetting.DataAdminUserSettingModel = adminUserInfo;

            // Db Connection Manager while called UI Usecase
            SQLiteDBConnection.ExecTransCommand(new SQLiteDBConnection.ExecTransCommandCallback(_sqlAdminUserSetting.UpdateAdminUserInfoExecTrans), 0, 1000, true);

            // Result is the value UpdateAdminUserInfoExecTrans left on the helper, returned to the
            // caller as is.
            return _sqlAdminUserSetting.Result;
        }
        #endregion " public method "
    }
}
