/*
 * Stores, deletes and searches rows of the SQLite table T_MHDD_RECORDING_INFO, which holds
 * per-slot disk size, remaining capacity and recording times for each piece of equipment. A caller
 * fills the properties, then calls one method with an open SQLiteDBConnection.
 * SetHDDRecordingInfoDataList inserts each list item through a fixed INSERT command.
 * DeleteExpiredRecordingInfo removes rows older than ExpirationTime through a fixed DELETE
 * command. GetHDDRecordingInfoMatchesTheSearchConditions builds a SELECT from the search
 * properties and refills the list. The constructor creates the two fixed commands and Dispose
 * releases them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// Holds inputs and results for the recording-disk table. Callers set the properties a method
    /// needs, then pass an open connection; each method reads only the fields it uses.
    /// </summary>
    public class SqlHDDRecordingInfo : Component
    {
        #region props

        private int _result;
        public int Result
        {
            get { return this._result; }
            set { this._result = value; }
        }

        /// <summary>
        /// This one field is the input of SetHDDRecordingInfoDataList and the output of
        /// GetHDDRecordingInfoMatchesTheSearchConditions, so a search replaces any list that was
        /// set for inserting.
        /// </summary>
        private List<HDDRecordingInfoDataModel> _hddRecordingInfoDataList;
        public List<HDDRecordingInfoDataModel> HDDRecordingInfoDataList
        {
            get { return this._hddRecordingInfoDataList; }
            set { this._hddRecordingInfoDataList = value; }
        }

        /// <summary>
        /// DateTime.MinValue marks "not set". DeleteExpiredRecordingInfo refuses to run while it
        /// holds this value.
        /// </summary>
        private DateTime _expirationTime = DateTime.MinValue;
        public DateTime ExpirationTime
        {
            get { return this._expirationTime; }
            set { this._expirationTime = value; }
        }

        private List<int> _equipmentIDList;
        public List<int> EquipmentIDList
        {
            // The search-condition properties are write-only. Set them before calling
            // GetHDDRecordingInfoMatchesTheSearchConditions, which reads them once when it builds
            // the query.
            set { this._equipmentIDList = value; }
        }

        /// <summary>
        /// If it is never set, the field holds the enum's zero value, and the search adds a
        /// slot-name filter whenever that value differs from TargetHDDType.All.
        /// </summary>
        private TargetHDDType _targetHDD;
        public TargetHDDType TargetHDD
        {
            set { this._targetHDD = value; }
        }

        /// <summary>
        /// The date filter is applied only when both StartDate and EndDate have values; setting
        /// just one of them leaves the search unbounded in time.
        /// </summary>
        private DateTime? _startDate;
        public DateTime? StartDate
        {
            set { this._startDate = value; }
        }

        private DateTime? _endDate;
        public DateTime? EndDate
        {
            set { this._endDate = value; }
        }

        #endregion

        #region ctor

        public SqlHDDRecordingInfo()
        {
            // Creates the INSERT and DELETE commands with their typed parameters, and without this
            // call the insert and delete methods would find those fields null.
            InitializeComponent();
        }

        #endregion

        #region DTL

        /// <summary>
        /// Writes every model in HDDRecordingInfoDataList as one table row by filling the ten named
        /// parameters of the shared INSERT command and running it through connection.ExecCommand,
        /// with the same 0 and 1000 arguments that the other methods pass.
        /// </summary>
        public void SetHDDRecordingInfoDataList(SQLiteDBConnection connection)
        {
            const string METHOD_NAME = "SqlHDDRecordingInfo.SetHDDRecordingInfoDataList()";
            APLog.Print("AsDB", APLog.LogLevel.Trace, METHOD_NAME);

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // An empty list is allowed and inserts nothing; only null is rejected.
            if (_hddRecordingInfoDataList == null)
            {
                throw new ArgumentNullException("_hddRecordingInfoDataList = null");
            }

            // DBへ保存
            foreach (HDDRecordingInfoDataModel hddRecordingInfo in _hddRecordingInfoDataList)
            {
                // The parameters belong to a command that is reused across rows and calls, so all
                // ten are set on each pass and no value carries over from the previous row.
                sqlSetHDDRecordingInfoDataList.Parameters["@equipmentId"].Value = hddRecordingInfo.EquipmentID;
                sqlSetHDDRecordingInfoDataList.Parameters["@hddSlotName"].Value = hddRecordingInfo.HDDSlotName;
                sqlSetHDDRecordingInfoDataList.Parameters["@diskSize"].Value = hddRecordingInfo.DiskSize;
                sqlSetHDDRecordingInfoDataList.Parameters["@hddRemainingCapacity"].Value = hddRecordingInfo.HDDRemainingCapacity;
                sqlSetHDDRecordingInfoDataList.Parameters["@recordingStartTime"].Value = hddRecordingInfo.RecordingStartTime;
                sqlSetHDDRecordingInfoDataList.Parameters["@recordingEndTime"].Value = hddRecordingInfo.RecordingEndTime;
                sqlSetHDDRecordingInfoDataList.Parameters["@actualRecordingStartTime"].Value = hddRecordingInfo.ActualRecordingStartTime;
                sqlSetHDDRecordingInfoDataList.Parameters["@actualRecordingEndTime"].Value = hddRecordingInfo.ActualRecordingEndTime;
                sqlSetHDDRecordingInfoDataList.Parameters["@getInfoResult"].Value = hddRecordingInfo.GetInfoResult;
                sqlSetHDDRecordingInfoDataList.Parameters["@getInfoTime"].Value = hddRecordingInfo.GetInfoTime;
                // Each row is inserted by its own command, with no surrounding transaction here.
                // If one insert fails, the rows before it stay stored and the rest are skipped.
                connection.ExecCommand(sqlSetHDDRecordingInfoDataList, 0, 1000);
            }
        }

        /// <summary>
        /// Deletes every row whose GET_INFO_TIME is strictly earlier than ExpirationTime, so a row
        /// stamped exactly at that time is kept. The bound is passed as text in the sortable "s"
        /// form, year-month-day, then T, then hours, minutes and seconds, with no fractional
        /// seconds. ExpirationTime must be set first.
        /// </summary>
        public void DeleteExpiredRecordingInfo(SQLiteDBConnection connection)
        {
            const string METHOD_NAME = "SqlHDDRecordingInfo.DeleteExpiredRecordingInfo()";
            APLog.Print("AsDB", APLog.LogLevel.Trace, METHOD_NAME);

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // The sentinel check stops a delete with a bound that was never set.
            if (this._expirationTime == DateTime.MinValue)
            {
                throw new ArgumentNullException("_expirationTime = DateTime.MinValue");
            }

            // 有効期限前の録画情報を定義する
            this.sqlDeleteExpiredHDDRecordingInfo.Parameters["@getInfoTime"].Value = System.Convert.ToDateTime(this._expirationTime).ToString("s");

            // SQLを実行する（戻り値無し:非クエリー）
            connection.ExecCommand(sqlDeleteExpiredHDDRecordingInfo, 0, 1000);
        }

        /// <summary>
        /// Builds the SQL text on each call, runs it with connection.ExecQuery and maps every
        /// returned row into a new HDDRecordingInfoDataModel. Equipment IDs are ints written
        /// straight into the text, the slot filter comes from the enum name, and the two dates are
        /// bound as parameters.
        /// </summary>
        public void GetHDDRecordingInfoMatchesTheSearchConditions(SQLiteDBConnection connection)
        {
            const string METHOD_NAME = "SqlHDDRecordingInfo.GetHDDRecordingInfoMatchesTheSearchConditions()";
            APLog.Print("AsDB", APLog.LogLevel.Trace, METHOD_NAME);

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // An empty list is not rejected. It produces "IN ()", which SQLite accepts and which
            // matches no row.
            if (_equipmentIDList == null)
            {
                throw new ArgumentNullException("_equipmentIDList");
            }

            using (SQLiteCommand cmd = new SQLiteCommand())
            {
                StringBuilder sql = new StringBuilder();
                // A new command is created per search, so parameters added for one search never
                // reach the next.
                sql.Append("SELECT * FROM T_MHDD_RECORDING_INFO WHERE EQUIPMENT_ID IN (");

                // 対象の装置ID
                foreach (int equipmentID in _equipmentIDList)
                {
                    // Each ID is followed by a comma. For IDs 3 and 7 this builds "IN (3,7,", and
                    // the trailing comma is trimmed below to give "IN (3,7)".
                    sql.Append(equipmentID.ToString() + ",");
                }

                // 最後の「,」を削除
                if (sql.ToString().EndsWith(","))
                {
                    sql.Remove(sql.Length - 1, 1);
                }
                sql.Append(")");

                // 対象ＨＤＤ
                if (_targetHDD != TargetHDDType.All)
                {
                    sql.Append(" AND HDD_SLOT_NAME ");
                    // Produces a prefix match that keeps rows whose HDD_SLOT_NAME begins with the
                    // enum member's name text, followed by any characters.
                    sql.Append(string.Format("LIKE '{0}%'", _targetHDD.ToString()));
                }

                // 期間を指定
                if (_startDate.HasValue && _endDate.HasValue)
                {
                    // The dates are bound as DbType.DateTime parameters rather than written into
                    // the SQL text.
                    cmd.Parameters.Add("@selectStartPeliod", System.Data.DbType.DateTime).Value = _startDate;
                    cmd.Parameters.Add("@selectEndPeriod", System.Data.DbType.DateTime).Value = _endDate;
                    // The clause is joined with no leading space, directly after ")" or after the
                    // closing quote of the LIKE pattern. Both bounds are inclusive, so rows at
                    // exactly StartDate or EndDate match.
                    sql.Append("AND GET_INFO_TIME >= @selectStartPeliod AND GET_INFO_TIME <= @selectEndPeriod");
                }

                cmd.CommandText = sql.ToString();

                // The reader is declared outside the try block so that the finally block can close
                // it even when ExecQuery or a row conversion throws.
                SQLiteDataReader idr = null;
                try
                {
                    // SQLを実行する
                    idr = connection.ExecQuery(cmd, 0, 1000);

                    // The list is replaced on every search, so with no rows
                    // HDDRecordingInfoDataList is empty rather than an earlier result.
                    _hddRecordingInfoDataList = new List<HDDRecordingInfoDataModel>();
                    if (idr.HasRows)
                    {
                        while (idr.Read())
                        {
                            // Each conversion goes through IConvertible on the column value. A
                            // NULL in a numeric or date column reaches the catch, which logs it
                            // and rethrows, while a NULL slot name becomes an empty string.
                            HDDRecordingInfoDataModel hddRecordingInfo = new HDDRecordingInfoDataModel()
                            {
                                EquipmentID = Convert.ToInt32(idr["EQUIPMENT_ID"], null),
                                HDDSlotName = Convert.ToString(idr["HDD_SLOT_NAME"], null),
                                DiskSize = Convert.ToInt32(idr["DISK_SIZE"], null),
                                HDDRemainingCapacity = Convert.ToInt32(idr["HDD_REMAINING_CAPACITY"], null),
                                RecordingStartTime = Convert.ToDateTime(idr["RECORDING_START_TIME"], null),
                                RecordingEndTime = Convert.ToDateTime(idr["RECORDING_END_TIME"], null),
                                ActualRecordingStartTime = Convert.ToDateTime(idr["ACTUAL_RECORDING_START_TIME"], null),
                                ActualRecordingEndTime = Convert.ToDateTime(idr["ACTUAL_RECORDING_END_TIME"], null),
                                GetInfoResult = Convert.ToInt32(idr["GET_INFO_RESULT"], null),
                                GetInfoTime = Convert.ToDateTime(idr["GET_INFO_TIME"], null)
                            };
                            // The list was assigned before the loop, so if a later row fails to
                            // convert, HDDRecordingInfoDataList still holds the rows added before
                            // the failure.
                            _hddRecordingInfoDataList.Add(hddRecordingInfo);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The bare throw keeps the original stack trace after the SQL trace log entry
                    // is written.
                    APLog.Print("SQLTRACE", APLog.LogLevel.Error, ex.ToString());
                    throw;
                }
                finally
                {
                    // 使用したリソースを破棄する
                    if (idr != null) { idr.Close(); }
                }
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// These two commands are built once in InitializeComponent and reused by every call. Their
        /// parameter values stay from the last call until the next call overwrites them.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand sqlSetHDDRecordingInfoDataList;
        private System.Data.SQLite.SQLiteCommand sqlDeleteExpiredHDDRecordingInfo;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The two designer commands are disposed inside this branch only. InitializeComponent
            // always creates components, so once construction has finished this branch runs
            // whenever disposing is true.
            if (disposing && (components != null))
            {
                // The two commands are never added to components, so disposing the container does
                // not release them and they are disposed separately below.
                components.Dispose();

                if (sqlSetHDDRecordingInfoDataList != null)
                {
                    sqlSetHDDRecordingInfoDataList.Dispose();
                    // The fields are set to null so that a second Dispose call skips the commands
                    // that are already disposed.
                    sqlSetHDDRecordingInfoDataList = null;
                }

                if (sqlDeleteExpiredHDDRecordingInfo != null)
                {
                    sqlDeleteExpiredHDDRecordingInfo.Dispose();
                    sqlDeleteExpiredHDDRecordingInfo = null;
                }
            }

            // Runs whether disposing is true or false, after any managed cleanup above, so the
            // Component base class always finishes its own disposal.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlHDDRecordingInfo));
            this.sqlSetHDDRecordingInfoDataList = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteExpiredHDDRecordingInfo = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlSetHDDRecordingInfoDataList
            // 
            this.sqlSetHDDRecordingInfoDataList.CommandText = "INSERT INTO T_MHDD_RECORDING_INFO (EQUIPMENT_ID, HDD_SLOT_NAME, DISK_SIZE, HDD_REMAI" +
    "NING_CAPACITY, RECORDING_START_TIME, RECORDING_END_TIME, ACTUAL_RECORDING_START_T" +
    "IME, ACTUAL_RECORDING_END_TIME, GET_INFO_RESULT, GET_INFO_TIME) VALUES(@equipment" +
    "Id, @hddSlotName, @diskSize, @hddRemainingCapacity, @recordingStartTime, @recordi" +
    "ngEndTime, @actualRecordingStartTime, @actualRecordingEndTime, @getInfoResult, @g" +
    "etInfoTime)";
            this.sqlSetHDDRecordingInfoDataList.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@equipmentId", System.Data.DbType.Int32, 4, "EQUIPMENT_ID"),
            new System.Data.SQLite.SQLiteParameter("@hddSlotName", System.Data.DbType.String, 10, "HDD_SLOT_NAME"),
            new System.Data.SQLite.SQLiteParameter("@diskSize", System.Data.DbType.Int32, 4, "DISK_SIZE"),
            new System.Data.SQLite.SQLiteParameter("@hddRemainingCapacity", System.Data.DbType.Int32, 4, "HDD_REMAINING_CAPACITY"),
            new System.Data.SQLite.SQLiteParameter("@recordingStartTime", System.Data.DbType.DateTime, 8, "RECORDING_START_TIME"),
            new System.Data.SQLite.SQLiteParameter("@recordingEndTime", System.Data.DbType.DateTime, 8, "RECORDING_END_TIME"),
            new System.Data.SQLite.SQLiteParameter("@actualRecordingStartTime", System.Data.DbType.DateTime, 8, "ACTUAL_RECORDING_START_TIME"),
            new System.Data.SQLite.SQLiteParameter("@actualRecordingEndTime", System.Data.DbType.DateTime, 8, "ACTUAL_RECORDING_END_TIME"),
            new System.Data.SQLite.SQLiteParameter("@getInfoResult", System.Data.DbType.Byte, 1, "GET_INFO_RESULT"),
            new System.Data.SQLite.SQLiteParameter("@getInfoTime", System.Data.DbType.DateTime, 8, "GET_INFO_TIME")});
            // 
            // sqlDeleteExpiredHDDRecordingInfo
            // 
            this.sqlDeleteExpiredHDDRecordingInfo.CommandText = "DELETE FROM T_MHDD_RECORDING_INFO WHERE GET_INFO_TIME < @getInfoTime";
            this.sqlDeleteExpiredHDDRecordingInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@getInfoTime", System.Data.DbType.DateTime, 8, "GET_INFO_TIME")});
        }

        #endregion
    }
}
