/*
 * Adds new equipment records to an SQLite store and updates existing ones, with separate paths for
 * online and offline tables, a variant that hands back one camera id, an FM server variant and a
 * POS variant. Each method checks the model, then opens a SqlEquipmentSetting and fills its typed
 * data set: a row through SetMEquipmentRowValues or SetOffLineEquipmentRowValues, and cameras
 * through SyncMCamera or SyncOffLineCamera. It then passes one of that instance's methods to
 * ExecTransCommand as a transaction callback. The callback reports its outcome through SqlResult
 * instead of a return value, so every call is followed by a SqlResult check. On success most paths
 * copy the equipment and camera ids back into the caller's model, matching cameras by channel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using DBConnectionLib = Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public partial class EquipmentSetting
    {
        #region パブリック メソッド
        /// <summary>
        /// 機器の情報をDBに追加する。
        /// </summary>
        /// <exception cref="ArgumentNullException">null : newEquipment</exception>
        /// <exception cref="ArgumentException">newEquipment.EquipmentId != 0</exception>
        public RetValue AddEquipmentInfo(ref EquipmentModel newEquipment)
        {
            APLog.Print("TRACE", APLog.LogLevel.LpgLevel3, "EquipmentSetting.AddEquipmentInfo()");

            if (newEquipment == null)
            {
                throw new ArgumentNullException(ARGUMENT_NAME_NEW_EQUIPMENT);
            }

            // A non-zero EquipmentId marks a model that already has a database row, so only
            // unsaved models whose id is still 0 may be added; this method fills the id in after
            // the insert.
            if (newEquipment.EquipmentId != 0)
            {
                throw new ArgumentException(ARGUMENT_NAME_NEW_EQUIPMENT);
            }

            // Every camera must be unsaved as well, because camera ids are copied back after the
            // insert; one camera with a non-zero CameraId rejects the whole call before anything
            // is staged or written.
            foreach (var camera in newEquipment.CameraList.Values)
            {
                if (camera.CameraId != 0)
                {
                    throw new ArgumentException(ARGUMENT_NAME_NEW_CAMERA);
                }
            }

            using (var sqlEquipmentSetting = new SqlEquipmentSetting())
            {
                // The row comes from the data set owned by this SqlEquipmentSetting instance, the
                // same instance whose InsertEquipmentInfo runs later, so the staged rows and the
                // callback share one data set.
                EquipmentSettingDataSet.T_MEQUIPMENTRow t_MEQUIPMENTRow = sqlEquipmentSetting.EquipmentSettingDs.T_MEQUIPMENT.NewT_MEQUIPMENTRow();
                SetMEquipmentRowValues(t_MEQUIPMENTRow, newEquipment);
                // Both timestamps are set to DateTime.MinValue after SetMEquipmentRowValues has
                // run, so whatever that method put in these two columns is replaced before the
                // insert.
                t_MEQUIPMENTRow.INS_DATETIME = DateTime.MinValue;
                t_MEQUIPMENTRow.UPD_DATETIME = DateTime.MinValue;
                // The row is only staged in memory here; nothing reaches the database until the
                // transaction below runs.
                sqlEquipmentSetting.EquipmentSettingDs.T_MEQUIPMENT.AddT_MEQUIPMENTRow(t_MEQUIPMENTRow);

                // Cameras from newEquipment.CameraList are staged in T_MCAMERA of the same data
                // set, so the equipment row and its camera rows go through one callback in one
                // transaction.
                SyncMCamera(sqlEquipmentSetting.EquipmentSettingDs.T_MCAMERA, newEquipment);

                // ExecTransCommand invokes InsertEquipmentInfo and returns nothing; the outcome is
                // read afterwards from SqlResult on the same instance.
                var execTransCommandCallback = new DBConnectionLib.SQLiteDBConnection.ExecTransCommandCallback(sqlEquipmentSetting.InsertEquipmentInfo);
                // A non-empty _connection selects the overload that takes it; when it is empty,
                // the overload without a connection argument is used, and both branches run the
                // same callback.
                if (_connection.Length > 0)
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(_connection, execTransCommandCallback);
                }
                else
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(execTransCommandCallback);
                }

                // On failure the SqlResult code is passed through unchanged and
                // newEquipment.EquipmentId is never assigned, so it stays 0 and the same model
                // still passes the checks above.
                if (sqlEquipmentSetting.SqlResult != RetValue.ASX_OK)
                {
                    return sqlEquipmentSetting.SqlResult;    // 戻り値を返す	
                }

                // The new id is read from row 0 of T_MEQUIPMENT after the insert and written into
                // the caller's object; the ref parameter itself is never reassigned, so the caller
                // keeps the same instance.
                newEquipment.EquipmentId = sqlEquipmentSetting.EquipmentSettingDs.T_MEQUIPMENT[0].EQUIPMENT_ID;

                // The filter starts with the column's own name, so a camera on channel 3 gives
                // that name followed by " = 3", with the number formatted through
                // formatCultureInfo.
                var selectWhereClauseFormat = sqlEquipmentSetting.EquipmentSettingDs.T_MCAMERA.CHANNEL_IDColumn.ColumnName + " = {0}";
                foreach (var camera in newEquipment.CameraList.Values)
                {
                    // Select returns every matching row and [0] takes the first, so each channel
                    // is expected to have its own row; a camera whose channel matches nothing
                    // throws IndexOutOfRangeException, after the transaction has already run.
                    var row = (EquipmentSettingDataSet.T_MCAMERARow)sqlEquipmentSetting.EquipmentSettingDs.T_MCAMERA.Select(string.Format(formatCultureInfo, selectWhereClauseFormat, camera.ChannelId))[0];
                    camera.CameraId = row.CAMERA_ID;
                }
            }
            return RetValue.ASX_OK;
        }

        /// <summary>
        /// オフライン機器の情報をDBに追加する。
        /// </summary>
        /// <exception cref="ArgumentNullException">null : newEquipment</exception>
        /// <exception cref="ArgumentException">newEquipment.EquipmentId != 0</exception>
        public RetValue AddOffLineEquipmentInfo(ref EquipmentModel newEquipment)
        {
            APLog.Print("TRACE", APLog.LogLevel.LpgLevel3, "EquipmentSetting.AddOffLineEquipmentInfo()");

            if (newEquipment == null)
            {
                throw new ArgumentNullException(ARGUMENT_NAME_NEW_EQUIPMENT);
            }

            // Same rule as AddEquipmentInfo: only a model whose EquipmentId is still 0 may be
            // added, and the id is assigned by this method.
            if (newEquipment.EquipmentId != 0)
            {
                throw new ArgumentException(ARGUMENT_NAME_NEW_EQUIPMENT);
            }

            // Camera ids must also be 0, since they are filled in from T_MOFFLINE_CAMERA after the
            // insert.
            foreach (var camera in newEquipment.CameraList.Values)
            {
                if (camera.CameraId != 0)
                {
                    throw new ArgumentException(ARGUMENT_NAME_NEW_CAMERA);
                }
            }

            using (var sqlEquipmentSetting = new SqlEquipmentSetting())
            {
                // The offline path uses OffLineEquipmentSettingDs and its T_MOFFLINE_EQUIPMENT
                // table instead of EquipmentSettingDs; apart from the tables, helpers and
                // callback, the steps match AddEquipmentInfo one for one.
                OffLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENTRow offLine_equipmentSettingDataSet_T_MOFFLINE_EQUIPMENTRow = sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_EQUIPMENT.NewT_MOFFLINE_EQUIPMENTRow();
                SetOffLineEquipmentRowValues(offLine_equipmentSettingDataSet_T_MOFFLINE_EQUIPMENTRow, newEquipment);
                // As in the online path, both timestamps are set to DateTime.MinValue after the
                // row values have been copied.
                offLine_equipmentSettingDataSet_T_MOFFLINE_EQUIPMENTRow.INS_DATETIME = DateTime.MinValue;
                offLine_equipmentSettingDataSet_T_MOFFLINE_EQUIPMENTRow.UPD_DATETIME = DateTime.MinValue;
                sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_EQUIPMENT.AddT_MOFFLINE_EQUIPMENTRow(offLine_equipmentSettingDataSet_T_MOFFLINE_EQUIPMENTRow);

                // SyncOffLineCamera stages the cameras in T_MOFFLINE_CAMERA of the same data set,
                // so they are in place before InsertOffLineEquipmentInfo runs.
                SyncOffLineCamera(sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_CAMERA, newEquipment);

                var execTransCommandCallback = new DBConnectionLib.SQLiteDBConnection.ExecTransCommandCallback(sqlEquipmentSetting.InsertOffLineEquipmentInfo);
                if (_connection.Length > 0)
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(_connection, execTransCommandCallback);
                }
                else
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(execTransCommandCallback);
                }

                // A failure code is returned as it is, with newEquipment.EquipmentId still 0.
                if (sqlEquipmentSetting.SqlResult != RetValue.ASX_OK)
                {
                    return sqlEquipmentSetting.SqlResult;    // 戻り値を返す	
                }

                // The assigned id comes from row 0 of the offline equipment table, not the online
                // one.
                newEquipment.EquipmentId = sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_EQUIPMENT[0].EQUIPMENT_ID;

                var selectWhereClauseFormat = sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_CAMERA.CHANNEL_IDColumn.ColumnName + " = {0}";
                foreach (var camera in newEquipment.CameraList.Values)
                {
                    // Same lookup as the online path: the first offline camera row whose channel
                    // matches supplies CameraId, and a channel with no row throws
                    // IndexOutOfRangeException.
                    var row = (OffLineEquipmentSettingDataSet.T_MOFFLINE_CAMERARow)sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_CAMERA.Select(string.Format(formatCultureInfo, selectWhereClauseFormat, camera.ChannelId))[0];
                    camera.CameraId = row.CAMERA_ID;
                }
            }
            return RetValue.ASX_OK;
        }
        /// <summary>
        /// 機器の情報をDBに追加する。
        /// </summary>
        /// <exception cref="ArgumentNullException">null : newEquipment</exception>
        /// <exception cref="ArgumentException">newEquipment.EquipmentId != 0</exception>
        public RetValue AddIndependentEquipmentInfo(EquipmentModel newEquipment)
        {
            // Same steps as AddEquipmentInfo except that the transaction runs
            // InsertIndependentEquipmentInfo and the model is passed by value; the ids still reach
            // the caller because the object the caller passed is changed in place.
            APLog.Print("TRACE", APLog.LogLevel.LpgLevel3, "EquipmentSetting.AddEquipmentInfo()");

            if (newEquipment == null)
            {
                throw new ArgumentNullException(ARGUMENT_NAME_NEW_EQUIPMENT);
            }

            // The checks are the same as in the other add methods: EquipmentId must be 0 and every
            // CameraId must be 0.
            if (newEquipment.EquipmentId != 0)
            {
                throw new ArgumentException(ARGUMENT_NAME_NEW_EQUIPMENT);
            }

            foreach (var camera in newEquipment.CameraList.Values)
            {
                if (camera.CameraId != 0)
                {
                    throw new ArgumentException(ARGUMENT_NAME_NEW_CAMERA);
                }
            }

            using (var sqlEquipmentSetting = new SqlEquipmentSetting())
            {
                EquipmentSettingDataSet.T_MEQUIPMENTRow t_MEQUIPMENTRow = sqlEquipmentSetting.EquipmentSettingDs.T_MEQUIPMENT.NewT_MEQUIPMENTRow();
                SetMEquipmentRowValues(t_MEQUIPMENTRow, newEquipment);
                t_MEQUIPMENTRow.INS_DATETIME = DateTime.MinValue;
                t_MEQUIPMENTRow.UPD_DATETIME = DateTime.MinValue;
                sqlEquipmentSetting.EquipmentSettingDs.T_MEQUIPMENT.AddT_MEQUIPMENTRow(t_MEQUIPMENTRow);

                // Cameras go into the online T_MCAMERA table, exactly as in AddEquipmentInfo.
                SyncMCamera(sqlEquipmentSetting.EquipmentSettingDs.T_MCAMERA, newEquipment);

                // This callback is the only part of the database work that differs from
                // AddEquipmentInfo; it runs on the same SqlEquipmentSetting instance that holds
                // the staged rows.
                var execTransCommandCallback = new DBConnectionLib.SQLiteDBConnection.ExecTransCommandCallback(sqlEquipmentSetting.InsertIndependentEquipmentInfo);
                if (_connection.Length > 0)
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(_connection, execTransCommandCallback);
                }
                else
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(execTransCommandCallback);
                }

                if (sqlEquipmentSetting.SqlResult != RetValue.ASX_OK)
                {
                    return sqlEquipmentSetting.SqlResult;    // 戻り値を返す	
                }

                // Although the parameter is not ref, this assignment is visible to the caller,
                // because it changes the object the caller still holds.
                newEquipment.EquipmentId = sqlEquipmentSetting.EquipmentSettingDs.T_MEQUIPMENT[0].EQUIPMENT_ID;

                var selectWhereClauseFormat = sqlEquipmentSetting.EquipmentSettingDs.T_MCAMERA.CHANNEL_IDColumn.ColumnName + " = {0}";
                foreach (var camera in newEquipment.CameraList.Values)
                {
                    // Lookup by channel as in AddEquipmentInfo; a channel with no matching row
                    // throws after the transaction has run.
                    var row = (EquipmentSettingDataSet.T_MCAMERARow)sqlEquipmentSetting.EquipmentSettingDs.T_MCAMERA.Select(string.Format(formatCultureInfo, selectWhereClauseFormat, camera.ChannelId))[0];
                    camera.CameraId = row.CAMERA_ID;
                }
            }
            return RetValue.ASX_OK;
        }

        /// <summary>
        /// オフライン機器の情報をDBに追加する。
        /// </summary>
        /// <exception cref="ArgumentNullException">null : newEquipment</exception>
        /// <exception cref="ArgumentException">newEquipment.EquipmentId != 0</exception>
        public RetValue AddOffLineIndependentEquipmentInfo(EquipmentModel newEquipment)
        {
            // Offline counterpart of AddIndependentEquipmentInfo: it uses the offline tables,
            // SyncOffLineCamera and the InsertOffLineIndependentEquipmentInfo callback, and
            // updates the passed model in place.
            APLog.Print("TRACE", APLog.LogLevel.LpgLevel3, "EquipmentSetting.AddOffLineIndependentEquipmentInfo()");

            if (newEquipment == null)
            {
                throw new ArgumentNullException(ARGUMENT_NAME_NEW_EQUIPMENT);
            }

            // Only unsaved models whose cameras are also unsaved, all ids 0, are accepted.
            if (newEquipment.EquipmentId != 0)
            {
                throw new ArgumentException(ARGUMENT_NAME_NEW_EQUIPMENT);
            }

            foreach (var camera in newEquipment.CameraList.Values)
            {
                if (camera.CameraId != 0)
                {
                    throw new ArgumentException(ARGUMENT_NAME_NEW_CAMERA);
                }
            }

            using (var sqlEquipmentSetting = new SqlEquipmentSetting())
            {
                OffLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENTRow offLine_equipmentSettingDataSet_T_MOFFLINE_EQUIPMENTRow = sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_EQUIPMENT.NewT_MOFFLINE_EQUIPMENTRow();
                SetOffLineEquipmentRowValues(offLine_equipmentSettingDataSet_T_MOFFLINE_EQUIPMENTRow, newEquipment);
                offLine_equipmentSettingDataSet_T_MOFFLINE_EQUIPMENTRow.INS_DATETIME = DateTime.MinValue;
                offLine_equipmentSettingDataSet_T_MOFFLINE_EQUIPMENTRow.UPD_DATETIME = DateTime.MinValue;
                sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_EQUIPMENT.AddT_MOFFLINE_EQUIPMENTRow(offLine_equipmentSettingDataSet_T_MOFFLINE_EQUIPMENTRow);

                SyncOffLineCamera(sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_CAMERA, newEquipment);

                // The callback is InsertOffLineIndependentEquipmentInfo; the rows staged above are
                // built exactly as in AddOffLineEquipmentInfo.
                var execTransCommandCallback = new DBConnectionLib.SQLiteDBConnection.ExecTransCommandCallback(sqlEquipmentSetting.InsertOffLineIndependentEquipmentInfo);
                if (_connection.Length > 0)
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(_connection, execTransCommandCallback);
                }
                else
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(execTransCommandCallback);
                }

                if (sqlEquipmentSetting.SqlResult != RetValue.ASX_OK)
                {
                    return sqlEquipmentSetting.SqlResult;    // 戻り値を返す	
                }

                // The offline equipment id is copied into the model object the caller still holds.
                newEquipment.EquipmentId = sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_EQUIPMENT[0].EQUIPMENT_ID;

                var selectWhereClauseFormat = sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_CAMERA.CHANNEL_IDColumn.ColumnName + " = {0}";
                foreach (var camera in newEquipment.CameraList.Values)
                {
                    // The first offline camera row for each channel supplies that camera's id, and
                    // a channel with no row throws IndexOutOfRangeException.
                    var row = (OffLineEquipmentSettingDataSet.T_MOFFLINE_CAMERARow)sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_CAMERA.Select(string.Format(formatCultureInfo, selectWhereClauseFormat, camera.ChannelId))[0];
                    camera.CameraId = row.CAMERA_ID;
                }
            }
            return RetValue.ASX_OK;
        }
        /// <summary>
        /// 機器の情報をDBに追加する。
        /// </summary>
        /// <exception cref="ArgumentNullException">null : newEquipment</exception>
        /// <exception cref="ArgumentException">newEquipment.EquipmentId != 0</exception>
        public RetValue AddIndependentEquipmentInfo(EquipmentModel newEquipment, out int cameraId)
        {
            APLog.Print("TRACE", APLog.LogLevel.LpgLevel3, "EquipmentSetting.AddEquipmentInfo()");
            // cameraId is set before any check so the out value is assigned on every normal
            // return, including the early return on a failing SqlResult, where it stays 0.
            cameraId = 0;
            if (newEquipment == null)
            {
                throw new ArgumentNullException(ARGUMENT_NAME_NEW_EQUIPMENT);
            }

            if (newEquipment.EquipmentId != 0)
            {
                throw new ArgumentException(ARGUMENT_NAME_NEW_EQUIPMENT);
            }

            // Every camera must still be unsaved, even though only one camera id is handed back at
            // the end.
            foreach (var camera in newEquipment.CameraList.Values)
            {
                if (camera.CameraId != 0)
                {
                    throw new ArgumentException(ARGUMENT_NAME_NEW_CAMERA);
                }
            }

            using (var sqlEquipmentSetting = new SqlEquipmentSetting())
            {
                EquipmentSettingDataSet.T_MEQUIPMENTRow t_MEQUIPMENTRow = sqlEquipmentSetting.EquipmentSettingDs.T_MEQUIPMENT.NewT_MEQUIPMENTRow();
                SetMEquipmentRowValues(t_MEQUIPMENTRow, newEquipment);
                t_MEQUIPMENTRow.INS_DATETIME = DateTime.MinValue;
                t_MEQUIPMENTRow.UPD_DATETIME = DateTime.MinValue;
                sqlEquipmentSetting.EquipmentSettingDs.T_MEQUIPMENT.AddT_MEQUIPMENTRow(t_MEQUIPMENTRow);

                SyncMCamera(sqlEquipmentSetting.EquipmentSettingDs.T_MCAMERA, newEquipment);

                // The database work matches the single-parameter overload and runs through
                // InsertIndependentEquipmentInfo.
                var execTransCommandCallback = new DBConnectionLib.SQLiteDBConnection.ExecTransCommandCallback(sqlEquipmentSetting.InsertIndependentEquipmentInfo);
                if (_connection.Length > 0)
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(_connection, execTransCommandCallback);
                }
                else
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(execTransCommandCallback);
                }

                // On failure cameraId stays 0 and newEquipment.EquipmentId is not set.
                if (sqlEquipmentSetting.SqlResult != RetValue.ASX_OK)
                {
                    return sqlEquipmentSetting.SqlResult;    // 戻り値を返す	
                }

                newEquipment.EquipmentId = sqlEquipmentSetting.EquipmentSettingDs.T_MEQUIPMENT[0].EQUIPMENT_ID;

                var selectWhereClauseFormat = sqlEquipmentSetting.EquipmentSettingDs.T_MCAMERA.CHANNEL_IDColumn.ColumnName + " = {0}";
                // The break ends the loop after the first camera that CameraList.Values yields, so
                // only that camera gets its CameraId and the same value goes to cameraId; any
                // other cameras keep CameraId 0. With an empty CameraList the loop never runs and
                // cameraId stays 0.
                foreach (var camera in newEquipment.CameraList.Values)
                {
                    var row = (EquipmentSettingDataSet.T_MCAMERARow)sqlEquipmentSetting.EquipmentSettingDs.T_MCAMERA.Select(string.Format(formatCultureInfo, selectWhereClauseFormat, camera.ChannelId))[0];
                    camera.CameraId = row.CAMERA_ID;
                    cameraId = row.CAMERA_ID;
                    break;
                }
            }
            return RetValue.ASX_OK;
        }

        /// <summary>
        /// Adds an equipment row and passes server and camera details to InsertFMServerInfo through
        /// properties instead of T_MCAMERA. Unlike the other add methods it does not check camera
        /// ids, does not call SyncMCamera and copies no id back, so newEquipment.EquipmentId stays
        /// 0 after success.
        /// </summary>
        public RetValue AddFMServerInfo(EquipmentModel newEquipment, ServerNodeInfoData svrInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.LpgLevel3, "EquipmentSetting.AddEquipmentInfo()");

            if (newEquipment == null)
            {
                throw new ArgumentNullException(ARGUMENT_NAME_NEW_EQUIPMENT);
            }

            // Only the equipment id is checked here; camera ids may be non-zero and are passed on
            // unchanged as cameraID.
            if (newEquipment.EquipmentId != 0)
            {
                throw new ArgumentException(ARGUMENT_NAME_NEW_EQUIPMENT);
            }

            using (var sqlEquipmentSetting = new SqlEquipmentSetting())
            {
                EquipmentSettingDataSet.T_MEQUIPMENTRow t_MEQUIPMENTRow = sqlEquipmentSetting.EquipmentSettingDs.T_MEQUIPMENT.NewT_MEQUIPMENTRow();
                SetMEquipmentRowValues(t_MEQUIPMENTRow, newEquipment);
                t_MEQUIPMENTRow.INS_DATETIME = DateTime.MinValue;
                t_MEQUIPMENTRow.UPD_DATETIME = DateTime.MinValue;
                sqlEquipmentSetting.EquipmentSettingDs.T_MEQUIPMENT.AddT_MEQUIPMENTRow(t_MEQUIPMENTRow);

                var camlist = new List<SqlEquipmentSetting.FMSERVER_CAM_INFO>();
                // Each camera becomes one FMSERVER_CAM_INFO, copied as written: CameraId to
                // cameraID, ChannelId to channel, IPAddress to guid and HttpPortNo to nodeID. The
                // list follows the dictionary's enumeration order.
                foreach (KeyValuePair<int, CameraModel> kvp in newEquipment.CameraList)
                {
                    SqlEquipmentSetting.FMSERVER_CAM_INFO cam = new SqlEquipmentSetting.FMSERVER_CAM_INFO();
                    cam.cameraID = kvp.Value.CameraId;
                    cam.channel = kvp.Value.ChannelId;
                    cam.guid = kvp.Value.IPAddress;
                    cam.nodeID = kvp.Value.HttpPortNo;
                    camlist.Add(cam);
                }
                // Both properties are set on the instance whose InsertFMServerInfo the transaction
                // runs, so they must be in place before ExecTransCommand is called; setting them
                // afterwards would have no effect on this insert.
                sqlEquipmentSetting.FMServerCamList = camlist;
                sqlEquipmentSetting.SvrInfo = svrInfo;

                var execTransCommandCallback = new DBConnectionLib.SQLiteDBConnection.ExecTransCommandCallback(sqlEquipmentSetting.InsertFMServerInfo);
                if (_connection.Length > 0)
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(_connection, execTransCommandCallback);
                }
                else
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(execTransCommandCallback);
                }

                // A failure code is returned; on success ASX_OK is returned and nothing is written
                // back into newEquipment.
                if (sqlEquipmentSetting.SqlResult != RetValue.ASX_OK)
                {
                    return sqlEquipmentSetting.SqlResult;    // 戻り値を返す	
                }
            }

            return RetValue.ASX_OK;
        }

        /// <summary>
        /// 機器の情報をDBに追加する。
        /// </summary>
        /// <exception cref="ArgumentNullException">null : newEquipment</exception>
        /// <exception cref="ArgumentException">newEquipment.EquipmentId != 0</exception>
        public RetValue AddPOSInfo(EquipmentModel newEquipment, Dictionary<int, POSLinkageCameraModel> posLinkCamList)
        {
            APLog.Print("EquipmentSetting", APLog.LogLevel.LpgLevel2, "AddPOSInfo()");

            if (newEquipment == null)
            {
                throw new ArgumentNullException(ARGUMENT_NAME_NEW_EQUIPMENT);
            }

            // Only the equipment id is checked; no cameras are staged from
            // newEquipment.CameraList, and the linkage data comes from posLinkCamList instead.
            if (newEquipment.EquipmentId != 0)
            {
                throw new ArgumentException(ARGUMENT_NAME_NEW_EQUIPMENT);
            }

            using (var sqlEquipmentSetting = new SqlEquipmentSetting())
            {
                EquipmentSettingDataSet.T_MEQUIPMENTRow t_MEQUIPMENTRow = sqlEquipmentSetting.EquipmentSettingDs.T_MEQUIPMENT.NewT_MEQUIPMENTRow();
                SetMEquipmentRowValues(t_MEQUIPMENTRow, newEquipment);
                t_MEQUIPMENTRow.INS_DATETIME = DateTime.MinValue;
                t_MEQUIPMENTRow.UPD_DATETIME = DateTime.MinValue;
                sqlEquipmentSetting.EquipmentSettingDs.T_MEQUIPMENT.AddT_MEQUIPMENTRow(t_MEQUIPMENTRow);

                // The equipment row is inserted through InsertEquipmentInfo, the same callback
                // AddEquipmentInfo uses, but this method stages no camera rows for it.
                var execTransCommandCallback = new DBConnectionLib.SQLiteDBConnection.ExecTransCommandCallback(sqlEquipmentSetting.InsertEquipmentInfo);
                if (_connection.Length > 0)
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(_connection, execTransCommandCallback);
                }
                else
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(execTransCommandCallback);
                }

                // If the equipment insert fails, its code is returned and the POS linkage step
                // never starts.
                if (sqlEquipmentSetting.SqlResult != RetValue.ASX_OK)
                {
                    return sqlEquipmentSetting.SqlResult;    // 戻り値を返す	
                }

                // If this second call fails, it throws and its rows are rolled back. The equipment
                // row from the first call is not removed here.
                using (var sqlPosLinkageCameraSetting = new SqlPOSLinkageCameraSetting())
                {
                    // The equipment id is taken from the EquipmentId property of
                    // sqlEquipmentSetting after the insert, not from row 0 of T_MEQUIPMENT as in
                    // the other add methods; newEquipment.EquipmentId is never set here.
                    sqlPosLinkageCameraSetting.EquipmentId = sqlEquipmentSetting.EquipmentId;
                    // posLinkCamList is handed over as given; this method makes no null or content
                    // check on it.
                    sqlPosLinkageCameraSetting.POSLinkCamList = posLinkCamList;
                   
                    // The callback variable is reused for a second, separate transaction on the
                    // linkage instance.
                    execTransCommandCallback = new DBConnectionLib.SQLiteDBConnection.ExecTransCommandCallback(sqlPosLinkageCameraSetting.InsertPOSLinkageCameraInfo);
                    if (_connection.Length > 0)
                    {
                        DBConnectionLib.SQLiteDBConnection.ExecTransCommand(_connection, execTransCommandCallback);
                    }
                    else
                    {
                        DBConnectionLib.SQLiteDBConnection.ExecTransCommand(execTransCommandCallback);
                    }

                    // The nested using blocks dispose both instances on every return path,
                    // including this early return of the linkage code.
                    if (sqlPosLinkageCameraSetting.SqlResult != RetValue.ASX_OK)
                    {
                        return sqlPosLinkageCameraSetting.SqlResult;    // 戻り値を返す	
                    }
                }
            }

            return RetValue.ASX_OK;
        }

        /// <summary>
        /// 機器の情報をDBに更新する。
        /// </summary>
        /// <exception cref="ArgumentNullException">null : equipment</exception>
        /// <exception cref="ArgumentException">equipment.EquipmentId == 0</exception>
        /// <exception cref="ArgumentException">機器情報がDBに登録されていない。</exception>
        public RetValue UpdateEquipmentInfo(ref EquipmentModel equipment)
        {
            APLog.Print("TRACE", APLog.LogLevel.LpgLevel3, "EquipmentSetting.UpdateEquipmentInfo()");
            if (equipment == null)
            {
                throw new ArgumentNullException(ARGUMENT_NAME_EQUIPMENT);
            }

            // An update needs an existing id, the reverse of the add methods' rule: 0 means the
            // model was never saved, and the call is rejected.
            if (equipment.EquipmentId == 0)
            {
                throw new ArgumentException(ARGUMENT_NAME_EQUIPMENT);
            }

            using (var sqlEquipmentSetting = new SqlEquipmentSetting())
            {
                // 機器情報を取得する。
                sqlEquipmentSetting.EquipmentId = equipment.EquipmentId;
                // The load runs as its own transaction, separate from the update below, and its
                // SqlResult is not checked; only the row count afterwards decides whether the
                // equipment exists.
                var execTransCommandCallback = new DBConnectionLib.SQLiteDBConnection.ExecTransCommandCallback(sqlEquipmentSetting.GetEquipmentInfoExecTransByEquipmentId);
                if (_connection.Length > 0)
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(_connection, execTransCommandCallback);
                }
                else
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(execTransCommandCallback);
                }

                // No loaded row means EquipmentId matched nothing; this is reported as
                // ArgumentException with the message constant and the parameter name.
                if (sqlEquipmentSetting.EquipmentSettingDs.T_MEQUIPMENT.Rows.Count == 0)
                {
                    throw new ArgumentException(EXCEPTION_MESSAGE_EQUIPMENT_IS_NOT_REGISTERED, ARGUMENT_NAME_EQUIPMENT);
                }

                // The loaded row itself is edited, so the values copied below replace the ones
                // read from the database within the same data set.
                EquipmentSettingDataSet.T_MEQUIPMENTRow t_MEQUIPMENTRow = sqlEquipmentSetting.EquipmentSettingDs.T_MEQUIPMENT[0];
                // DISP_CATALOG_NAME must equal the model's DispCatalogName, so the catalog name
                // cannot be changed through this method. The check is plain string equality, so
                // names that differ only in case count as a mismatch, and it runs before any value
                // is copied.
                if (t_MEQUIPMENTRow.DISP_CATALOG_NAME != equipment.DispCatalogName)
                {
                    throw new ArgumentException(EXCEPTION_MESSAGE_DISP_CATALOG_NAME_MISMATCH, ARGUMENT_NAME_EQUIPMENT);
                }

                // EquipmentModelの情報をEquipmentSettingDataSetに反映する。
                SetMEquipmentRowValues(t_MEQUIPMENTRow, equipment);
                // SyncMCamera works on T_MCAMERA of the data set that the load used, so the update
                // callback receives the equipment row and the cameras together.
                SyncMCamera(sqlEquipmentSetting.EquipmentSettingDs.T_MCAMERA, equipment);

                // 値の反映が終わったら、SqlEquipmentSettingに実装されている、
                // UpdateEquipmentInfoにて、DBを更新する
                execTransCommandCallback = new DBConnectionLib.SQLiteDBConnection.ExecTransCommandCallback(sqlEquipmentSetting.UpdateEquipmentInfo);
                if (_connection.Length > 0)
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(_connection, execTransCommandCallback);
                }
                else
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(execTransCommandCallback);
                }

                // 戻り値があったら、それを返す
                if (sqlEquipmentSetting.SqlResult != RetValue.ASX_OK)
                {
                    //戻り値を返す	
                    return sqlEquipmentSetting.SqlResult;
                }

                t_MEQUIPMENTRow = (EquipmentSettingDataSet.T_MEQUIPMENTRow)sqlEquipmentSetting.EquipmentSettingDs.T_MEQUIPMENT.Rows[0];

                // After the update, each camera in the model, old or new, takes the CAMERA_ID of
                // the first T_MCAMERA row with its channel; a channel with no row throws
                // IndexOutOfRangeException after the update has run.
                var selectWhereClauseFormat = sqlEquipmentSetting.EquipmentSettingDs.T_MCAMERA.CHANNEL_IDColumn.ColumnName + " = {0}";
                foreach (var camera in equipment.CameraList.Values)
                {
                    var row = (EquipmentSettingDataSet.T_MCAMERARow)sqlEquipmentSetting.EquipmentSettingDs.T_MCAMERA.Select(string.Format(formatCultureInfo, selectWhereClauseFormat, camera.ChannelId))[0];
                    camera.CameraId = row.CAMERA_ID;
                }
            }
            return RetValue.ASX_OK;
        }

        /// <summary>
        /// オフライン機器の情報をDBに更新する。
        /// </summary>
        /// <exception cref="ArgumentNullException">null : equipment</exception>
        /// <exception cref="ArgumentException">equipment.EquipmentId == 0</exception>
        /// <exception cref="ArgumentException">機器情報がDBに登録されていない。</exception>
        public RetValue UpdateOffLineEquipmentInfo(ref EquipmentModel equipment)
        {
            APLog.Print("TRACE", APLog.LogLevel.LpgLevel3, "EquipmentSetting.UpdateOffLineEquipmentInfo()");
            if (equipment == null)
            {
                throw new ArgumentNullException(ARGUMENT_NAME_EQUIPMENT);
            }

            // Same precondition as UpdateEquipmentInfo: the id must be non-zero.
            if (equipment.EquipmentId == 0)
            {
                throw new ArgumentException(ARGUMENT_NAME_EQUIPMENT);
            }

            using (var sqlEquipmentSetting = new SqlEquipmentSetting())
            {
                // 機器情報を取得する。
                sqlEquipmentSetting.EquipmentId = equipment.EquipmentId;
                // Loads the offline record into OffLineEquipmentSettingDs; as in the online path,
                // only the row count is checked afterwards.
                var execTransCommandCallback = new DBConnectionLib.SQLiteDBConnection.ExecTransCommandCallback(sqlEquipmentSetting.GetOffLineEquipmentInfoExecTransByEquipmentId);
                if (_connection.Length > 0)
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(_connection, execTransCommandCallback);
                }
                else
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(execTransCommandCallback);
                }

                if (sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_EQUIPMENT.Rows.Count == 0)
                {
                    throw new ArgumentException(EXCEPTION_MESSAGE_EQUIPMENT_IS_NOT_REGISTERED, ARGUMENT_NAME_EQUIPMENT);
                }

                OffLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENTRow offLine_equipmentSettingDataSet_T_MOFFLINE_EQUIPMENTRow = sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_EQUIPMENT[0];
                // The offline catalog name must also match exactly, so a changed catalog name is
                // rejected before any value is applied.
                if (offLine_equipmentSettingDataSet_T_MOFFLINE_EQUIPMENTRow.DISP_CATALOG_NAME != equipment.DispCatalogName)
                {
                    throw new ArgumentException(EXCEPTION_MESSAGE_DISP_CATALOG_NAME_MISMATCH, ARGUMENT_NAME_EQUIPMENT);
                }

                // EquipmentModelの情報をOffLineEquipmentSettingDataSetに反映する。
                SetOffLineEquipmentRowValues(offLine_equipmentSettingDataSet_T_MOFFLINE_EQUIPMENTRow, equipment);
                // Cameras are synced into T_MOFFLINE_CAMERA of the same data set before
                // UpdateOffLineEquipmentInfo runs.
                SyncOffLineCamera(sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_CAMERA, equipment);

                // 値の反映が終わったら、SqlEquipmentSettingに実装されている、
                // UpdateOffLineEquipmentInfoにて、DBを更新する
                execTransCommandCallback = new DBConnectionLib.SQLiteDBConnection.ExecTransCommandCallback(sqlEquipmentSetting.UpdateOffLineEquipmentInfo);
                if (_connection.Length > 0)
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(_connection, execTransCommandCallback);
                }
                else
                {
                    DBConnectionLib.SQLiteDBConnection.ExecTransCommand(execTransCommandCallback);
                }

                // 戻り値があったら、それを返す
                if (sqlEquipmentSetting.SqlResult != RetValue.ASX_OK)
                {
                    //戻り値を返す	
                    return sqlEquipmentSetting.SqlResult;
                }

                offLine_equipmentSettingDataSet_T_MOFFLINE_EQUIPMENTRow = (OffLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENTRow)sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_EQUIPMENT.Rows[0];

                // Camera ids are refreshed from the offline camera table by channel, with the same
                // first-match rule and the same exception when a channel has no row.
                var selectWhereClauseFormat = sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_CAMERA.CHANNEL_IDColumn.ColumnName + " = {0}";
                foreach (var camera in equipment.CameraList.Values)
                {
                    var row = (OffLineEquipmentSettingDataSet.T_MOFFLINE_CAMERARow)sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_CAMERA.Select(string.Format(formatCultureInfo, selectWhereClauseFormat, camera.ChannelId))[0];
                    camera.CameraId = row.CAMERA_ID;
                }
            }
            return RetValue.ASX_OK;
        }
        #endregion
    }
}
