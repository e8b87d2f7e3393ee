/*
 * Reads and writes the single system-settings row and its DB sync timestamp.
 * GetSystemSettingExecTrans loads the row into SystemSettingInfoTable. The caller then edits row
 * 0, makes sure SetSystemSettingType has filled the column-to-type map, and calls
 * UpdateSystemInfoExecTrans, which builds a parameterised UPDATE from every non-empty mapped
 * column. GetSyncDBDtExecTrans reads SYNC_DB_DT alone into SyncDBDt. UpdateSyncDBDtExecTrans
 * writes SYNC_DB_DT from row 0 of SystemSettingInfoTable, so that table must be loaded or assigned
 * first. A missing row or zero affected rows raises IllegalDBDataException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// システム環境情報管理のSQLクラス
    /// </summary>
    public class SqlSystemSetting : Component
    {
        /// <summary>
        /// Only Rows[0] is ever read. It must contain every mapped column plus MANAGEMENT_SEQ and
        /// both proxy port columns, or the update methods throw when indexing it.
        /// </summary>
        private DataTable _systemSettingInfoTable;
        DateTime _syncDBDt;
        private Dictionary<string, Type> _systemSettingType;
        /// <summary>
        /// Prefix of every UPDATE. It is also compared against the built text to detect that no
        /// column was appended.
        /// </summary>
        private const string SQL_UPDATE = "UPDATE T_MSYSTEM_SETTING SET";
        private SQLiteCommand sqlGetSystemSetting;
        private SQLiteCommand sqlUpdaterSystemSetting;
        private SQLiteCommand sqlGetDBSyncDt;
        private SQLiteConnection sqlConnection1;

        /// <summary>
        /// constructor
        /// </summary>
        protected internal SqlSystemSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// システム環境情報テーブルアクセサ
        /// </summary>
        protected internal DataTable SystemSettingInfoTable
        {
            get
            {
                return _systemSettingInfoTable;
            }
            set
            {
                _systemSettingInfoTable = value;
            }
        }

        /// <summary>
        /// DB同期日時アクセサ
        /// </summary>
        protected internal DateTime SyncDBDt
        {
            get
            {
                return _syncDBDt;
            }
            set
            {
                _syncDBDt = value;
            }
        }

        /// <summary>
        /// ユーザ管理の設定項目名をキーとして、データ型を値とするディクショナリクラスのアクセサ
        /// </summary>
        protected internal Dictionary<string, Type> SystemSettingType
        {
            get
            {
                return _systemSettingType;
            }
        }

        /// <summary>
        /// ユーザ情報の読み込み（メイン処理）
        /// </summary>
        protected internal void GetSystemSettingExecTrans(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.ERROR, "SqlSystemSetting.GetSystemSettingExecTrans()");

            // Cleared first, so a failed or empty load leaves null here rather than an earlier
            // result.
            _systemSettingInfoTable = null;

            SQLiteCommand wkSQLCommand = this.sqlGetSystemSetting;

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // The result is loaded under the table name SYSTEMSETTING, which both lookups below
            // rely on.
            DataSet wkDataSet = dbConnect.ExecLoadTable("SYSTEMSETTING", wkSQLCommand);

            if (wkDataSet.Tables["SYSTEMSETTING"].Rows.Count != 0)
            {
                // 取得結果格納用データモデルのテーブルに検索した一覧情報をセットする。
                this.SystemSettingInfoTable = wkDataSet.Tables["SYSTEMSETTING"];
            }
            else
            {
                // An empty result is an error rather than an empty table, so callers never receive
                // a table without row 0.
                throw new IllegalDBDataException("システム設定マスタにデータが存在しません。");
            }
        }

        /// <summary>
        /// システム設定更新SQLの実行メソッド
        /// </summary>
        protected internal void UpdateSystemInfoExecTrans(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.ERROR, "SqlSystemSetting.UpdateSystemInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            string wkUpdate = null;
            StringBuilder wkStr = new StringBuilder();
            // A fresh command is built on every call, so the SET list and its parameters never
            // carry over between calls; only sqlConnection1 is shared.
            SQLiteCommand wkSQLCommand = new SQLiteCommand();
            wkSQLCommand.Connection = this.sqlConnection1;
            int wkParamNo = 0;
            string wkParamName = null;

            wkStr.Append(SQL_UPDATE);

            // For each mapped column with a non-empty value in row 0, "COLUMN = @pN," is appended.
            // For example, if only AUTO_LOGIN_FLG and LIMIT_DAYS are non-empty, the text becomes
            // "UPDATE T_MSYSTEM_SETTING SET AUTO_LOGIN_FLG = @p0, LIMIT_DAYS = @p1," before the
            // trailing comma is removed.
            foreach(KeyValuePair<string, Type> columnValue in _systemSettingType)
            {
                // DBNull converts to an empty string, so null columns are skipped here and left
                // unchanged in the database, apart from the proxy-address case below.
                if (!string.IsNullOrEmpty(this._systemSettingInfoTable.Rows[0][columnValue.Key].ToString()))
                {
                    // スタートモニタシーケンスSEQを更新する場合、更新内容がシーケンスSEQに存在するかチェック
                    if (columnValue.Key.Equals("START_SEQUENCE_SEQ") &&
                        !(this._systemSettingInfoTable.Rows[0]["START_SEQUENCE_SEQ"].ToString().Equals("0")))
                    {
                        // A non-zero START_SEQUENCE_SEQ must be confirmed by
                        // SqlSequenceSetting.ConfirmSequenceInfo. A return of 0 aborts the whole
                        // update with ArgumentException before any SQL runs, while the value 0
                        // skips the check.
                        if ((new SqlSequenceSetting()).ConfirmSequenceInfo(Convert.ToInt32(_systemSettingInfoTable.Rows[0]["START_SEQUENCE_SEQ"]), dbConnect) == 0)
                        {
                            throw new ArgumentException("スタートモニタシーケンスSEQがシーケンスグループに存在しません");
                        }
                    }

                    // スタートモニタグループSEQを更新する場合、更新内容がカメラグループに存在するかチェック
                    if (columnValue.Key.Equals("START_GROUP_SEQ") &&
                        !(this._systemSettingInfoTable.Rows[0]["START_GROUP_SEQ"].ToString().Equals("0")))
                    {
                        // Same rule for START_GROUP_SEQ, confirmed through
                        // SqlGroupSetting.ConfirmGroupInfo; the value 0 skips the check.
                        if ((new SqlGroupSetting()).ConfirmGroupInfo(Convert.ToInt32(_systemSettingInfoTable.Rows[0]["START_GROUP_SEQ"]), dbConnect) == 0)
                        {
                            throw new ArgumentException("スタートモニタグループSEQがカメラグループに存在しません");
                        }
                    }

                    // Post-increment uses the current number and then advances it, so names run
                    // @p0, @p1 and onward, counting only the columns actually appended.
                    wkParamName = "@p" + wkParamNo++;
                    wkUpdate = " " + columnValue.Key + " = " + wkParamName + ",";

                    // Boolean型とString型は、プロパティ値を文字列として設定する
                    if (columnValue.Value == typeof(Boolean) || columnValue.Value == typeof(string))
                    {
                        // Boolean and string columns are bound as their ToString text, so a true
                        // flag is sent as "True"; every other type is bound as the raw cell value.
                        wkSQLCommand.Parameters.AddWithValue(wkParamName, this._systemSettingInfoTable.Rows[0][columnValue.Key].ToString());
                    }
                    else
                    {
                        wkSQLCommand.Parameters.AddWithValue(wkParamName, this._systemSettingInfoTable.Rows[0][columnValue.Key]);
                    }
                    wkStr.Append(wkUpdate);
                }
                // プロキシアドレスはプロキシポート番号が入力されていたら必須チェック
                else if ((!string.IsNullOrEmpty(this._systemSettingInfoTable.Rows[0]["HTTP_PROXY_PORT_NO"].ToString()) && columnValue.Key.Equals("HTTP_PROXY_ADDRESS")) ||
                    (!string.IsNullOrEmpty(this._systemSettingInfoTable.Rows[0]["FTP_PROXY_PORT_NO"].ToString()) && columnValue.Key.Equals("FTP_PROXY_ADDRESS")))
                {
                    // Reached when HTTP_PROXY_ADDRESS or FTP_PROXY_ADDRESS is empty but its
                    // matching port number is set. The empty address is then written as "", so the
                    // column is cleared instead of skipped.
                    wkParamName = "@p" + wkParamNo++;
                    wkUpdate = " " + columnValue.Key + " = " + wkParamName + ",";
                    wkSQLCommand.Parameters.AddWithValue(wkParamName, this._systemSettingInfoTable.Rows[0][columnValue.Key].ToString());
                    wkStr.Append(wkUpdate);
                }
            }

            // Nothing was appended, so no SQL is sent and ArgumentException is raised.
            if (wkStr.ToString().Equals(SQL_UPDATE))
            {
                throw new ArgumentException("更新用データモデルが異常です");
            }

            // 「WHERE」で使用するパラメータを添付する。
            wkStr.Remove(wkStr.Length - 1, 1);
            // The trailing comma was removed just before this. The row is then selected by the
            // MANAGEMENT_SEQ held in row 0, bound as its own parameter.
            wkStr.Append(" WHERE MANAGEMENT_SEQ = @managementSeq");
            wkSQLCommand.Parameters.AddWithValue("@managementSeq", this._systemSettingInfoTable.Rows[0]["MANAGEMENT_SEQ"]);
            wkSQLCommand.CommandText = wkStr.ToString();

            int wkCount;
            // The UPDATE runs through ExecQuery, and the affected-row count is taken from the
            // reader before it is closed.
            SQLiteDataReader wkReader = dbConnect.ExecQuery(wkSQLCommand, 0, 1000);
            try
            {
                wkCount = wkReader.RecordsAffected;
            }
            finally
            {
                if (!wkReader.IsClosed)
                {
                    wkReader.Close();
                }
            }

            // Zero affected rows means no row has that MANAGEMENT_SEQ; this is checked only after
            // the reader is closed.
            if (wkCount == 0)
            {
                throw new IllegalDBDataException("システム設定マスタ上に更新するデータが存在しません");
            }
        }

        /// <summary>
        /// DB同期日時の読み込み（メイン処理）
        /// </summary>
        protected internal void GetSyncDBDtExecTrans(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.ERROR, "SqlSystemSetting.GetSystemSettingExecTrans()");

            // Reset first, so SyncDBDt reads DateTime.MinValue if the load below throws.
            SyncDBDt = DateTime.MinValue;

            SQLiteCommand wkSQLCommand = this.sqlGetDBSyncDt;

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // Only row 0's SYNC_DB_DT is used, and Convert.ToDateTime throws if that cell is
            // DBNull.
            DataSet wkDataSet = dbConnect.ExecLoadTable("SYSTEMSETTING", wkSQLCommand);

            if (wkDataSet.Tables["SYSTEMSETTING"].Rows.Count != 0)
            {
                // 取得結果格納用データモデルのテーブルに検索した一覧情報をセットする。
                this.SyncDBDt = Convert.ToDateTime(wkDataSet.Tables["SYSTEMSETTING"].Rows[0]["SYNC_DB_DT"]);
            }
            else
            {
                throw new IllegalDBDataException("システム設定マスタにデータが存在しません。");
            }
        }

        /// <summary>
        /// DB同期日時更新SQLの実行メソッド
        /// </summary>
        protected internal void UpdateSyncDBDtExecTrans(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.ERROR, "SqlSystemSetting.UpdateSyncDBDt()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            string wkUpdate = null;
            StringBuilder wkStr = new StringBuilder();

            wkStr.Append(SQL_UPDATE);

            // The timestamp comes from row 0 of SystemSettingInfoTable, not from the SyncDBDt
            // property; when that cell is empty no SET clause is appended.
            if (!string.IsNullOrEmpty(this._systemSettingInfoTable.Rows[0]["SYNC_DB_DT"].ToString()))
            {
                // The direct cast requires the cell to hold a DateTime value.
                DateTime wksyncDt = (DateTime)_systemSettingInfoTable.Rows[0]["SYNC_DB_DT"];
                // Built from the individual components with fixed widths (4-digit year, 2-digit
                // month, day, hour, minute and second, 3-digit milliseconds), so the text does not
                // depend on the current culture.
                string wkDate = string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}.{6:D3}", wksyncDt.Year, wksyncDt.Month, wksyncDt.Day, wksyncDt.Hour, wksyncDt.Minute, wksyncDt.Second, wksyncDt.Millisecond);
                wkUpdate = " SYNC_DB_DT = '";
                wkUpdate += wkDate;
                wkUpdate += "'";

                // The target row is fixed at MANAGEMENT_SEQ 1 here, unlike
                // UpdateSystemInfoExecTrans, which takes it from row 0.
                wkUpdate += " WHERE (MANAGEMENT_SEQ = 1)";

                wkStr.Append(wkUpdate);
            }

            // ExecCommand's return value is treated as the affected-row count, and 0 raises
            // IllegalDBDataException.
            if (dbConnect.ExecCommand(wkStr.ToString()) == 0)
            {
                throw new IllegalDBDataException("システム設定マスタ上に更新するデータが存在しません");
            }
        }

        /// <summary>
        /// Rebuilds the map from scratch on each call, so repeated calls never hit duplicate-key
        /// errors from Dictionary.Add. The mapped type decides binding in
        /// UpdateSystemInfoExecTrans: Boolean and string become text, others are raw. SYNC_DB_DT is
        /// included, so that method also writes it whenever it is non-empty.
        /// </summary>
        protected internal void SetSystemSettingType()
        {
            _systemSettingType = new Dictionary<string, Type>();
            _systemSettingType.Add("AUTO_LOGIN_FLG", typeof(Boolean));
            _systemSettingType.Add("AUTHENTICATION_FLG", typeof(Int32));
            _systemSettingType.Add("LIMIT_DAYS_FLG", typeof(Boolean));
            _systemSettingType.Add("AUTO_LOGIN_USER_SEQ", typeof(Int32));
            _systemSettingType.Add("LIMIT_DAYS", typeof(Int32));
            _systemSettingType.Add("ALARM_DISP_FLG", typeof(Boolean));
            _systemSettingType.Add("ALARM_SOUND_OUT_FLG", typeof(Boolean));
            _systemSettingType.Add("AUTO_LIVE_SWITCH_FLG", typeof(Boolean));
            _systemSettingType.Add("AUTO_LIVE_SWITCH_TYPE", typeof(Int32));
            _systemSettingType.Add("ALARM_LINK_MASKING_PERIOD", typeof(Int32));
            _systemSettingType.Add("AUTO_LIVE_SCREEN_COUNT", typeof(Int32));
            _systemSettingType.Add("AUTO_RET_TIME", typeof(Int32));
            _systemSettingType.Add("TROUBLE_DISP_FLG", typeof(Boolean));
            _systemSettingType.Add("TROUBLE_SOUND_OUT_FLG", typeof(Boolean));
            _systemSettingType.Add("HTTP_PROXY_ADDRESS", typeof(string));
            _systemSettingType.Add("HTTP_PROXY_PORT_NO", typeof(Int32));
            _systemSettingType.Add("FTP_PROXY_ADDRESS", typeof(string));
            _systemSettingType.Add("FTP_PROXY_PORT_NO", typeof(Int32));
            _systemSettingType.Add("FTP_MODE", typeof(Boolean));
            _systemSettingType.Add("ORIGINAL_ALARM_RECEPT_FLG", typeof(Boolean));
            _systemSettingType.Add("ORIGINAL_PORT_NO", typeof(Int32));
            _systemSettingType.Add("LOG_AUTO_DEL_FLG", typeof(Boolean));
            _systemSettingType.Add("LOG_SAVE_DAYS", typeof(Int32));

            _systemSettingType.Add("MONITOR_USE_FLG", typeof(Boolean));
            _systemSettingType.Add("START_MONITOR_STATUS", typeof(Int32));
            _systemSettingType.Add("START_GROUP_SEQ", typeof(Int32));
            _systemSettingType.Add("START_GROUP_SEQ1", typeof(Int32));
            _systemSettingType.Add("START_GROUP_SEQ2", typeof(Int32));
            _systemSettingType.Add("START_GROUP_SEQ3", typeof(Int32));
            _systemSettingType.Add("START_SEQUENCE_SEQ", typeof(Int32));
            _systemSettingType.Add("START_SEQUENCE_SEQ1", typeof(Int32));
            _systemSettingType.Add("START_SEQUENCE_SEQ2", typeof(Int32));
            _systemSettingType.Add("START_SEQUENCE_SEQ3", typeof(Int32));
            _systemSettingType.Add("SEQUENCE_INTERVAL", typeof(Int32));

            _systemSettingType.Add("CONTROL_USE_FLG", typeof(Boolean));
            _systemSettingType.Add("COM_PORT_NO", typeof(string));
            _systemSettingType.Add("RECEPT_FRAME_RATE", typeof(Int32));
            _systemSettingType.Add("ALARM_BUZZER_COUNT", typeof(Int32));
            _systemSettingType.Add("TROUBLE_BUZZER_COUNT", typeof(Int32));
            _systemSettingType.Add("AUTO_MAP_SWITCH_FLG", typeof(Boolean));
            _systemSettingType.Add("AUTO_FSMONITOR_SWITCH_FLG", typeof(Int32));
            _systemSettingType.Add("FSM_AGE_GENDER_ENABLE_FLG", typeof(Int32));
            _systemSettingType.Add("CAUTION_FACE_LIST_ENABLE_FLG", typeof(Int32));
            _systemSettingType.Add("ALARM_DELETE_DIALOG_ENABLE_FLG", typeof(Int32));

            _systemSettingType.Add("LOGIN_LIMIT_ENABLE_FLG", typeof(Boolean));
            _systemSettingType.Add("LOGIN_LIMIT_COUNT", typeof(string));            
            _systemSettingType.Add("PASSWORD_POLICY",typeof(Int32));
            _systemSettingType.Add("SYNC_DB_DT", typeof(DateTime));
            _systemSettingType?.Add("SECURE_CERTIFICATE_CONFIRMATION", typeof(Int32));
            _systemSettingType?.Add("SECURE_EXPIRATION_DATE_CONFIRMATION", typeof(Int32));
            _systemSettingType?.Add("SECURE_FQDN_CONFIRMATION", typeof(Int32));
            _systemSettingType?.Add("SECURE_IP_EXCLUSION_CONFIRMATION", typeof(Int32));

            _systemSettingType?.Add("ALARM_STATE_CLEAR", typeof(Boolean));
        }

        /// <summary>
        /// Creates the three stored commands on one shared connection, loading their texts from the
        /// component's resources under keys named after each command. UpdateSystemInfoExecTrans
        /// takes only sqlConnection1 from here and builds its own command.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SqlSystemSetting));
            this.sqlGetSystemSetting = new SQLiteCommand();
            this.sqlConnection1 = new SQLiteConnection();
            this.sqlGetDBSyncDt = new SQLiteCommand();
            this.sqlUpdaterSystemSetting = new SQLiteCommand();
            this.sqlGetSystemSetting.CommandText = resources.GetString("sqlGetSystemSetting.CommandText");
            this.sqlGetSystemSetting.Connection = this.sqlConnection1;
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            this.sqlUpdaterSystemSetting.CommandText = resources.GetString("sqlUpdaterSystemSetting.CommandText");
            this.sqlUpdaterSystemSetting.Connection = this.sqlConnection1;
            this.sqlUpdaterSystemSetting.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@userId", DbType.String, 128, "USER_ID"),
                new SQLiteParameter("@password", DbType.String, 150, "PASSWORD"),
                new SQLiteParameter("@startMonitorStatus", DbType.Byte, 1, "START_MONITOR_STATUS"),
                new SQLiteParameter("@startGroupSeq", DbType.Int32, 4, "START_GROUP_SEQ"),
                new SQLiteParameter("@startSequenceSeq", DbType.Int32, 4, "START_SEQUENCE_SEQ"),
                new SQLiteParameter("@updPassDatetime", DbType.DateTime, 8, "UPD_PASS_DATETIME"),
                new SQLiteParameter("@adminFlag", DbType.Boolean, 1, ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ADMIN_FLG", DataRowVersion.Original, null)});
            this.sqlGetDBSyncDt.CommandText = resources.GetString("sqlGetDBSyncDt.CommandText");
            this.sqlGetDBSyncDt.Connection = this.sqlConnection1;
        }
    }
}
