/*
 * Keeps one equipment's POS-to-camera link rows in T_MPOS_LINKAGE_CAMERA in step with an in-memory
 * dictionary keyed by each model's No. Every operation uses the EquipmentId property, so it must
 * be set first. GetPOSLinkageCameraFromEquipmentID refills the dictionary from the table.
 * UpdatePOSLinkageCameraInfo deletes all of the equipment's rows and then inserts one row per
 * dictionary entry. All statements run through the caller's SQLiteDBConnection, using commands
 * built once in InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    class SqlPOSLinkageCameraSetting : System.ComponentModel.Component
    {
        #region メンバ変数

        private int _equipmentId;
        /// <summary>
        /// Set to RetValue.NORMAL only when an insert or update completes. A call that throws
        /// leaves the previous value unchanged.
        /// </summary>
        private RetValue _sqlResult;

        #endregion

        #region Proparty

        internal int EquipmentId
        {
            get
            {
                return _equipmentId;
            }
            set
            {
                this._equipmentId = value;
            }
        }

        public RetValue SqlResult
        {
            get { return this._sqlResult; }
            set { this._sqlResult = value; }
        }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Keyed by No when loaded. The insert ignores the keys and writes each model's own No.
        /// </summary>
        Dictionary<int, POSLinkageCameraModel> _posLinkCamList = new Dictionary<int, POSLinkageCameraModel>();

        internal Dictionary<int, POSLinkageCameraModel> POSLinkCamList { get { return _posLinkCamList; } set { _posLinkCamList = value; } }


        #endregion

        #region コンポーネント観連モデル定義

        private System.Data.SQLite.SQLiteConnection sqlConnection1;
        private System.Data.SQLite.SQLiteCommand sqlInsertPOSLinkageCamera;
        private System.Data.SQLite.SQLiteCommand sqlGetPOSLinkageCamera;
        private System.Data.SQLite.SQLiteCommand sqlDeletePOSLinkageCamera;

        #endregion

        #region コンストラクタ
        internal SqlPOSLinkageCameraSetting()
        {

            InitializeComponent();
        }
        #endregion

        #region データ操作関数

        /// <summary>
        /// Inserts one row per list entry. Errors are logged and rethrown, so the caller's
        /// transaction is rolled back with the rows already inserted, as with the other inserts.
        /// </summary>
        internal void InsertPOSLinkageCameraInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("sqlPOSLinkageCameraSetting", APLog.LogLevel._DEBUG, "InsertPOSLinkageCameraInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            try
            {
                //POSLinkageCamera更新
                foreach (KeyValuePair<int, POSLinkageCameraModel> POSLinkCameraModel in _posLinkCamList)
                {
                    // Each model's EquipmentID is overwritten in place with EquipmentId, so the
                    // caller's models change too. Example: with EquipmentId 5 and entries with No
                    // 1 and No 2, two INSERTs run, (5, 1, pos, camera) and (5, 2, pos, camera),
                    // rebinding the same command each time.
                    POSLinkCameraModel.Value.EquipmentID = _equipmentId;
                   
                    sqlInsertPOSLinkageCamera.Parameters["@EQUIPMENT_ID"].Value = POSLinkCameraModel.Value.EquipmentID;
                    sqlInsertPOSLinkageCamera.Parameters["@NO"].Value = POSLinkCameraModel.Value.No;
                    sqlInsertPOSLinkageCamera.Parameters["@POS_ID"].Value = POSLinkCameraModel.Value.POSNumber;
                    sqlInsertPOSLinkageCamera.Parameters["@CAMERA_ID"].Value = POSLinkCameraModel.Value.CameraID;
                    dbConnect.ExecCommand(sqlInsertPOSLinkageCamera, 0, 1000);
                }

                // Also reached for an empty dictionary, where no row is inserted.
                SqlResult = RetValue.NORMAL;
            }
            catch (Exception ex)
            {
                APLog.Print("sqlPOSLinkageCameraSetting", APLog.LogLevel._ERR, "InsertPOSLinkageCameraInfo() Error "+ex.Message+", StackTrace = "+ex.StackTrace);
                throw;
            }
        }

        internal void UpdatePOSLinkageCameraInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("sqlPOSLinkageCameraSetting", APLog.LogLevel._DEBUG, "UpdatePOSInfo()");

            if (dbConnect == null)
            {
                throw new ArgumentNullException("dbConnect");
            }

            // The delete must run before the insert so the table ends up holding exactly the
            // dictionary's entries. If the insert throws after the delete, the exception
            // propagates and SqlResult is not set.
            DeletePOSLinkageCameraInfo(dbConnect);
            InsertPOSLinkageCameraInfo(dbConnect);
            SqlResult = RetValue.NORMAL;
           
        }

        internal void GetPOSLinkageCameraFromEquipmentID(SQLiteDBConnection dbConnect)
        {
            APLog.Print("sqlPOSLinkageCameraSetting", APLog.LogLevel._DEBUG, "GetPOSLinkageCameraFromEquipmentID()");

            // Cleared before querying, so a failed query leaves the dictionary empty rather than
            // holding earlier rows.
            _posLinkCamList.Clear();
            // The array has one element, so the loop body runs once.
            SQLiteCommand[] CommandArray = new SQLiteCommand[] { sqlGetPOSLinkageCamera };

            for (int i = 0; i < CommandArray.Length; i++)
            {
                CommandArray[i].Parameters["@EQUIPMENT_ID"].Value = _equipmentId;
                using (SQLiteDataReader reader = dbConnect.ExecQuery(CommandArray[i], 0, 1000))
                {
                    try
                    {

                        while (reader.Read())
                        {
                            POSLinkageCameraModel POSLinkCameraModelTemp = new POSLinkageCameraModel();
                            POSLinkCameraModelTemp.EquipmentID = (int)reader["EQUIPMENT_ID"];
                            POSLinkCameraModelTemp.No = (int)reader["NO"];
                            POSLinkCameraModelTemp.POSNumber = (int)reader["POS_ID"];
                            POSLinkCameraModelTemp.CameraID = (int)reader["CAMERA_ID"];
                            // Dictionary.Add throws ArgumentException when two rows share a NO,
                            // leaving the dictionary partly filled.
                            _posLinkCamList.Add(POSLinkCameraModelTemp.No, POSLinkCameraModelTemp);
                        }
                    }
                    finally
                    {
                        // Closes the reader even when a cast or Add throws; the using block then
                        // disposes it.
                        reader.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Removes every link row for EquipmentId. Errors propagate to the caller, as with the
        /// insert.
        /// </summary>
        internal void DeletePOSLinkageCameraInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("sqlPOSLinkageCameraSetting", APLog.LogLevel._DEBUG, "DeletePOSLinkageCameraInfo()");

            // Rows are matched on EquipmentId alone, so every link row for that equipment is
            // removed, whatever the dictionary holds.
            sqlDeletePOSLinkageCamera.Parameters["@EQUIPMENT_ID"].Value = _equipmentId;
            dbConnect.ExecCommand(sqlDeletePOSLinkageCamera, 0, 1000);
        }

        #endregion

        #region コンポーネントデザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
            this.sqlInsertPOSLinkageCamera = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetPOSLinkageCamera = new System.Data.SQLite.SQLiteCommand();
            this.sqlDeletePOSLinkageCamera = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // sqlInsertPOSLinkageCamera
            // 
            this.sqlInsertPOSLinkageCamera.CommandText = "INSERT INTO  T_MPOS_LINKAGE_CAMERA\r\n                        (EQUIPMENT_ID, NO, POS_ID, CAMERA_ID)\r\nVALUES          (@EQUIPMENT_ID,@NO,@POS_ID,@CAMERA_ID)";
            this.sqlInsertPOSLinkageCamera.Connection = this.sqlConnection1;
            this.sqlInsertPOSLinkageCamera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID"),
            new System.Data.SQLite.SQLiteParameter("@NO", System.Data.DbType.Int32, 4, "NO"),
            new System.Data.SQLite.SQLiteParameter("@POS_ID", System.Data.DbType.Int32, 4, "POS_ID"),
            new System.Data.SQLite.SQLiteParameter("@CAMERA_ID", System.Data.DbType.Int32, 4, "CAMERA_ID")});
            // 
            // sqlGetPOSLinkageCamera
            // 
            this.sqlGetPOSLinkageCamera.CommandText = "SELECT            EQUIPMENT_ID, NO, POS_ID, CAMERA_ID\r\nFROM              T_MPOS_LINKAGE_CAMERA\r\nWHERE             (EQUIPMENT_ID = @EQUIPMENT_ID)";
            this.sqlGetPOSLinkageCamera.Connection = this.sqlConnection1;
            this.sqlGetPOSLinkageCamera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, "EQUIPMENT_ID")});
            // 
            // sqlDeletePOSLinkageCamera
            // 
            this.sqlDeletePOSLinkageCamera.CommandText = "DELETE FROM T_MPOS_LINKAGE_CAMERA\r\nWHERE             (EQUIPMENT_ID = @EQUIPMENT_ID)";
            this.sqlDeletePOSLinkageCamera.Connection = this.sqlConnection1;
            this.sqlDeletePOSLinkageCamera.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EQUIPMENT_ID", System.Data.DataRowVersion.Original, null)});

        }

        #endregion

    }
}
