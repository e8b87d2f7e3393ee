/*
 * Loads and saves the layout settings list through one SqlLayoutSetting object, which is created
 * with the instance and freed by Dispose. GetLayoutSetting runs GetLayout and hands back that
 * object's LayoutSettingModel list. UpdateLayoutSetting stores the caller's list on the object
 * before running UpdateLayout, so the object carries data into and out of each command.
 */
using System;
using System.Collections.Generic;


namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// メインメニュー画面設定用クラス
    /// </summary>
    public class LayoutSetting : IDisposable
    {
        /// DBアクセス用クラス
        private SqlLayoutSetting _sqlLayoutSetting = new SqlLayoutSetting();

        #region コンストラクタ
        /// <summary>
        /// システムメイン設定クラス コンストラクタ
        /// </summary>
        public LayoutSetting()
        {
        }
        #endregion

        public void GetLayoutSetting(out List<LayoutSettingModel> layoutSettingModel)
        {
            FW.APLogLib.APLog.Print("TRACE", FW.APLogLib.APLog.LogLevel.TRACE, "LayoutSetting.GetSystemMainSetting()");

            FW.DBConnectionLib.SQLiteDBConnection.ExecTransCommand(this._sqlLayoutSetting.GetLayout, 0, 1000, false);
            // The caller receives the list held by the shared object, not a separate copy made
            // here.
            layoutSettingModel = this._sqlLayoutSetting.LayoutSettingModel;

        }

        public void UpdateLayoutSetting(List<LayoutSettingModel> LayoutSettingModel)
        {
            FW.APLogLib.APLog.Print("TRACE", FW.APLogLib.APLog.LogLevel.TRACE, "LayoutSetting.UpadateSystemMainSetting()");

            // The list must be assigned before the command runs, because UpdateLayout works on the
            // same object.
            this._sqlLayoutSetting.LayoutSettingModel = LayoutSettingModel;

            FW.DBConnectionLib.SQLiteDBConnection.ExecTransCommand(this._sqlLayoutSetting.UpdateLayout, 0, 1000, false);
        }

        #region Dispose Pattern
        /// <summary>
        ///		リソースの後始末
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///		リソースの後始末
        /// </summary>
        /// <param name="disposing">マネージ オブジェクトの後始末の有無</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Setting the field to null turns a second Dispose into a no-op.
                if (this._sqlLayoutSetting != null)
                {
                    this._sqlLayoutSetting.Dispose();
                    this._sqlLayoutSetting = null;
                }
            }
        }
        #endregion
    }
}
