/*
 * Manages equipment access levels in T_MEQUIP_ACC_LEVEL through a typed DataSet that serves as an
 * in-memory working copy. A Get method clears and reloads the table. Callers then edit rows, and
 * UpdateEquipmentAccessLevelInfoExecTrans replays the row states as SQL: it deletes removed levels
 * after moving their T_MUSER users to the admin level, inserts added rows, and updates modified
 * ones, in that order. Parameters of the designer-built commands are filled from a DataRow by
 * matching SourceColumn names. GetEquipmentAccessLevelUsage counts T_MUSER rows for the first
 * loaded level, so the table must be loaded first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Data.SQLite;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// SqlEquipmentAccessLevelSetting のクラス宣言
    /// </summary>
    public class SqlEquipmentAccessUserSetting : System.ComponentModel.Component
    {
        #region Private メンバー変数宣言

        /// <summary>
        /// 無効アクセスレベル。アクセスレベルが使われていないことを表す。
        /// </summary>
        public const int InvalidAccessLevel = -1;

        /// <summary>
        /// Holds the result of the last GetEquipmentAccessLevelUsage call; until that method runs
        /// it keeps the enum's default value.
        /// </summary>
        private EquipmentAccessUserUsageStatus _equipmentAccessLevelUsage;

        #endregion

		#region コントロール宣言

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Commands are created once and reused, so parameter values from a previous call stay set
		/// until they are overwritten.
		/// </summary>
		private System.Data.SQLite.SQLiteConnection sqlDummyCon;
		private SQLiteCommand sqlGetEquipmentAccessLevelInfo;
		private SQLiteCommand sqlInsertEquipmentAccessLevelInfo;
		private SQLiteCommand sqlUpdateEquipmentAccessLevelInfo;
		private SQLiteCommand sqlDeleteEquipmentAccessLevelInfo;
		private SQLiteCommand sqlGetEquipmentAccessLevelUsageFromUser;
		private SQLiteCommand sqlUpdateUserInfo;
		/// <summary>
		/// Working copy shared by every method: loads replace its contents, and the update method
		/// reads its row states.
		/// </summary>
		private EquipmentAccessUserSettingDataSet equipmentAccessLevelSettingDs;
        private SQLiteCommand sqlGetAdminEquipmentAccessLevelInfo;

		#endregion

		#region Constructor
    
        public SqlEquipmentAccessUserSetting()
		{
			// この呼び出しは、コンポーネント デザイナで必要です。
			InitializeComponent();
		}

        public SqlEquipmentAccessUserSetting(System.ComponentModel.IContainer container)
		{
			///
			/// Windows フォーム デザイナ サポートに必要です。
			///
			container.Add((System.ComponentModel.IComponent)this);

			// この呼び出しは、コンポーネント デザイナで必要です。
			InitializeComponent();
		}

        #endregion

        #region プロパティー

        public EquipmentAccessUserSettingDataSet EquipmentAccessLevelSettingDS
        {
            get{ return this.equipmentAccessLevelSettingDs; }
        }

        public EquipmentAccessUserUsageStatus EquipmentAccessLevelUsage
        {
            get { return this._equipmentAccessLevelUsage; }
        }

        /// <summary>
        /// アドミンユーザーのアクセスレベル
        /// </summary>
        public int AdminUserAccessLevel
        {
            // Takes the admin level from the first row whose DELETE_ENABLE_FLG is false. A Select
            // with only a filter returns current rows, so rows marked Deleted are ignored; when
            // nothing matches, the result is InvalidAccessLevel (-1).
            get
            {
                EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELDataTable equipmentAccessUserDataTable
                    = this.equipmentAccessLevelSettingDs.T_MEQUIP_ACC_LEVEL;

                string filterExpression = string.Format("{0} = false", equipmentAccessUserDataTable.DELETE_ENABLE_FLGColumn.ColumnName);
                var rows = (EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow[])equipmentAccessUserDataTable.Select(filterExpression);

                if (rows.Length != 0)
                {
                    return rows[0].ACCESS_LEVEL;
                }
                else
                {
                    return SqlEquipmentAccessUserSetting.InvalidAccessLevel;
                }

            }
        }

        #endregion

        #region internal メソッド

        //アクセスレベル情報の取得
        internal void GetEquipmentAccessLevelInfoExecTrans(SQLiteDBConnection dbConnect)
        {
            // Replaces the table contents with the rows returned by the SELECT on
            // T_MEQUIP_ACC_LEVEL.
            APLog.Print(APLog.LOGTRACE, APLog.LogLevel.NORMAL, "SqlEquipmentAccessLevelSetting.GetEquipmentAccessLevelInfoExecTrans()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            using (var reader = dbConnect.ExecQuery(this.sqlGetEquipmentAccessLevelInfo))
            {
                //アクセスレベル情報の取得
                this.equipmentAccessLevelSettingDs.T_MEQUIP_ACC_LEVEL.Clear();
                // Clearing first keeps Load from merging with old rows. The loaded rows start as
                // Unchanged, so later edits show up as Added, Modified or Deleted for the update
                // method.
                this.equipmentAccessLevelSettingDs.T_MEQUIP_ACC_LEVEL.Load(reader);
            }
        }

        /// <summary>
        /// アクセスレベル情報の登録・更新
        /// </summary>
        /// <param name="dbConnect"></param>
        internal void UpdateEquipmentAccessLevelInfoExecTrans(SQLiteDBConnection dbConnect)
        {
            // Replays pending DataSet changes against the database. Deleting first lets an added
            // row reuse the ACCESS_LEVEL of a removed one. Row states are not accepted here, so a
            // second run without AcceptChanges repeats the same statements.
            APLog.Print(APLog.LOGTRACE, APLog.LogLevel.NORMAL, "SqlEquipmentAccessLevelSetting.UpdateEquipmentAccessLevelInfoExecTrans()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            /*
             * まず、削除処理
             */
            DeleteTMEquipmentAccessLevel(dbConnect);

            /*
             * 追加はその後
             */
            InsertTMEquipmentAccessLevel(dbConnect);

            /*
             * 更新は最後
             */
            UpdateTMEquipmentAccessLevel(dbConnect);
        }

        /// <summary>
        /// Sets the usage status for the first row of the loaded table. Rows[0] requires the table
        /// to be loaded and non-empty; otherwise IndexOutOfRangeException is thrown before any
        /// query runs.
        /// </summary>
        internal void GetEquipmentAccessLevelUsage(SQLiteDBConnection dbConnect)
        {

            APLog.Print(APLog.LOGTRACE, APLog.LogLevel.NORMAL, "SqlEquipmentAccessLevelSetting.GetEquipmentAccessLevelUsage()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            // Reset first so that a UsedByUser result from an earlier call is not carried over.
            this._equipmentAccessLevelUsage = EquipmentAccessUserUsageStatus.NotUse;

            DataRow sourceRow = this.equipmentAccessLevelSettingDs.T_MEQUIP_ACC_LEVEL.Rows[0];
            SetSqlCommandParametersFromDataRow(this.sqlGetEquipmentAccessLevelUsageFromUser, sourceRow);


            using (var reader = dbConnect.ExecQuery(this.sqlGetEquipmentAccessLevelUsageFromUser))
            {
                try
                {
                    // COUNT(*) without GROUP BY returns exactly one row, so one Read reaches it.
                    // For example, three users on the level give USAGES = 3 and the status
                    // UsedByUser, while zero users leave NotUse.
                    reader.Read();
    
                    if (Convert.ToInt32(reader["USAGES"]) > 0)
                    {
                        this._equipmentAccessLevelUsage = EquipmentAccessUserUsageStatus.UsedByUser;
                    }
                }
                finally
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// Same reload as GetEquipmentAccessLevelInfoExecTrans, but with its query text taken from
        /// the component resources. It also replaces whatever the table held, so
        /// AdminUserAccessLevel and later updates see only its result.
        /// </summary>
        internal void GetAdminEquipmentAccessLevelInfoExecTrans(SQLiteDBConnection dbConnect)
        {
            APLog.Print(APLog.LOGTRACE, APLog.LogLevel.NORMAL, "SqlEquipmentAccessLevelSetting.GetAdminEquipmentAccessLevelInfoExecTrans()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            using (var reader = dbConnect.ExecQuery(this.sqlGetAdminEquipmentAccessLevelInfo))
            {
                //アクセスレベル情報の取得
                this.equipmentAccessLevelSettingDs.T_MEQUIP_ACC_LEVEL.Clear();
                this.equipmentAccessLevelSettingDs.T_MEQUIP_ACC_LEVEL.Load(reader);
            }
        }

        #endregion

        #region private メソッド

        /// <summary>
        /// Runs one INSERT for each row in the Added state, binding current values by column name.
        /// </summary>
        private void InsertTMEquipmentAccessLevel(SQLiteDBConnection dbConnect)
        {
            var rowsAdded
                = (EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow[])this.equipmentAccessLevelSettingDs.T_MEQUIP_ACC_LEVEL.Select("", "", DataViewRowState.Added);

            foreach (EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow row in rowsAdded)
            {
                SetSqlCommandParametersFromDataRow(this.sqlInsertEquipmentAccessLevelInfo, row);
                dbConnect.ExecCommand(this.sqlInsertEquipmentAccessLevelInfo);
            }

        }

        /// <summary>
        /// Runs one UPDATE for each Modified row. The helper binds every parameter with
        /// DataRowVersion.Default, because the version passed to it takes the place of each
        /// parameter's own SourceVersion setting.
        /// </summary>
        private void UpdateTMEquipmentAccessLevel(SQLiteDBConnection dbConnect)
        {
            var rowsModified
                = (EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow[])this.equipmentAccessLevelSettingDs.T_MEQUIP_ACC_LEVEL.Select("", "", DataViewRowState.ModifiedCurrent);

            foreach (EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow row in rowsModified)
            {
                SetSqlCommandParametersFromDataRow(this.sqlUpdateEquipmentAccessLevelInfo, row);
                dbConnect.ExecCommand(this.sqlUpdateEquipmentAccessLevelInfo);
            }
        }

        /// <summary>
        /// For each Deleted row, users in T_MUSER are first moved to the admin level and only then
        /// is the level row deleted, so no user is left on a removed level.
        /// </summary>
        private void DeleteTMEquipmentAccessLevel(SQLiteDBConnection dbConnect)
        {
            /*
             * cmdDeleteMEquipmentAccessLevelの更新パラメータを設定しておく。
             */
            this.sqlUpdateUserInfo.Parameters["@DEFAULT_ACCESS_LEVEL"].Value = this.AdminUserAccessLevel;


            var rowsDeleted
                = (EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow[])this.equipmentAccessLevelSettingDs.T_MEQUIP_ACC_LEVEL.Select("", "", DataViewRowState.Deleted);

            foreach (EquipmentAccessUserSettingDataSet.T_MEQUIP_ACC_LEVELRow row in rowsDeleted)
            {
                // Deleted rows must be read with DataRowVersion.Original because their current
                // values are no longer accessible. @DEFAULT_ACCESS_LEVEL has no SourceColumn, so
                // this binding keeps the admin level assigned before the loop, which is -1 when no
                // non-deletable row remains.
                SetSqlCommandParametersFromDataRow(this.sqlUpdateUserInfo, row, DataRowVersion.Original);
                dbConnect.ExecCommand(this.sqlUpdateUserInfo);

                SetSqlCommandParametersFromDataRow(this.sqlDeleteEquipmentAccessLevelInfo, row, DataRowVersion.Original);
                dbConnect.ExecCommand(this.sqlDeleteEquipmentAccessLevelInfo);
            }
        }

        /// <summary>
        /// DataRowVersion.Default gives current values for ordinary rows and proposed values while
        /// a row is being edited.
        /// </summary>
        private void SetSqlCommandParametersFromDataRow(SQLiteCommand command, DataRow sourceRow)
        {
            SetSqlCommandParametersFromDataRow(command, sourceRow, DataRowVersion.Default);
        }

        /// <summary>
        /// Copies each parameter's SourceColumn value from the row at the given version. Parameters
        /// with no matching column, including those with an empty SourceColumn, keep the value they
        /// already hold.
        /// </summary>
        private void SetSqlCommandParametersFromDataRow(SQLiteCommand command, DataRow sourceRow, DataRowVersion rowVer)
        {
            DataTable dataTable = sourceRow.Table;

            foreach (SQLiteParameter param in command.Parameters)
            {
                if (dataTable.Columns.Contains(param.SourceColumn))
                {
                    param.Value = sourceRow[param.SourceColumn, rowVer];
                }
            }
        }

        #endregion

        #region Component Designer generated code

		/// <summary>
		/// Dispose メソッドのオーバーライド
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components are released only on an explicit Dispose call, not during
			// finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。 
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlEquipmentAccessUserSetting));
            this.sqlDummyCon = new System.Data.SQLite.SQLiteConnection();
            this.sqlGetEquipmentAccessLevelInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlInsertEquipmentAccessLevelInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateEquipmentAccessLevelInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteEquipmentAccessLevelInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetEquipmentAccessLevelUsageFromUser = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateUserInfo = new System.Data.SQLite.SQLiteCommand();
            this.equipmentAccessLevelSettingDs = new Lorvolin.Bus.Asx.Logic.Setting.EquipmentAccessUserSettingDataSet();
            this.sqlGetAdminEquipmentAccessLevelInfo = new System.Data.SQLite.SQLiteCommand();
            ((System.ComponentModel.ISupportInitialize)(this.equipmentAccessLevelSettingDs)).BeginInit();
            // 
            // sqlDummyCon
            // 
            this.sqlDummyCon.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // sqlGetEquipmentAccessLevelInfo
            // 
            this.sqlGetEquipmentAccessLevelInfo.CommandText = "SELECT          ACCESS_LEVEL, EQUIPMENT_LOG_ID, EQUIPMENT_LOG_PASS, \r\n        " +
    "              DELETE_ENABLE_FLG, INS_DATETIME, UPD_DATETIME\r\nFROM            T_M" +
    "EQUIP_ACC_LEVEL";
            this.sqlGetEquipmentAccessLevelInfo.Connection = this.sqlDummyCon;
            // 
            // sqlInsertEquipmentAccessLevelInfo
            // 
            this.sqlInsertEquipmentAccessLevelInfo.CommandText = resources.GetString("sqlInsertEquipmentAccessLevelInfo.CommandText");
            this.sqlInsertEquipmentAccessLevelInfo.Connection = this.sqlDummyCon;
            this.sqlInsertEquipmentAccessLevelInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@ACCESS_LEVEL", System.Data.DbType.Int32, 4, "ACCESS_LEVEL"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_LOG_ID", System.Data.DbType.String, 14, "EQUIPMENT_LOG_ID"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_LOG_PASS", System.Data.DbType.String, 150, "EQUIPMENT_LOG_PASS"),
            new System.Data.SQLite.SQLiteParameter("@DELETE_ENABLE_FLG", System.Data.DbType.Boolean, 1, "DELETE_ENABLE_FLG")});
            // 
            // sqlUpdateEquipmentAccessLevelInfo
            // 
            this.sqlUpdateEquipmentAccessLevelInfo.CommandText = resources.GetString("sqlUpdateEquipmentAccessLevelInfo.CommandText");
            this.sqlUpdateEquipmentAccessLevelInfo.Connection = this.sqlDummyCon;
            this.sqlUpdateEquipmentAccessLevelInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_LOG_ID", System.Data.DbType.String, 14, "EQUIPMENT_LOG_ID"),
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_LOG_PASS", System.Data.DbType.String, 150, "EQUIPMENT_LOG_PASS"),
            new System.Data.SQLite.SQLiteParameter("@DELETE_ENABLE_FLG", System.Data.DbType.Boolean, 1, "DELETE_ENABLE_FLG"),
            new System.Data.SQLite.SQLiteParameter("@ACCESS_LEVEL", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACCESS_LEVEL", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlDeleteEquipmentAccessLevelInfo
            // 
            this.sqlDeleteEquipmentAccessLevelInfo.CommandText = "DELETE FROM T_MEQUIP_ACC_LEVEL\r\nWHERE           (ACCESS_LEVEL = @ACCESS_" +
    "LEVEL)";
            this.sqlDeleteEquipmentAccessLevelInfo.Connection = this.sqlDummyCon;
            this.sqlDeleteEquipmentAccessLevelInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@ACCESS_LEVEL", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACCESS_LEVEL", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlGetEquipmentAccessLevelUsageFromUser
            // 
            this.sqlGetEquipmentAccessLevelUsageFromUser.CommandText = "SELECT          COUNT(*) AS USAGES\r\nFROM            T_MUSER\r\nWHERE     " +
    "      (ACCESS_LEVEL = @ACCESS_LEVEL)";
            this.sqlGetEquipmentAccessLevelUsageFromUser.Connection = this.sqlDummyCon;
            this.sqlGetEquipmentAccessLevelUsageFromUser.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@ACCESS_LEVEL", System.Data.DbType.Int32, 4, "ACCESS_LEVEL")});
            // 
            // sqlUpdateUserInfo
            // 
            this.sqlUpdateUserInfo.CommandText = "UPDATE         T_MUSER\r\nSET                ACCESS_LEVEL = @DEFAULT_ACCESS_LEVEL" +
    "\r\nWHERE           (ACCESS_LEVEL = @ACCESS_LEVEL)";
            this.sqlUpdateUserInfo.Connection = this.sqlDummyCon;
            this.sqlUpdateUserInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@DEFAULT_ACCESS_LEVEL", System.Data.DbType.Int32, 4),
            new System.Data.SQLite.SQLiteParameter("@ACCESS_LEVEL", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ACCESS_LEVEL", System.Data.DataRowVersion.Original, null)});
            // 
            // equipmentAccessLevelSettingDs
            // 
            this.equipmentAccessLevelSettingDs.DataSetName = "EquipmentAccessLevelSettingDataSete";
            this.equipmentAccessLevelSettingDs.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // sqlGetAdminEquipmentAccessLevelInfo
            // 
            this.sqlGetAdminEquipmentAccessLevelInfo.CommandText = resources.GetString("sqlGetAdminEquipmentAccessLevelInfo.CommandText");
            this.sqlGetAdminEquipmentAccessLevelInfo.Connection = this.sqlDummyCon;
            ((System.ComponentModel.ISupportInitialize)(this.equipmentAccessLevelSettingDs)).EndInit();

		}

        #endregion

    }
}
