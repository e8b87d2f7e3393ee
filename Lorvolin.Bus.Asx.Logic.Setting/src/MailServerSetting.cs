/*
 * Gives callers RetValue-based access to the stored mail server settings by delegating to an owned
 * SqlMailServerSetting. Each public method hands one of that object's methods to
 * SQLiteDBConnection.ExecTransCommand. It then reads the object's Info or ReturnData to pick the
 * result code. Dispose releases the owned object and sets the field to null, so neither method can
 * be called afterwards.
 */
using System;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// メールサーバー設定DB処理クラス
    /// </summary>
    public class MailServerSetting : IDisposable
    {
        #region コンストラクタ
        /// <summary>
        /// constructor
        /// </summary>
        public MailServerSetting()
        {
            // This instance serves GetMailServerSetting until the first update replaces it.
            this._sqlMailServerSetting = new SqlMailServerSetting();
        }
        #endregion

        /// <summary>
        /// メールサーバー更新情報格納用
        /// </summary>
        private SqlMailServerSetting _sqlMailServerSetting;

        /// <summary>
        /// mailServerSettingを取得します
        /// </summary>
        /// <param name="info">MailServerSettingの情報</param>
        /// <returns>処理の成否</returns>
        public RetValue GetMailServerSetting(out MailServerSettingModel info)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "MailServerSetting.GetMailServerSetting()");

            // Once the query returns a reader, the callback replaces Info with a freshly built
            // model, so Info reflects this read rather than earlier data.
            SQLiteDBConnection.ExecTransCommand(_sqlMailServerSetting.GetMailServerSetting, 0, 1000, false);

            info = _sqlMailServerSetting.Info;
            // Only a null Info gives SettingError. A query with no rows still yields a non-null
            // model holding default values, which counts as SettingNormal.
            return info != null ? RetValue.SettingNormal : RetValue.SettingError;
        }

        /// <summary>
        /// MailServerSetting更新
        /// </summary>
        /// <param name="info">更新情報</param>
        /// <returns>処理成否</returns>
        public RetValue UpdateMailServerSetting(MailServerSettingModel info)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "MailServerSetting.UpdateMailServerSetting()");

            // A fresh instance keeps an earlier call's ReturnData from carrying over. ReturnData
            // becomes SettingNormal only after the update command has run, and any other value
            // maps to SettingErrorDBOp.
            _sqlMailServerSetting = new SqlMailServerSetting();
            _sqlMailServerSetting.Info = info;
            SQLiteDBConnection.ExecTransCommand(_sqlMailServerSetting.UpdateMailServerSetting, 0, 1000, false);

            return _sqlMailServerSetting.ReturnData == RetValue.SettingNormal ? RetValue.SettingNormal : RetValue.SettingErrorDBOp;
        }

        #region プロテクテッドメソッド
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                if (_sqlMailServerSetting != null)
                {
                    _sqlMailServerSetting.Dispose();
                    _sqlMailServerSetting = null;
                }
            }
        }
        #endregion
    }
}
