/*
 * Loads and saves external numbers for groups, sequences and cameras in the three SQLite tables
 * named by the constants. Each Get method runs a prebuilt query from the designer part, turns
 * every row into a setting model and stores the collection on the shared
 * DataExternalNumberSettingModel. Each Update method empties its table through DeleteTableData,
 * then inserts one row per entry of the matching collection on that same model. The collections
 * must therefore be filled, by a Get call or by the caller, before an Update call. ReturnData
 * becomes NORMAL only when an update completes; every failure is logged and rethrown.
 */
using System;
using System.Text;
using System.Collections.ObjectModel;

using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public partial class SqlExternalNumberSetting : System.ComponentModel.Component
    {
        #region メンバ変数

        /// <summary>
        /// DeleteTableData splices these names into a DELETE statement, so each must stay identical
        /// to the table in the matching INSERT command; otherwise the delete clears one table while
        /// the inserts add to another.
        /// </summary>
        const string EXTERNAL_GROUP_TABLE = "T_MEXTERNAL_GROUP_INFO";
        const string EXTERNAL_SEQUENCE_TABLE = "T_MEXTERNAL_SEQUENCE_INFO";
        const string EXTERNAL_CAMERA_TABLE = "T_MEXTERNAL_CAMERA_INFO";

        #endregion

        public SqlExternalNumberSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The null check runs before Add, so no half-registered component is left behind; once
        /// added, disposing the container disposes this component through the Dispose override.
        /// </summary>
        public SqlExternalNumberSetting(System.ComponentModel.IContainer container)
        {
            if (container == null)
                throw new ArgumentNullException("container");

            container.Add(this);
            InitializeComponent();
        }

        #region プロパティ

        #region DataExternalNumberSettingModel

        /// <summary>
        /// Created up front so the Get methods can store collections without the caller building a
        /// model first; replacing it with null makes any Update, and any Get that returns rows,
        /// throw NullReferenceException.
        /// </summary>
        private ExternalNumberSettingModel _externalNumberSettingModel = new ExternalNumberSettingModel();
        public ExternalNumberSettingModel DataExternalNumberSettingModel
        {
            get { return _externalNumberSettingModel; }
            set { _externalNumberSettingModel = value; }
        }
        #endregion

        #region ReturnData

        /// <summary>
        /// Only a completed Update method sets this, and nothing here resets it, so a NORMAL left
        /// by an earlier success is still there after a later update throws.
        /// </summary>
        private RetValue _returnData;
        public RetValue ReturnData
        {
            get { return _returnData; }
            set { _returnData = value; }
        }

        #endregion

        #endregion

        #region DB接続

        #region トランザクションタイプ登録SQL

        /// <summary>
        /// mExternalGroupInfoデータ取得(トランザクション)
        /// </summary>
        /// <param name="connection"></param>
        public void GetExternalGroupExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE",
                        APLog.LogLevel.APLOG_T_STEP4,
                        "SqlExternalNumberSetting.GetExternalGroupExecTrans()");

            if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            SQLiteDataReader data = null;

            try
            {
                SQLiteCommand sqlCmd = this.sqlGetExternalGroup;
                // The reader is opened inside try so the finally block closes it even when a
                // column conversion below throws.
                data = connection.ExecQuery(sqlCmd, 0, 1000);
                
                // When the query returns no rows, the collection on the model is left as it was
                // rather than emptied, so stale or caller-supplied entries survive.
                if (data.HasRows == true)
                {
                    ExternalGroupNumberSettingModel exGroupNumberData;

                    Collection<ExternalGroupNumberSettingModel> colExGroupNumberData = new Collection<ExternalGroupNumberSettingModel>();
                    
                    while (data.Read() == true)
                    {
                        exGroupNumberData = new ExternalGroupNumberSettingModel();
                        // 把握する通番
                        exGroupNumberData.GroupId = Convert.ToInt32(data["GROUP_SEQ"]);
                        // グループ名
                        exGroupNumberData.GroupName = Convert.ToString(data["GROUP_NAME"]);
                        // 分割数
                        exGroupNumberData.ScreenCount = Convert.ToInt32(data["SCREEN_COUNT"]);
                        // 外部通番
                        if (data["EXTERNAL_GROUP_ID"].Equals(DBNull.Value))
                        {
                            // A NULL external id is stored as 0, so the model cannot tell an unset
                            // id from 0, and a later update writes 0 back instead of NULL.
                            exGroupNumberData.ExternalGroupId = 0;
                        }
                        else
                        {
                            // Convert.ToInt32 accepts any convertible stored value, so an integer
                            // 12 or the text "12" both give 12; non-numeric text throws
                            // FormatException, which propagates after the reader is closed.
                            exGroupNumberData.ExternalGroupId = Convert.ToInt32(data["EXTERNAL_GROUP_ID"]);
                        }

                        colExGroupNumberData.Add(exGroupNumberData);
                    }

                    // Assigned only after the loop ends, so a conversion failure partway through
                    // leaves the previous collection untouched.
                    _externalNumberSettingModel.ColExternalGroupNumberSettingModel = colExGroupNumberData;
                }
            }
            finally
            {
                // data is still null here when ExecQuery itself threw, which is why the close is
                // guarded.
                if (data != null)
                {
                    data.Close();
                    data.Dispose();
                    data = null;
                }                
            }
        }
        
        public void GetExternalSequenceExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE",
                        APLog.LogLevel.APLOG_T_STEP4,
                        "SqlExternalNumberSetting.GetExternalSequenceExecTrans()");

            if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            SQLiteDataReader data = null;

            try
            {
                SQLiteCommand sqlCmd = this.sqlGetExternalSequence;
                // Same query-then-convert pattern as the group load, with the reader closed in the
                // finally block.
                data = connection.ExecQuery(sqlCmd, 0, 1000);

                if (data.HasRows == true)
                {
                    ExternalSequenceNumberSettingModel exSequenceNumberData;

                    Collection<ExternalSequenceNumberSettingModel> colExSequenceNumberData = new Collection<ExternalSequenceNumberSettingModel>();

                    while (data.Read() == true)
                    {
                        exSequenceNumberData = new ExternalSequenceNumberSettingModel();
                        // 把握する通番
                        exSequenceNumberData.SequenceSeq = Convert.ToInt32(data["SEQUENCE_SEQ"]);
                        // シーケンス名
                        exSequenceNumberData.SequenceName = Convert.ToString(data["SEQUENCE_NAME"]);
                        // 外部通番
                        if (data["EXTERNAL_SEQUENCE_ID"].Equals(DBNull.Value))
                        {
                            // As with groups, NULL becomes 0 and is written back as 0 by
                            // UpdateExternalSequenceExecTrans.
                            exSequenceNumberData.ExternalSequenceId = 0;
                        }
                        else
                        {
                            exSequenceNumberData.ExternalSequenceId = Convert.ToInt32(data["EXTERNAL_SEQUENCE_ID"]);
                        }

                        colExSequenceNumberData.Add(exSequenceNumberData);
                    }

                    // Replaces the previous sequence collection only when at least one row was
                    // read.
                    _externalNumberSettingModel.ColExternalSequenceNumberSettingModel = colExSequenceNumberData;
                }
            }
            finally
            {
                if (data != null)
                {
                    data.Close();
                    data.Dispose();
                    data = null;
                }
            }
        }

        public void GetExternalCameraExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE",
                        APLog.LogLevel.APLOG_T_STEP4,
                        "SqlExternalNumberSetting.GetExternalCameraExecTrans()");

            if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            SQLiteDataReader data = null;

            try
            {
                SQLiteCommand sqlCmd = this.sqlGetExternalCamera;
                data = connection.ExecQuery(sqlCmd, 0, 1000);

                if (data.HasRows == true)
                {
                    ExternalCameraNumberSettingModel exCameraNumberData;

                    Collection<ExternalCameraNumberSettingModel> colExCameraNumberData = new Collection<ExternalCameraNumberSettingModel>();

                    while (data.Read() == true)
                    {
                        // Rows whose CAMERA_ID is NULL are skipped entirely and never reach the
                        // collection.
                        if(!(data["CAMERA_ID"] is System.DBNull))
                        {
                            exCameraNumberData = new ExternalCameraNumberSettingModel();
                            // 把握する通番
                            exCameraNumberData.CameraId = Convert.ToInt32(data["CAMERA_ID"]);
                            // カメラ名
                            exCameraNumberData.CameraName = Convert.ToString(data["CAMERA_NAME"]);
                            // 装置通番
                            exCameraNumberData.EquipmentId = Convert.ToInt32(data["EQUIPMENT_ID"]);
                            // 装置名
                            exCameraNumberData.EquipmentName = Convert.ToString(data["EQUIPMENT_NAME"]);
                            // カメラ機能名
                            exCameraNumberData.CameraCatalogName = Convert.ToString(data["CAMERA.CATALOG_NAME"]);
                            // 装置機能名
                            exCameraNumberData.EquipmentCatalogName = Convert.ToString(data["EQUIPMENT.CATALOG_NAME"]);
                            // カメラバージョン
                            exCameraNumberData.CameraVersion = Convert.ToString(data["CAMERA.VERSION_NO"]);
                            // 装置バージョン
                            exCameraNumberData.EquipmentVersion = Convert.ToString(data["EQUIPMENT.VERSION_NO"]);

                            // 外部通番
                            if (data["EXTERNAL_CAMERA_ID"].Equals(DBNull.Value))
                            {
                                // NULL external camera id becomes 0, the same rule as groups and
                                // sequences.
                                exCameraNumberData.ExternalCameraId = 0;
                            }
                            else
                            {
                                exCameraNumberData.ExternalCameraId = Convert.ToInt32(data["EXTERNAL_CAMERA_ID"]);
                            }

                            // D4カメラの場合、1枠目（LIVE,REC）のみ表示
                            int fourStreamMode = Convert.ToInt32(data["FOUR_STREAM_MODE"]);
                            string fourStreamChannelName = Convert.ToString(data["FOUR_STREAM_CHANNEL_NAME"]);
                            // These three columns are read for every non-null camera row, and
                            // Convert.ToInt32 throws on a NULL FOUR_STREAM_MODE or ENC_CHANNEL_ID,
                            // aborting the whole load.
                            int encChannelId = Convert.ToInt32(data["ENC_CHANNEL_ID"]);

                            // The mode decides whether the built model is kept; only modes 0, 1
                            // and 2 can add it.
                            switch (fourStreamMode)
                            {
                                case 0:         // 通常のカメラ
                                    colExCameraNumberData.Add(exCameraNumberData);
                                    break;
                                case 1:         // LIVEモード2枠目
                                    colExCameraNumberData.Add(exCameraNumberData);
                                    break;
                                case 2:         // D4
                                    // For mode 2, three rows with ENC_CHANNEL_ID 1, 2 and 3 yield
                                    // a single entry, the one with channel 1.
                                    if (encChannelId == 1)    // LIVE,RECのみ表示
                                    {
                                        colExCameraNumberData.Add(exCameraNumberData);
                                    }
                                    break;

                                // Any other mode value drops the row silently.
                                default:
                                    break;
                            }
                        }
                    }

                    // Holds only the kept cameras, which matters when this collection is later
                    // written back by UpdateExternalCameraExecTrans.
                    _externalNumberSettingModel.ColExternalCameraNumberSettingModel = colExCameraNumberData;
                }
            }
            finally
            {
                if (data != null)
                {
                    data.Close();
                    data.Dispose();
                    data = null;
                }
            }
        }
        #endregion

        #region トランザクションタイプ更新SQL

        public void UpdateExternalGroupExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE",
                        APLog.LogLevel.APLOG_T_STEP4,
                        "SqlExternalNumberSetting.UpdateExternalGroupExecTrans()");

            if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // The delete runs first and each insert follows separately; if an insert throws, this
            // method does not restore the deleted rows or remove the earlier inserts.
            try
            {
                // T_MEXTERNAL_GROUP_INFOを削除する
                DeleteTableData(connection, EXTERNAL_GROUP_TABLE);

                SQLiteCommand sqlCmd = this.sqlUpdateExternalGroup;

                // An empty collection leaves the table empty and still sets NORMAL; a null
                // collection throws after the table has already been cleared.
                foreach (ExternalGroupNumberSettingModel exGroupNumberData in _externalNumberSettingModel.ColExternalGroupNumberSettingModel)
                {
                    // The one designer command is reused, so each pass overwrites the parameter
                    // values and each ExecCommand inserts only the current entry.
                    sqlCmd.Parameters["@groupSeq"].Value = exGroupNumberData.GroupId;
                    sqlCmd.Parameters["@ExternalGroupId"].Value = exGroupNumberData.ExternalGroupId;
                    
                    connection.ExecCommand(sqlCmd, 0, 1000);
                }

                // Reached only after the delete and every insert succeed.
                this._returnData = RetValue.NORMAL;
            }
            catch (SQLiteException ex)
            {
                // SQLite errors are logged with their full text, then rethrown with throw so the
                // original stack trace is kept.
                StringBuilder strBuilder = new StringBuilder();

                strBuilder.Append(ex.ToString());

                APLog.Print("SQLTRACE", APLog.LogLevel.ERROR, strBuilder.ToString());

                throw;
            }
            catch (Exception ex)
            {
                // Any other failure, including a null collection, is logged the same way and
                // rethrown.
                APLog.Print("SQLTRACE", APLog.LogLevel.ERROR, ex.ToString());

                throw;
            }
        }
        
        public void UpdateExternalSequenceExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE",
                        APLog.LogLevel.APLOG_T_STEP4,
                        "SqlExternalNumberSetting.UpdateExternalSequenceExecTrans()");

            if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            try
            {
                // mExternalSequenceInfoを削除する
                DeleteTableData(connection, EXTERNAL_SEQUENCE_TABLE);

                SQLiteCommand sqlCmd = this.sqlUpdateExternalSequence;

                // Same delete-then-insert rule as groups: only the entries in this collection
                // remain in the table afterwards.
                foreach (ExternalSequenceNumberSettingModel exSequenceNumberData in _externalNumberSettingModel.ColExternalSequenceNumberSettingModel)
                {
                    // Parameter values are overwritten on the shared command before each insert.
                    sqlCmd.Parameters["@sequenceSeq"].Value = exSequenceNumberData.SequenceSeq;
                    sqlCmd.Parameters["@externalSequenceId"].Value = exSequenceNumberData.ExternalSequenceId;
                    
                    connection.ExecCommand(sqlCmd, 0, 1000);
                }

                // Set only when all inserts finish.
                this._returnData = RetValue.NORMAL;
            }
            catch (SQLiteException ex)
            {
                // Logged and rethrown unchanged, as in the group update.
                StringBuilder strBuilder = new StringBuilder();

                strBuilder.Append(ex.ToString());

                APLog.Print("SQLTRACE", APLog.LogLevel.ERROR, strBuilder.ToString());

                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("SQLTRACE", APLog.LogLevel.ERROR, ex.ToString());

                throw;
            }
        }

        public void UpdateExternalCameraExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE",
                        APLog.LogLevel.APLOG_T_STEP4,
                        "SqlExternalNumberSetting.UpdateExternalCameraExecTrans()");

            if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            try
            {
                // mExternalCameraInfoを削除する
                DeleteTableData(connection, EXTERNAL_CAMERA_TABLE);

                SQLiteCommand sqlCmd = this.sqlUpdateExternalCamera;

                // If this collection came from GetExternalCameraExecTrans, cameras filtered out
                // there (NULL id, mode 2 with a channel other than 1, unknown mode) get no row
                // back after the delete.
                foreach (ExternalCameraNumberSettingModel exCameraNumberData in _externalNumberSettingModel.ColExternalCameraNumberSettingModel)
                {
                    // Camera and equipment ids are written together with the external id, one
                    // insert per kept camera.
                    sqlCmd.Parameters["@cameraId"].Value = exCameraNumberData.CameraId;
                    sqlCmd.Parameters["@equipmentId"].Value = exCameraNumberData.EquipmentId;
                    sqlCmd.Parameters["@externalCameraId"].Value = exCameraNumberData.ExternalCameraId;
                    
                    connection.ExecCommand(sqlCmd, 0, 1000);
                }

                // Set only when all camera inserts finish.
                this._returnData = RetValue.NORMAL;
            }
            catch (SQLiteException ex)
            {
                // Logged and rethrown so the caller sees the original SQLite error.
                StringBuilder strBuilder = new StringBuilder();

                strBuilder.Append(ex.ToString());

                APLog.Print("SQLTRACE", APLog.LogLevel.ERROR, strBuilder.ToString());

                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("SQLTRACE", APLog.LogLevel.ERROR, ex.ToString());

                throw;
            }
        }

        /// <summary>
        /// Empties one table; its only callers are the three Update methods, each passing one of
        /// the class constants.
        /// </summary>
        static private void DeleteTableData(SQLiteDBConnection connection, string tableName)
        {
            APLog.Print("TRACE",
                        APLog.LogLevel.APLOG_T_STEP4,
                        "SqlExternalNumberSetting.DeleteTableData()");

            if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // A null name would otherwise produce the statement "DELETE FROM " with no table.
            if (tableName == null)
            {
                throw new ArgumentNullException("tablename");
            }

            try
            {
                // The table name is concatenated because SQL parameters can bind values but not
                // table names; the command gets no connection here and is run through the wrapper
                // passed in.
                SQLiteCommand sqlCmd = new SQLiteCommand("DELETE FROM " + tableName);

                connection.ExecCommand(sqlCmd, 0, 1000);
            }
            catch (SQLiteException ex)
            {
                StringBuilder strBuilder = new StringBuilder();

                strBuilder.Append(ex.ToString());

                APLog.Print("SQLTRACE", APLog.LogLevel.ERROR, strBuilder.ToString());
                // Rethrowing lets the calling Update method log the failure again and stop before
                // any inserts.
                throw;
            }
            catch (Exception ex)
            {
                // Other exceptions are logged and rethrown the same way.
                APLog.Print("SQLTRACE", APLog.LogLevel.ERROR, ex.ToString());

                throw;
            }
        }
        #endregion

        #endregion
    }
}
