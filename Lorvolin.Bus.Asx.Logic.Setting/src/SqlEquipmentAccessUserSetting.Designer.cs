using System;
using System.Data;
using System.Data.SQLite;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 設備アクセスユーザ設定アクセスレベルクラス(SQL専用)。<br />
    /// T_MEQUIP_ACC_LEVELへアクセスする。<br />
    /// </summary>
    public partial class SqlEquipmentAccessUserSetting : System.ComponentModel.Component
    {

        /// <summary>
        /// N.0 デフォルトコンストラクタ。<br />
        /// </summary>
        public SqlEquipmentAccessUserSetting()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// N.1 コンストラクタ。<br />
        /// </summary>
        /// <param name="container">container</param>
        public SqlEquipmentAccessUserSetting(System.ComponentModel.IContainer container)
        {
            ///
            /// This call is required by the Windows.Forms Designer.
            ///
            container.Add(this);
            InitializeComponent();
        }
        
        /// <summary>
        /// DB処理(設備アクセスユーザ設定のアクセスレベル情報取得)。<br />
        /// </summary>
        /// <param name="connection">connection</param>
        /// <exception cref="Lorvolin.Bus.Asx.Logic.AsDB.DBCommon.DBExecuteException">
        ///     DB操作で失敗した場合。<br />
        /// </exception>
        /// <exception cref="System.Data.SQLite.SQLiteException">
        ///     SQLite操作で失敗した場合。<br />
        /// </exception>
        /// <exception cref="System.ArgumentNullException">
        ///     引数に渡されたSQLiteDBコネクションが不正な場合。
        /// </exception>
        public void GetEquipmentAccessLevelInfoExecTrans(SQLiteDBConnection connection)
        {

            if (connection == null)
            {
                throw new ArgumentNullException();
            }

            SQLiteDataReader sqlReader = null;

            try
            {
                #region アクセスレベル情報

                sqlReader = connection.ExecQuery(this.sqlGetEquipmentAccessLevelInfo, 0, SQLiteDBConnection.INFINITE_TIMEOUT);
                this.equipmentAccessLevelSettingDS.T_MEQUIP_ACC_LEVEL.Load(sqlReader);
                sqlReader.Close();

                #endregion アクセスレベル情報
            }
            catch (SQLiteException ex)
            {
                APLog.Print(APDef.Module.SQLTRACE, APLog.LogLevel.Error, ex.ToString());
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print(APDef.Module.SQLTRACE, APLog.LogLevel.Error, ex.ToString());
                throw;
            }
        }
        
        /// <summary>
        /// DB処理(設定した管理者ユーザのアクセスレベル情報取得)
        /// </summary>
        /// <param name="connection">connection</param>
        /// <exception cref="Lorvolin.Bus.Asx.Logic.AsDB.DBCommon.DBExecuteException">
        ///     DB操作で失敗した場合。<br />
        /// </exception>
        /// <exception cref="System.Data.SQLite.SQLiteException">
        ///     SQLite操作で失敗した場合。<br />
        /// </exception>
        /// <exception cref="System.ArgumentNullException">
        ///     引数に渡されたSQLiteDBコネクションが不正な場合。
        /// </exception>
        public void GetAdminEquipmentAccessLevelInfoExecTrans(SQLiteDBConnection connection)
        {

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SQLiteDataReader sqlReader = null;
            SQLiteCommand sqlCmd = null;
            try
            {
                #region 管理者ユーザのアクセスレベル種類取得
                sqlCmd = this.sqlGetAdminUserAccessLevel;
                sqlCmd.Parameters["@pDEL_FLG"].Value = (Int16)DeleteFlgDef.DelFlgValue.Valid;
                sqlCmd.Parameters["@pDELETE_ENABLE_FLG"].Value = 0;// 管理者は削除不可 
                sqlReader = connection.ExecQuery(sqlCmd, 0, SQLiteDBConnection.INFINITE_TIMEOUT);

                while (sqlReader.Read())
                {
                    // adminUserAccessLevelが未設定の場合
                    if (this.adminUserAccessLevel == -1)
                    {
                        this.adminUserAccessLevel = sqlReader.GetInt32(sqlReader.GetOrdinal("ACCESS_LEVEL"));
                    }
                    else
                    {
                        throw new InvalidOperationException();
                    }
                }
                sqlReader.Close();

                #endregion アクセスレベル情報
            }
            catch (SQLiteException ex)
            {
                APLog.Print(APDef.Module.SQLTRACE, APLog.LogLevel.Error, ex.ToString());
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print(APDef.Module.SQLTRACE, APLog.LogLevel.Error, ex.ToString());
                throw;
            }
            finally
            {
                if (sqlCmd != null)
                {
                    sqlCmd.Cancel();
                    sqlCmd = null;
                }
            }
        }

        /// <summary>
        /// DB処理(設備アクセスユーザ設定のアクセスレベル情報更新)。<br />
        /// </summary>
        /// <param name="connection">connection</param>
        /// <exception cref="Lorvolin.Bus.Asx.Logic.AsDB.DBCommon.DBExecuteException">
        ///     DB操作で失敗した場合。<br />
        /// </exception>
        /// <exception cref="System.Data.SQLite.SQLiteException">
        ///     SQLite操作で失敗した場合。<br />
        /// </exception>
        /// <exception cref="System.ArgumentNullException">
        ///     引数に渡されたSQLiteDBコネクションが不正な場合。
        /// </exception>
        public void UpdateEquipmentAccessLevelInfoExecTrans(SQLiteDBConnection connection)
        {

            if (connection == null)
            {
                throw new ArgumentNullException();
            }

            SQLiteDataReader sqlReader = null;

            try
            {
                #region アクセスレベル情報

                foreach (EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow lvRow in
                    equipmentAccessLevelSettingDS.T_MEQUIP_ACC_LEVEL.Rows)
                {
                    if (lvRow.RowState == DataRowState.Added)
                    {
                        // パラメータ設定
                        sqlInsertEquipmentAccessLevelInfo.Parameters["@pACCESS_LEVEL"].Value = lvRow.ACCESS_LEVEL;
                        sqlInsertEquipmentAccessLevelInfo.Parameters["@pEQUIPMENT_LOG_ID"].Value = lvRow.EQUIPMENT_LOG_ID;
                        sqlInsertEquipmentAccessLevelInfo.Parameters["@pEQUIPMENT_LOG_PASS"].Value = lvRow.EQUIPMENT_LOG_PASS;
                        sqlInsertEquipmentAccessLevelInfo.Parameters["@pDELETE_ENABLE_FLG"].Value = lvRow.DELETE_ENABLE_FLG;

                        sqlReader = connection.ExecQuery(sqlInsertEquipmentAccessLevelInfo, 0, SQLiteDBConnection.INFINITE_TIMEOUT);
                        sqlReader.Close();
                    }
                    else if (lvRow.RowState == DataRowState.Modified)
                    {
                        // パラメータ設定
                        sqlUpdateEquipmentAccessLevelInfo.Parameters["@pEQUIPMENT_LOG_ID"].Value = lvRow.EQUIPMENT_LOG_ID;
                        sqlUpdateEquipmentAccessLevelInfo.Parameters["@pEQUIPMENT_LOG_PASS"].Value = lvRow.EQUIPMENT_LOG_PASS;
                        sqlUpdateEquipmentAccessLevelInfo.Parameters["@pDELETE_ENABLE_FLG"].Value = lvRow.DELETE_ENABLE_FLG;
                        sqlUpdateEquipmentAccessLevelInfo.Parameters["@pACCESS_LEVEL"].Value = lvRow.ACCESS_LEVEL;

                        sqlReader = connection.ExecQuery(sqlUpdateEquipmentAccessLevelInfo, 0, SQLiteDBConnection.INFINITE_TIMEOUT);
                        sqlReader.Close();
                    }
                    else if (lvRow.RowState == DataRowState.Deleted)
                    {
                        // パラメータ設定
                        sqlDeleteEquipmentAccessLevelInfo.Parameters["@pACCESS_LEVEL"].Value = lvRow["ACCESS_LEVEL", DataRowVersion.Original];

                        sqlReader = connection.ExecQuery(sqlDeleteEquipmentAccessLevelInfo, 0, SQLiteDBConnection.INFINITE_TIMEOUT);
                        sqlReader.Close();
                    }
                    else
                    {
                        continue;
                    }
                }

                #endregion アクセスレベル情報
            }
            catch (SQLiteException ex)
            {
                APLog.Print(APDef.Module.SQLTRACE, APLog.LogLevel.Error, ex.ToString());
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print(APDef.Module.SQLTRACE, APLog.LogLevel.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// DB処理(設備アクセスユーザ設定のアクセスレベル情報使用状況取得)。<br />
        /// 作成したテーブルを利用しJOINを行い使用状況を取得する。<br />
        /// </summary>
        /// <param name="connection">connection</param>
        /// <exception cref="Lorvolin.Bus.Asx.Logic.AsDB.DBCommon.DBExecuteException">
        ///     DB操作で失敗した場合。<br />
        /// </exception>
        /// <exception cref="System.Data.SQLite.SQLiteException">
        ///     SQLite操作で失敗した場合。<br />
        /// </exception>
        /// <exception cref="System.ArgumentNullException">
        ///     引数に渡されたSQLiteDBコネクションが不正な場合。
        /// </exception>
        public void GetEquipmentAccessLevelUsage(SQLiteDBConnection connection)
        {

            if (connection == null)
            {
                throw new ArgumentNullException();
            }

            SQLiteDataReader sqlReader = null;
            
            this.equipmentAccessLevelUsage = EquipmentAccessUserUsageStatus.NotUsed;
            string lvAuthorityText = sqlGetOperationAuthority.CommandText;
            string lvResourceText = sqlGetResource.CommandText;

            try
            {
                #region 装置権限マスタ

                // 装置権限マスタSQL
                sqlGetOperationAuthority.Parameters["@pDEL_FLG"].Value = (Int16)DeleteFlgDef.DelFlgValue.Valid;
                sqlReader = connection.ExecQuery(sqlGetOperationAuthority, 0, SQLiteDBConnection.INFINITE_TIMEOUT);

                if (sqlReader.HasRows)
                {
                    this.equipmentAccessLevelUsage = EquipmentAccessUserUsageStatus.UsedIn1st;
                    sqlReader.Close();
                    sqlGetOperationAuthority.Parameters["@pDEL_FLG"].Value = (Int16)DeleteFlgDef.DelFlgValue.Invalid;
                    sqlGetOperationAuthority.CommandType = System.Data.CommandType.Text;
                    sqlGetOperationAuthority.CommandText = sqlGetOperationAuthority.CommandText.Replace("=@pDEL_FLG", "<>@pDEL_FLG");
                    sqlGetResource.CommandText = sqlGetResource.CommandText.Replace("=@pDEL_FLG", "<>@pDEL_FLG");
                    sqlReader = connection.ExecQuery(sqlGetOperationAuthority, 0, SQLiteDBConnection.INFINITE_TIMEOUT);

                    if (sqlReader.Read())
                    {
                        Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print(APDef.Module.SQLTRACE, APLog.LogLevel.Trace, "装置権限マスタ(論理削除ユーザID): " + sqlReader["DELETED_USER_ID"].ToString());
                        Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print(APDef.Module.SQLTRACE, APLog.LogLevel.Trace, "装置権限マスタ(論理削除ユーザID): " + sqlReader["DELETED_USER_ID"].ToString());

                    }

                    sqlReader.Close();

                    return;
                }
                sqlReader.Close();

                #endregion 装置権限マスタ

                #region リソース管理テーブル

                // リソース管理SQL
                // DELETE_ENABLE_FLGで操作制限のあるものの取得
                sqlGetResource.Parameters["@pDEL_FLG"].Value = (Int16)DeleteFlgDef.DelFlgValue.Valid;
                sqlGetResource.Parameters["@pMODULE_USE_FLG"].Value = 1;
                sqlGetResource.Parameters["@pDELETE_ENABLE_FLG"].Value = 0;
                sqlReader = connection.ExecQuery(sqlGetResource, 0, SQLiteDBConnection.INFINITE_TIMEOUT);

                if (sqlReader.HasRows)
                {
                    this.equipmentAccessLevelUsage = EquipmentAccessUserUsageStatus.UsedIn2nd;

                    return;
                }
                sqlReader.Close();

                #endregion リソース管理テーブル

                #region 設備アクセスユーザ設定情報

                // 設備アクセスユーザアクセスレベル情報SQL
                sqlGetEquipmentAccessLevelInfo.Parameters["@pDEL_FLG"].Value = (Int16)DeleteFlgDef.DelFlgValue.Valid;
                // 結果件数が2件以上あった場合は値が存在する
                //   外部結合をして結果の○件目以降に値があるかを検索
                sqlGetEquipmentAccessLevelInfo.Parameters["@pRECORD_NO"].Value = equipmentAccessLevelSettingDS.T_MEQUIP_ACC_LEVEL.Rows.Count + 1;
                sqlReader = connection.ExecQuery(sqlGetEquipmentAccessLevelInfo, 0, SQLiteDBConnection.INFINITE_TIMEOUT);

                if (sqlReader.Read())
                {
                    this.equipmentAccessLevelUsage = EquipmentAccessUserUsageStatus.UsedIn3rd;

                    return;
                }

                #endregion 設備アクセスユーザ設定情報
            }
            catch (SQLiteException ex)
            {
                APLog.Print(APDef.Module.SQLTRACE, APLog.LogLevel.Error, ex.ToString());
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print(APDef.Module.SQLTRACE, APLog.LogLevel.Error, ex.ToString());
                throw;
            }
            finally
            {
                if (sqlReader != null && !sqlReader.IsClosed)
                {
                    sqlReader.Close();
                }
                sqlGetOperationAuthority.CommandText = lvAuthorityText;
                sqlGetResource.CommandText = lvResourceText;

                // 作成したテーブルを全て削除
                sqlDeleteEquipmentAccessLevelInfoTable1.ExecuteNonQuery();
                sqlDropEquipmentAccessLevelInfoTable1.ExecuteNonQuery();
                sqlDeleteEquipmentAccessLevelInfoTable2.ExecuteNonQuery();
                sqlDropEquipmentAccessLevelInfoTable2.ExecuteNonQuery();
            }
        }
    }
}
