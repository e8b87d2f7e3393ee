/*
 * Loads controller numbering settings for groups, sequences and cameras from SQLite into one
 * shared ControllerNumberSettingModel, and writes them back. Each Get method runs a read command
 * whose SQL text comes from the class resources, turns the rows into a collection, and stores it
 * on the model. Each Update method reads the matching collection from that same model, empties the
 * target table, then inserts one row per item. Callers therefore load with the Get methods, change
 * or replace the model through DataControllerNumberSettingModel, then call the Update methods.
 * InitializeComponent must run first, because it builds every command object the public methods
 * use.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// A designer-style Component that keeps its SQL commands as fields. It holds one model
    /// instance across calls, so the Get and Update methods on the same object share state.
    /// </summary>
    public class SqlControllerNumberSetting : Component
    {
        #region [Private Field]

        /// <summary>
        /// Set to RetValue.OK only after an Update method finishes its insert loop. The Get methods
        /// never touch it, and an exception leaves the previous value in place.
        /// </summary>
        private RetValue _returnData;

        /// <summary>
        /// Names of the three tables that the Update methods clear completely before inserting rows
        /// again.
        /// </summary>
        private const string CONTROLLER_GROUP_TABLE = "T_MCONTROLLER_GROUP_INFO";
        private const string CONTROLLER_SEQUENCE_TABLE = "T_MCONTROLLER_SEQUENCE_INFO";
        private const string CONTROLLER_CAMERA_TABLE = "T_MCONTROLLER_CAMERA_INFO";

        /// <summary>
        /// The state shared by every public method. Each Get method replaces one of its
        /// collections, and each Update method enumerates one of them.
        /// </summary>
        private ControllerNumberSettingModel _controllerNumberSettingModel =
            new ControllerNumberSettingModel();

        #endregion

        #region [Public Property]

        /// <summary>
        /// 컨트롤러 번호 정보를 받는 프라퍼티
        /// </summary>
        public ControllerNumberSettingModel DataControllerNumberSettingModel
        {
            get
            {
                return _controllerNumberSettingModel;
            }
            set
            {
                // Replacing the model here changes what later Update calls write, and it drops any
                // collections that earlier Get calls loaded.
                _controllerNumberSettingModel = value;
            }
        }

        /// <summary>
        /// 리턴 정보를 가져오는 public 프라퍼티
        /// </summary>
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

        #region [Constructor]

        /// <summary>
        /// 생성자
        /// </summary>
        public SqlControllerNumberSetting()
        {
            // Builds the command objects. Every query and insert method depends on them.
            InitializeComponent();
        }

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="container">컨테이너</param>
        public SqlControllerNumberSetting(IContainer container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }

            // Registering with the container means that disposing the container also disposes this
            // component and its commands.
            container.Add(this);
            InitializeComponent();
        }

        #endregion

        #region [Public Method]

        /// <summary>
        /// 그룹번호 정보 조회
        /// </summary>
        /// <param name="connection">DB 연결정보</param>
        public void GetControllerGroupExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlControllerNumberSetting.GetControllerGroupExecTrans()");
            if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            SQLiteDataReader _sqlDataReader = null;

            try
            {
                SQLiteCommand _sqlCommand = sqlGetControllerGroup;
                // The reader is closed in the finally block below, including when a conversion
                // inside the loop throws.
                _sqlDataReader = connection.ExecQuery(_sqlCommand, 0, 1000);
                // When the query returns no rows, the model's group collection is left as it was,
                // not replaced with an empty one.
                if (_sqlDataReader.HasRows)
                {
                    ControllerGroupNumberSettingModel _controllerGroupNumberSettingModel;

                    Collection<ControllerGroupNumberSettingModel> _collection =
                            new Collection<ControllerGroupNumberSettingModel>();

                    while (_sqlDataReader.Read())
                    {
                        _controllerGroupNumberSettingModel = new ControllerGroupNumberSettingModel();

                        // 그룹 번호
                        _controllerGroupNumberSettingModel.GroupId =
                            Convert.ToInt32(_sqlDataReader["GROUP_SEQ"]);

                        // 그룹명
                        _controllerGroupNumberSettingModel.GroupName =
                            Convert.ToString(_sqlDataReader["GROUP_NAME"]);

                        //화면 분활수
                        _controllerGroupNumberSettingModel.ScreenCount =
                            Convert.ToInt32(_sqlDataReader["SCREEN_COUNT"]);

                        // 컨트롤러 그룹아이디 번호
                        if (_sqlDataReader["CONTROLLER_GROUP_ID"].Equals(DBNull.Value))
                        {
                            // A null controller id is stored as 0. UpdateControllerGroupExecTrans
                            // later writes that 0 back as a value rather than a null.
                            _controllerGroupNumberSettingModel.ControllerGroupId = 0;
                        }
                        else
                        {
                            _controllerGroupNumberSettingModel.ControllerGroupId =
                                Convert.ToInt32(_sqlDataReader["CONTROLLER_GROUP_ID"]);
                        }

                        // Every row is kept, in reader order. There is no de-duplication on
                        // GROUP_SEQ.
                        _collection.Add(_controllerGroupNumberSettingModel);
                    }

                    // The collection is assigned only after all rows are read, so an exception
                    // midway leaves the model's previous collection unchanged.
                    _controllerNumberSettingModel.ColControllerGroupNumberSettingModel = _collection;
                }
            }
            finally
            {
                if (_sqlDataReader != null)
                {
                    _sqlDataReader.Close();
                    _sqlDataReader.Dispose();
                }
            }
        }

        /// <summary>
        /// 시퀀스번호 정보조회
        /// </summary>
        /// <param name="connection">DB 연결정보</param>
        public void GetControllerSequenceExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlControllerNumberSetting.GetControllerSequenceExecTrans()");
            if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            SQLiteDataReader _sqlDataReader = null;

            try
            {
                SQLiteCommand _sqlCommand = sqlGetControllerSequence;
                _sqlDataReader = connection.ExecQuery(_sqlCommand, 0, 1000);
                // As with groups, an empty result keeps whatever sequence collection the model
                // already held.
                if (_sqlDataReader.HasRows)
                {
                    ControllerSequenceNumberSettingModel _controllerSequenceNumberSettingModel;

                    Collection<ControllerSequenceNumberSettingModel> _collection =
                            new Collection<ControllerSequenceNumberSettingModel>();

                    while (_sqlDataReader.Read())
                    {
                        _controllerSequenceNumberSettingModel =
                            new ControllerSequenceNumberSettingModel();

                        // 시퀀스 번호
                        _controllerSequenceNumberSettingModel.SequenceSeq =
                            Convert.ToInt32(_sqlDataReader["SEQUENCE_SEQ"]);

                        // 시퀀스명
                        _controllerSequenceNumberSettingModel.SequenceName =
                            Convert.ToString(_sqlDataReader["SEQUENCE_NAME"]);

                        // 컨트롤러 시퀀스아이디 번호
                        if (_sqlDataReader["CONTROLLER_SEQUENCE_ID"].Equals(DBNull.Value))
                        {
                            // A null sequence id becomes 0 and is inserted as 0 on the next
                            // update.
                            _controllerSequenceNumberSettingModel.ControllerSequenceId = 0;
                        }
                        else
                        {
                            _controllerSequenceNumberSettingModel.ControllerSequenceId =
                                Convert.ToInt32(_sqlDataReader["CONTROLLER_SEQUENCE_ID"]);
                        }

                        _collection.Add(_controllerSequenceNumberSettingModel);
                    }

                    _controllerNumberSettingModel.ColControllerSequenceNumberSettingModel = _collection;
                }
            }
            finally
            {
                if (_sqlDataReader != null)
                {
                    _sqlDataReader.Close();
                    _sqlDataReader.Dispose();
                }
            }
        }

        /// <summary>
        /// 카메라번호 정보조회
        /// </summary>
        /// <param name="connection">DB 연결정보</param>
        public void GetControllerCameraExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlControllerNumberSetting.GetControllerCameraExecTrans()");
            if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            SQLiteDataReader _sqlDataReader = null;

            try
            {
                SQLiteCommand _sqlCommand = sqlGetControllerCamera;
                _sqlDataReader = connection.ExecQuery(_sqlCommand, 0, 1000);
                // An empty result leaves the model's camera collection untouched.
                if (_sqlDataReader.HasRows)
                {
                    ControllerCameraNumberSettingModel _controllerCameraNumberSettingModel;

                    Collection<ControllerCameraNumberSettingModel> _collection =
                            new Collection<ControllerCameraNumberSettingModel>();

                    while (_sqlDataReader.Read())
                    {
                        // Rows with a null CAMERA_ID are skipped entirely and never reach the
                        // collection. The other columns in such a row are not read.
                        if (!(_sqlDataReader["CAMERA_ID"] is DBNull))
                        {
                            _controllerCameraNumberSettingModel =
                                new ControllerCameraNumberSettingModel();

                            // カメラID
                            _controllerCameraNumberSettingModel.CameraId =
                                Convert.ToInt32(_sqlDataReader["CAMERA_ID"]);

                            // カメラ名称
                            _controllerCameraNumberSettingModel.CameraName =
                                Convert.ToString(_sqlDataReader["CAMERA_NAME"]);

                            // 機器ID
                            _controllerCameraNumberSettingModel.EquipmentId =
                                Convert.ToInt32(_sqlDataReader["EQUIPMENT_ID"]);

                            // 機器名称
                            _controllerCameraNumberSettingModel.EquipmentName =
                                Convert.ToString(_sqlDataReader["EQUIPMENT_NAME"]);

                            // カメラカタログ名称
                            _controllerCameraNumberSettingModel.CameraCatalogName =
                                Convert.ToString(_sqlDataReader["CAMERA.CATALOG_NAME"]);

                            // 機器カタログ名称
                            _controllerCameraNumberSettingModel.EquipmentCatalogName =
                                Convert.ToString(_sqlDataReader["EQUIPMENT.CATALOG_NAME"]);

                            // カメラバージョン情報
                            _controllerCameraNumberSettingModel.CameraVersion =
                               Convert.ToString(_sqlDataReader["CAMERA.VERSION_NO"]);

                            // 機器バージョン情報
                            _controllerCameraNumberSettingModel.EquipmentVersion =
                                Convert.ToString(_sqlDataReader["EQUIPMENT.VERSION_NO"]);

                            // コントローラーカメラID番号
                            if (_sqlDataReader["CONTROLLER_CAMERA_ID"].Equals(DBNull.Value))
                            {
                                // A null controller camera id becomes 0.
                                // UpdateControllerCameraExecTrans then writes 0 for that camera.
                                _controllerCameraNumberSettingModel.ControllerCameraId = 0;
                            }
                            else
                            {
                                _controllerCameraNumberSettingModel.ControllerCameraId =
                                    Convert.ToInt32(_sqlDataReader["CONTROLLER_CAMERA_ID"]);
                            }

                            // 4ストリームチャンネル設定
                            var fourStreamMode
                                = Convert.ToInt32(_sqlDataReader["FOUR_STREAM_MODE"]);
                            var fourStreamChannelName
                                = Convert.ToString(_sqlDataReader["FOUR_STREAM_CHANNEL_NAME"]);
                            var encChannelId
                                = Convert.ToInt32(_sqlDataReader["ENC_CHANNEL_ID"]);

                            // This switch decides which rows are kept. Modes 0 and 1 always add
                            // the row, mode 2 adds it only for encoder channel 1, and any other
                            // mode drops it. For example, if a mode-2 camera yields rows with
                            // ENC_CHANNEL_ID 1, 2 and 3, only the row for channel 1 enters the
                            // collection. The rows for channels 2 and 3 are discarded, even though
                            // they were already fully converted.
                            switch (fourStreamMode)
                            {
                                // 0：未対応
                                case 0:
                                    _collection.Add(_controllerCameraNumberSettingModel);
                                    break;
                                // 1：First Channel
                                case 1:
                                    _collection.Add(_controllerCameraNumberSettingModel);
                                    break;
                                // 2：Other Channel
                                case 2:
                                    // Because of this filter, a mode-2 camera appears at most once
                                    // per matching row with channel 1, not once per channel.
                                    if (encChannelId == 1)
                                    {
                                        _collection.Add(_controllerCameraNumberSettingModel);
                                    }
                                    break;
                                default:
                                    break;
                            }    
                        }
                    }

                    // The filtered list replaces the model's camera collection. Dropped rows are
                    // not written back by the next update, since that update first clears the
                    // whole table.
                    _controllerNumberSettingModel.ColControllerCameraNumberSettingModel = _collection;
                }
            }
            finally
            {
                if (_sqlDataReader != null)
                {
                    _sqlDataReader.Close();
                    _sqlDataReader.Dispose();
                }
            }
        }

        /// <summary>
        /// 그룹번호 관리 테이블 갱신
        /// </summary>
        /// <param name="connection">DB 연결정보</param>
        public void UpdateControllerGroupExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlControllerNumberSetting.UpdateControllerGroupExecTrans()");
            if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            try
            {
                // The table is cleared before any insert. If an insert in the loop throws, the
                // rows inserted before it remain and the deleted rows are not restored by this
                // method.
                DeleteTableData(connection, CONTROLLER_GROUP_TABLE);

                SQLiteCommand _sqlCommand = sqlUpdateControllerGroup;
                // One command object is reused for every item. Its parameter values are
                // overwritten before each execution, so no value from a previous row carries over.
                foreach (var _sqlDataModel in _controllerNumberSettingModel.ColControllerGroupNumberSettingModel)
                {
                    // groupSeq(PK)
                    _sqlCommand.Parameters["@groupSeq"].Value = _sqlDataModel.GroupId;
                    // controller group id
                    _sqlCommand.Parameters["@ControllerGroupId"].Value = _sqlDataModel.ControllerGroupId;
                    // Runs one INSERT per group. Items with the same GroupId are each inserted, so
                    // any uniqueness rule comes from the table itself.
                    connection.ExecCommand(_sqlCommand, 0, 1000);
                }

                // Reached only when the delete and every insert complete.
                _returnData = RetValue.OK;
            }
            catch (SQLiteException ex)
            {
                // The full exception text, including the stack, is logged at Error level. The bare
                // throw then rethrows the same exception with its original stack trace.
                StringBuilder _sb = new StringBuilder();
                _sb.Append(ex.ToString());
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, _sb.ToString());
                throw;
            }
            catch (Exception ex)
            {
                // This catches everything that is not a SQLiteException, such as a missing
                // parameter name or an enumeration failure. It logs the exception and rethrows it
                // unchanged.
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// シーケンスアイデンティティ管理テーブル更新
        /// </summary>
        /// <param name="connection">DB 연결정보</param>
        public void UpdateControllerSequenceExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlControllerNumberSetting.UpdateControllerSequenceExecTrans()");
            if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            try
            {
                // This follows the same clear-then-insert order as the group update, here against
                // the sequence table.
                DeleteTableData(connection, CONTROLLER_SEQUENCE_TABLE);

                SQLiteCommand _sqlCommand = sqlUpdateControllerSequence;
                // Sequence numbers and controller ids come from the model's sequence collection,
                // in collection order.
                foreach (var _sqlDataModel in _controllerNumberSettingModel.ColControllerSequenceNumberSettingModel)
                {
                    // sequenceSeq(PK)
                    _sqlCommand.Parameters["@sequenceSeq"].Value = _sqlDataModel.SequenceSeq;
                    // controller sequenceId
                    _sqlCommand.Parameters["@controllerSequenceId"].Value = _sqlDataModel.ControllerSequenceId;
                    connection.ExecCommand(_sqlCommand, 0, 1000);
                }

                // The return value is set only after the whole sequence table has been rewritten.
                _returnData = RetValue.OK;
            }
            catch (SQLiteException ex)
            {
                StringBuilder _sb = new StringBuilder();
                _sb.Append(ex.ToString());
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, _sb.ToString());
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// カメラアイデンティティ管理テーブル更新
        /// </summary>
        /// <param name="connection">DB 연결정보</param>
        public void UpdateControllerCameraExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlControllerNumberSetting.UpdateControllerCameraExecTrans()");
            if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            try
            {
                // The camera table is emptied first, so after this call it holds exactly the
                // cameras in the model's collection.
                DeleteTableData(connection, CONTROLLER_CAMERA_TABLE);

                SQLiteCommand _sqlCommand = sqlUpdateControllerCamera;
                // Each camera row is written with its CameraId, EquipmentId and
                // ControllerCameraId. Names, catalog names and versions read by the Get method are
                // not stored here.
                foreach (var _sqlDataModel in _controllerNumberSettingModel.ColControllerCameraNumberSettingModel)
                {
                    // cameraId
                    _sqlCommand.Parameters["@cameraId"].Value = _sqlDataModel.CameraId;
                    // equipmentId
                    _sqlCommand.Parameters["@equipmentId"].Value = _sqlDataModel.EquipmentId;
                    // controller cameraId
                    _sqlCommand.Parameters["@controllerCameraId"].Value = _sqlDataModel.ControllerCameraId;
                    connection.ExecCommand(_sqlCommand, 0, 1000);
                }

                // The return value is set only when every camera insert succeeds.
                _returnData = RetValue.OK;
            }
            catch (SQLiteException ex)
            {
                StringBuilder _sb = new StringBuilder();
                _sb.Append(ex.ToString());
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, _sb.ToString());
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// テーブル情報を全削除
        /// </summary>
        /// <param name="connection">DB 연결정보</param>
        /// <param name="tableName">削除するテーブル名</param>
        private static void DeleteTableData(SQLiteDBConnection connection, string tableName)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlControllerNumberSetting.DeleteTableData()");
            if (connection == null)
            {
                throw new ArgumentNullException("dbConnect");
            }
            // A null table name is rejected before any SQL is built.
            if (tableName == null)
            {
                throw new ArgumentNullException("tablename");
            }

            try
            {
                // SQL parameters cannot stand for a table name, so the name is embedded as a
                // quoted identifier, with any embedded double quote doubled. For example,
                // T_MCONTROLLER_GROUP_INFO becomes DELETE FROM "T_MCONTROLLER_GROUP_INFO". This
                // removes every row and leaves the table itself in place.
                var command = new SQLiteCommand("DELETE FROM \"" + tableName.Replace("\"", "\"\"") + "\"");
                connection.ExecCommand(command, 0, 1000);
            }
            catch (SQLiteException ex)
            {
                StringBuilder _sb = new StringBuilder();
                _sb.Append(ex.ToString());
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, _sb.ToString());
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("SQLTRACE", APLog.LogLevel.Error, ex.ToString());
                throw;
            }
        }
        #endregion

        #region [Generated Code]

        private System.ComponentModel.IContainer components;
        private System.Data.SQLite.SQLiteCommand sqlGetControllerSequence;
        private System.Data.SQLite.SQLiteConnection sqlConnection1;
        private System.Data.SQLite.SQLiteCommand sqlGetControllerCamera;
        private System.Data.SQLite.SQLiteCommand sqlGetControllerGroup;
        private System.Data.SQLite.SQLiteCommand sqlUpdateControllerGroup;
        private System.Data.SQLite.SQLiteCommand sqlUpdateControllerSequence;
        private System.Data.SQLite.SQLiteCommand sqlUpdateControllerCamera;
        private System.Data.SQLite.SQLiteCommand sqlDeleteTableData;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose call, when disposing
            // is true. The base class then handles the rest of the Component cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every command and binds each one to a single SQLiteConnection object. The three
        /// read commands take their SQL text from the class's resource file through
        /// ComponentResourceManager, looked up by keys of the form "&lt;field
        /// name&gt;.CommandText". The three insert commands carry inline INSERT statements with
        /// named parameters, and each parameter is tied to a source column name. The parameter
        /// names set here must match the names the Update methods look up when assigning values.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(SqlControllerNumberSetting));
            this.sqlGetControllerSequence = new System.Data.SQLite.SQLiteCommand();
            this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
            this.sqlGetControllerCamera = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetControllerGroup = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateControllerGroup = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateControllerSequence = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateControllerCamera = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeleteTableData = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlGetControllerSequence
            // 
            this.sqlGetControllerSequence.CommandText = resources.GetString("sqlGetControllerSequence.CommandText");
            this.sqlGetControllerSequence.Connection = this.sqlConnection1;
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // sqlGetControllerCamera
            // 
            this.sqlGetControllerCamera.CommandText = resources.GetString("sqlGetControllerCamera.CommandText");
            this.sqlGetControllerCamera.Connection = this.sqlConnection1;
            // 
            // sqlGetControllerGroup
            // 
            this.sqlGetControllerGroup.CommandText = resources.GetString("sqlGetControllerGroup.CommandText");
            this.sqlGetControllerGroup.Connection = this.sqlConnection1;
            // 
            // sqlUpdateControllerGroup
            // 
            this.sqlUpdateControllerGroup.CommandText = "INSERT INTO T_MCONTROLLER_GROUP_INFO\r\n                      (GROUP_SEQ, CONTR" +
    "OLLER_GROUP_ID)\r\nVALUES         (@GroupSeq,@ControllerGroupId)";
            this.sqlUpdateControllerGroup.Connection = this.sqlConnection1;
            this.sqlUpdateControllerGroup.Parameters.AddRange(new SQLiteParameter[] {
            new SQLiteParameter("@GroupSeq", System.Data.DbType.Int32, 4, "GROUP_SEQ"),
            new SQLiteParameter("@ControllerGroupId", System.Data.DbType.String, 50, "CONTROLLER_GROUP_ID")});
            // 
            // sqlUpdateControllerSequence
            // 
            this.sqlUpdateControllerSequence.CommandText = "INSERT INTO T_MCONTROLLER_SEQUENCE_INFO\r\n                      (SEQUENCE_SEQ, C" +
    "ONTROLLER_SEQUENCE_ID)\r\nVALUES         (@sequenceSeq,@controllerSequenceId)";
            this.sqlUpdateControllerSequence.Connection = this.sqlConnection1;
            this.sqlUpdateControllerSequence.Parameters.AddRange(new SQLiteParameter[] {
            new SQLiteParameter("@sequenceSeq", System.Data.DbType.Int32, 4, "SEQUENCE_SEQ"),
            new SQLiteParameter("@controllerSequenceId", System.Data.DbType.String, 50, "CONTROLLER_SEQUENCE_ID")});
            // 
            // sqlUpdateControllerCamera
            // 
            this.sqlUpdateControllerCamera.CommandText = "INSERT INTO T_MCONTROLLER_CAMERA_INFO\r\n                      (CAMERA_ID, EQUIP" +
    "MENT_ID, CONTROLLER_CAMERA_ID)\r\nVALUES         (@cameraId,@equipmentId,@control" +
    "lerCameraId)";
            this.sqlUpdateControllerCamera.Connection = this.sqlConnection1;
            this.sqlUpdateControllerCamera.Parameters.AddRange(new SQLiteParameter[] {
            new SQLiteParameter("@cameraId", System.Data.DbType.Int32, 4, "CAMERA_ID"),
            new SQLiteParameter("@equipmentId", System.Data.DbType.Int32, 4, "EQUIPMENT_ID"),
            new SQLiteParameter("@controllerCameraId", System.Data.DbType.String, 50, "CONTROLLER_CAMERA_ID")});
            // 
            // sqlDeleteTableData
            // 
            this.sqlDeleteTableData.CommandText = "DELETE FROM @tableName";
            this.sqlDeleteTableData.Connection = this.sqlConnection1;

            this.sqlDeleteTableData.Parameters.AddRange(new SQLiteParameter[] {
            new SQLiteParameter("@tableName", System.Data.DbType.String)});
        }

        #endregion        
    }
}
