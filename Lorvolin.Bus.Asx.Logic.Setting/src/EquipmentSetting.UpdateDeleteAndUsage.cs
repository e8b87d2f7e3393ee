/*
 * Applies edits to a registered equipment record and its cameras in the local SQLite store,
 * deletes equipment or camera-usage rows, and reports whether cameras are still in use. Each
 * method fills the input properties of a SqlEquipmentSetting or SqlPOSLinkageCameraSetting, wraps
 * one of that object's methods in an ExecTransCommandCallback, and passes it to
 * SQLiteDBConnection.ExecTransCommand. The overload that takes _connection is chosen whenever that
 * field is non-empty. The update methods use one object for two calls: the first fills its dataset
 * with the stored row, the row and camera table are then edited in memory, and the second writes
 * that same dataset back. Afterwards the CameraId values held in the dataset are copied back onto
 * the caller's CameraModel objects, matched by channel.
 */
using System;
using System.Collections.Generic;

using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 機器関連設定クラス
    /// </summary>
    public partial class EquipmentSetting
    {
        #region Public Method
  
        /// <summary>
        /// 機器情報更新処理
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <returns>登録結果</returns>
        public RetValue UpdateIndependentEquipmentInfo(EquipmentModel equipment)
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "EquipmentSetting.UpdateEquipmentInfo()");

            //引数チェック            
            if (equipment == null) { throw new ArgumentNullException(ARGUMENT_NAME_EQUIPMENT); }
            // An EquipmentId of 0 is rejected before any database access, so the read and write
            // below run against a concrete id.
            if (equipment.EquipmentId == 0) { throw new ArgumentException(ARGUMENT_NAME_EQUIPMENT); }

            //DB切断
            using (SqlEquipmentSetting dbCon = new SqlEquipmentSetting())
            {
                //機器情報取得
                dbCon.EquipmentId = equipment.EquipmentId;

                // Read step: the callback is bound to this dbCon instance, so the rows it loads
                // land in dbCon.EquipmentSettingDs. The checks and edits below read from that
                // dataset, and the later write step sends it back.
                SQLiteDBConnection.ExecTransCommandCallback callback = new SQLiteDBConnection.ExecTransCommandCallback(dbCon.GetEquipmentInfoExecTransByEquipmentId);

                // When _connection is non-empty, the overload taking it is called; otherwise the
                // overload without a connection argument runs. The same two-way choice comes
                // before every ExecTransCommand call in this file.
                if (_connection.Length > 0)
                {
                    SQLiteDBConnection.ExecTransCommand(_connection, callback, 0, 1000, false);
                }
                else
                {
                    SQLiteDBConnection.ExecTransCommand(callback, 0, 1000, false);
                }

                // No row for the id means the equipment is not registered. This case throws
                // ArgumentException instead of returning a RetValue, so callers must handle it as
                // an exception.
                if (dbCon.EquipmentSettingDs.T_MEQUIPMENT.Rows.Count == 0) { throw new ArgumentException(EXCEPTION_MESSAGE_EQUIPMENT_IS_NOT_REGISTERED, ARGUMENT_NAME_EQUIPMENT); }

                // Only the first row is used, since the read is keyed on a single EquipmentId.
                EquipmentSettingDataSet.T_MEQUIPMENTRow equipmentSettingRow = dbCon.EquipmentSettingDs.T_MEQUIPMENT[0];
                //機器情報が登録されているか確認(カタログ名が一致するか)
                if (equipmentSettingRow.DISP_CATALOG_NAME != equipment.DispCatalogName) { throw new ArgumentException(EXCEPTION_MESSAGE_DISP_CATALOG_NAME_MISMATCH, ARGUMENT_NAME_EQUIPMENT); }

                //機器情報DataSetへの値設定
                this.SetMEquipmentRowValues(equipmentSettingRow, equipment);
                // The row values are set first and the camera table is synced next, both in
                // memory. Nothing reaches the database until the update callback below runs on
                // this same dbCon and its dataset.
                SyncMCamera(dbCon.EquipmentSettingDs.T_MCAMERA, equipment);

                // Write step: reusing dbCon carries the edited EquipmentSettingDs into the update,
                // so this step must follow the read and the two in-memory edits above.
                callback = new SQLiteDBConnection.ExecTransCommandCallback(dbCon.UpdateIndependentEquipmentInfo);

                if (_connection.Length > 0)
                {
                    SQLiteDBConnection.ExecTransCommand(_connection, callback, 0, 1000, false);
                }
                else
                {
                    SQLiteDBConnection.ExecTransCommand(callback, 0, 1000, false);
                }

                // On a non-NORMAL result the method returns at once, and no CameraId is copied
                // back to the caller's cameras.
                if (dbCon.SqlResult != RetValue.NORMAL) { return dbCon.SqlResult; }

                //システム情報が変更されていたら付番しなおされているので、再度チェック用の機器情報を取得
                equipmentSettingRow = (EquipmentSettingDataSet.T_MEQUIPMENTRow)dbCon.EquipmentSettingDs.T_MEQUIPMENT.Rows[0];
                //追加されている分のIDの更新
                string findTmpId = dbCon.EquipmentSettingDs.T_MCAMERA.CHANNEL_IDColumn.ColumnName + " = {0}";
                // After the write, each camera in the model is looked up in T_MCAMERA by its
                // ChannelId, and the CAMERA_ID now held in the dataset is copied onto the model.
                foreach (CameraModel cm in equipment.CameraList.Values)
                {
                    EquipmentSettingDataSet.T_MCAMERARow equipCamRow;
                    // The filter is the CHANNEL_ID column's name followed by " = " and the
                    // channel, formatted with formatCultureInfo; for ChannelId 3 it reads "<column
                    // name> = 3". Only the first matching row is read. A channel with no matching
                    // row makes the [0] index throw IndexOutOfRangeException.
                    equipCamRow = (EquipmentSettingDataSet.T_MCAMERARow)dbCon.EquipmentSettingDs.T_MCAMERA.Select(string.Format(formatCultureInfo, findTmpId, cm.ChannelId))[0];
                    cm.CameraId = equipCamRow.CAMERA_ID;
                }
            }

            // Reached only after the read, both checks, the write and the ID copy-back have all
            // completed.
            return RetValue.NORMAL;
        }

        /// <summary>
        /// (オフライン用)機器情報更新処理
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <returns>登録結果</returns>
        public RetValue UpdateOffLineIndependentEquipmentInfo(EquipmentModel equipment)
        {
            // Follows the same flow as the online update, but uses OffLineEquipmentSettingDs, its
            // T_MOFFLINE_EQUIPMENT and T_MOFFLINE_CAMERA tables, and the offline read, set, sync
            // and update methods.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "EquipmentSetting.UpdateEquipmentInfo()");

            //引数チェック            
            if (equipment == null) { throw new ArgumentNullException(ARGUMENT_NAME_EQUIPMENT); }
            if (equipment.EquipmentId == 0) { throw new ArgumentException(ARGUMENT_NAME_EQUIPMENT); }

            //DB切断
            using (SqlEquipmentSetting dbCon = new SqlEquipmentSetting())
            {
                //機器情報取得
                dbCon.EquipmentId = equipment.EquipmentId;

                // The offline read fills OffLineEquipmentSettingDs, not EquipmentSettingDs, so the
                // checks and edits below must use the offline tables.
                SQLiteDBConnection.ExecTransCommandCallback callback = new SQLiteDBConnection.ExecTransCommandCallback(dbCon.GetOffLineEquipmentInfoExecTransByEquipmentId);

                if (_connection.Length > 0)
                {
                    SQLiteDBConnection.ExecTransCommand(_connection, callback, 0, 1000, false);
                }
                else
                {
                    SQLiteDBConnection.ExecTransCommand(callback, 0, 1000, false);
                }

                // An empty T_MOFFLINE_EQUIPMENT result means the id has no offline record, and the
                // method throws ArgumentException.
                if (dbCon.OffLineEquipmentSettingDs.T_MOFFLINE_EQUIPMENT.Rows.Count == 0) { throw new ArgumentException(EXCEPTION_MESSAGE_EQUIPMENT_IS_NOT_REGISTERED, ARGUMENT_NAME_EQUIPMENT); }

                OffLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENTRow equipmentSettingRow = dbCon.OffLineEquipmentSettingDs.T_MOFFLINE_EQUIPMENT[0];
                //機器情報が登録されているか確認(カタログ名が一致するか)
                if (equipmentSettingRow.DISP_CATALOG_NAME != equipment.DispCatalogName) { throw new ArgumentException(EXCEPTION_MESSAGE_DISP_CATALOG_NAME_MISMATCH, ARGUMENT_NAME_EQUIPMENT); }

                //機器情報DataSetへの値設定
                this.SetOffLineEquipmentRowValues(equipmentSettingRow, equipment);
                // Row values and camera rows are changed in memory only; the update callback below
                // writes them through the same dbCon.
                SyncOffLineCamera(dbCon.OffLineEquipmentSettingDs.T_MOFFLINE_CAMERA, equipment);

                callback = new SQLiteDBConnection.ExecTransCommandCallback(dbCon.UpdateOffLineIndependentEquipmentInfo);

                if (_connection.Length > 0)
                {
                    SQLiteDBConnection.ExecTransCommand(_connection, callback, 0, 1000, false);
                }
                else
                {
                    SQLiteDBConnection.ExecTransCommand(callback, 0, 1000, false);
                }

                // When the write does not succeed, the method returns its SqlResult and leaves the
                // caller's CameraId values unchanged.
                if (dbCon.SqlResult != RetValue.NORMAL) { return dbCon.SqlResult; }

                //システム情報が変更されていたら付番しなおされているので、再度チェック用の機器情報を取得
                equipmentSettingRow = (OffLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENTRow)dbCon.OffLineEquipmentSettingDs.T_MOFFLINE_EQUIPMENT.Rows[0];
                //追加されている分のIDの更新
                string findTmpId = dbCon.OffLineEquipmentSettingDs.T_MOFFLINE_CAMERA.CHANNEL_IDColumn.ColumnName + " = {0}";
                foreach (CameraModel cm in equipment.CameraList.Values)
                {
                    OffLineEquipmentSettingDataSet.T_MOFFLINE_CAMERARow equipCamRow;
                    // Rows in T_MOFFLINE_CAMERA are matched by the CHANNEL_ID column, as in the
                    // online case. A channel without a row throws on the [0] index.
                    equipCamRow = (OffLineEquipmentSettingDataSet.T_MOFFLINE_CAMERARow)dbCon.OffLineEquipmentSettingDs.T_MOFFLINE_CAMERA.Select(string.Format(formatCultureInfo, findTmpId, cm.ChannelId))[0];
                    cm.CameraId = equipCamRow.CAMERA_ID;
                }
            }

            return RetValue.NORMAL;
        }

        /// <summary>
        /// 機器情報更新処理
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <param name="cameraId">付番直後のカメラID[OUT]</param>
        /// <returns>登録結果</returns>
        public RetValue UpdateIndependentEquipmentInfo(EquipmentModel equipment, out int cameraId)
        {
            // Differs from the single-argument overload only in also reporting a CameraId through
            // the out parameter.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "EquipmentSetting.UpdateEquipmentInfo()");

            //返却値の初期化
            cameraId = 0;

            //引数チェック
            if (equipment == null) { throw new ArgumentNullException(ARGUMENT_NAME_EQUIPMENT); }
            if (equipment.EquipmentId == 0) { throw new ArgumentException(ARGUMENT_NAME_EQUIPMENT); }

            //DB切断
            using (SqlEquipmentSetting dbCon = new SqlEquipmentSetting())
            {
                //機器情報取得
                dbCon.EquipmentId = equipment.EquipmentId;

                SQLiteDBConnection.ExecTransCommandCallback callback = new SQLiteDBConnection.ExecTransCommandCallback(dbCon.GetEquipmentInfoExecTransByEquipmentId);

                if (_connection.Length > 0)
                {
                    SQLiteDBConnection.ExecTransCommand(_connection, callback, 0, 1000, false);
                }
                else
                {
                    SQLiteDBConnection.ExecTransCommand(callback, 0, 1000, false);
                }

                if (dbCon.EquipmentSettingDs.T_MEQUIPMENT.Rows.Count == 0) { throw new ArgumentException(EXCEPTION_MESSAGE_EQUIPMENT_IS_NOT_REGISTERED, ARGUMENT_NAME_EQUIPMENT); }

                EquipmentSettingDataSet.T_MEQUIPMENTRow equipmentSettingRow = dbCon.EquipmentSettingDs.T_MEQUIPMENT[0];
                //機器情報が登録されているか確認(カタログ名が一致するか)
                if (equipmentSettingRow.DISP_CATALOG_NAME != equipment.DispCatalogName) { throw new ArgumentException(EXCEPTION_MESSAGE_DISP_CATALOG_NAME_MISMATCH, ARGUMENT_NAME_EQUIPMENT); }

                //機器情報DataSetへの値設定
                this.SetMEquipmentRowValues(equipmentSettingRow, equipment);
                // Syncs T_MCAMERA from the model in memory. The write below persists it, and the
                // loop after it reads the CAMERA_ID values back.
                SyncMCamera(dbCon.EquipmentSettingDs.T_MCAMERA, equipment);

                callback = new SQLiteDBConnection.ExecTransCommandCallback(dbCon.UpdateIndependentEquipmentInfo);

                if (_connection.Length > 0)
                {
                    SQLiteDBConnection.ExecTransCommand(_connection, callback, 0, 1000, false);
                }
                else
                {
                    SQLiteDBConnection.ExecTransCommand(callback, 0, 1000, false);
                }

                if (dbCon.SqlResult != RetValue.NORMAL) { return dbCon.SqlResult; }

                //システム情報が変更されていたら付番しなおされているので、再度チェック用の機器情報を取得
                equipmentSettingRow = (EquipmentSettingDataSet.T_MEQUIPMENTRow)dbCon.EquipmentSettingDs.T_MEQUIPMENT.Rows[0];
                //追加されている分のIDの更新
                string findTmpId = dbCon.EquipmentSettingDs.T_MCAMERA.CHANNEL_IDColumn.ColumnName + " = {0}";
                // If CameraList is empty, or the write above returned early, cameraId stays at the
                // 0 it was set to on entry.
                foreach (CameraModel cm in equipment.CameraList.Values)
                {
                    EquipmentSettingDataSet.T_MCAMERARow equipCamRow;
                    equipCamRow = (EquipmentSettingDataSet.T_MCAMERARow)dbCon.EquipmentSettingDs.T_MCAMERA.Select(string.Format(formatCultureInfo, findTmpId, cm.ChannelId))[0];
                    cm.CameraId = equipCamRow.CAMERA_ID;
                    // This value is overwritten on every pass, so cameraId ends as the CAMERA_ID
                    // of the last camera enumerated. For cameras on channels 1 and 2 enumerated in
                    // that order, it holds channel 2's ID.
                    cameraId = equipCamRow.CAMERA_ID;
                }
            }

            return RetValue.NORMAL;
        }

        /// <summary>
        /// FMサーバー情報設定更新処理
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <param name="svrInfo">FM接続サーバー情報</param>
        /// <returns>登録結果</returns>
        public RetValue UpdateFMServerInfo(EquipmentModel equipment, ServerNodeInfoData svrInfo)
        {
            // Writes the equipment row together with FM server connection data. Unlike the
            // independent updates, it does not sync the camera table and copies no IDs back to the
            // model.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "EquipmentSetting.UpdateEquipmentInfo()");

            //引数チェック
            if (equipment == null) { throw new ArgumentNullException(ARGUMENT_NAME_EQUIPMENT); }
            if (equipment.EquipmentId == 0) { throw new ArgumentException(ARGUMENT_NAME_EQUIPMENT); }

            //DB切断
            using (SqlEquipmentSetting dbCon = new SqlEquipmentSetting())
            {
                //機器情報取得
                dbCon.EquipmentId = equipment.EquipmentId;

                SQLiteDBConnection.ExecTransCommandCallback callback = new SQLiteDBConnection.ExecTransCommandCallback(dbCon.GetEquipmentInfoExecTransByEquipmentId);

                if (_connection.Length > 0)
                {
                    SQLiteDBConnection.ExecTransCommand(_connection, callback, 0, 1000, false);
                }
                else
                {
                    SQLiteDBConnection.ExecTransCommand(callback, 0, 1000, false);
                }

                if (dbCon.EquipmentSettingDs.T_MEQUIPMENT.Rows.Count == 0) { throw new ArgumentException(EXCEPTION_MESSAGE_EQUIPMENT_IS_NOT_REGISTERED, ARGUMENT_NAME_EQUIPMENT); }

                EquipmentSettingDataSet.T_MEQUIPMENTRow equipmentSettingRow = dbCon.EquipmentSettingDs.T_MEQUIPMENT[0];
                //機器情報が登録されているか確認(カタログ名が一致するか)
                if (equipmentSettingRow.DISP_CATALOG_NAME != equipment.DispCatalogName) { throw new ArgumentException(EXCEPTION_MESSAGE_DISP_CATALOG_NAME_MISMATCH, ARGUMENT_NAME_EQUIPMENT); }

                //機器情報DataSetへの値設定
                this.SetMEquipmentRowValues(equipmentSettingRow, equipment);

                //カメラリスト生成
                List<SqlEquipmentSetting.FMSERVER_CAM_INFO> fmSvrCamList = new List<SqlEquipmentSetting.FMSERVER_CAM_INFO>();
                // Each CameraModel becomes one FMSERVER_CAM_INFO entry, added in the dictionary's
                // enumeration order.
                foreach (KeyValuePair<int, CameraModel> cm in equipment.CameraList)
                {
                    SqlEquipmentSetting.FMSERVER_CAM_INFO camInfo = new SqlEquipmentSetting.FMSERVER_CAM_INFO();
                    camInfo.cameraID = cm.Value.CameraId;
                    camInfo.channel = cm.Value.ChannelId;
                    // The fields are mapped as written: guid comes from IPAddress and nodeID from
                    // HttpPortNo. Changing either model property therefore changes what is passed
                    // to the FM server update.
                    camInfo.guid = cm.Value.IPAddress;
                    camInfo.nodeID = cm.Value.HttpPortNo;

                    fmSvrCamList.Add(camInfo);
                }

                // The camera list and svrInfo must both be set on dbCon before the update callback
                // runs, because UpdateFMServerInfo is bound to this instance and takes no
                // arguments. svrInfo is passed on here without a null check.
                dbCon.FMServerCamList = fmSvrCamList;
                dbCon.SvrInfo = svrInfo;

                // Because it is bound to the same dbCon, the update sees the row edits made by
                // SetMEquipmentRowValues as well as the two properties set above.
                callback = new SQLiteDBConnection.ExecTransCommandCallback(dbCon.UpdateFMServerInfo);

                if (_connection.Length > 0)
                {
                    SQLiteDBConnection.ExecTransCommand(_connection, callback, 0, 1000, false);
                }
                else
                {
                    SQLiteDBConnection.ExecTransCommand(callback, 0, 1000, false);
                }

                // When the write does not succeed, the database layer's SqlResult is returned
                // unchanged.
                if (dbCon.SqlResult != RetValue.NORMAL) { return dbCon.SqlResult; }
            }

            return RetValue.NORMAL;
        }

        /// <summary>
        /// POS設定更新処理
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <param name="posLinkageCameraInfo">POS連動カメラ情報</param>
        /// <returns>登録結果</returns>
        public RetValue UpdatePOSInfo(EquipmentModel equipment, Dictionary<int, POSLinkageCameraModel> posLinkageCameraInfo)
        {
            // Logged at WARN level, unlike the DEBUG traces of the other methods in this file.
            APLog.Print("EquipmentSetting", APLog.LogLevel.WARN, "UpdatePOSInfo()");

            //コード重複が多いのでここに。。
            UpdateEquipmentInfo(ref equipment);

            // UpdateEquipmentInfo runs before this block and may replace equipment through ref;
            // the POS update then uses that instance's EquipmentId. Its return value is not read
            // here, and an exception from it stops the method before the POS write.
            using (SqlPOSLinkageCameraSetting sqlPOSInfo = new SqlPOSLinkageCameraSetting())
            {
                //機器情報取得
                sqlPOSInfo.EquipmentId = equipment.EquipmentId;
                // The dictionary is handed over as given, and the bound UpdatePOSLinkageCameraInfo
                // reads it from this property.
                sqlPOSInfo.POSLinkCamList = posLinkageCameraInfo;

                SQLiteDBConnection.ExecTransCommandCallback callback = new SQLiteDBConnection.ExecTransCommandCallback(sqlPOSInfo.UpdatePOSLinkageCameraInfo);

                if (_connection.Length > 0)
                {
                    SQLiteDBConnection.ExecTransCommand(_connection, callback, 0, 1000, false);
                }
                else
                {
                    SQLiteDBConnection.ExecTransCommand(callback, 0, 1000, false);
                }

                // Returns the POS write's SqlResult when it is not NORMAL; a NORMAL result falls
                // through to return NORMAL.
                if (sqlPOSInfo.SqlResult != RetValue.NORMAL) { return sqlPOSInfo.SqlResult; }

            }
            return RetValue.NORMAL;
        }

        /// <summary>
        /// 機器情報削除処理
        /// </summary>
        /// <param name="equipment">機器情報</param>
        public void DeleteEquipmentInfo(EquipmentModel equipment)
        {
            // Deletes by EquipmentId only, without reading the model's cameras or other fields.
            // The method returns nothing, so callers get no result code from the delete.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "EquipmentSetting.DeleteEquipmentInfoUsage()");

            //引数チェック
            if (equipment == null) { throw new ArgumentNullException(ARGUMENT_NAME_EQUIPMENT); }
            if (equipment.EquipmentId == 0) { throw new ArgumentException(EXCEPTION_MESSAGE_EQUIPMENT_IS_NOT_REGISTERED, ARGUMENT_NAME_EQUIPMENT); }

            //DB切断
            using (SqlEquipmentSetting dbCon = new SqlEquipmentSetting())
            {
                dbCon.EquipmentId = equipment.EquipmentId;

                // DeleteEquipmentInfo is bound to dbCon, and the EquipmentId set just above is the
                // only input this method gives it.
                SQLiteDBConnection.ExecTransCommandCallback callback = new SQLiteDBConnection.ExecTransCommandCallback(dbCon.DeleteEquipmentInfo);

                if (_connection.Length > 0)
                {
                    SQLiteDBConnection.ExecTransCommand(_connection, callback, 0, 1000, false);
                }
                else
                {
                    SQLiteDBConnection.ExecTransCommand(callback, 0, 1000, false);
                }
            }
        }

        /// <summary>
        /// (オフライン用)機器情報削除処理
        /// </summary>
        /// <param name="equipment">機器情報</param>
        public void DeleteOffLineEquipmentInfo(EquipmentModel equipment)
        {
            // Offline counterpart of DeleteEquipmentInfo: it makes the same checks, but the bound
            // delete is DeleteOffLineEquipmentInfo.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "EquipmentSetting.DeleteOffLineEquipmentInfo()");

            //引数チェック
            if (equipment == null) { throw new ArgumentNullException(ARGUMENT_NAME_EQUIPMENT); }
            if (equipment.EquipmentId == 0) { throw new ArgumentException(EXCEPTION_MESSAGE_EQUIPMENT_IS_NOT_REGISTERED, ARGUMENT_NAME_EQUIPMENT); }

            //DB切断
            using (SqlEquipmentSetting dbCon = new SqlEquipmentSetting())
            {
                dbCon.EquipmentId = equipment.EquipmentId;

                SQLiteDBConnection.ExecTransCommandCallback callback = new SQLiteDBConnection.ExecTransCommandCallback(dbCon.DeleteOffLineEquipmentInfo);

                if (_connection.Length > 0)
                {
                    SQLiteDBConnection.ExecTransCommand(_connection, callback, 0, 1000, false);
                }
                else
                {
                    SQLiteDBConnection.ExecTransCommand(callback, 0, 1000, false);
                }
            }
        }

        /// <summary>
        /// 機器情報削除確認
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <returns>使用状況</returns>
        public EquipmentUsageStatus ConfirmEquipmentInfoUsage(EquipmentModel equipment)
        {
            // Returns the first usage status other than NotUse found among the equipment's
            // cameras.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "EquipmentSetting.ConfirmEquipmentInfoUsage()");

            //引数チェック
            if (equipment == null) { throw new ArgumentNullException(ARGUMENT_NAME_EQUIPMENT); }
            // EquipmentId must be non-zero, although the usage queries below are keyed only on
            // each camera's CameraId.
            if (equipment.EquipmentId == 0) { throw new ArgumentException(EXCEPTION_MESSAGE_EQUIPMENT_IS_NOT_REGISTERED, ARGUMENT_NAME_EQUIPMENT); }

            //DB切断
            using (SqlEquipmentSetting dbCon = new SqlEquipmentSetting())
            {
                // One dbCon serves every camera. CameraId is reassigned before each GetCameraUsage
                // run, and EquipmentUsage is read right after the query for that camera.
                foreach (CameraModel cm in equipment.CameraList.Values)
                {
                    dbCon.CameraId = cm.CameraId;

                    SQLiteDBConnection.ExecTransCommandCallback callback = new SQLiteDBConnection.ExecTransCommandCallback(dbCon.GetCameraUsage);

                    if (_connection.Length > 0)
                    {
                        SQLiteDBConnection.ExecTransCommand(_connection, callback, 0, 1000, false);
                    }
                    else
                    {
                        SQLiteDBConnection.ExecTransCommand(callback, 0, 1000, false);
                    }

                    // Stops at the first camera whose status is not NotUse. For cameras A, B and C
                    // where B is in use, C is never queried and B's status is returned.
                    if (dbCon.EquipmentUsage != EquipmentUsageStatus.NotUse) { return dbCon.EquipmentUsage; }
                }
            }

            // Reached when every camera reports NotUse or when CameraList is empty.
            return EquipmentUsageStatus.NotUse;
        }

        /// <summary>
        /// カメラ情報削除確認
        /// </summary>
        /// <param name="camera">カメラ情報</param>
        /// <returns>使用状況</returns>
        public EquipmentUsageStatus ConfirmCameraInfoUsage(CameraModel camera)
        {
            // Queries a single camera. Unlike the equipment-level check, CameraId is not
            // validated, so a CameraId of 0 is passed to the query as it is.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "EquipmentSetting.ConfirmCameraInfoUsage()");

            //引数チェック
            if (camera == null) { throw new ArgumentNullException(ARGUMENT_NAME_CAMERA); }

            //DB切断
            using (SqlEquipmentSetting dbCon = new SqlEquipmentSetting())
            {
                dbCon.CameraId = camera.CameraId;

                SQLiteDBConnection.ExecTransCommandCallback callback = new SQLiteDBConnection.ExecTransCommandCallback(dbCon.GetCameraUsage);

                if (_connection.Length > 0)
                {
                    SQLiteDBConnection.ExecTransCommand(_connection, callback, 0, 1000, false);
                }
                else
                {
                    SQLiteDBConnection.ExecTransCommand(callback, 0, 1000, false);
                }

                // Returning inside the using block reads EquipmentUsage before dbCon is disposed.
                return dbCon.EquipmentUsage;
            }
        }

        /// <summary>
        /// カメラ情報ID一覧使用確認
        /// </summary>
        /// <param name="colCameraId">カメラ情報ID一覧</param>
        /// <returns>使用状況</returns>
        public EquipmentUsageStatus ConfirmCameraIdListUsage(Collection<int> colCameraId)
        {
            // Checks a plain list of camera IDs instead of models. An empty collection returns
            // NotUse without touching the database.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "EquipmentSetting.ConfirmCameraIdListUsage()");

            //引数チェック
            if (colCameraId == null) { throw new ArgumentNullException(ARGUMENT_NAME_CAMERA); }

            //返却項目
            EquipmentUsageStatus euStatus = EquipmentUsageStatus.NotUse;

            foreach (int camId in colCameraId)
            {
                //DB切断
                using (SqlEquipmentSetting dbCon = new SqlEquipmentSetting())
                {
                    // A new SqlEquipmentSetting is created and disposed for each id, whereas
                    // ConfirmEquipmentInfoUsage reuses one instance for all cameras.
                    dbCon.CameraId = camId;

                    SQLiteDBConnection.ExecTransCommandCallback callback = new SQLiteDBConnection.ExecTransCommandCallback(dbCon.GetCameraUsage);

                    if (_connection.Length > 0)
                    {
                        SQLiteDBConnection.ExecTransCommand(_connection, callback, 0, 1000, false);
                    }
                    else
                    {
                        SQLiteDBConnection.ExecTransCommand(callback, 0, 1000, false);
                    }

                    //使用状況の確認
                    if (dbCon.EquipmentUsage != EquipmentUsageStatus.NotUse)
                    {
                        euStatus = dbCon.EquipmentUsage;
                        // break leaves the loop after the current dbCon is disposed. For ids {5,
                        // 7, 9} with 7 in use, 9 is never checked and 7's status is returned.
                        break;
                    }
                }
            }

            return euStatus;
        }

		/// <summary>
        /// 機器情報部品の使用状況確認
        /// </summary>
        /// <param name="equipment">機器情報</param>
        /// <returns>使用状況</returns>
        public EquipmentUsageStatus ConfirmEquipmentInfoUsageFromPart(EquipmentModel equipment)
        {
            // Uses the same first-hit scan as ConfirmEquipmentInfoUsage, but checks each camera
            // with GetCameraUsageFromPart instead of GetCameraUsage.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "EquipmentSetting.ConfirmEquipmentInfoUsageFromPart()");

            //引数チェック
            if (equipment == null) { throw new ArgumentNullException(ARGUMENT_NAME_EQUIPMENT); }
            if (equipment.EquipmentId == 0) { throw new ArgumentException(EXCEPTION_MESSAGE_EQUIPMENT_IS_NOT_REGISTERED, ARGUMENT_NAME_EQUIPMENT); }

            //DB切断
            using (SqlEquipmentSetting dbCon = new SqlEquipmentSetting())
            {
                foreach (CameraModel cm in equipment.CameraList.Values)
                {
                    dbCon.CameraId = cm.CameraId;

                    SQLiteDBConnection.ExecTransCommandCallback callback = new SQLiteDBConnection.ExecTransCommandCallback(dbCon.GetCameraUsageFromPart);

                    if (_connection.Length > 0)
                    {
                        SQLiteDBConnection.ExecTransCommand(_connection, callback, 0, 1000, false);
                    }
                    else
                    {
                        SQLiteDBConnection.ExecTransCommand(callback, 0, 1000, false);
                    }

                    // Returns on the first camera whose part usage is not NotUse; otherwise it
                    // falls through to NotUse, including when CameraList is empty.
                    if (dbCon.EquipmentUsage != EquipmentUsageStatus.NotUse) { return dbCon.EquipmentUsage; }
                }
            }

            return EquipmentUsageStatus.NotUse;
        }

		/// <summary>
        /// カメラ情報ID一覧使用状況削除
        /// </summary>
        /// <param name="colCameraId">カメラ情報ID一覧</param>
        public void DeleteCameraIdListUsageFromTable(Collection<int> colCameraId)
        {
            // Runs DeleteCameraUsage once per id, each in its own ExecTransCommand call. No result
            // is read, and an exception on one id stops the loop before the remaining ids are
            // processed.
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "EquipmentSetting.DeleteCameraIdListUsageFromTable()");

            //引数チェック
            if (colCameraId == null) { throw new ArgumentNullException(ARGUMENT_NAME_EQUIPMENT); }

            foreach (int camId in colCameraId)
            {
                // A new SqlEquipmentSetting is created for each id; its CameraId is the only input
                // this method gives the bound DeleteCameraUsage.
                SqlEquipmentSetting dbCon = new SqlEquipmentSetting();
                dbCon.CameraId = camId;

                SQLiteDBConnection.ExecTransCommandCallback callback = new SQLiteDBConnection.ExecTransCommandCallback(dbCon.DeleteCameraUsage);

                if (_connection.Length > 0)
                {
                    SQLiteDBConnection.ExecTransCommand(_connection, callback, 0, 1000, false);
                }
                else
                {
                    SQLiteDBConnection.ExecTransCommand(callback, 0, 1000, false);
                }
            }


        }
        #endregion
    }
}
