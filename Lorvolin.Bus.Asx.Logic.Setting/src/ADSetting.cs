/*
 * Reads, updates and checks the Active Directory connection settings through a SqlADSetting helper
 * held in a field. Each public method hands one of the helper's transaction methods to
 * SQLiteDBConnection.ExecTransCommand and then reads the result back from the helper's properties,
 * so a property is only meaningful after its matching call. SetADSetting swaps in a fresh helper,
 * and Dispose releases whichever one is current.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// Active Directory設定のクラス
    /// </summary>
    public class ADSetting : IDisposable
    {
        #region メンバ変数
        /// <summary>
        /// Shared by all three methods and replaced by SetADSetting; Dispose sets it to null, so no
        /// other method may be called after Dispose.
        /// </summary>
        private SqlADSetting _sqlADSetting;
        #endregion

        #region ADSettingメソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ADSetting()
        {
            _sqlADSetting = new SqlADSetting();
        }

        /// <summary>
        /// Active Directory設定を取得
        /// </summary>
        public int GetADSetting(out ADConnectModel adConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "Setting.GetADSetting()");

            SQLiteDBConnection.ExecTransCommand(_sqlADSetting.GetADConnectExecTrans);

            // GetADConnectExecTrans builds a new model on every call, and leaves it at default
            // values when the table has no rows.
            adConnect = _sqlADSetting.ADConnectSetting;

            return 0;
        }

        /// <summary>
        /// Active Directory設定値の変更(更新)
        /// </summary>
        public int SetADSetting(ADConnectModel adConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "Setting.SetADSetting()");

            // A fresh helper carries the caller's model into UpdateADConnectInfo, which reads
            // every field from it, so adConnect must not be null.
            _sqlADSetting = new SqlADSetting();

            _sqlADSetting.ADConnectSetting = adConnect;

            SQLiteDBConnection.ExecTransCommand(_sqlADSetting.UpdateADConnectInfo);

            return 0;
        }

        /// <summary>
        /// Active Directoryが使用可能かどうかチェックする
        /// </summary>
        public bool CheckActiveDirectoryEnable()
        {
            APLog.Print("TRACE", APLog.LogLevel.Debug, "Setting.GetADSetting()");

            SQLiteDBConnection.ExecTransCommand(_sqlADSetting.CheckADEnableExecTrans);

            // When the table has no rows the flag keeps its previous value, which is false on a
            // new helper.
            return _sqlADSetting.ADEnable;
        }

        /// <summary>
        /// リソースを解放します
        /// （IDisposableインターフェースの実装のためのパブリック メソッド）
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースを解放します
        /// （IDisposableインターフェースの実装のためのボーチャル メソッド）
        /// </summary>
        /// <param name="disposing">disposeメソッドから呼ばれたときはTrue</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_sqlADSetting != null)
                {
                    _sqlADSetting.Dispose();
                    _sqlADSetting = null;
                }
            }
        }

        #endregion
    }
}
