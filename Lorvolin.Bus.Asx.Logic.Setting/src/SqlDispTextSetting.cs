/*
 * Reads and writes the display text settings stored in T_MSYSTEM_SETTING, using one
 * DispTextSettingModel as the shared buffer between the database and callers. The Get methods fill
 * the model from a SELECT. The Update methods copy model fields into designer-built parameterized
 * UPDATE commands and run them through the SQLiteDBConnection passed in. The camera text settings
 * (position, font size, flag) and the PcMor settings (flag, position) travel as separate read and
 * write pairs. Callers exchange values through DataDispTextSetting and check ReturnData after an
 * update.
 */
using System;
using System.Text;
using System.Data;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.AsDB;
using System.Data.SQLite;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// SqlDispTextSetting のクラス宣言
    /// </summary>
    public class SqlDispTextSetting : System.ComponentModel.Component

    {
        #region Private メンバー変数宣言

        /// <summary>
        /// Shared buffer: the Get methods write into it and the Update methods read from it, so
        /// replacing it through DataDispTextSetting changes what the next update writes.
        /// </summary>
        private DispTextSettingModel _dispTextSettingModel = new DispTextSettingModel();

        /// <summary>
        /// Set to NORMAL after each successful update; an exception leaves it at its previous
        /// value, and nothing in this class assigns any other value.
        /// </summary>
        private RetValue _returnData = RetValue.NORMAL;

		#endregion

		#region コントロール作成

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created once in InitializeComponent and reused on every update call, so parameter values
		/// from the last call stay set until overwritten.
		/// </summary>
		private System.Data.SQLite.SQLiteCommand sqlUpdateDispTextSetting;
		private System.Data.SQLite.SQLiteConnection sqlConnection1;
		private System.Data.SQLite.SQLiteCommand sqlUpdatePcMorDispTextSetting;

		#endregion

        #region プロパティー

        public DispTextSettingModel DataDispTextSetting
        {
            get
            {
                return _dispTextSettingModel;
            }
            set
            {
                _dispTextSettingModel = value;
            }
        }

        public RetValue ReturnData
        {
            get
            {
                return _returnData;
            }
            set
            {
                _returnData = value;
            }
        }
        
        #endregion

		#region Constructor / Destructor

		public SqlDispTextSetting()
		{
			// この呼び出しは、コンポーネント デザイナで必要です。
			InitializeComponent();
		}

        public SqlDispTextSetting(System.ComponentModel.IContainer container)
		{
			///
			/// Windows フォーム デザイナ サポートに必要です。
			///
			container.Add((System.ComponentModel.IComponent)this);

			// この呼び出しは、コンポーネント デザイナで必要です。
			InitializeComponent();
		}

		#endregion
	
        #region public メソッド
        
        /// <summary>
        /// 表示テキスト設定値取得
        /// </summary>
        /// <param name="dbConnect"></param>
        public void GetDispTextSettingExecTrans(SQLiteDBConnection dbConnect)
        {
            // Fills the camera text fields of the model from T_MSYSTEM_SETTING, with NULL columns
            // replaced by configured defaults inside the SQL before the conversions below see
            // them.
            APLog.Print(APLog.LOGTRACE, APLog.LogLevel.NORMAL, "SqlSystemSetting.UpdateSystemInfo()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            // Each CASE substitutes a default for a NULL column. The defaults are bound as
            // strings, so a NULL font size with a constant of "12" reads back as "12" and
            // Convert.ToInt32 yields 12; Convert.ToBoolean likewise needs "True" or "False" text
            // for the flag.
            string strGetSetting
                = "SELECT "
                  + "CASE WHEN DISP_TEXT_POSITION IS NULL THEN "
                  + "@defaultPosition"
                  + " ELSE DISP_TEXT_POSITION END AS DISP_TEXT_POSITION, "
                  + "CASE WHEN DISP_TEXT_FONT_SIZ IS NULL THEN "
                  + "@defaultFontSize"
                  + " ELSE DISP_TEXT_FONT_SIZ END AS DISP_TEXT_FONT_SIZ, "
                  + "CASE WHEN DISP_TEXT_FLG IS NULL THEN "
                  + "@defaultFlag"
                  + " ELSE DISP_TEXT_FLG END AS DISP_TEXT_FLG"
                  + " FROM T_MSYSTEM_SETTING";

            SQLiteDataReader reader = null;
            
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(strGetSetting);
                // The defaults are fetched from ConstantManager on every call, so a changed
                // constant applies to the next read.
                cmd.Parameters.AddWithValue("@defaultPosition", ConstantManager.Instance.GetAsString("CameraDispTextPosition"));
                cmd.Parameters.AddWithValue("@defaultFontSize", ConstantManager.Instance.GetAsString("CameraDispTextFontSize"));
                cmd.Parameters.AddWithValue("@defaultFlag", ConstantManager.Instance.GetAsString("CameraDispTextFlag"));

                reader = dbConnect.ExecQuery(cmd, 0, 1000);

                // Every row overwrites the same fields, so with several rows the last one wins;
                // with no rows the model keeps its previous values.
                while (reader.Read())
                {
                    _dispTextSettingModel.DispTextFlag = Convert.ToBoolean(reader["DISP_TEXT_FLG"]);
                    _dispTextSettingModel.DispTextFontSize = Convert.ToInt32(reader["DISP_TEXT_FONT_SIZ"]);
                    _dispTextSettingModel.DispTextPosition = Convert.ToInt32(reader["DISP_TEXT_POSITION"]);
                }
            }
            finally
            {
                // Closes the reader even when a conversion throws; the exception still propagates
                // to the caller.
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
        }

        /// <summary>
        /// Reads the PcMor flag and position into the model. Unlike the camera read there is no
        /// default substitution and the values are unboxed by direct cast, so each column must hold
        /// a non-null value that is already a bool and an int.
        /// </summary>
        public void GetPcMorDispTextSettingExecTrans(SQLiteDBConnection dbConnect)
        {
            APLog.Print(APLog.LOGTRACE, APLog.LogLevel.NORMAL, "SqlSystemSetting.GetPcMorTextSettingExecTrans()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            string strGetSetting
                = "SELECT "
                + "PCMOR_DISP_TEXT_FLG, "
                + "PCMOR_DISP_TEXT_POSITION "
                + "FROM T_MSYSTEM_SETTING";

            SQLiteDataReader reader = null;

            try
            {
                SQLiteCommand cmd = new SQLiteCommand(strGetSetting);

                reader = dbConnect.ExecQuery(cmd, 0, 1000);

                // Same row handling as the camera read: the last row wins, and no rows leave the
                // model unchanged.
                while (reader.Read())
                {
                    _dispTextSettingModel.PcMorDispTextFlag = (bool)reader["PCMOR_DISP_TEXT_FLG"];
                    _dispTextSettingModel.PcMorDispTextPosition = (int)reader["PCMOR_DISP_TEXT_POSITION"];
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
            }
        }

        /// <summary>
        /// 表示テキスト設定値保存
        /// </summary>
        /// <param name="dbConnect"></param>
        public void UpdateDispTextSettingExecTrans(SQLiteDBConnection dbConnect)
        {
            // Writes the camera text fields back through the designer-built UPDATE. That statement
            // has no WHERE clause, so every row of T_MSYSTEM_SETTING receives the same values.
            APLog.Print(APLog.LOGTRACE, APLog.LogLevel.NORMAL, "SqlSystemSetting.UpdateDispTextSettingExecTrans()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            try
            {
                SQLiteCommand sqlCommand = this.sqlUpdateDispTextSetting;
                
                // Values are assigned before each run because the command object is shared across
                // calls.
                sqlCommand.Parameters["@dispPosition"].Value = _dispTextSettingModel.DispTextPosition;
                sqlCommand.Parameters["@dispFontSize"].Value = _dispTextSettingModel.DispTextFontSize;
                sqlCommand.Parameters["@dispFlag"].Value = _dispTextSettingModel.DispTextFlag;

                dbConnect.ExecCommand(sqlCommand, 0, 1000);

                _returnData = RetValue.NORMAL;
            }
            catch (SQLiteException e)
            {
                // SQLite errors are logged at REPAIR level and rethrown with a bare throw, which
                // keeps the original stack for the caller that performs the rollback.
                StringBuilder strSQLTrace = new StringBuilder();
                strSQLTrace.Append(e.ToString());

                APLog.Print(APLog.SQLTRACE, APLog.LogLevel.REPAIR, strSQLTrace.ToString());

                //ロールバック
                throw;
            }
            catch (Exception e)
            {
                // Any other exception takes the same log-and-rethrow path.
                APLog.Print(APLog.SQLTRACE, APLog.LogLevel.REPAIR, e.ToString());

                //ロールバック
                throw;
            }        
        }

        /// <summary>
        /// PcMor counterpart of the camera update: copies the PcMor position and flag into its own
        /// UPDATE, which also has no WHERE clause, and follows the same logging, rethrow and
        /// ReturnData rules.
        /// </summary>
        public void UpdatePcMorDispTextSettingExecTrans(SQLiteDBConnection dbConnect)
        {
            APLog.Print(APLog.LOGTRACE, APLog.LogLevel.NORMAL, "SqlSystemSetting.UpdatePcMorDispTextSettingExexTrans()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            try
            {
                SQLiteCommand sqlCommand = this.sqlUpdatePcMorDispTextSetting;

                sqlCommand.Parameters["@pcMorDispPosition"].Value = _dispTextSettingModel.PcMorDispTextPosition;
                sqlCommand.Parameters["@pcMorDispFlag"].Value = _dispTextSettingModel.PcMorDispTextFlag;

                dbConnect.ExecCommand(sqlCommand, 0, 1000);

                _returnData = RetValue.NORMAL;
            }
            catch (SQLiteException e)
            {
                StringBuilder strSQLTrace = new StringBuilder();
                strSQLTrace.Append(e.ToString());

                APLog.Print(APLog.SQLTRACE, APLog.LogLevel.REPAIR, strSQLTrace.ToString());

                //ロールバック
                throw;
            }
            catch (Exception e)
            {
                APLog.Print(APLog.SQLTRACE, APLog.LogLevel.REPAIR, e.ToString());

                //ロールバック
                throw;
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
            this.sqlUpdateDispTextSetting = new System.Data.SQLite.SQLiteCommand();
            this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
            this.sqlUpdatePcMorDispTextSetting = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlUpdateDispTextSetting
            // 
            this.sqlUpdateDispTextSetting.CommandText = "UPDATE         T_MSYSTEM_SETTING\r\nSET                DISP_TEXT_POSITION = @dispPosition," +
    " DISP_TEXT_FONT_SIZ = @dispFontSize, \r\n                      DISP_TEXT_FLG = @dispF" +
    "lag";
            this.sqlUpdateDispTextSetting.Connection = this.sqlConnection1;
            this.sqlUpdateDispTextSetting.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@dispPosition", System.Data.DbType.Int32, 4, "DISP_TEXT_POSITION"),
            new System.Data.SQLite.SQLiteParameter("@dispFontSize", System.Data.DbType.Int32, 4, "DISP_TEXT_FONT_SIZ"),
            new System.Data.SQLite.SQLiteParameter("@dispFlag", System.Data.DbType.Boolean, 1, "DISP_TEXT_FLG")});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // sqlUpdatePcMorDispTextSetting
            // 
            this.sqlUpdatePcMorDispTextSetting.CommandText = "UPDATE          T_MSYSTEM_SETTING\r\nSET                  PCMOR_DISP_TEXT_POSITION = " +
    "@pcMorDispPosition, PCMOR_DISP_TEXT_FLG = @pcMorDispFlag";
            this.sqlUpdatePcMorDispTextSetting.Connection = this.sqlConnection1;
            this.sqlUpdatePcMorDispTextSetting.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@pcMorDispPosition", System.Data.DbType.Int32, 4, "PCMOR_DISP_TEXT_POSITION"),
            new System.Data.SQLite.SQLiteParameter("@pcMorDispFlag", System.Data.DbType.Boolean, 1, "PCMOR_DISP_TEXT_FLG")});

		}

		#endregion
    }
}
