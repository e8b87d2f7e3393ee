/*
 * Moves equipment and camera settings between a SQLite database and two typed DataSets, one for
 * regular equipment and one for offline equipment. Each read method runs two queries through the
 * SQLiteDBConnection it is given, equipment first and cameras second, and replaces the contents of
 * the matching DataTables with the results. Insert and update methods take their input from the
 * first row of the equipment table, write it with prepared commands, hand the camera rows to
 * helper calls, and then reload by equipment id. Queries are filtered by fields the caller sets
 * beforehand (EquipmentType, EquipmentId, FMServerCamList, SvrInfo). Every method is void, so the
 * outcome of a write is reported through SqlResult.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
	/// <summary>
	/// SqlEquipmentSetting
	/// </summary>
	internal partial class SqlEquipmentSetting : System.ComponentModel.Component
	{
		private System.ComponentModel.IContainer components;
        /// <summary>
        /// These commands are reused across calls. Each method overwrites only the parameters it
        /// needs before executing, so a parameter value stays on its command until a later call
        /// sets it again.
        /// </summary>
        private SQLiteCommand sqlGetEquipmentInfo;
        private SQLiteCommand sqlGetCameraInfo;
        private SQLiteCommand sqlGetEnableEquipmentUsage;
        private SQLiteCommand sqlGetEnableCameraUsage;
        private SQLiteCommand sqlGetCameraGroupUsage;
        private SQLiteCommand sqlGetMapArrangeUsage;
        private SQLiteCommand sqlInsertEquipment;
        private SQLiteCommand sqlInsertOffLineEquipment;
        private SQLiteCommand sqlInsertCamera;
        private SQLiteCommand sqlInsertOffLineCamera;
        private SQLiteCommand sqlGetEquipmentInfoById;
        private SQLiteCommand sqlGetOffLineEquipmentInfoById;
        private SQLiteCommand sqlGetCameraInfoByEquipmentId;
        private SQLiteCommand sqlGetOffLineCameraInfoByEquipmentId;
        private SQLiteCommand sqlInsertEnableEquipment;
        private SQLiteCommand sqlInsertEnableCamera;
        private SQLiteCommand sqlUpdateEquipment;
        private SQLiteCommand sqlUpdateOffLineEquipment;
        private SQLiteCommand sqlDeleteEquipment;
        private SQLiteCommand sqlDeleteOffLineEquipment;
        private SQLiteCommand sqlUpdateCamera;
        private SQLiteCommand sqlUpdateOffLineCamera;
        private SQLiteCommand sqlDeleteCamera;
        private SQLiteCommand sqlDeleteOffLineCamera;
        /// <summary>
        /// Holds regular equipment rows in T_MEQUIPMENT and their camera rows in T_MCAMERA. The
        /// regular read methods empty and reload these tables, and the regular write methods take
        /// their input from T_MEQUIPMENT[0].
        /// </summary>
        private EquipmentSettingDataSet equipmentSettingDataSet;        // カメラ（外部カメラ）設定データセット
        /// <summary>
        /// Offline counterpart of the DataSet above, with T_MOFFLINE_EQUIPMENT and
        /// T_MOFFLINE_CAMERA. Only the offline methods read or replace it, so the two DataSets can
        /// hold unrelated data at the same time.
        /// </summary>
        private OffLineEquipmentSettingDataSet offLineEquipmentSettingDataSet;
        private SQLiteCommand sqlGetEquipmentInfoByName;
        private SQLiteCommand sqlGetOffLineEquipmentInfoByName;
        private SQLiteConnection sqlConnection1;
        private SQLiteCommand sqlGetAllEquipmentInfo;
        private SQLiteCommand sqlGetAllOffLineEquipmentInfo;
        private SQLiteCommand sqlGetAllCameraInfo;
        private SQLiteCommand sqlGetAllOffLineCameraInfo;
        private SQLiteCommand sqlDeleteGrpInfo;
        private SQLiteCommand sqlDeleteCameraArrange;
        private SQLiteCommand sqlDeleteControllerCameraInfo;
        private SQLiteCommand sqlDeleteAlarmLinkage;
        private SQLiteCommand sqlDeletePOSLinkageCamera;
        private SQLiteCommand sqlDeleteHierarchy;
        private SQLiteCommand sqlDeleteExternalCamera;
        private SQLiteCommand sqlGetCameraPartUsage;
        private SQLiteCommand sqlGetExternalCameraUsage;
        private SQLiteCommand sqlInsertFMServerCamera;
        private SQLiteCommand sqlGetFMServerCamera;
        private SQLiteCommand sqlUpdateFMServerCamera;
        private SQLiteCommand sqlDeleteFMServerCamera;
        private SQLiteCommand sqlDeleteFMServerCameraByIP;
        private SQLiteCommand sqlFMServerCameraGuidUsage;
        private SQLiteCommand sqlGetAlarmLinkageUsage;
        private SQLiteCommand sqlInsertFMServerNode;
        private SQLiteCommand sqlUpdateFMServerNode;
        private SQLiteCommand sqlGetFMServerNode;
        private SQLiteCommand sqlGetFMServerNodeByEqID;
        private SQLiteCommand sqlInsertPOSDevice;
        private SQLiteCommand sqlGetPOSDevice;
        private SQLiteCommand sqlGetPOSDeviceType;
        private SQLiteCommand sqlInsertPOSDeviceType;
        private SQLiteCommand SqlGetPOSLinkageCameraUsage;
        private SQLiteCommand sqlHierarchyUsage;
		#region フィールド
        /// <summary>
        /// Filter for GetEquipmentInfoExecTransByEquipmentType. It is bound to both the equipment
        /// command and the camera command, so one call filters both tables by the same type value.
        /// </summary>
        private short _equipmentType;
        /// <summary>
        /// Read as the filter by both ById reload methods, regular and offline. The insert methods
        /// overwrite it with the stored row's id, but the update methods never assign it, so before
        /// an update it must already match the row being updated.
        /// </summary>
        private int _equipmentId;       // 機器ID/外部カメラID
        private int _cameraId;
        /// <summary>
        /// Set to SUCCESS only as the last step of each write method and never reset on entry. If a
        /// write throws partway through, this keeps whatever value it held after the previous call.
        /// </summary>
        private RetValue _sqlResult; // 最寄の実行結果
        private EquipmentUsageStatus _equipmentUsage;
        /// <summary>
        /// Starts as an empty list, so InsertFMServerInfo performs no guid check unless the caller
        /// fills or replaces it. Assigning null through the property makes that check loop throw.
        /// </summary>
        private List<FMSERVER_CAM_INFO> _fmServerCamList = new List<FMSERVER_CAM_INFO>();
        /// <summary>
        /// Supplies the node-row columns for InsertFMServerInfo and is dereferenced there without a
        /// null check, so it must be assigned before that call.
        /// </summary>
        private ServerNodeInfoData _svrInfo;
        private const int MAX_NODE_NUM = 10;
		#endregion

		#region プロパティ
        internal short EquipmentType { get { return _equipmentType; } set { _equipmentType = value; } }
        internal int EquipmentId { get { return _equipmentId; } set { _equipmentId = value; } }
        internal int CameraId { get { return _cameraId; } set { _cameraId = value; } }
        internal EquipmentSettingDataSet EquipmentSettingDs { get { return equipmentSettingDataSet; } }
        internal OffLineEquipmentSettingDataSet OffLineEquipmentSettingDs { get { return offLineEquipmentSettingDataSet; } }
        public RetValue SqlResult { get { return _sqlResult; } set { _sqlResult = value; } }
        internal EquipmentUsageStatus EquipmentUsage { get { return _equipmentUsage; } }
        internal List<FMSERVER_CAM_INFO> FMServerCamList { get { return _fmServerCamList; } set { _fmServerCamList = value; } }
        internal ServerNodeInfoData SvrInfo { get { return _svrInfo; } set { _svrInfo = value; } }
		#endregion

        #region メソッド
		/// <summary>
		/// コンストラクタ
		/// </summary>
		internal SqlEquipmentSetting()
		{
			//
			// Windows フォーム デザイナ サポートに必要です
			//
			InitializeComponent();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
        /// <param name="container">Container</param>
		internal SqlEquipmentSetting(System.ComponentModel.IContainer container)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			container.Add(this);
			// Adding this component to the container first means that disposing the container also
			// disposes this component. A null container throws here before InitializeComponent
			// runs.
			InitializeComponent();
		}

        /// <summary>
        ///  機器情報取得
        ///   -機器種別を条件とし、機器情報、カメラ情報を取得
        /// </summary>
        /// <param name="dbConnect">SQLite 操作用コネクション</param>
        internal void GetEquipmentInfoExecTransByEquipmentType(SQLiteDBConnection dbConnect)
        {
            // Reloads both regular tables for the value in EquipmentType. Equipment rows are
            // loaded first and cameras second, and each reader is disposed by its using block
            // before the next query runs.
            APLog.Print(
                "TRACE",
                APLog.LogLevel.MIDDLE,
                "SqlEquipmentSetting.GetEquipmentInfoExecTransByEquipmentType()");

            // The check comes after the trace call, so a null connection is still logged as an
            // entry before ArgumentNullException is thrown.
            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            // Both commands read the same field, so the equipment table and the camera table are
            // filtered by one type value.
            sqlGetEquipmentInfo.Parameters["@EQUIPMENT_TYPE"].Value = this._equipmentType;
            //外部機器カメラ連携情報取得
            sqlGetCameraInfo.Parameters["@EQUIPMENT_TYPE"].Value = this._equipmentType;

            //Equipment
            using (SQLiteDataReader drEquipments =
                    dbConnect.ExecQuery(sqlGetEquipmentInfo, 0, 1000))
            {
                // Clear must run before Load. DataTable.Load merges into or appends to existing
                // rows, so without Clear, rows left from an earlier query that this query does not
                // return would remain in the table.
                this.equipmentSettingDataSet.T_MEQUIPMENT.Clear();
                this.equipmentSettingDataSet.T_MEQUIPMENT.Load(drEquipments);
            }

            //Camera
            using (SQLiteDataReader drEquipmentsCamera =
                    dbConnect.ExecQuery(sqlGetCameraInfo, 0, 1000))
            {
                // Same clear-then-load for cameras. An empty result leaves T_MCAMERA with no rows
                // rather than stale ones.
                this.equipmentSettingDataSet.T_MCAMERA.Clear();
                this.equipmentSettingDataSet.T_MCAMERA.Load(drEquipmentsCamera);
            }
        }

        /// <summary>
        /// 機器情報取得
        ///  -機器情報／機器カメラ情報を全て取得
        /// </summary>
        internal void GetEquipmentInfoExecTrans(SQLiteDBConnection dbConnect)
        {
            // Unfiltered variant that loads every equipment row and every camera row with no
            // parameter binding, so EquipmentType and EquipmentId have no effect here.
            APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "SqlEquipmentSetting.GetEquipmentInfoExecTrans()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            //Equipment
            using (SQLiteDataReader drEquipments = dbConnect.ExecQuery(sqlGetAllEquipmentInfo, 0, 1000))
            {
                this.equipmentSettingDataSet.T_MEQUIPMENT.Clear();
                this.equipmentSettingDataSet.T_MEQUIPMENT.Load(drEquipments);
            }

            //Camera
            using (SQLiteDataReader drEquipmentsCamera = dbConnect.ExecQuery(sqlGetAllCameraInfo, 0, 1000))
            {
                // If the camera query throws, T_MEQUIPMENT already holds the new rows while
                // T_MCAMERA still holds the previous ones, because the tables are replaced one at
                // a time.
                this.equipmentSettingDataSet.T_MCAMERA.Clear();
                this.equipmentSettingDataSet.T_MCAMERA.Load(drEquipmentsCamera);
            }
        }

        /// <summary>
        /// 機器情報取得
        ///  -機器情報／機器カメラ情報を全て取得【オフライン関連】
        /// </summary>
        internal void GetOffLineEquipmentInfoExecTrans(SQLiteDBConnection dbConnect)
        {
            // Offline counterpart of GetEquipmentInfoExecTrans. It fills only the offline DataSet
            // and leaves the regular tables as they were.
            APLog.Print("TRACE", APLog.LogLevel.MIDDLE, "SqlEquipmentSetting.GetOffLineEquipmentInfoExecTrans()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            //Equipment
            using (SQLiteDataReader drEquipments = dbConnect.ExecQuery(sqlGetAllOffLineEquipmentInfo, 0, 1000))
            {
                // Offline equipment rows are replaced before offline camera rows, with the same
                // clear-then-load order as the regular tables.
                this.offLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENT.Clear();
                this.offLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENT.Load(drEquipments);
            }

            //Camera
            using (SQLiteDataReader drEquipmentsCamera = dbConnect.ExecQuery(sqlGetAllOffLineCameraInfo, 0, 1000))
            {
                this.offLineEquipmentSettingDataSet.T_MOFFLINE_CAMERA.Clear();
                this.offLineEquipmentSettingDataSet.T_MOFFLINE_CAMERA.Load(drEquipmentsCamera);
            }
        }

        /// <summary>
        ///  機器情報取得
        ///    -機器IDを条件とし、機器情報、カメラ情報を取得
        /// </summary>
        /// <param name="dbConnect">SQLite 操作用コネクション</param>
        internal void GetEquipmentInfoExecTransByEquipmentId(SQLiteDBConnection dbConnect)
        {
            // Reloads the equipment identified by EquipmentId together with its camera rows. Every
            // insert and update method below calls this, or its offline form, as its last database
            // step.
            APLog.Print(
                "TRACE",
                APLog.LogLevel.MIDDLE,
                "SqlEquipmentSetting.GetEquipmentInfoExecTransByEquipmentId()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            // 機器IDを設定
            sqlGetEquipmentInfoById.Parameters["@EQUIPMENT_ID"].Value = this._equipmentId;
            //外部機器カメラ連携情報取得
            sqlGetCameraInfoByEquipmentId.Parameters["@EQUIPMENT_ID"].Value = this._equipmentId;

            //Equipment
            using (SQLiteDataReader drEquipments =
                    dbConnect.ExecQuery(sqlGetEquipmentInfoById, 0, 1000))
            {
                // If no equipment has that id, T_MEQUIPMENT ends up empty, and a later write
                // method that reads T_MEQUIPMENT[0] fails with an index exception.
                this.equipmentSettingDataSet.T_MEQUIPMENT.Clear();
                this.equipmentSettingDataSet.T_MEQUIPMENT.Load(drEquipments);
            }

            //Camera
            using (SQLiteDataReader drEquipmentsCamera =
                    dbConnect.ExecQuery(sqlGetCameraInfoByEquipmentId, 0, 1000))
            {
                this.equipmentSettingDataSet.T_MCAMERA.Clear();
                this.equipmentSettingDataSet.T_MCAMERA.Load(drEquipmentsCamera);
            }
        }

        /// <summary>
        /// 機器情報取得
        ///  -機器IDを条件とし、機器情報、カメラ情報を取得【オフライン関連】
        /// </summary>
        /// <param name="dbConnect">SQLite 操作用コネクション</param> 
        internal void GetOffLineEquipmentInfoExecTransByEquipmentId(SQLiteDBConnection dbConnect)
        {
            // Offline counterpart filtered by the same EquipmentId field. Regular and offline
            // paths share that one field, so it must hold an offline equipment id before this
            // runs.
            APLog.Print("TRACE", APLog.LogLevel.MIDDLE,
                "SqlEquipmentSetting.GetOffLineEquipmentInfoExecTransByEquipmentId()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            // 機器IDを設定
            sqlGetOffLineEquipmentInfoById.Parameters["@EQUIPMENT_ID"].Value = this._equipmentId;
            // Both offline commands are bound before either query executes, so equipment and
            // cameras are selected by one id.
            sqlGetOffLineCameraInfoByEquipmentId.Parameters["@EQUIPMENT_ID"].Value = this._equipmentId;

            //Equipment
            using (SQLiteDataReader drEquipments =
                    dbConnect.ExecQuery(sqlGetOffLineEquipmentInfoById, 0, 1000))
            {
                this.offLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENT.Clear();
                this.offLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENT.Load(drEquipments);
            }

            //Camera
            using (SQLiteDataReader drEquipmentsCamera =
                    dbConnect.ExecQuery(sqlGetOffLineCameraInfoByEquipmentId, 0, 1000))
            {
                this.offLineEquipmentSettingDataSet.T_MOFFLINE_CAMERA.Clear();
                this.offLineEquipmentSettingDataSet.T_MOFFLINE_CAMERA.Load(drEquipmentsCamera);
            }
        }

        /// <summary>
        /// 機器情報を追加
        /// </summary>
        /// <param name="dbConnect">SQLite 操作用コネクション</param>
        internal void InsertEquipmentInfo(SQLiteDBConnection dbConnect)
        {
            // Registers the equipment in T_MEQUIPMENT[0] in this order: name query, SetNewId,
            // equipment insert, enable-equipment insert, InsertTMCamera, then reload. The id is
            // copied from the row into EquipmentId just before the reload, because the reload
            // filters on that field and replaces the rows of the table dr belongs to. An exception
            // from any step stops the sequence, and this method does not undo the commands that
            // already ran.
            APLog.Print(
                "TRACE",
                APLog.LogLevel.MIDDLE,
                "SqlEquipmentSetting.InsertEquipmentInfo()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            // Only the first row is used and any extra rows are ignored. With an empty table the
            // indexer throws before any command runs.
            EquipmentSettingDataSet.T_MEQUIPMENTRow dr = this.equipmentSettingDataSet.T_MEQUIPMENT[0];

            // ＤＢ登録コマンドに値をセットして、機器名重複チェック
            SetSQLiteCommandParametersFromDataRow(this.sqlGetEquipmentInfoByName, dr);
            // 機器情報取得
            using (dbConnect.ExecQuery(this.sqlGetEquipmentInfoByName, 0, 1000)) { }

            //New機器Idの取得
            this.SetNewId(dbConnect, UniqueIdNumberingTable.T_MEQUIPMENT);

            // ＤＢ登録コマンドに値をセットして、機器登録
            SetSQLiteCommandParametersFromDataRow(this.sqlInsertEquipment, dr);
            // 指定機器登録
            dbConnect.ExecCommand(this.sqlInsertEquipment, 0, 1000);

            // ＤＢ登録コマンドに値をセットして、有効機器登録
            SetSQLiteCommandParametersFromDataRow(this.sqlInsertEnableEquipment, dr);
            // 指定カメラ登録
            dbConnect.ExecCommand(this.sqlInsertEnableEquipment, 0, 1000);

            // 機器カメラ情報追加
            this.InsertTMCamera(dbConnect);

            // 登録成功 → 登録した機器ＩＤを取得
            _equipmentId = dr.EQUIPMENT_ID;

            // 機器情報取得
            this.GetEquipmentInfoExecTransByEquipmentId(dbConnect);

            // 機器情報セットアップ完了
            this._sqlResult = RetValue.SUCCESS;
        }

        /// <summary>
        /// 機器情報を追加【オフライン関連】
        /// </summary>
        /// <param name="dbConnect">SQLite 操作用コネクション</param>
        internal void InsertOffLineEquipmentInfo(SQLiteDBConnection dbConnect)
        {
            // Offline counterpart of InsertEquipmentInfo. It uses the offline numbering table,
            // insert command, camera helper and reload, has no enable-equipment step, and leaves
            // the regular tables unchanged.
            APLog.Print(
                "TRACE",
                APLog.LogLevel.MIDDLE,
                "SqlEquipmentSetting.InsertOffLineEquipmentInfo()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            // Input comes from the first offline equipment row, so the caller must fill
            // T_MOFFLINE_EQUIPMENT before calling. An empty table throws here.
            OffLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENTRow dr = this.offLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENT[0];

            // ＤＢ登録コマンドに値をセットして、機器名重複チェック
            SetSQLiteCommandParametersFromDataRow(this.sqlGetOffLineEquipmentInfoByName, dr);
            // 機器情報取得
            using (dbConnect.ExecQuery(this.sqlGetOffLineEquipmentInfoByName, 0, 1000)) { }

            //New機器Idの取得
            this.SetNewId(dbConnect, UniqueIdNumberingTable.T_MOFFLINE_EQUIPMENT);

            // ＤＢ登録コマンドに値をセットして、機器登録
            SetSQLiteCommandParametersFromDataRow(this.sqlInsertOffLineEquipment, dr);
            // 指定機器登録
            dbConnect.ExecCommand(this.sqlInsertOffLineEquipment, 0, 1000);

            // 機器カメラ情報追加
            this.InsertTMOffLineCamera(dbConnect);

            // 登録成功 → 登録した機器ＩＤを取得
            _equipmentId = dr.EQUIPMENT_ID;

            // 機器情報取得【オフライン関連】
            this.GetOffLineEquipmentInfoExecTransByEquipmentId(dbConnect);

            // 機器情報セットアップ完了
            this._sqlResult = RetValue.SUCCESS;
        }

        /// <summary>
        /// 機器情報を追加（機器登録のみ）
        /// </summary>
        /// <param name="dbConnect">SQLite 操作用コネクション</param>
        internal void InsertIndependentEquipmentInfo(SQLiteDBConnection dbConnect)
        {
            // Runs the same numbering, equipment insert, enable-equipment insert, camera and
            // reload steps as InsertEquipmentInfo on T_MEQUIPMENT[0], and likewise sets
            // EquipmentId from the row before reloading.
            APLog.Print(
                "TRACE",
                APLog.LogLevel.MIDDLE,
                "SqlEquipmentSetting.InsertEquipmentInfo()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            // As in the other writes, this row is both the source of every bound parameter and the
            // row whose EQUIPMENT_ID becomes EquipmentId afterward.
            EquipmentSettingDataSet.T_MEQUIPMENTRow dr = this.equipmentSettingDataSet.T_MEQUIPMENT[0];

            // ＤＢ登録コマンドに値をセットして、機器名重複チェック
            SetSQLiteCommandParametersFromDataRow(this.sqlGetEquipmentInfoByName, dr);

            //New機器Idの取得
            this.SetNewId(dbConnect, UniqueIdNumberingTable.T_MEQUIPMENT);

            // ＤＢ登録コマンドに値をセットして、機器登録
            SetSQLiteCommandParametersFromDataRow(this.sqlInsertEquipment, dr);
            // 指定機器登録
            dbConnect.ExecCommand(this.sqlInsertEquipment, 0, 1000);

            // ＤＢ登録コマンドに値をセットして、有効機器登録
            SetSQLiteCommandParametersFromDataRow(this.sqlInsertEnableEquipment, dr);
            // 指定カメラ登録
            dbConnect.ExecCommand(this.sqlInsertEnableEquipment, 0, 1000);

            // 機器カメラ情報追加
            this.InsertTMCamera(dbConnect);

            // 登録成功 → 登録した機器ＩＤを取得
            _equipmentId = dr.EQUIPMENT_ID;

            // 機器情報取得
            this.GetEquipmentInfoExecTransByEquipmentId(dbConnect);

            // 機器情報セットアップ完了
            this._sqlResult = RetValue.SUCCESS;
        }

        /// <summary>
        /// 機器情報を追加（機器登録のみ、オフライン用）
        /// </summary>
        /// <param name="dbConnect">SQLite 操作用コネクション</param>
        internal void InsertOffLineIndependentEquipmentInfo(SQLiteDBConnection dbConnect)
        {
            // Offline form of the step sequence above: offline numbering, offline insert,
            // InsertTMOffLineCamera and the offline reload, with no enable-equipment step.
            APLog.Print(
                "TRACE",
                APLog.LogLevel.MIDDLE,
                "SqlEquipmentSetting.InsertOffLineIndependentEquipmentInfo()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            // The first offline row must exist, or the indexer throws before numbering starts.
            OffLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENTRow dr = this.offLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENT[0];

            // ＤＢ登録コマンドに値をセットして、機器名重複チェック
            SetSQLiteCommandParametersFromDataRow(this.sqlGetOffLineEquipmentInfoByName, dr);

            //New機器Idの取得
            this.SetNewId(dbConnect, UniqueIdNumberingTable.T_MOFFLINE_EQUIPMENT);

            // ＤＢ登録コマンドに値をセットして、機器登録
            SetSQLiteCommandParametersFromDataRow(this.sqlInsertOffLineEquipment, dr);
            // 指定機器登録
            dbConnect.ExecCommand(this.sqlInsertOffLineEquipment, 0, 1000);

            // 機器カメラ情報追加
            this.InsertTMOffLineCamera(dbConnect);

            // 登録成功 → 登録した機器ＩＤを取得
            _equipmentId = dr.EQUIPMENT_ID;

            // 機器情報取得
            this.GetOffLineEquipmentInfoExecTransByEquipmentId(dbConnect);

            // 機器情報セットアップ完了
            this._sqlResult = RetValue.SUCCESS;
        }

        /// <summary>
        /// FMサーバ情報追加
        /// </summary>
        /// <param name="dbConnect">SQLite 操作用コネクション</param>
        internal void InsertFMServerInfo(SQLiteDBConnection dbConnect)
        {
            // Registers an FMServer equipment entry. After the guid checks pass it runs numbering,
            // the equipment and enable-equipment inserts, InsertFMServerCamera, one node-row
            // insert built from SvrInfo, and a reload by the new id. The guid check is the only
            // path in this file where a write method ends without an exception and without
            // SUCCESS.
            APLog.Print(
                "TRACE",
                APLog.LogLevel.MIDDLE,
                "SqlEquipmentSetting.InsertEquipmentInfo()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            EquipmentSettingDataSet.T_MEQUIPMENTRow dr = this.equipmentSettingDataSet.T_MEQUIPMENT[0];

            // ＤＢ登録コマンドに値をセットして、機器名重複チェック
            SetSQLiteCommandParametersFromDataRow(this.sqlGetEquipmentInfoByName, dr);
            // 機器情報取得
            using (dbConnect.ExecQuery(this.sqlGetEquipmentInfoByName, 0, 1000)) { }

            RetValue rt;
            // Every guid in FMServerCamList is checked before numbering or any insert. The first
            // result other than SUCCESS is stored in SqlResult and ends the method; for example,
            // if the second of three guids fails, the third is not checked and none of this
            // method's inserts run.
            foreach (FMSERVER_CAM_INFO info in this._fmServerCamList)
            {
                rt = this.GetGuidUsage(dbConnect, info.guid);
                if (rt != RetValue.SUCCESS)
                {
                    _sqlResult = rt;
                    return;
                }
            }

            //New機器Idの取得
            this.SetNewId(dbConnect, UniqueIdNumberingTable.T_MEQUIPMENT);

            // ＤＢ登録コマンドに値をセットして、機器登録
            SetSQLiteCommandParametersFromDataRow(this.sqlInsertEquipment, dr);
            // 指定機器登録
            dbConnect.ExecCommand(this.sqlInsertEquipment, 0, 1000);

            // ＤＢ登録コマンドに値をセットして、有効機器登録
            SetSQLiteCommandParametersFromDataRow(this.sqlInsertEnableEquipment, dr);
            // 指定カメラ登録
            dbConnect.ExecCommand(this.sqlInsertEnableEquipment, 0, 1000);

            // カメラ情報追加
            this.InsertFMServerCamera(dbConnect);

            // Reads the first equipment row through the EquipmentSettingDs property, which returns
            // the same DataSet that dr came from.
            int equipmentID = EquipmentSettingDs.T_MEQUIPMENT[0].EQUIPMENT_ID; //FMServer側機器ID
            // The node row's id comes from GetNextFMServerNodeID on the same connection, queried
            // right before the insert that uses it.
            int svrID = this.GetNextFMServerNodeID(dbConnect);

            //FMサーバノード情報追加
            sqlInsertFMServerNode.Parameters["@svrID"].Value = svrID.ToString();
            // The ids and all server fields are bound as their string forms.
            sqlInsertFMServerNode.Parameters["@equipmentID"].Value = equipmentID.ToString();
            // SvrInfo is dereferenced here without a check, so a null SvrInfo throws before any
            // node parameter is written.
            sqlInsertFMServerNode.Parameters["@particularPersonName"].Value = _svrInfo.ParticularPersonName.ToString();
            sqlInsertFMServerNode.Parameters["@particularPersonServerInfo"].Value = _svrInfo.ParticularPersonServerInfo.ToString();
            sqlInsertFMServerNode.Parameters["@encryptionSupport"].Value = _svrInfo.EncryptionSupport.ToString();
            sqlInsertFMServerNode.Parameters["@encryptionKey"].Value = _svrInfo.EncryptionKey.ToString();
            sqlInsertFMServerNode.Parameters["@operationMode"].Value = _svrInfo.OperationMode.ToString();
            sqlInsertFMServerNode.Parameters["@serverVersion"].Value = _svrInfo.ServerVersion.ToString();
            // All ten pairs are first set to 0, so every numbered parameter has a value even when
            // Items holds fewer nodes.
            for (int i = 1; i <= MAX_NODE_NUM; i++)
            {
                // ToString("00") pads to two digits: i = 1 gives @nodeID01 and @ipAddress01, and i
                // = 10 gives @nodeID10 and @ipAddress10.
                sqlInsertFMServerNode.Parameters["@nodeID" + i.ToString("00")].Value = 0;
                sqlInsertFMServerNode.Parameters["@ipAddress" + i.ToString("00")].Value = 0;
            }
            // Items fill slots in enumeration order starting at 01. With three items, slots 01 to
            // 03 get id and address strings and slots 04 to 10 keep 0. An eleventh item would look
            // up @nodeID11, a name the zero-fill loop never touched.
            int idx = 1;
            foreach (ServerNodeInfoItem info in _svrInfo.Items)
            {
                string ix = idx.ToString("00");
                sqlInsertFMServerNode.Parameters["@nodeID" + ix].Value = info.ID.ToString();
                sqlInsertFMServerNode.Parameters["@ipAddress" + ix].Value = info.IPAddress.ToString();
                idx++;
            }
            // The node row is inserted once, after every parameter has been bound, and before
            // EquipmentId is set and the tables are reloaded.
            dbConnect.ExecCommand(this.sqlInsertFMServerNode, 0, 1000);

            // 登録成功 → 登録した機器ＩＤを取得
            _equipmentId = dr.EQUIPMENT_ID;

            // 機器情報取得
            this.GetEquipmentInfoExecTransByEquipmentId(dbConnect);

            // セットアップ完了
            this._sqlResult = RetValue.SUCCESS;
        }

        /// <summary>
        /// 機器情報更新
        /// </summary>
        /// <param name="dbConnect">SQLite 操作用コネクション</param>
        internal void UpdateEquipmentInfo(SQLiteDBConnection dbConnect)
        {
            // Rewrites the equipment in T_MEQUIPMENT[0]: the name query, the equipment update,
            // then DeleteTMCamera, InsertTMCamera and UpdateTMCamera in that order, then a reload.
            // Unlike the inserts, it never assigns EquipmentId. If the caller's EquipmentId
            // differs from the row's id, the tables afterward show a different equipment than the
            // one just updated.
            APLog.Print(
                "TRACE",
                APLog.LogLevel.MIDDLE,
                "SqlEquipmentSetting.UpdateEquipmentInfo()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            // An empty table throws here, before the update or any camera step runs.
            EquipmentSettingDataSet.T_MEQUIPMENTRow dr = equipmentSettingDataSet.T_MEQUIPMENT[0];

            // ＤＢ登録コマンドに値をセットして、機器名重複チェック
            SetSQLiteCommandParametersFromDataRow(this.sqlGetEquipmentInfoByName, dr);
            // 機器情報取得
            using (dbConnect.ExecQuery(this.sqlGetEquipmentInfoByName, 0, 1000)) { }

            // ＤＢ更新コマンドに値をセットして、機器更新
            SetSQLiteCommandParametersFromDataRow(this.sqlUpdateEquipment, dr);
            // 機器情報更新
            dbConnect.ExecCommand(this.sqlUpdateEquipment, 0, 1000);

            // 機器カメラ情報削除
            this.DeleteTMCamera(dbConnect);
            // 機器カメラ情報追加
            this.InsertTMCamera(dbConnect);
            // 機器カメラ情報更新
            this.UpdateTMCamera(dbConnect);

            // 機器情報取得
            this.GetEquipmentInfoExecTransByEquipmentId(dbConnect);

            // 機器情報セットアップ完了
            this._sqlResult = RetValue.SUCCESS;
        }

        /// <summary>
        /// 機器情報更新【オフライン関連】
        /// </summary>
        /// <param name="dbConnect">SQLite 操作用コネクション</param>
        internal void UpdateOffLineEquipmentInfo(SQLiteDBConnection dbConnect)
        {
            // Offline counterpart of UpdateEquipmentInfo using the offline update command and
            // camera helpers. It relies on EquipmentId already holding the offline equipment's id
            // for the final reload.
            APLog.Print(
                "TRACE",
                APLog.LogLevel.MIDDLE,
                "SqlEquipmentSetting.UpdateOffLineEquipmentInfo()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            // The first offline row supplies the update parameters. An empty T_MOFFLINE_EQUIPMENT
            // throws before anything is written.
            OffLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENTRow dr = offLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENT[0];

            // ＤＢ登録コマンドに値をセットして、機器名重複チェック
            SetSQLiteCommandParametersFromDataRow(this.sqlGetOffLineEquipmentInfoByName, dr);
            // 機器情報取得
            using (dbConnect.ExecQuery(this.sqlGetOffLineEquipmentInfoByName, 0, 1000)) { }

            // ＤＢ更新コマンドに値をセットして、機器更新
            SetSQLiteCommandParametersFromDataRow(this.sqlUpdateOffLineEquipment, dr);
            // 機器情報更新
            dbConnect.ExecCommand(this.sqlUpdateOffLineEquipment, 0, 1000);

            // 機器カメラ情報削除
            this.DeleteTMOffLineCamera(dbConnect);
            // 機器カメラ情報追加
            this.InsertTMOffLineCamera(dbConnect);
            // 機器カメラ情報更新
            this.UpdateTMOffLineCamera(dbConnect);

            // 機器情報取得
            this.GetOffLineEquipmentInfoExecTransByEquipmentId(dbConnect);

            // 機器情報セットアップ完了
            this._sqlResult = RetValue.SUCCESS;
        }

        /// <summary>
        /// 機器情報を更新（機器登録のみ）
        /// </summary>
        /// <param name="dbConnect">SQLite 操作用コネクション</param>
        internal void UpdateIndependentEquipmentInfo(SQLiteDBConnection dbConnect)
        {
            // Runs the same update, camera delete, insert and update sequence, and reload as
            // UpdateEquipmentInfo, applied to T_MEQUIPMENT[0].
            APLog.Print(
                "TRACE",
                APLog.LogLevel.MIDDLE,
                "SqlEquipmentSetting.UpdateEquipmentInfo()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            // EquipmentId must already name this row's equipment, because nothing in this method
            // assigns it before the reload.
            EquipmentSettingDataSet.T_MEQUIPMENTRow dr = equipmentSettingDataSet.T_MEQUIPMENT[0];

            // ＤＢ登録コマンドに値をセットして、機器名重複チェック
            SetSQLiteCommandParametersFromDataRow(this.sqlGetEquipmentInfoByName, dr);

            // ＤＢ更新コマンドに値をセットして、機器更新
            SetSQLiteCommandParametersFromDataRow(this.sqlUpdateEquipment, dr);
            // 機器情報更新
            dbConnect.ExecCommand(this.sqlUpdateEquipment, 0, 1000);

            // 機器カメラ情報削除
            this.DeleteTMCamera(dbConnect);
            // 機器カメラ情報追加
            this.InsertTMCamera(dbConnect);
            // 機器カメラ情報更新
            this.UpdateTMCamera(dbConnect);

            // 機器情報取得
            this.GetEquipmentInfoExecTransByEquipmentId(dbConnect);

            // 機器情報セットアップ完了
            this._sqlResult = RetValue.SUCCESS;
        }

        /// <summary>
        /// 機器情報を更新（機器登録のみ、オフライン用）
        /// </summary>
        /// <param name="dbConnect">SQLite 操作用コネクション</param>
        internal void UpdateOffLineIndependentEquipmentInfo(SQLiteDBConnection dbConnect)
        {
            // Offline form of the update above: offline update command, offline camera delete,
            // insert and update, then the offline reload by EquipmentId.
            APLog.Print(
                "TRACE",
                APLog.LogLevel.MIDDLE,
                "SqlEquipmentSetting.UpdateEquipmentInfo()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            // With no offline equipment row this throws before any command executes, leaving the
            // database and both DataSets unchanged.
            OffLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENTRow dr = offLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENT[0];

            // ＤＢ登録コマンドに値をセットして、機器名重複チェック
            SetSQLiteCommandParametersFromDataRow(this.sqlGetOffLineEquipmentInfoByName, dr);

            // ＤＢ更新コマンドに値をセットして、機器更新
            SetSQLiteCommandParametersFromDataRow(this.sqlUpdateOffLineEquipment, dr);
            // 機器情報更新
            dbConnect.ExecCommand(this.sqlUpdateOffLineEquipment, 0, 1000);

            // 機器カメラ情報削除
            this.DeleteTMOffLineCamera(dbConnect);
            // 機器カメラ情報追加
            this.InsertTMOffLineCamera(dbConnect);
            // 機器カメラ情報更新
            this.UpdateTMOffLineCamera(dbConnect);

            // 機器情報取得
            this.GetOffLineEquipmentInfoExecTransByEquipmentId(dbConnect);

            // 機器情報セットアップ完了
            this._sqlResult = RetValue.SUCCESS;
        }
		#endregion
    }
}
