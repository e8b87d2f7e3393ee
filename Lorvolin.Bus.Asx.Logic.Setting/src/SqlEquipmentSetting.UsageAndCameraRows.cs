/*
 * Moves equipment and camera settings between typed DataSets, in-memory FM server camera lists and
 * a SQLite database, using SQLiteCommand fields that belong to the component. Values reach the
 * commands in one of two ways: from a DataRow, where each parameter is matched to the column named
 * by its SourceColumn, or by name from _equipmentId, _cameraId or entries in a list. Usage checks
 * run count queries and leave their answer in _equipmentUsage, while UpdateFMServerInfo reports
 * its result through _sqlResult. UpdateFMServerInfo first snapshots the incoming camera list and
 * server info, then reloads the stored state with GetFMServerCameraInfoFromEquipmentID, and
 * finally deletes, updates and adds camera rows by GUID. Because the commands keep their parameter
 * values between calls, each method sets the parameters it needs just before each execution.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 設置管理SQL操作クラス
    /// </summary>
    internal partial class SqlEquipmentSetting : Component
    {
        /// <summary>
        /// 設置管理を更新
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        internal void UpdateFMServerInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.MESSAGE, "SqlEquipmentSetting.UpdateEquipmentInfo()");
            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            // Only the first row of T_MEQUIPMENT is used. An empty table makes this indexer throw
            // before any database work happens.
            DataRow equipRow = equipmentSettingDataSet.T_MEQUIPMENT[0];

            // Every parameter of the lookup command takes the row's current value from the column
            // named by its SourceColumn.
            SetSQLiteCommandParametersFromDataRow(sqlGetEquipmentInfoByName, equipRow);

            // 指定の設置情報をDBから取得
            using (SQLiteDataReader reader = dbConnect.ExecQuery(sqlGetEquipmentInfoByName, 0, 1000))
            {
            }

            // The incoming cameras are copied first because the reload below clears
            // _fmServerCamList and refills it from the database. From then on, _fmServerCamList
            // means what is stored and newFMServerCamList means what should be stored.
            List<FMSERVER_CAM_INFO> newFMServerCamList = new List<FMSERVER_CAM_INFO>(_fmServerCamList);    //New cameras from CGI
            // _svrInfo is copied with its node items in a fresh Collection, because the reload
            // replaces _svrInfo with the stored node row. The node update at the end writes this
            // snapshot, not the reloaded values.
            ServerNodeInfoData nmsrvinfo = new ServerNodeInfoData(_svrInfo.Result, new System.Collections.ObjectModel.Collection<ServerNodeInfoItem>(_svrInfo.Items), _svrInfo.ParticularPersonName, _svrInfo.ParticularPersonServerInfo, _svrInfo.EncryptionSupport, _svrInfo.EncryptionKey, _svrInfo.OperationMode, _svrInfo.ServerVersion);
            // After this call, both _fmServerCamList and _svrInfo describe the stored state for
            // _equipmentId.
            GetFMServerCameraInfoFromEquipmentID(dbConnect);
            // This first pass only validates. Each incoming GUID that is not already stored is
            // checked with GetGuidUsage. The first non-NORMAL result goes into _sqlResult and ends
            // the method before the equipment row or any camera row is written.
            foreach (FMSERVER_CAM_INFO fms in newFMServerCamList)
            {
                bool found = false;
                foreach (FMSERVER_CAM_INFO fmso in _fmServerCamList)
                {
                    // Matching uses ordinal string equality on the GUID alone. A camera whose
                    // channel, node or camera ID changed but whose GUID is the same counts as
                    // already stored.
                    if (fms.guid == fmso.guid)
                    {
                        found = true;
                    }
                }
                if (!found)
                {
                    // Stored GUIDs are skipped here, so only cameras that would become new rows
                    // are checked.
                    AsDB.RetValue ret = GetGuidUsage(dbConnect, fms.guid);
                    if (ret != AsDB.RetValue.NORMAL)
                    {
                        _sqlResult = ret;
                        return;
                    }
                }
            }

            // 指定の設置情報を更新
            SetSQLiteCommandParametersFromDataRow(sqlUpdateEquipment, equipRow);
            // The equipment row is written only after every new GUID has passed its check, and
            // before any camera row changes.
            dbConnect.ExecCommand(sqlUpdateEquipment, 0, 1000);

            bool bExist = false;
            // bAnyDeleted records whether at least one stored camera was removed, which decides
            // whether the stored list must be read again.
            bool bAnyDeleted = false;
            //DB里有的，但是CGI没有的，删除
            foreach (FMSERVER_CAM_INFO fmso in _fmServerCamList)
            {
                bExist = false;
                foreach (FMSERVER_CAM_INFO fms in newFMServerCamList)
                {
                    if (fms.guid == fmso.guid)
                    {
                        bExist = true;
                        break;
                    }
                }
                if (!bExist)
                {
                    // Each stored camera whose GUID is missing from the incoming list is deleted
                    // by equipment ID and GUID. For example, stored {A, B, C} and incoming {B, C,
                    // D} deletes A.
                    DeleteFMServerCameraFromIP(dbConnect, fmso);
                    bAnyDeleted = true;
                }
            }
            if (bAnyDeleted)
            {
                // The reload drops deleted entries from _fmServerCamList, so the next pass
                // compares only against rows that still exist. It also replaces _svrInfo again,
                // which leaves the nmsrvinfo snapshot unaffected.
                GetFMServerCameraInfoFromEquipmentID(dbConnect);    //Get updated camerainfo
            }
            // Continuing the example, B and C match stored rows and are updated in place, while D
            // has no match and is inserted.
            foreach (FMSERVER_CAM_INFO fmss in newFMServerCamList)
            {
                bExist = false;
                foreach (FMSERVER_CAM_INFO fmso in _fmServerCamList)
                {
                    if (fmss.guid == fmso.guid)
                    {
                        // The inner loop does not break, so a GUID stored more than once is
                        // updated once for each stored match.
                        UpdateFMServerCamera(dbConnect, fmss);
                        bExist = true;
                    }
                }
                if (!bExist)
                {
                    // The new row keeps the camera ID, GUID, channel and node carried by the
                    // incoming entry; no new camera ID is numbered here.
                    AddFMServerCamera(dbConnect, fmss);
                }
            }
            // The node row is filled from the snapshot taken at the start, and each value is
            // passed in its string form.
            sqlUpdateFMServerNode.Parameters["@equipmentID"].Value = _equipmentId.ToString();
            sqlUpdateFMServerNode.Parameters["@particularPersonName"].Value = nmsrvinfo.ParticularPersonName.ToString();
            sqlUpdateFMServerNode.Parameters["@particularPersonServerInfo"].Value = nmsrvinfo.ParticularPersonServerInfo.ToString();
            sqlUpdateFMServerNode.Parameters["@encryptionSupport"].Value = nmsrvinfo.EncryptionSupport.ToString();
            sqlUpdateFMServerNode.Parameters["@encryptionKey"].Value = nmsrvinfo.EncryptionKey.ToString();
            sqlUpdateFMServerNode.Parameters["@operationMode"].Value = nmsrvinfo.OperationMode.ToString();
            sqlUpdateFMServerNode.Parameters["@serverVersion"].Value = nmsrvinfo.ServerVersion.ToString();
            int i;
            // All MAX_NODE_NUM slot pairs are reset to 0 first. This command is a reused field, so
            // without the reset, values from a longer item list in an earlier call would be
            // written again.
            for (i = 1; i <= MAX_NODE_NUM; i++)
            {
                sqlUpdateFMServerNode.Parameters["@nodeID" + i.ToString("00")].Value = 0;
                sqlUpdateFMServerNode.Parameters["@ipAddress" + i.ToString("00")].Value = 0;
            }
            // Items then fill the slots in order starting at 01. With two items,
            // @nodeID01/@ipAddress01 and @nodeID02/@ipAddress02 get their values, and slots 03
            // through MAX_NODE_NUM keep 0.
            i = 1;
            foreach (ServerNodeInfoItem item in nmsrvinfo.Items)
            {
                sqlUpdateFMServerNode.Parameters["@nodeID" + i.ToString("00")].Value = item.ID.ToString();
                sqlUpdateFMServerNode.Parameters["@ipAddress" + i.ToString("00")].Value = item.IPAddress.ToString();
                i++;
            }
            dbConnect.ExecCommand(sqlUpdateFMServerNode, 0, 1000);
            // NORMAL is set only when every step has run. The early return above leaves the
            // GetGuidUsage result in _sqlResult instead.
            _sqlResult = AsDB.RetValue.NORMAL;
        }
        /// <summary>
        /// 設置情報を削除
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        internal void DeleteEquipmentInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.MESSAGE, "SqlEquipmentSetting.DeleteEquipmentInfo()");

            // 指定の設置情報を削除
            sqlDeleteEquipment.Parameters["@EQUIPMENT_ID"].Value = _equipmentId;
            // Deletes by _equipmentId, which the caller must have set beforehand. dbConnect is not
            // checked for null in this method.
            dbConnect.ExecCommand(sqlDeleteEquipment, 0, 1000);
        }

        /// <summary>
        /// オフラインの設置情報を削除
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        internal void DeleteOffLineEquipmentInfo(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.MESSAGE, "SqlEquipmentSetting.DeleteOffLineEquipmentInfo()");

            // 指定の設置情報を削除
            sqlDeleteOffLineEquipment.Parameters["@EQUIPMENT_ID"].Value = _equipmentId;
            // Follows the same pattern as DeleteEquipmentInfo, using the offline equipment delete
            // command with the same _equipmentId key.
            dbConnect.ExecCommand(sqlDeleteOffLineEquipment, 0, 1000);
        }

        /// <summary>
        /// 設置情報の使用状況を取得
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        internal void GetEquipmentUsage(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.MESSAGE, "SqlEquipmentSetting.GetEquipmentUsage()");

            if (dbConnect == null) throw new ArgumentNullException("dbConnect");

            // The result is reset first, so a zero count leaves NotUse rather than whatever an
            // earlier call produced.
            _equipmentUsage = EquipmentUsageStatus.NotUse;

            // 有効な設置情報で使用されているか確認
            sqlGetEnableEquipmentUsage.Parameters["@EQUIPMENT_ID"].Value = _equipmentId;
            using (SQLiteDataReader reader = dbConnect.ExecQuery(
                sqlGetEnableEquipmentUsage, 0, 1000))
            {
                try
                {
                    // The return value of Read is not checked, so the query must always yield
                    // exactly one row holding a USAGES count, as a COUNT-style query does.
                    reader.Read();
                    if (Convert.ToInt32(reader["USAGES"]) > 0)
                    {
                        _equipmentUsage = EquipmentUsageStatus.UsedByEnableEquipment;
                        return;
                    }
                }
                finally { reader.Close(); }
            }
        }

        /// <summary>
        /// カメラ情報の使用状況を取得
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        internal void GetCameraUsage(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.MESSAGE, "SqlEquipmentSetting.GetCameraUsage()");

            // The reported status is the first usage found, in the order of the commands array.
            // Once one query returns a count above zero, the remaining queries are not run.
            _equipmentUsage = EquipmentUsageStatus.NotUse;

            // カメラグループ内で使用されているか確認
            SQLiteCommand[] commands = {
                sqlGetCameraGroupUsage,
                sqlGetMapArrangeUsage,
                sqlGetAlarmLinkageUsage,
                SqlGetPOSLinkageCameraUsage,
                sqlHierarchyUsage,
                sqlGetCameraPartUsage,
                sqlGetExternalCameraUsage
            };
            // usages is paired with commands by index, so both arrays must keep the same length
            // and order. For example, a positive count from sqlGetMapArrangeUsage at index 1
            // yields UsedByMap.
            EquipmentUsageStatus[] usages = {
                EquipmentUsageStatus.UsedByCameraGroup,
                EquipmentUsageStatus.UsedByMap,
                EquipmentUsageStatus.UsedByAlarmLinkage,
                EquipmentUsageStatus.UsedByPOSLinkageCamera,
                EquipmentUsageStatus.UsedByHierarchy,
                EquipmentUsageStatus.UsedByCameraPart,
                EquipmentUsageStatus.UsedByCameraPart
            };
            for (int i = 0; i < commands.Length; i++)
            {
                // Every query in the array must declare @CAMERA_ID. The value comes from
                // _cameraId, which the caller sets before calling.
                commands[i].Parameters["@CAMERA_ID"].Value = _cameraId;
                using (SQLiteDataReader reader = dbConnect.ExecQuery(
                    commands[i], 0, 1000))
                {
                    try
                    {
                        reader.Read();

                        if (Convert.ToInt32(reader["USAGES"]) > 0)
                        {
                            _equipmentUsage = usages[i];
                            // break leaves the loop only after finally and the using block have
                            // closed this reader, so no reader stays open.
                            break;
                        }
                    }
                    finally { reader.Close(); }
                }
            }
        }

        /// <summary>
        /// カメラ情報の使用状況を取得
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        internal void GetCameraUsageFromPart(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.MESSAGE, "SqlEquipmentSetting.GetCameraUsageFromPart()");

            // Uses the same first-match loop as GetCameraUsage but limited to the camera-part
            // query, so the only possible results are UsedByCameraPart or NotUse.
            _equipmentUsage = EquipmentUsageStatus.NotUse;

            // カメラグループ内で使用されているか確認
            SQLiteCommand[] commands = {
                sqlGetCameraPartUsage
            };
            EquipmentUsageStatus[] usages = {
                EquipmentUsageStatus.UsedByCameraPart
            };
            for (int i = 0; i < commands.Length; i++)
            {
                commands[i].Parameters["@CAMERA_ID"].Value = _cameraId;
                using (SQLiteDataReader reader = dbConnect.ExecQuery(
                    commands[i], 0, 1000))
                {
                    try
                    {
                        reader.Read();

                        if (Convert.ToInt32(reader["USAGES"]) > 0)
                        {
                            _equipmentUsage = usages[i];
                            break;
                        }
                    }
                    finally { reader.Close(); }
                }
            }
        }

        /// <summary>
        /// 指定のカメラ使用情報の情報をDBから削除
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        internal void DeleteCameraUsage(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.MESSAGE, "SqlEquipmentSetting.DeleteCameraUsage()");

            // The seven deletes remove every place that refers to _cameraId and run in array
            // order. Each command must declare @CAMERA_ID.
            SQLiteCommand[] commands = {
                sqlDeleteGrpInfo,
                sqlDeleteCameraArrange,
                sqlDeleteControllerCameraInfo,
                sqlDeleteAlarmLinkage,
                sqlDeletePOSLinkageCamera,
                sqlDeleteHierarchy,
                sqlDeleteExternalCamera
            };
            // カメラ情報の使用している箇所を削除
            for (int i = 0; i < commands.Length; i++)
            {
                // If one command throws, the commands before it have already run, and nothing in
                // this method rolls them back.
                commands[i].Parameters["@CAMERA_ID"].Value = _cameraId;
                // The commands belong to the component and are reused on later calls.
                dbConnect.ExecCommand(commands[i], 0, 1000);
            }
        }

        /// <summary>
        /// 指定のテーブルで、DataRowStateがAddedされているデータのID列に新しいIDをセット
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        private void SetNewId(SQLiteDBConnection dbConnect, UniqueIdNumberingTable targetTable)
        {
            // An empty sort string leaves the row order to DataTable.Select's default.
            SetNewId(dbConnect, targetTable, "");
        }

        /// <summary>
        /// 指定のテーブルで、DataRowStateがAddedされているデータのID列に新しいIDをセット
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        /// <param name="targetTable">新たなIDをセットするテーブル</param>
        /// <param name="sort">ソート順（「列名 ASC（または DESC）」の形式で指定。複数の列にする場合は「列名 ASC（または DESC），列名 ASC（または DESC）」のように「,」区切りで指定）</param>
        private void SetNewId(SQLiteDBConnection dbConnect, UniqueIdNumberingTable targetTable, string sort)
        {
            // データテーブル
            DataTable dt;
            // 更新するIDの列名
            string colID;

            // テーブルごとの処理分岐
            switch (targetTable)
            {
                // The switch pairs each table value with its DataTable and ID column. The same
                // enum value is later passed to the numbering call, so the table and the ID source
                // stay matched.
                case UniqueIdNumberingTable.T_MEQUIPMENT:
                    {
                        dt = this.equipmentSettingDataSet.T_MEQUIPMENT;
                        colID = EquipmentSettingDs.T_MEQUIPMENT.EQUIPMENT_IDColumn.ColumnName;
                        break;
                    }
                case UniqueIdNumberingTable.T_MCAMERA:
                    {
                        dt = this.equipmentSettingDataSet.T_MCAMERA;
                        colID = this.equipmentSettingDataSet.T_MCAMERA.CAMERA_IDColumn.ColumnName;
                        break;
                    }
                case UniqueIdNumberingTable.T_MOFFLINE_EQUIPMENT:
                    {
                        dt = this.offLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENT;
                        colID = OffLineEquipmentSettingDs.T_MOFFLINE_EQUIPMENT.EQUIPMENT_IDColumn.ColumnName;
                        break;
                    }
                case UniqueIdNumberingTable.T_MOFFLINE_CAMERA:
                    {
                        dt = this.offLineEquipmentSettingDataSet.T_MOFFLINE_CAMERA;
                        colID = this.offLineEquipmentSettingDataSet.T_MOFFLINE_CAMERA.CAMERA_IDColumn.ColumnName;
                        break;
                    }
                // Any other table value returns without numbering anything.
                default: return;
            }

            // テーブルから新規行のみを取り出し
            DataRow[] targetRows = dt.Select("", sort, DataViewRowState.Added);
            // 新規行のIDに採番
            foreach (DataRow row in targetRows)
            {
                // Only rows in the Added state are numbered, so rows loaded from the database keep
                // their IDs. Each row gets its own numbering call, in the order given by sort. For
                // example, sorting by CHANNEL_ID gives channel 1 the first ID issued.
                row[colID] = (RetValue)DBCommon.GetNextEquipmentId(targetTable, dbConnect);
            }
        }

        /// <summary>
        /// DataRowからSQLiteCommandのパラメータにデータをセット
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="sourceRow">データが格納されたDataROW</param>
        private void SetSQLiteCommandParametersFromDataRow(SQLiteCommand command, DataRow sourceRow)
        {
            // DataRowVersion.Default reads the current value of an added, modified or unchanged
            // row. Deleted rows have no current value and must use the Original overload.
            SetSQLiteCommandParametersFromDataRow(command, sourceRow, DataRowVersion.Default);
        }

        /// <summary>
        /// DataRowからSQLiteCommandのパラメータにデータをセット
        /// </summary>
        /// <param name="command">SQLiteCommand</param>
        /// <param name="sourceRow">データが格納されたDataROW</param>
        /// <param name="rowVer">使用する行のバージョン</param>
        private void SetSQLiteCommandParametersFromDataRow(SQLiteCommand command, DataRow sourceRow, DataRowVersion rowVer)
        {
            foreach (SQLiteParameter param in command.Parameters)
            {
                // Each parameter takes the column named by its SourceColumn. A SourceColumn that
                // is not in the row makes the DataRow indexer throw, so every parameter of the
                // command must map to a column of that table.
                param.Value = sourceRow[param.SourceColumn, rowVer];
            }
        }

        /// <summary>
        /// カメラ情報Insert
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        private void InsertTMCamera(SQLiteDBConnection dbConnect)
        {
            // 設置IDの列名
            string colset = EquipmentSettingDs.T_MCAMERA.CHANNEL_IDColumn.ColumnName;

            // IDs are numbered before the inserts, sorted by CHANNEL_ID, so new cameras receive
            // IDs in ascending channel order.
            SetNewId(dbConnect, UniqueIdNumberingTable.T_MCAMERA, colset);

            // 設置情報IDの取得
            EquipmentSettingDataSet.T_MEQUIPMENTRow equipmentSettingDataRow = EquipmentSettingDs.T_MEQUIPMENT[0];
            // Every new camera is linked to this value, so the equipment row must already hold its
            // final EQUIPMENT_ID when this method runs.
            int equipmentID = equipmentSettingDataRow.EQUIPMENT_ID;

            //新規追加行に採番済み
            // 変更行を抽出
            EquipmentSettingDataSet.T_MCAMERARow[] newrow =
                (EquipmentSettingDataSet.T_MCAMERARow[])(this.equipmentSettingDataSet.T_MCAMERA.Select("", colset, DataViewRowState.Added));

            //設置管理IDをセット
            foreach (EquipmentSettingDataSet.T_MCAMERARow camera in newrow)
            {
                // 設置情報IDをセット
                camera.EQUIPMENT_ID = equipmentID;

                // コマンドにパラメータをセット
                SetSQLiteCommandParametersFromDataRow(sqlInsertCamera, camera);

                // 登録
                dbConnect.ExecCommand(sqlInsertCamera, 0, 1000);

                // The enable-camera row is written unless the DisplayableSettingsDisable key
                // exists and equals 1. A missing key, or any other value such as 0, still inserts
                // it.
                if (!ConstantManager.Instance.CheckKey("DisplayableSettingsDisable") || ConstantManager.Instance.GetAsInt("DisplayableSettingsDisable") != 1)
                {
                    // コマンドにパラメータをセット
                    SetSQLiteCommandParametersFromDataRow(sqlInsertEnableCamera, camera);

                    dbConnect.ExecCommand(sqlInsertEnableCamera, 0, 1000);
                }
            }
        }

        /// <summary>
        /// オフライン機器のカメラ情報Insert
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        private void InsertTMOffLineCamera(SQLiteDBConnection dbConnect)
        {
            // 設置IDの列名
            string colset = OffLineEquipmentSettingDs.T_MOFFLINE_CAMERA.CHANNEL_IDColumn.ColumnName;

            // Numbers the new offline cameras in channel order, the same way the online camera
            // insert does, but against the offline camera table.
            SetNewId(dbConnect, UniqueIdNumberingTable.T_MOFFLINE_CAMERA, colset);

            // 設置情報IDの取得
            OffLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENTRow offLineEquipmentDataRow = OffLineEquipmentSettingDs.T_MOFFLINE_EQUIPMENT[0];
            // Every new offline camera is linked to the first offline equipment row's ID. This
            // path has no enable-camera insert.
            int equipmentID = offLineEquipmentDataRow.EQUIPMENT_ID;

            //新規追加行に採番済み
            // 変更行を抽出
            OffLineEquipmentSettingDataSet.T_MOFFLINE_CAMERARow[] newrow =
                (OffLineEquipmentSettingDataSet.T_MOFFLINE_CAMERARow[])(this.offLineEquipmentSettingDataSet.T_MOFFLINE_CAMERA.Select("", colset, DataViewRowState.Added));

            //設置管理IDをセット
            foreach (OffLineEquipmentSettingDataSet.T_MOFFLINE_CAMERARow camera in newrow)
            {
                // 設置情報IDをセット
                camera.EQUIPMENT_ID = equipmentID;

                // コマンドにパラメータをセット
                SetSQLiteCommandParametersFromDataRow(sqlInsertOffLineCamera, camera);

                // 登録
                dbConnect.ExecCommand(sqlInsertOffLineCamera, 0, 1000);
            }
        }

        /// <summary>
        /// カメラ情報Update
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        private void UpdateTMCamera(SQLiteDBConnection dbConnect)
        {

            // 変更行を抽出
            DataRow[] newrow = this.equipmentSettingDataSet.T_MCAMERA.Select("", "", DataViewRowState.ModifiedCurrent);

            // 変更行を登録用クエリーにパラメータセットして、クエリーを登録
            foreach (DataRow equipment in newrow)
            {
                // コマンドにパラメータをセット
                SetSQLiteCommandParametersFromDataRow(sqlUpdateCamera, equipment);

                // 登録
                dbConnect.ExecCommand(sqlUpdateCamera, 0, 1000);
            }
        }

        /// <summary>
        /// オフライン機器のカメラ情報Update
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        private void UpdateTMOffLineCamera(SQLiteDBConnection dbConnect)
        {

            // 変更行を抽出
            DataRow[] newrow = this.offLineEquipmentSettingDataSet.T_MOFFLINE_CAMERA.Select("", "", DataViewRowState.ModifiedCurrent);

            // 変更行を登録用クエリーにパラメータセットして、クエリーを登録
            foreach (DataRow equipment in newrow)
            {
                // コマンドにパラメータをセット
                SetSQLiteCommandParametersFromDataRow(sqlUpdateOffLineCamera, equipment);

                // 登録
                dbConnect.ExecCommand(sqlUpdateOffLineCamera, 0, 1000);
            }
        }

        /// <summary>
        /// カメラ情報Delete
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        private void DeleteTMCamera(SQLiteDBConnection dbConnect)
        {

            // 削除行
            DataRow[] rows = this.equipmentSettingDataSet.T_MCAMERA.Select("", "", DataViewRowState.Deleted);

            // 削除行を登録用クエリーにパラメータセットして、クエリーを登録
            foreach (DataRow row in rows)
            {
                // 削除する場合は、Originalバージョンを使用する
                SetSQLiteCommandParametersFromDataRow(sqlDeleteCamera, row, DataRowVersion.Original);
                // 登録
                dbConnect.ExecCommand(sqlDeleteCamera, 0, 1000);
            }
        }

        /// <summary>
        /// オフライン機器のカメラ情報Delete
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        private void DeleteTMOffLineCamera(SQLiteDBConnection dbConnect)
        {

            // 削除行
            DataRow[] rows = this.offLineEquipmentSettingDataSet.T_MOFFLINE_CAMERA.Select("", "", DataViewRowState.Deleted);

            // 削除行を登録用クエリーにパラメータセットして、クエリーを登録
            foreach (DataRow row in rows)
            {
                // 削除する場合は、Originalバージョンを使用する
                SetSQLiteCommandParametersFromDataRow(sqlDeleteOffLineCamera, row, DataRowVersion.Original);
                // 登録
                dbConnect.ExecCommand(sqlDeleteOffLineCamera, 0, 1000);
            }
        }

        /// <summary>
        /// カメラ情報About FM server Insert
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        private void InsertFMServerCamera(SQLiteDBConnection dbConnect)
        {
            // 設置情報IDの取得
            EquipmentSettingDataSet.T_MEQUIPMENTRow equipmentSettingDataRow = EquipmentSettingDs.T_MEQUIPMENT[0];
            // No IDs are numbered here. Each camera keeps the cameraID already held in
            // _fmServerCamList, and all values are passed as strings.
            int equipmentID = equipmentSettingDataRow.EQUIPMENT_ID;

            //ここで登録すべきは接続したFMサーバーのカメラのみ。ここでは採番をしない。
            foreach (FMSERVER_CAM_INFO fmsCamInfo in _fmServerCamList)
            {
                // The same command is reused for every camera, so all five parameters are
                // overwritten on each pass before it executes.
                sqlInsertFMServerCamera.Parameters["@EQUIPMENT_ID"].Value = equipmentID.ToString();
                sqlInsertFMServerCamera.Parameters["@CAMERA_ID"].Value = fmsCamInfo.cameraID.ToString();
                sqlInsertFMServerCamera.Parameters["@GUID"].Value = fmsCamInfo.guid.ToString();
                sqlInsertFMServerCamera.Parameters["@CHANNEL_ID"].Value = fmsCamInfo.channel.ToString();
                sqlInsertFMServerCamera.Parameters["@NODE_ID"].Value = fmsCamInfo.nodeID.ToString();
                // 登録
                dbConnect.ExecCommand(sqlInsertFMServerCamera, 0, 1000);
            }
        }

        /// <summary>
        /// FMサーバーのカメラ情報を1件追加
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        /// <param name="fmsCamInfo">追加するカメラ</param>
        private void AddFMServerCamera(SQLiteDBConnection dbConnect, FMSERVER_CAM_INFO fmsCamInfo)
        {
            // 設置情報IDの取得
            EquipmentSettingDataSet.T_MEQUIPMENTRow equipmentSettingDataRow = EquipmentSettingDs.T_MEQUIPMENT[0];
            // The row is read here, but the @EQUIPMENT_ID value below comes from _equipmentId, the
            // same key UpdateFMServerInfo uses to reload and delete cameras.
            int equipmentID = equipmentSettingDataRow.EQUIPMENT_ID;
            // 変更行を登録用クエリーにパラメータセットして、クエリーを登録

            sqlInsertFMServerCamera.Parameters["@EQUIPMENT_ID"].Value = _equipmentId.ToString();
            // Each value is passed in its string form, taken from the single incoming entry.
            sqlInsertFMServerCamera.Parameters["@CAMERA_ID"].Value = fmsCamInfo.cameraID.ToString();
            sqlInsertFMServerCamera.Parameters["@GUID"].Value = fmsCamInfo.guid.ToString();
            sqlInsertFMServerCamera.Parameters["@CHANNEL_ID"].Value = fmsCamInfo.channel.ToString();
            sqlInsertFMServerCamera.Parameters["@NODE_ID"].Value = fmsCamInfo.nodeID.ToString();
            // 登録
            dbConnect.ExecCommand(sqlInsertFMServerCamera, 0, 1000);
        }

        /// <summary>
        /// 設置IDからFMサーバーのカメラ情報とノード情報をDBから取得
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        internal void GetFMServerCameraInfoFromEquipmentID(SQLiteDBConnection dbConnect)
        {
            APLog.Print("TRACE", APLog.LogLevel.MESSAGE, "SqlEquipmentSetting.GetCameraUsageFromPart()");

            // The list is cleared first, so afterwards it holds exactly the stored cameras of
            // _equipmentId. A caller that still needs the previous contents must copy them
            // beforehand, as UpdateFMServerInfo does.
            _fmServerCamList.Clear();

            // FMサーバーのカメラ情報を取得
            SQLiteCommand[] commands = {
                sqlGetFMServerCamera,
            };
            for (int i = 0; i < commands.Length; i++)
            {
                commands[i].Parameters["@EQUIPMENT_ID"].Value = _equipmentId;
                using (SQLiteDataReader reader = dbConnect.ExecQuery(
                    commands[i], 0, 1000))
                {
                    try
                    {
                        while (reader.Read())
                        {
                            FMSERVER_CAM_INFO temp = new FMSERVER_CAM_INFO();
                            // CAMERA_ID is unboxed directly, so the reader must return it as a
                            // 32-bit integer. CHANNEL_ID and NODE_ID go through Convert and accept
                            // other numeric types. GUID must come back as a non-null string.
                            temp.cameraID = (int)reader["CAMERA_ID"];
                            temp.channel = Convert.ToInt32(reader["CHANNEL_ID"]);
                            temp.guid = (string)reader["GUID"];
                            temp.nodeID = Convert.ToInt32(reader["NODE_ID"]);
                            _fmServerCamList.Add(temp);
                        }
                    }
                    finally { reader.Close(); }
                }
            }

            //GetFMServerNode
            SQLiteDataReader NodeReader = null;
            try
            {
                sqlGetFMServerNodeByEqID.Parameters["@EQUIPMENT_ID"].Value = _equipmentId;
                NodeReader = dbConnect.ExecQuery(sqlGetFMServerNodeByEqID, 0, 1000);
                // These defaults are used when no node row exists, in which case _svrInfo gets an
                // empty item list, empty strings and zeros.
                Collection<ServerNodeInfoItem> nodeItems = new Collection<ServerNodeInfoItem>();
                string particularPersonName = "";
                int particularPersonServerInfo = 0;
                int encryptionSupport = 0;
                string encryptionKey = string.Empty;
                int operationMode = 0;
                string serverVersion = string.Empty;
                if (NodeReader.HasRows)
                {
                    // Each row overwrites the scalar values and appends MAX_NODE_NUM items, empty
                    // slots included. One row therefore yields exactly MAX_NODE_NUM items, and
                    // with several rows the scalars come from the last row.
                    while (NodeReader.Read())
                    {
                        Convert.ToInt32(NodeReader["FMSERVER_NODE_ID"]);
                        particularPersonName = Convert.ToString(NodeReader["PARTICULAR_PERSON_NAME"]);
                        particularPersonServerInfo = Convert.ToInt32(NodeReader["PARTICULAR_PERSON_SERVER_INFO"]);
                        encryptionSupport = Convert.ToInt32(NodeReader["ENCRYPTION_SUPPORT"]);
                        encryptionKey = Convert.ToString(NodeReader["ENCRYPTION_KEY"]);
                        operationMode = Convert.ToInt32(NodeReader["OPERATION_MODE"]);
                        serverVersion = Convert.ToString(NodeReader["SERVER_VERSION"]);
                        for (int i = 1; i <= MAX_NODE_NUM; i++)
                        {
                            // The NODE_ID_nn and IP_ADDRESS_nn columns use the same two-digit
                            // suffix as the @nodeIDnn and @ipAddressnn parameters written by
                            // UpdateFMServerInfo.
                            int nodeId = Convert.ToInt32(NodeReader["NODE_ID_" + i.ToString("00")]);
                            string ipAddress = Convert.ToString(NodeReader["IP_ADDRESS_" + i.ToString("00")]);

                            ServerNodeInfoItem item = new ServerNodeInfoItem(nodeId, ipAddress);
                            nodeItems.Add(item);
                        }
                    }
                }
                // The result is always marked Success here, whether or not a node row was found.
                _svrInfo = new ServerNodeInfoData(CatalogInfoCallCgiResult.Success, nodeItems, particularPersonName, particularPersonServerInfo, encryptionSupport, encryptionKey, operationMode, serverVersion);
            }
            finally
            {
                // NodeReader stays null when ExecQuery throws, so it is closed only if it was
                // actually obtained.
                if (NodeReader != null)
                {
                    NodeReader.Close();
                }
            }
        }

        /// <summary>
        /// 指定のFMサーバーカメラ情報をDBから削除
        /// </summary>
        /// <param name="dbConnect">DB接続インスタンス</param>
        /// <param name="fmsCamInfo">Camera to delete</param>
        internal void DeleteFMServerCameraFromIP(SQLiteDBConnection dbConnect, FMSERVER_CAM_INFO fmsCamInfo)
        {
            APLog.Print("TRACE", APLog.LogLevel.MESSAGE, "SqlEquipmentSetting.DeleteCameraUsage()");

            // Unlike the shared command fields, this delete command is built on every call, so no
            // parameter values carry over between calls.
            const string sql = "DELETE FROM T_MFMSERVER_CAMERA\r\nWHERE             (EQUIPMENT_ID = @EQUIPMENT_ID) AND (GUID = @GUID)";

            // GUID指定で削除するコマンドを作成
            SQLiteCommand sqlDeleteFMSCamByGUID = new SQLiteCommand();
            sqlDeleteFMSCamByGUID.CommandText = sql;
            sqlDeleteFMSCamByGUID.Connection = this.sqlConnection1;
            // Both parameters name a SourceColumn, but their values are set by name below rather
            // than taken from a DataRow.
            sqlDeleteFMSCamByGUID.Parameters.AddRange(new SQLiteParameter[] {
                new SQLiteParameter("@EQUIPMENT_ID", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EQUIPMENT_ID", System.Data.DataRowVersion.Original, null),
                new SQLiteParameter("@GUID",System.Data.DbType.String, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "GUID", System.Data.DataRowVersion.Original, null)});
            SQLiteCommand[] commands = {
                sqlDeleteFMSCamByGUID
            };
            // カメラ情報の使用している箇所を削除
            for (int i = 0; i < commands.Length; i++)
            {
                // Rows are matched by this equipment's ID and the camera's GUID, the same key
                // UpdateFMServerInfo compares.
                commands[i].Parameters["@EQUIPMENT_ID"].Value = _equipmentId;
                commands[i].Parameters["@GUID"].Value = fmsCamInfo.guid;
                // The using block disposes this per-call command after it executes. The shared
                // command fields used elsewhere are not disposed this way.
                using (SQLiteCommand cmd = commands[i])
                {
                    dbConnect.ExecCommand(cmd, 0, 1000);
                }
            }
        }
    }
}
