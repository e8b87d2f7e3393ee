/*
 * Reads, adds, updates and deletes rows of the T_MALARM_LINKAGE table through prepared SQLite
 * commands, which a caller-supplied SQLiteDBConnection executes. Callers exchange data through
 * shared state: the record to add or update goes at index 0 of AlarmLinkageCollection, and the IDs
 * to delete go in AlarmLinkageSeqCollection. Results come back in DataConfirmation and
 * DuplicationID. Add and Update first scan the whole table for a conflicting row and write nothing
 * if they find one. Cleanup gathers the equipment and camera IDs that still exist, loads every
 * linkage, and deletes the ones whose references are gone.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{ //DLL化対応
    /// <summary>
    /// Summary description for SqlAlarmLinkage.
    /// </summary>
    public class SqlAlarmLinkage : System.ComponentModel.Component
    {
        /// <summary>
        /// Result code of the last add or update check: set to 0 just before Add inserts, and to 2
        /// when Add or Update rejects the record as a duplicate.
        /// </summary>
        private int _dataConfirmation;
        /// <summary>
        /// ALARM_LINKAGE_ID of the first existing row that a duplicate check matched; it keeps its
        /// old value when no conflict is found.
        /// </summary>
        private int _duplicationID;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Connection assigned to every prepared command and to the ad hoc command built in
        /// GetIdList.
        /// </summary>
        private System.Data.SQLite.SQLiteConnection sqlConnection;
        /// <summary>
        /// Insert command whose five parameters are filled from the record at index 0 of
        /// AlarmLinkageCollection.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand groupLinkageInsertSql;
        private System.Data.SQLite.SQLiteCommand groupLinkageSelectSql;
        private System.Data.SQLite.SQLiteCommand groupLinkageUpdateSql;
        private System.Data.SQLite.SQLiteConnection sqlConnection1;
        /// <summary>
        /// Its CommandText is replaced by a generated DELETE statement on every
        /// DeleteAlarmSettingInfo call.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand groupLinkageDeleteSql;
        /// <summary>
        /// Reads every ALARM_LINKAGE_ID so GetNextAlarmLinkageID can compute the next free ID in
        /// memory.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand getGroupLinkageSeqSql;
        /// <summary>
        /// Selects all five linkage columns of every row; the load method and both duplicate checks
        /// share it.
        /// </summary>
        private System.Data.SQLite.SQLiteCommand getGroupLinkageInfo;

        /// <summary>
        /// Input and output buffer. Add and Update read their record from index 0. The load method
        /// fills it with one model per table row. Both duplicate checks replace it with an empty
        /// collection.
        /// </summary>
        private Collection<AlarmLinkageModel> _alarmLinkageSettingCollection = new Collection<AlarmLinkageModel>();

        /// <summary>
        /// IDs that DeleteAlarmSettingInfo removes. Cleanup overwrites it with the IDs it finds
        /// invalid.
        /// </summary>
        private Collection<int> _alarmLinkageSeqCollection = new Collection<int>();

        #region コンストラクタ

        /// <summary>
        /// Builds all connection and command objects, so every method can use them straight away.
        /// </summary>
        public SqlAlarmLinkage()
        {
            // This call is required by the Windows.Forms Component Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Registering with the container lets the container dispose this component, and with it
        /// the commands released in Dispose.
        /// </summary>
        public SqlAlarmLinkage(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            InitializeComponent();
        }

        #endregion

        #region 公開プロパディ定義

        /// <summary>
        /// AlarmLinkageプロパティ
        /// </summary>
        public Collection<AlarmLinkageModel> AlarmLinkageCollection
        {
            // The load and check methods assign a new collection to the field, so a reference a
            // caller obtained earlier stops reflecting this property afterwards.
            get { return _alarmLinkageSettingCollection; }
            // Assigning a collection with a record at index 0 is how callers pass the data for Add
            // and Update.
            set { _alarmLinkageSettingCollection = value; }
        }

        /// <summary>
        /// AlarmLinkageSeqプロパティ
        /// </summary>
        public Collection<int> AlarmLinkageSeqCollection
        {
            get { return _alarmLinkageSeqCollection; }
            set { _alarmLinkageSeqCollection = value; }
        }

        /// <summary>
        /// Read this after AddAlarmLinkageSettingInfo or UpdateAlarmLinkageSettingInfo; 2 means the
        /// record was rejected and no SQL write ran.
        /// </summary>
        public int DataConfirmation
        {
            get
            {
                return _dataConfirmation;
            }
            set
            {
                _dataConfirmation = value;
            }
        }

        /// <summary>
        /// When DataConfirmation is 2, this holds the ID of the existing row that caused the
        /// rejection.
        /// </summary>
        public int DuplicationID
        {
            get
            {
                return _duplicationID;
            }
            set
            {
                _duplicationID = value;
            }
        }

        #endregion

        /// <summary>
        /// 機器表示グループ取得
        /// </summary>
        /// <param name="dbConnect">DBアクセスオブジェクト</param>
        /// <remarks>
        /// <para>機器表示グループ取得処理</para>
        /// </remarks>
        public void GetAlarmLinkageSettingExecTrans(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Level3, "SqlAlarmLinkage.GetGroupSettingExecTrans()");

            // Validated before anything else, so nothing is logged beyond the trace line and no
            // state changes when the connection is missing.
            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // Starts as null so the finally block can skip Close when ExecQuery itself throws.
            SQLiteDataReader reader = null;

            try
            {
                // データベースから検索
                reader = dbConnect.ExecQuery(getGroupLinkageInfo, 0, 1000);

                // A fresh collection is made before any row is read, so earlier contents are
                // discarded even when the table is empty.
                this._alarmLinkageSettingCollection = new Collection<AlarmLinkageModel>();

                // データ取得
                if (reader.HasRows)
                {
                    // Defaults of -1 are always overwritten before use, because the values are
                    // assigned only inside the read loop.
                    Int32 tempAlarmLinkageSeq = -1;
                    Int32 tempCameraID = -1;
                    Int32 tempAlarmType = -1;
                    Int32 tempGroup = -1;
                    Int32 tempIvmdUserDefinedId = -1;

                    while (reader.Read())
                    {
                        var setting = new AlarmLinkageModel();

                        // Convert.ToInt32 throws on a NULL column value, which ends the load with
                        // only the rows read so far in the collection.
                        tempAlarmLinkageSeq = Convert.ToInt32(reader["ALARM_LINKAGE_ID"], null);
                        tempCameraID = Convert.ToInt32(reader["CAMERA_ID"], null);
                        tempAlarmType = Convert.ToInt32(reader["ALARM_TYPE"], null);
                        tempGroup = Convert.ToInt32(reader["GROUP_SEQ"], null);
                        tempIvmdUserDefinedId = Convert.ToInt32(reader["IVMD_USER_DEFINED_ID"], null);

                        // Only these five fields are set; the query has no equipment column, so
                        // EquipmentID stays at whatever the model gives it by default.
                        setting.AlarmLinkageID = tempAlarmLinkageSeq;
                        setting.CameraID = tempCameraID;
                        setting.AlarmType = tempAlarmType;
                        setting.GroupSeq = tempGroup;
                        setting.IvmdUserDefinedId = tempIvmdUserDefinedId;

                        this._alarmLinkageSettingCollection.Add(setting);
                    }
                }
            }
            finally
            {
                if (reader != null)
                {
                    // Closing in finally releases the reader even when a conversion throws partway
                    // through the rows.
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// 機器表示グループ追加
        /// </summary>
        /// <param name="dbConnect">DBアクセスオブジェクト</param>
        /// <remarks>
        /// <para>機器表示グループ追加処理</para>
        /// </remarks>
        public void AddAlarmLinkageSettingInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Level3, "SqlAlarmLinkage.AddGroupSettingInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // 追加するアラームリンケージID
            var addAlarmLinkageId = GetNextAlarmLinkageID(dbConnect);

            // 機器ID,カメラID,アラームの種類,グループ（最大32個まで）
            var equipmentId = AlarmLinkageCollection[0].EquipmentID;
            // The fields are copied into locals before the duplicate check on purpose, because the
            // check replaces AlarmLinkageCollection with an empty collection. An empty collection
            // at entry makes the [0] index throw ArgumentOutOfRangeException.
            var cameraId = AlarmLinkageCollection[0].CameraID;
            var alarmType = AlarmLinkageCollection[0].AlarmType;
            var group = AlarmLinkageCollection[0].GroupSeq;
            var ivmdUserDefinedId = AlarmLinkageCollection[0].IvmdUserDefinedId;

            // 選択装置・カメラチェック
            if (!this.CheckCamIdAndAlarmTypeForAdd(equipmentId, cameraId, alarmType, ivmdUserDefinedId, dbConnect))
            {
                // Rejected: the check has already stored the conflicting row's ID in
                // DuplicationID, and no insert runs.
                _dataConfirmation = 2;
                return;
            }
            // The new ID is max+1 from GetNextAlarmLinkageID, which runs before the check; a
            // rejected add therefore spends one query without using the ID.
            groupLinkageInsertSql.Parameters["@alarmLinkageID"].Value = addAlarmLinkageId;
            groupLinkageInsertSql.Parameters["@cameraID"].Value = cameraId;
            groupLinkageInsertSql.Parameters["@alarmType"].Value = alarmType;
            groupLinkageInsertSql.Parameters["@groupSeq"].Value = group;
            groupLinkageInsertSql.Parameters["@ivmdUserDefinedId"].Value = ivmdUserDefinedId;

            // Set before the insert runs, so DataConfirmation already reads 0 if ExecCommand then
            // throws.
            _dataConfirmation = 0;
            dbConnect.ExecCommand(groupLinkageInsertSql, 0, 1000);
        }

        /// <summary>
        /// 機器表示グループ更新
        /// </summary>
        /// <param name="dbConnect">DBアクセスオブジェクト</param>
        /// <remarks>
        /// <para>機器表示グループ更新処理</para>
        /// </remarks>
        public void UpdateAlarmLinkageSettingInfo(SQLiteDBConnection dbConnect)
        {
            // The null check comes after this trace line, so an invalid call is still logged.
            APLog.Print("TRACE", APLog.LogLevel.Level3, "SqlAlarmLinkage.UpdateGroupSettingInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // アラームリンケージID
            var alarmLinkageId = AlarmLinkageCollection[0].AlarmLinkageID;

            // 機器ID,カメラID,アラームの種類,グループ（最大32個まで）
            var equipmentId = AlarmLinkageCollection[0].EquipmentID;
            // Copied before the check for the same reason as in Add: the check empties
            // AlarmLinkageCollection.
            var cameraId = AlarmLinkageCollection[0].CameraID;
            var alarmType = AlarmLinkageCollection[0].AlarmType;
            var group = AlarmLinkageCollection[0].GroupSeq;
            var ivmdUserDefinedId = AlarmLinkageCollection[0].IvmdUserDefinedId;

            // 選択装置・カメラチェック
            if (!this.CheckCamIdAndAlarmTypeForUpdate(alarmLinkageId, equipmentId, cameraId, alarmType, ivmdUserDefinedId, dbConnect))
            {
                // Rejected because another row already holds the same camera and alarm type (or
                // user-defined ID); the target row is left untouched.
                _dataConfirmation = 2;
                return;
            }

            // The record's own ID selects the row in the WHERE clause; the other four values
            // overwrite that row's columns.
            groupLinkageUpdateSql.Parameters["@alarmLinkageID"].Value = alarmLinkageId;
            groupLinkageUpdateSql.Parameters["@cameraID"].Value = cameraId;
            groupLinkageUpdateSql.Parameters["@alarmType"].Value = alarmType;
            groupLinkageUpdateSql.Parameters["@groupSeq"].Value = group;
            groupLinkageUpdateSql.Parameters["@ivmdUserDefinedId"].Value  = ivmdUserDefinedId;

            dbConnect.ExecCommand(groupLinkageUpdateSql, 0, 1000);
        }

        /// <summary>
        /// 機器表示グループ削除
        /// </summary>
        /// <param name="dbConnect">DBアクセスオブジェクト</param>
        /// <remarks>
        /// <para>機器表示グループ削除処理</para>
        /// </remarks>
        public void DeleteAlarmSettingInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Level3, "SqlAlarmLinkage.DeleteGroupSettingInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // 削除データの準備
            string seqString = this.MakeSeqString();

            // The command text is rebuilt from the current AlarmLinkageSeqCollection on every
            // call, replacing whatever text the command held before.
            groupLinkageDeleteSql.CommandText = AlarmLinkageDeleteSqlString(seqString);

            dbConnect.ExecCommand(groupLinkageDeleteSql, 0, 1000);
        }

        #region 機器表示グループDB操作

        /// <summary>
        /// 削除データの文字列を作成
        /// </summary>
        /// <returns>削除文字列</returns>
        private string MakeSeqString()
        {
            // Joins the IDs with commas in collection order. For example, [4, 9, 12] gives
            // "4,9,12", and an empty collection gives "".
            var seqString = new StringBuilder();

            for (int i = 0; i < this.AlarmLinkageSeqCollection.Count; i++)
            {
                seqString.Append(this.AlarmLinkageSeqCollection[i]);
                // A separator goes after every element except the last, so no trailing comma
                // reaches the IN list.
                if (i != this.AlarmLinkageSeqCollection.Count - 1)
                {
                    seqString.Append(",");
                }
            }

            return seqString.ToString();
        }

        /// <summary>
        /// 機器表示グループ削除SQL(SeqString)
        /// </summary>
        /// <param name="seqString">削除対象</param>
        private static string AlarmLinkageDeleteSqlString(string seqString)
        {
            // Wraps the joined IDs in an IN clause. For example, "4,9" produces DELETE FROM
            // T_MALARM_LINKAGE WHERE (ALARM_LINKAGE_ID IN (4,9)).
            string queryString;
            // クエリ文字列作成
            queryString = "DELETE FROM T_MALARM_LINKAGE WHERE (ALARM_LINKAGE_ID IN (" + seqString + "))";
            return queryString;
        }

        /// <summary>
        /// 機器表示グループ追加処理時に使用するID取得（追加処理用）
        /// </summary>
        /// <param name="connection">コネクション</param>
        /// <returns>機器表示グループID(最大値)</returns>
        private int GetNextAlarmLinkageID(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Level3, "SqlAlarmLinkage.GetNextGroupLinkageSeqNum()");

            // Stays 0 only if the try block throws, and then the exception propagates, so a
            // returned value is always at least 1.
            int instanceID = 0;
            try
            {
                if (connection == null)
                {
                    throw new ArgumentNullException("dbConnect");
                }
                // Reads every ID and takes the maximum in memory instead of asking SQL for MAX.
                var reader = connection.ExecQuery(getGroupLinkageSeqSql, 0, 1000);
                try
                {
                    // Starting at 0 means an empty table yields 1 and negative IDs never raise the
                    // result. For example, IDs 2, 5 and 3 give 5 + 1 = 6.
                    Int32 maxInstanceId = 0;
                    while (reader.Read())
                    {
                        var tmpId = Convert.ToInt32(reader["ALARM_LINKAGE_ID"], null);
                        if (maxInstanceId < tmpId)
                        {
                            maxInstanceId = tmpId;
                        }
                    }
                    instanceID = maxInstanceId + 1;
                }
                catch
                {
                    throw;
                }
                finally
                {
                    // The reader is closed only if it is still open; closing it here also covers a
                    // conversion that throws.
                    if (!reader.IsClosed) reader.Close();
                }
            }
            catch
            {
                throw;
            }

            return instanceID;
        }

        #region 選択装置・カメラ存在チェック

        /// <summary>
        /// 選択装置・カメラ存在チェック
        /// </summary>
        /// <param name="equipmentID">機器ID</param>
        /// <param name="cameraID">設定カメラ（装置自身：-1）</param>
        /// <param name="alarmType">アラーム種類</param>
        /// <param name="ivmdUserDefinedId">IVMD判定IDのユーザー定義ID</param>
        /// <returns>true：登録可／false：登録不可</returns>
        private bool CheckCamIdAndAlarmTypeForAdd(Int32 equipmentID, Int32 cameraID, Int32 alarmType, Int32 ivmdUserDefinedId, SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.Level3, "SqlAlarmLinkage.GetNextGroupLinkageSeqNum()");

            // Defaults to allowed, so an empty table or a scan with no match returns true.
            bool isOk = true;

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // Scans the whole table and compares in C#; the equipment ID argument takes no part in
            // the comparison.
            var reader = dbConnect.ExecQuery(getGroupLinkageInfo, 0, 1000);
            try
            {
                // Replaces the shared collection with an empty one that this loop never fills,
                // which is why callers copy their record first.
                this._alarmLinkageSettingCollection = new Collection<AlarmLinkageModel>();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        AlarmLinkageModel setting = new AlarmLinkageModel();

                        Int32 tempCameraID = Convert.ToInt32(reader["CAMERA_ID"], null);
                        Int32 tempAlarmType = Convert.ToInt32(reader["ALARM_TYPE"], null);
                        Int32 tempUserDefinedId = Convert.ToInt32(reader["IVMD_USER_DEFINED_ID"], null);

                        // An alarm type of -1 switches the key to camera plus user-defined ID, and
                        // the row's alarm type is not compared. For example, camera 3 with user ID
                        // 7 conflicts with a row (camera 3, type 5, user ID 7). Any other alarm
                        // type matches on camera plus alarm type, whatever the user-defined ID is.
                        if (alarmType == -1)
                        {
                            // カメラチェック
                            if (tempCameraID != cameraID)
                            {
                                continue;
                            }

                            // ユーザー定義IDチェック
                            if (tempUserDefinedId != ivmdUserDefinedId)
                            {
                                continue;
                            }

                            // Only the first matching row is recorded, because the loop breaks
                            // right after.
                            this._duplicationID = Convert.ToInt32(reader["ALARM_LINKAGE_ID"], null);
                            isOk = false;
                            break;
                        }
                        else
                        {
                            // カメラチェック
                            if (tempCameraID != cameraID)
                            {
                                continue;
                            }

                            // アラーム種類チェック
                            if (tempAlarmType != alarmType)
                            {
                                continue;
                            }

                            this._duplicationID = Convert.ToInt32(reader["ALARM_LINKAGE_ID"], null);
                            isOk = false;
                            break;
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            // Returns false as soon as one conflicting row is found anywhere in the table.
            return isOk;
        }
        #endregion 選択装置・カメラ存在チェック

        /// <summary>
        /// 選択装置・カメラ存在チェック（更新処理用）
        /// </summary>
        /// <param name="equipmentID">機器ID</param>
        /// <param name="cameraID">設定カメラ（装置自身：-1）</param>
        /// <param name="alarmType">アラーム種類</param>
        /// <returns>true：登録可／false：登録不可</returns>
        private bool CheckCamIdAndAlarmTypeForUpdate(Int32 duplicationID, Int32 equipmentID, Int32 cameraID, Int32 alarmType, Int32 ivmdUserDefinedId, SQLiteDBConnection dbConnect)
        {
            // Same scan as the add check, except that the row being updated is excluded, so a
            // record never conflicts with itself.
            APLog.Print("TRACE", APLog.LogLevel.Level3, "SqlAlarmLinkage.GetNextGroupLinkageSeqNum()");

            bool isOk = true;

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // The duplicationID argument receives the ID of the record being updated, not the
            // DuplicationID property.
            var reader = dbConnect.ExecQuery(getGroupLinkageInfo, 0, 1000);
            try
            {
                // As in the add check, the shared collection ends up empty after this method.
                this._alarmLinkageSettingCollection = new Collection<AlarmLinkageModel>();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        AlarmLinkageModel setting = new AlarmLinkageModel();

                        Int32 tempDuplicationID = Convert.ToInt32(reader["ALARM_LINKAGE_ID"], null);
                        Int32 tempCameraID = Convert.ToInt32(reader["CAMERA_ID"], null);
                        Int32 tempAlarmType = Convert.ToInt32(reader["ALARM_TYPE"], null);
                        Int32 tempIvmdUserDefinedId = Convert.ToInt32(reader["IVMD_USER_DEFINED_ID"], null);

                        if (alarmType == -1)
                        {
                            // Skips the row being updated. For example, updating ID 4 to camera 3
                            // and type 5 ignores row 4 itself but conflicts with row 6 (camera 3,
                            // type 5), which sets DuplicationID to 6.
                            if (tempDuplicationID != duplicationID)
                            {
                                // カメラチェック
                                if (tempCameraID != cameraID)
                                {
                                    continue;
                                }

                                // ユーザー定義IDチェック
                                if (tempIvmdUserDefinedId != ivmdUserDefinedId)
                                {
                                    continue;
                                }

                                this._duplicationID = tempDuplicationID;
                                isOk = false;
                                break;
                            }
                        }
                        else
                        {
                            // Same self-exclusion for the camera plus alarm type key used when the
                            // alarm type is not -1.
                            if (tempDuplicationID != duplicationID)
                            {
                                // カメラチェック
                                if (tempCameraID != cameraID)
                                {
                                    continue;
                                }

                                // アラーム種類チェック
                                if (tempAlarmType != alarmType)
                                {
                                    continue;
                                }

                                this._duplicationID = tempDuplicationID;
                                isOk = false;
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
            // true means no other row holds the same key, so the caller may run the update.
            return isOk;
        }
        #endregion 機器表示グループDB操作

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        public void Cleanup(SQLiteDBConnection dbConnect)
        {
            // The valid ID lists are read before the linkages are loaded; an exception in any step
            // ends Cleanup before the DELETE runs.
            APLog.PrintEx("Setting", APLog.LogLevel.Level2, "Start");

            // Get Valid Equipment ID & Camera ID
            List<Int32> eqIdList = this.GetIdList("T_MEQUIPMENT", "EQUIPMENT_ID", dbConnect);
            // Camera IDs are checked twice in the filter, both as an alternative to a valid
            // equipment ID and on their own for any camera other than 0.
            List<Int32> camIdList = this.GetIdList("T_MCAMERA", "CAMERA_ID", dbConnect);

            // Get All AlarmLinkage Setting Data
            this.GetAlarmLinkageSettingExecTrans(dbConnect);

            // List to List
            List<Int32> removeList = (from data in this._alarmLinkageSettingCollection
                                      where (eqIdList.Contains(data.EquipmentID) == false && camIdList.Contains(data.CameraID) == false) ||
                                            (data.CameraID != 0 && camIdList.Contains(data.CameraID) == false)
                                      select data.AlarmLinkageID).ToList();

            // The filter marks a row when neither its equipment nor its camera exists, or when it
            // names a nonzero camera that is gone. For example, with cameras {1, 2}, a row on
            // camera 5 is removed. A row on camera 2 is kept, and a row on camera 0 is judged only
            // by its equipment ID.
            this.AlarmLinkageSeqCollection = new Collection<Int32>(removeList);
            
            // Delete Invalid Setting Data
            this.DeleteAlarmSettingInfo(dbConnect);
        }

        /// <summary>
        /// Get ID List
        /// </summary>
        private List<Int32> GetIdList(string tableName, string columnName, SQLiteDBConnection dbConnect)
        {
            // Table and column names are joined directly into the SQL text, so callers must pass
            // fixed identifiers such as the two literals Cleanup uses.
            APLog.PrintEx("Setting", APLog.LogLevel.Level2, "TableName : " + tableName + ", ColumnName : " + columnName);

            // Starts empty, so a table with no rows returns an empty list rather than null.
            List<Int32> idList = new List<int>();
            // The using block disposes this one-off command after the reader has been closed in
            // the inner finally.
            using (System.Data.SQLite.SQLiteCommand com = new System.Data.SQLite.SQLiteCommand())
            {
                com.CommandText =   "SELECT            " + columnName +
                                    "\r\nFROM              " + tableName;
                // DB Connection
                com.Connection = sqlConnection;

                // SELECT
                var reader = dbConnect.ExecQuery(com, 0, 1000);
                try
                {
                    if (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            // The column is read by the same name used in the SELECT; a NULL value
                            // makes Convert.ToInt32 throw, and the catch below logs and rethrows
                            // it.
                            idList.Add(Convert.ToInt32(reader[columnName], null));
                        }
                    }
                }
                catch (Exception se)
                {
                    // Read errors are logged and rethrown, so Cleanup stops before deleting
                    // anything. Cleanup treats a missing ID as a removed equipment or camera.
                    // An empty list can therefore mark every link for deletion.
                    APLog.PrintEx("Setting", APLog.LogLevel.Level1, "Error : " + se);
                    throw;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                }
            }
            // IDs are returned in reader order, and duplicates are kept; Cleanup only tests
            // membership.
            return idList;
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: managed members are released only when disposing is true,
            // that is, on an explicit Dispose and not from the finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base Component runs first; the connection and commands are released after it.
            base.Dispose(disposing);
            if (disposing && this.sqlConnection != null)
            {
                // Releases the connection that the prepared commands and GetIdList's command are
                // attached to.
                this.sqlConnection.Dispose();
            }
            // Releases the shared SELECT command used by the load and both duplicate checks.
            if (disposing && this.getGroupLinkageInfo != null)
            {
                getGroupLinkageInfo.Dispose();
            }
            if (disposing && groupLinkageInsertSql != null)
            {
                groupLinkageInsertSql.Dispose();
            }
            if (disposing && groupLinkageSelectSql != null)
            {
                groupLinkageSelectSql.Dispose();
            }
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.sqlConnection = new System.Data.SQLite.SQLiteConnection();
            this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
            this.groupLinkageInsertSql = new System.Data.SQLite.SQLiteCommand();
            this.groupLinkageSelectSql = new System.Data.SQLite.SQLiteCommand();
            this.groupLinkageUpdateSql = new System.Data.SQLite.SQLiteCommand();
            this.groupLinkageDeleteSql = new System.Data.SQLite.SQLiteCommand();
            this.getGroupLinkageSeqSql = new System.Data.SQLite.SQLiteCommand();
            this.getGroupLinkageInfo = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlConnection
            // 
            this.sqlConnection.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // groupLinkageInsertSql
            // 
            this.groupLinkageInsertSql.CommandText = "INSERT INTO  T_MALARM_LINKAGE\r\n                        (ALARM_LINKAGE_ID, CAMERA_ID, " +
                                                     "ALARM_TYPE, GROUP_SEQ,IVMD_USER_DEFINED_ID)\r\nVALUES          (@alarmLinkageID,@cameraID,@" +
                                                     "alarmType,@groupSeq,@ivmdUserDefinedId)";
            this.groupLinkageInsertSql.Connection = this.sqlConnection;
            this.groupLinkageInsertSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@alarmLinkageID", System.Data.DbType.String, 16, "ALARM_LINKAGE_ID"),
            new System.Data.SQLite.SQLiteParameter("@cameraID", System.Data.DbType.Int32, 4, "CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@alarmType", System.Data.DbType.Int32, 4, "ALARM_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@groupSeq", System.Data.DbType.Int32, 4, "GROUP_SEQ"),
            new System.Data.SQLite.SQLiteParameter("@ivmdUserDefinedId", System.Data.DbType.Int32, 4, "IVMD_USER_DEFINED_ID")});
            // 
            // groupLinkageSelectSql
            // 
            this.groupLinkageSelectSql.CommandText = "SELECT            ALARM_LINKAGE_ID\r\nFROM              T_MALARM_LINKAGE\r\nWHERE    " +
                                                     "         (CAMERA_ID = @cameraID) AND (ALARM_TYPE = @alaramType) AND (GROUP_SEQ = @groupSeq)";
            this.groupLinkageSelectSql.Connection = this.sqlConnection;
            this.groupLinkageSelectSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@cameraID", System.Data.DbType.Int32, 4, "CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@alarmType", System.Data.DbType.Int32, 4, "ALARM_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@groupSeq", System.Data.DbType.Int32, 4, "GROUP_SEQ")});
            // 
            // groupLinkageUpdateSql
            // 
            this.groupLinkageUpdateSql.CommandText = "UPDATE          T_MALARM_LINKAGE\r\nSET                  CAMERA_ID = @cameraID, ALA" +
                                                     "RM_TYPE = @alarmType,   GROUP_SEQ = @groupSeq,     IVMD_USER_DEFINED_ID = @ivmdUserDe" +
                                                     "finedId\r\nWHERE             (ALARM_LINKAGE_ID = @alarmLinkageID)";
            this.groupLinkageUpdateSql.Connection = this.sqlConnection;
            this.groupLinkageUpdateSql.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@alarmLinkageID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ALARM_LINKAGE_SEQ", System.Data.DataRowVersion.Original, null),
            new System.Data.SQLite.SQLiteParameter("@cameraID", System.Data.DbType.Int32, 4, "CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@alarmType", System.Data.DbType.Int32, 4, "ALARM_TYPE"),
            new System.Data.SQLite.SQLiteParameter("@groupSeq", System.Data.DbType.Int32, 4, "GROUP_SEQ"),
            new System.Data.SQLite.SQLiteParameter("@ivmdUserDefinedId", System.Data.DbType.Int32, 4, "IVMD_USER_DEFINED_ID")});
            // 
            // groupLinkageDeleteSql
            // 
            this.groupLinkageDeleteSql.CommandText = "SELECT            ALARM_LINKAGE_ID\r\nFROM              T_MALARM_LINKAGE";
            this.groupLinkageDeleteSql.Connection = this.sqlConnection;
            // 
            // getGroupLinkageSeqSql
            // 
            this.getGroupLinkageSeqSql.CommandText = "SELECT            ALARM_LINKAGE_ID\r\nFROM              T_MALARM_LINKAGE";
            this.getGroupLinkageSeqSql.Connection = this.sqlConnection;
            // 
            // getGroupLinkageInfo
            // 
            this.getGroupLinkageInfo.CommandText = "SELECT            ALARM_LINKAGE_ID, CAMERA_ID, ALARM_TYPE,GROUP_SEQ,IVMD_USER_DEFINE" +
                                                   "D_ID\r\nFROM              T_MALARM_LINKAGE";
            this.getGroupLinkageInfo.Connection = this.sqlConnection;
        }
        #endregion
    }
}
