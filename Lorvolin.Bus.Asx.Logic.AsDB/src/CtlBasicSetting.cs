/*
 * Reads and updates the controller's basic settings through one SqlCtlBasicSetting owned by this
 * object, whose model property carries the data in both directions.
 */
using System;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// コントローラの基本設定の取得・更新（SqlCtlBasicSetting を一つのトランザクションで呼ぶ）。
    /// </summary>
    public class CtlBasicSetting : IDisposable
    {
        /// <summary>
        /// One instance serves both methods and is released by Dispose; nothing in this class
        /// creates it again.
        /// </summary>
        private SqlCtlBasicSetting _sqlCtlBasicSetting = new SqlCtlBasicSetting();

        /// <summary>コントローラの基本設定を取得する（行がなければ null）</summary>
        public void GetControllerBasicSetting(out ControllerBasicSettingModel model)
        {
            SQLiteDBConnection.ExecTransCommand(_sqlCtlBasicSetting.GetControllerBasicSetting);
            model = _sqlCtlBasicSetting.ControllerBasicSettingModel;
        }

        /// <summary>コントローラの基本設定を更新する</summary>
        public void SetControllerBasicSetting(ControllerBasicSettingModel model)
        {
            // The model must be assigned before the transaction runs, because the callback
            // receives only the connection and the property is its only route to the data.
            _sqlCtlBasicSetting.ControllerBasicSettingModel = model;
            SQLiteDBConnection.ExecTransCommand(_sqlCtlBasicSetting.SetControllerBasicSetting);
        }

        public void Dispose()
        {
            _sqlCtlBasicSetting.Dispose();
        }
    }
}
