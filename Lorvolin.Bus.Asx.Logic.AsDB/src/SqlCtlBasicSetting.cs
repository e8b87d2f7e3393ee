/*
 * Reads and updates the controller connection mode, address and key in T_MCONTROLLER_BASIC_SETTING
 * through an SQLiteDBConnection supplied by the caller. The ControllerBasicSettingModel property
 * carries data both ways. The get path replaces it with a model built from the selected rows. The
 * set path validates it and passes it to a private update, which writes its three values and
 * stores the outcome in Result. InitializeComponent builds the commands once, and each call
 * overwrites their parameter values.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// コントローラの基本設定のSQL処理クラス
    /// </summary>
    public class SqlCtlBasicSetting : System.ComponentModel.Component
    {
        #region メンバ変数

        /// <summary>
        /// Holds -9999 while an update runs or after it threw, -2 when ExecCommand returned 0, and
        /// 0 on success; the get path never changes it.
        /// </summary>
        private int _result;
        /// <summary>
        /// Stays null until assigned or until a get reads at least one row.
        /// </summary>
        private ControllerBasicSettingModel _controllerBasicSettingModel;

        private System.ComponentModel.IContainer components = null;
        private System.Data.SQLite.SQLiteCommand sqlGetControllerBasicSetting;
        private System.Data.SQLite.SQLiteCommand sqlUpdateControllerBasicSetting;

        #endregion

        #region プロパティ

        /// <summary>
        /// 戻り値
        /// 値はDBConnection.ExecCommand関数と同じ
        /// </summary>
        public int Result
        {
            get { return _result; }
            set { _result = value; }
        }

        /// <summary>
        /// コントローラの基本設定値を取得する
        /// </summary>
        public ControllerBasicSettingModel ControllerBasicSettingModel
        {
            get { return _controllerBasicSettingModel; }
            set { _controllerBasicSettingModel = value; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlCtlBasicSetting()
        {
            InitializeComponent();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コントローラの基本設定を更新する
        /// </summary>
        /// <param name="connection">DBConnection</param>
        public void SetControllerBasicSetting(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlCtlBasicSetting.SetControllerBasicSetting()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (_controllerBasicSettingModel == null)
            {
                throw new ArgumentNullException("_controllerBasicSettingModel");
            }
            
            // 登録
            this.UpdateControllerBasicSetting(connection);
        }

        /// <summary>
        ///　コントローラの基本設定を取得する
        /// </summary>
        /// <param name="connection">DBConnection</param>
        public void GetControllerBasicSetting(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlCtlBasicSetting.GetControllerBasicSetting()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            System.Data.SQLite.SQLiteDataReader dr = null;
            try
            {
                // 取得
                dr = connection.ExecQuery(this.sqlGetControllerBasicSetting, 0, 1000);

                // データチェック
                if (dr.HasRows)
                {
                    // Each row rebuilds the model, so with several rows the last one read wins;
                    // with no rows the previous model, or null, stays.
                    while (dr.Read()) 
                    {
                        _controllerBasicSettingModel = new ControllerBasicSettingModel()
                            {
                                ConnectionMode = Convert.ToInt32(dr["CONNECTION_MODE"]),
                                IPAddress = Convert.ToString(dr["CU980_IPADDRESS"]),
                                ConnectionKey = Convert.ToString(dr["CONNECTION_KEY"])
                            };

                    }
                }

            }
            finally
            {
                // There is no catch here, so query or conversion errors propagate without being
                // logged once the reader is closed.
                if (dr != null) dr.Close();
            }
        }

        /// <summary>
        /// コントローラの基本設定を更新する
        /// </summary>
        /// <param name="connection">DBConnection</param>
        private void UpdateControllerBasicSetting(SQLiteDBConnection connection)
        {
            APLog.Print("AsDB", APLog.LogLevel.DEBUG, "SqlCtlBasicSetting.UpdateControllerBasicSetting()");
            
            // 戻り値
            Result = -9999;

            // Result is already -9999 at this point, so a null-argument throw still leaves it
            // marking failure.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            if (_controllerBasicSettingModel == null)
            {
                throw new ArgumentNullException("_controllerBasicSettingModel");
            }

            try
            {
                // パラメータ値
                System.Data.SQLite.SQLiteCommand cmd = sqlUpdateControllerBasicSetting;

                // The UPDATE has no WHERE clause, so these three values are written to every row
                // in the table.
                cmd.Parameters["@connectionMode"].Value = _controllerBasicSettingModel.ConnectionMode;
                cmd.Parameters["@cu980Ipaddress"].Value = _controllerBasicSettingModel.IPAddress;
                cmd.Parameters["@connectionKey"].Value = _controllerBasicSettingModel.ConnectionKey;

                // 更新
                if (connection.ExecCommand(cmd, 0, 1000) == 0)
                {
                    // A return of 0 from ExecCommand maps to -2, and any other value maps to 0.
                    Result = -2;
                }
                else
                {
                    Result = 0;
                }

            }
            catch
            {
                throw;
            }
        }

        #endregion

        #region コンポーネント

        /// <summary>
        /// 使用中のリソースを解放する
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and the container exists; the
            // base Component then completes disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The update's parameters are typed Byte with size 1 for the mode and String with size 50
        /// for the address and key. The select reads all columns, and GetControllerBasicSetting
        /// picks CONNECTION_MODE, CU980_IPADDRESS and CONNECTION_KEY by name.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlCtlBasicSetting));
            this.sqlGetControllerBasicSetting = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateControllerBasicSetting = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlGetControllerBasicSetting
            // 
            this.sqlGetControllerBasicSetting.CommandText = "SELECT * FROM T_MCONTROLLER_BASIC_SETTING";
            // 
            // sqlUpdateControllerBasicSetting
            // 
            this.sqlUpdateControllerBasicSetting.CommandText = "UPDATE T_MCONTROLLER_BASIC_SETTING SET CONNECTION_MODE = @connectionMode, CU980_IPADDRESS = @cu980Ipaddress, CONNECTION_KEY = @connectionKey";
            this.sqlUpdateControllerBasicSetting.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@connectionMode", System.Data.DbType.Byte, 1, "CONNECTION_MODE"),
            new System.Data.SQLite.SQLiteParameter("@cu980Ipaddress", System.Data.DbType.String, 50, "CU980_IPADDRESS"),
            new System.Data.SQLite.SQLiteParameter("@connectionKey", System.Data.DbType.String, 50, "CONNECTION_KEY")});
        }

        #endregion
    }
}
