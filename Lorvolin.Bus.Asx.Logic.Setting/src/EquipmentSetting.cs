/*
 * Reads equipment and camera settings from the SQLite settings database and turns them into
 * EquipmentModel objects, each holding its CameraModel children. Every public method follows the
 * same pattern. It creates a query helper (SqlEquipmentSetting or SqlPOSLinkageCameraSetting) and
 * sets any key the query needs. It passes one of the helper's methods as the callback to
 * SQLiteDBConnection.ExecTransCommand, using the connection string given to the constructor or the
 * default call when there is none. It then reads what the callback left in the helper's datasets
 * or lists before the helper is disposed. The list methods join each equipment row to its camera
 * rows by equipment id, group equipment by type code, and emit the groups in a fixed order, with
 * stand-alone cameras sorted by camera name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Data;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    using MCameraRow = EquipmentSettingDataSet.T_MCAMERARow;
    using MEquipmentRow = EquipmentSettingDataSet.T_MEQUIPMENTRow;
    using MOffLineCameraRow = OffLineEquipmentSettingDataSet.T_MOFFLINE_CAMERARow;
    using MOffLineEquipmentRow = OffLineEquipmentSettingDataSet.T_MOFFLINE_EQUIPMENTRow;

    public partial class EquipmentSetting
    {
        #region " Definition of Equipment Types"
        /// <summary>
        /// Equipment type codes compared against EquipmentModel.EquipmentType in the switch
        /// statements below; no constant is defined for code 5, which the switches use as a
        /// literal.
        /// </summary>
        public const short EquipmentTypeRecorder = 0;
        public const short EquipmentTypeIndependentCamera = 1;
        public const short EquipmentTypeEncoder = 2;
        public const short EquipmentTypeDecoder = 3;
        public const short EquipmentTypeFMServer = 4;
        public const short EquipmentTypePOS = 6;
        #endregion

        #region " Definition of Argument Names"
        private const string ARGUMENT_NAME_NEW_EQUIPMENT = "newEquipment";
        private const string ARGUMENT_NAME_NEW_CAMERA = "newEquipment(Included the existing camera.)";
        private const string ARGUMENT_NAME_EQUIPMENT = "equipment";
        private const string ARGUMENT_NAME_CAMERA = "camera";
        #endregion

        #region " Definition of Exception Messages"
        /// <summary>
        /// Message texts stating either that the equipment is not registered in the database, or
        /// which column's value differs from the registered entry.
        /// </summary>
        private const string EXCEPTION_MESSAGE_EQUIPMENT_IS_NOT_REGISTERED = "Equipment Info was not registered in DataBase.";
        private const string EXCEPTION_MESSAGE_DISP_CATALOG_NAME_MISMATCH = "Equipment Info is mismatch with DataBase entry.(Column:CATALOG_NAME).";
        private const string EXCEPTION_MESSAGE_IP_ADDRESS_MISMATCH = "Equipment Info is mismatch with DataBase entry.(Column:IP_ADDRESS).";
        private const string EXCEPTION_MESSAGE_HTTP_PORT_NO_MISMATCH = "Equipment Info is mismatch with DataBase entry.(Column:HTTP_PORT_NO).";
        #endregion

        /// <summary>
        /// Fixed en-US culture for the string.Format calls that build row filters, so the equipment
        /// id is written the same way whatever the current thread culture is.
        /// </summary>
        private CultureInfo formatCultureInfo = CultureInfo.GetCultureInfo("en-US");

        /// <summary>
        /// Connection string used for every database call; it stays empty with the parameterless
        /// constructor, and then each method calls the ExecTransCommand overload that takes no
        /// connection string.
        /// </summary>
        private string _connection = "";

        #region "Constructor"
        public EquipmentSetting()
        {
        }
        public EquipmentSetting(string connection)
        {
            // An empty string here behaves like the parameterless constructor; null would make the
            // Length checks in every method throw a NullReferenceException.
            _connection = connection;
        }
        #endregion
        #region " Public Methods"
        #region " Self Operation Interface"

        #region " Get Equipment"
        /// <summary>
        /// 所有設備情報を取得する
        /// </summary>
        /// <param name="equipments"></param>
        /// <param name="equipmentType"></param>
        /// <returns></returns>
        public RetValue GetEquipmentInfoList(short equipmentType, out Collection<EquipmentModel> equipments)
        {
            // Loads only equipment of the given type code, with its cameras, in the order the rows
            // appear in T_MEQUIPMENT; no grouping or sorting happens here, unlike the
            // parameterless overload.
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "EquipmentSetting.GetEquipmentInfoList()");

            RetValue ret;

            // The out collection is created before any query, so a caller gets an empty
            // collection, not null, when nothing is found.
            equipments = new Collection<EquipmentModel>();

            using (SqlEquipmentSetting sqlEquipmentSetting = new SqlEquipmentSetting())
            {
                // Set before ExecTransCommand so the type is already on the helper when the
                // callback runs.
                sqlEquipmentSetting.EquipmentType = equipmentType;
                // The callback runs inside ExecTransCommand and fills
                // sqlEquipmentSetting.EquipmentSettingDs; the tables are read only after it
                // returns and before the using block disposes the helper.
                SQLiteDBConnection.ExecTransCommandCallback execTransCallback = sqlEquipmentSetting.GetEquipmentInfoExecTransByEquipmentType;
                // A non-empty stored connection string selects the overload that takes it;
                // otherwise the default connection is used.
                if (_connection.Length > 0) {
                    SQLiteDBConnection.ExecTransCommand(_connection, execTransCallback);
                } else {
                    SQLiteDBConnection.ExecTransCommand(execTransCallback);
                }

                // Two-step format: the doubled braces survive this first Format as a literal
                // "{0:D}", giving a template such as "EQUIPMENT_ID = {0:D}" with whatever name the
                // column has. The per-row Format below then fills in the id.
                string exp = string.Format(formatCultureInfo, "{0:S} = {{0:D}}",
                    sqlEquipmentSetting.EquipmentSettingDs.T_MCAMERA.EQUIPMENT_IDColumn.ColumnName);
                foreach (MEquipmentRow mEquipmentRow in sqlEquipmentSetting.EquipmentSettingDs.T_MEQUIPMENT)
                {
                    EquipmentModel equipmentModel = new EquipmentModel();
                    GetMEquipmentRowValues(mEquipmentRow, equipmentModel);

                    // Example: an equipment id of 12 turns the template into "EQUIPMENT_ID = 12",
                    // a filter expression for DataTable.Select.
                    string filterString = string.Format(formatCultureInfo, exp, mEquipmentRow.EQUIPMENT_ID);

                    // Select returns only the camera rows whose equipment id matches the current
                    // equipment, so each camera is attached to exactly the equipment it
                    // references.
                    foreach (MCameraRow mCameraRow in (MCameraRow[])sqlEquipmentSetting.EquipmentSettingDs.T_MCAMERA.Select(filterString))
                    {
                        CameraModel cameraModel = new CameraModel();
                        GetMCameraRowValues(mCameraRow, cameraModel);
                        // CameraList is keyed by the camera's ChannelId, so callers look cameras
                        // up by channel number.
                        equipmentModel.CameraList.Add(cameraModel.ChannelId, cameraModel);
                    }
                    equipments.Add(equipmentModel);
                }
            }

            // OK means at least one equipment was found; an empty result gives NG together with
            // the empty collection.
            if (equipments.Count > 0)
            {
                ret = RetValue.OK;
            }
            else
            {
                ret = RetValue.NG;
            }
            return ret;
        }

        /// <summary>
        /// 所有設備情報を取得する
        /// </summary>
        /// <param name="equipmentsData"></param>
        /// <returns></returns>
        public RetValue GetEquipmentInfoList(out Collection<EquipmentModel> equipmentsData)
        {
            // Loads every equipment row and returns them grouped by type in this order: recorders
            // (0), encoders (2), stand-alone cameras (1) sorted by camera name, type 5, FM servers
            // (4), then POS (6).
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "EquipmentSetting.GetEquipmentInfoList()");

            RetValue ret;

            equipmentsData = new Collection<EquipmentModel>();

            using (SqlEquipmentSetting sqlEquipmentSetting = new SqlEquipmentSetting())
            {
                SQLiteDBConnection.ExecTransCommandCallback execTransCallback = sqlEquipmentSetting.GetEquipmentInfoExecTrans;
                if (_connection.Length > 0) {
                    SQLiteDBConnection.ExecTransCommand(_connection, execTransCallback);
                } else {
                    SQLiteDBConnection.ExecTransCommand(execTransCallback);
                }

                //DBから読み出した設備をそれぞれ種別ごとに配置し、後者のリストをソートする
                Collection<EquipmentModel> recorders = new Collection<EquipmentModel>();
                Collection<EquipmentModel> encoders = new Collection<EquipmentModel>();
                Collection<EquipmentModel> independentCameras = new Collection<EquipmentModel>();
                Collection<EquipmentModel> decoders = new Collection<EquipmentModel>();
                Collection<EquipmentModel> poss = new Collection<EquipmentModel>();
                Collection<EquipmentModel> fmServer = new Collection<EquipmentModel>();


                // Same filter template as in the typed overload; it is built once and reused for
                // every equipment row.
                string exp = string.Format(formatCultureInfo, "{0:S} = {{0:D}}",
                    sqlEquipmentSetting.EquipmentSettingDs.T_MCAMERA.EQUIPMENT_IDColumn.ColumnName);
                foreach (MEquipmentRow mEquipmentRow in sqlEquipmentSetting.EquipmentSettingDs.T_MEQUIPMENT)
                {
                    EquipmentModel equipmentModel = new EquipmentModel();
                    GetMEquipmentRowValues(mEquipmentRow, equipmentModel);

                    string filterString = string.Format(formatCultureInfo, exp, mEquipmentRow.EQUIPMENT_ID);

                    foreach (MCameraRow mCameraRow in (MCameraRow[])sqlEquipmentSetting.EquipmentSettingDs.T_MCAMERA.Select(filterString))
                    {
                        CameraModel cameraModel = new CameraModel();
                        GetMCameraRowValues(mCameraRow, cameraModel);
                        equipmentModel.CameraList.Add(cameraModel.ChannelId, cameraModel);
                    }

                    // Routes each model to its group. In this method code 5 goes to the decoders
                    // list. Any type with no case here, including EquipmentTypeDecoder (3), is not
                    // added to any list and so does not appear in the result.
                    switch (equipmentModel.EquipmentType)
                    {
                        case EquipmentTypeRecorder:
                            recorders.Add(equipmentModel);
                            break;
                        case EquipmentTypeIndependentCamera:
                            independentCameras.Add(equipmentModel);
                            break;
                        case EquipmentTypeEncoder:
                            encoders.Add(equipmentModel);
                            break;
                        case 5:
                            decoders.Add(equipmentModel);
                            break;
                        case EquipmentTypeFMServer:
                            fmServer.Add(equipmentModel);
                            break;
                        case EquipmentTypePOS:
                            poss.Add(equipmentModel);
                            break;
                    }

                }

                //ソートの方法上、レコーダをここへ格納
                foreach (EquipmentModel eqM in recorders)
                {
                    // Recorders and encoders are copied in database row order; only the
                    // stand-alone camera group is sorted.
                    equipmentsData.Add(eqM);
                }
                //同様にエンコーダをここへ格納
                foreach (EquipmentModel eqM in encoders)
                {
                    equipmentsData.Add(eqM);
                }

                //独立型カメラをソートし、格納
                EquipmentModel[] sortiaryItems;
                string[] sortstrItems;

                // Parallel arrays with one slot per stand-alone camera equipment: sortstrItems
                // holds the sort key and sortiaryItems the equipment that key belongs to.
                sortiaryItems = new EquipmentModel[independentCameras.Count];
                sortstrItems = new string[independentCameras.Count];
                int cnti = 0;

                foreach (EquipmentModel eqM in independentCameras)
                {
                    // The inner loop writes to the same slot on every pass, so the key ends up as
                    // the name of the last camera enumerated from CameraList; an equipment with no
                    // cameras leaves its key null.
                    foreach (KeyValuePair<int, CameraModel> pair in eqM.CameraList)
                    {
                        sortstrItems[cnti] = pair.Value.CameraName;
                        sortiaryItems[cnti] = eqM;
                    }
                    // Assigned again outside the inner loop, so an equipment with an empty
                    // CameraList still fills its slot in sortiaryItems.
                    sortiaryItems[cnti] = eqM;
                    cnti += 1;
                }

                // Array.Sort reorders sortiaryItems in step with sortstrItems using the default
                // culture-sensitive string comparer, which puts null keys first. With keys "Gate"
                // and "Door", the equipment keyed "Door" comes out first.
                Array.Sort(sortstrItems, sortiaryItems);
                // The sorted array already holds the references, so clearing the group list does
                // not change what is added below.
                independentCameras.Clear();

                // Adds the sorted stand-alone cameras right after the encoders.
                for (int i = 0; i < sortiaryItems.Length; i += 1)
                {
                    equipmentsData.Add(sortiaryItems[i]);
                }

                //デコーダをここへ格納
                foreach (EquipmentModel eqM in decoders)
                {
                    // The decoders list here holds the type-5 equipment routed by the switch
                    // above.
                    equipmentsData.Add(eqM);
                }

                //FMサーバをここへ格納
                foreach (EquipmentModel eqM in fmServer)
                {
                    equipmentsData.Add(eqM);
                }

                //POSをここへ格納
                foreach (EquipmentModel eqM in poss)
                {
                    // POS equipment (type 6) is appended last in this overload.
                    equipmentsData.Add(eqM);
                }
            }


            // NG is returned only when no equipment of any handled type was collected.
            if (equipmentsData.Count > 0)
            {
                ret = RetValue.OK;
            }
            else
            {
                ret = RetValue.NG;
            }
            return ret;
        }

        /// <summary>
        /// 所有設備情報を取得する
        /// </summary>
        /// <param name="equipmentsData"></param>
        /// <returns></returns>
        public RetValue GetEquipmentInfoAllList(out Collection<EquipmentModel> equipmentsData)
        {
            // Same loading and joining as GetEquipmentInfoList, but the output order is recorders
            // (0), encoders (2), decoders (3), stand-alone cameras (1) sorted by name, type 5,
            // then FM servers (4).
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "EquipmentSetting.GetEquipmentInfoList()");

            RetValue ret;

            equipmentsData = new Collection<EquipmentModel>();

            using (SqlEquipmentSetting sqlEquipmentSetting = new SqlEquipmentSetting())
            {
                SQLiteDBConnection.ExecTransCommandCallback execTransCallback = sqlEquipmentSetting.GetEquipmentInfoExecTrans;
                if (_connection.Length > 0) {
                    SQLiteDBConnection.ExecTransCommand(_connection, execTransCallback);
                } else {
                    SQLiteDBConnection.ExecTransCommand(execTransCallback);
                }

                //DBから読み出した設備をそれぞれ種別ごとに配置し、後者のリストをソートする
                Collection<EquipmentModel> recorders = new Collection<EquipmentModel>();
                Collection<EquipmentModel> encoders = new Collection<EquipmentModel>();
                Collection<EquipmentModel> independentCameras = new Collection<EquipmentModel>();
                Collection<EquipmentModel> decoders = new Collection<EquipmentModel>();
                Collection<EquipmentModel> fmServer = new Collection<EquipmentModel>();
                Collection<EquipmentModel> poss = new Collection<EquipmentModel>();


                // The filter template is built from the online camera table's equipment id column
                // and filled per equipment row below.
                string exp = string.Format(formatCultureInfo, "{0:S} = {{0:D}}",
                    sqlEquipmentSetting.EquipmentSettingDs.T_MCAMERA.EQUIPMENT_IDColumn.ColumnName);
                foreach (MEquipmentRow mEquipmentRow in sqlEquipmentSetting.EquipmentSettingDs.T_MEQUIPMENT)
                {
                    EquipmentModel equipmentModel = new EquipmentModel();
                    GetMEquipmentRowValues(mEquipmentRow, equipmentModel);

                    string filterString = string.Format(formatCultureInfo, exp, mEquipmentRow.EQUIPMENT_ID);

                    foreach (MCameraRow mCameraRow in (MCameraRow[])sqlEquipmentSetting.EquipmentSettingDs.T_MCAMERA.Select(filterString))
                    {
                        CameraModel cameraModel = new CameraModel();
                        GetMCameraRowValues(mCameraRow, cameraModel);
                        equipmentModel.CameraList.Add(cameraModel.ChannelId, cameraModel);
                    }

                    // Here code 3 goes to decoders and code 5 to the poss list. Type 6 has no
                    // case, so equipment with EquipmentTypePOS is not returned by this method.
                    switch (equipmentModel.EquipmentType)
                    {
                        case EquipmentTypeRecorder:
                            recorders.Add(equipmentModel);
                            break;
                        case EquipmentTypeIndependentCamera:
                            independentCameras.Add(equipmentModel);
                            break;
                        case EquipmentTypeEncoder:
                            encoders.Add(equipmentModel);
                            break;
                        case EquipmentTypeDecoder:
                            decoders.Add(equipmentModel);
                            break;
                        case 5:
                            poss.Add(equipmentModel);
                            break;
                        case EquipmentTypeFMServer:
                            fmServer.Add(equipmentModel);
                            break;
                    }

                }

                //ソートの方法上、レコーダをここへ格納
                foreach (EquipmentModel eqM in recorders)
                {
                    equipmentsData.Add(eqM);
                }
                //同様にエンコーダをここへ格納
                foreach (EquipmentModel eqM in encoders)
                {
                    // Encoders follow recorders in database row order, and decoders follow them
                    // before the sorted cameras.
                    equipmentsData.Add(eqM);
                }
                //デコーダをここへ格納
                foreach (EquipmentModel eqM in decoders)
                {
                    equipmentsData.Add(eqM);
                }

                //独立型カメラをソートし、格納
                EquipmentModel[] sortiaryItems;
                string[] sortstrItems;

                sortiaryItems = new EquipmentModel[independentCameras.Count];
                sortstrItems = new string[independentCameras.Count];
                int cnti = 0;

                // Same key building as in GetEquipmentInfoList: each slot's key is the last camera
                // name enumerated from CameraList, or null when the equipment has no cameras.
                foreach (EquipmentModel eqM in independentCameras)
                {
                    foreach (KeyValuePair<int, CameraModel> pair in eqM.CameraList)
                    {
                        sortstrItems[cnti] = pair.Value.CameraName;
                        sortiaryItems[cnti] = eqM;
                    }
                    sortiaryItems[cnti] = eqM;
                    cnti += 1;
                }

                // Sorts the equipment by those keys in culture-sensitive order, null keys first,
                // before appending them after the decoders.
                Array.Sort(sortstrItems, sortiaryItems);
                independentCameras.Clear();

                for (int i = 0; i < sortiaryItems.Length; i += 1)
                {
                    equipmentsData.Add(sortiaryItems[i]);
                }

                //POSをここへ格納
                foreach (EquipmentModel eqM in poss)
                {
                    // The poss list here holds the type-5 equipment, placed before the FM servers.
                    equipmentsData.Add(eqM);
                }

                //FMサーバをここへ格納
                foreach (EquipmentModel eqM in fmServer)
                {
                    equipmentsData.Add(eqM);
                }
            }


            // OK if anything was collected, otherwise NG with an empty collection.
            if (equipmentsData.Count > 0)
            {
                ret = RetValue.OK;
            }
            else
            {
                ret = RetValue.NG;
            }
            return ret;
        }

        /// <summary>
        /// オフライン設備情報を取得する
        /// </summary>
        /// <param name="equipmentsData"></param>
        /// <returns></returns>
        public RetValue GetOffLineEquipmentInfoAllList(out Collection<EquipmentModel> equipmentsData)
        {
            // Same grouping and output order as GetEquipmentInfoAllList, but reads the offline
            // equipment and camera tables through GetOffLineEquipmentInfoExecTrans and converts
            // rows with the offline row readers.
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "EquipmentSetting.GetOffLineEquipmentInfoAllList()");

            RetValue ret;

            equipmentsData = new Collection<EquipmentModel>();

            using (SqlEquipmentSetting sqlEquipmentSetting = new SqlEquipmentSetting())
            {
                // This callback fills OffLineEquipmentSettingDs rather than EquipmentSettingDs, so
                // every table read below comes from the offline dataset.
                SQLiteDBConnection.ExecTransCommandCallback execTransCallback = sqlEquipmentSetting.GetOffLineEquipmentInfoExecTrans;
                if (_connection.Length > 0) {
                    SQLiteDBConnection.ExecTransCommand(_connection, execTransCallback);
                } else {
                    SQLiteDBConnection.ExecTransCommand(execTransCallback);
                }

                //DBから読み出した設備をそれぞれ種別ごとに配置し、後者のリストをソートする
                Collection<EquipmentModel> recorders = new Collection<EquipmentModel>();
                Collection<EquipmentModel> encoders = new Collection<EquipmentModel>();
                Collection<EquipmentModel> independentCameras = new Collection<EquipmentModel>();
                Collection<EquipmentModel> decoders = new Collection<EquipmentModel>();
                Collection<EquipmentModel> fmServer = new Collection<EquipmentModel>();
                Collection<EquipmentModel> poss = new Collection<EquipmentModel>();


                // Filter template from the offline camera table's equipment id column, e.g.
                // "EQUIPMENT_ID = 12" once the id 12 is filled in.
                string exp = string.Format(formatCultureInfo, "{0:S} = {{0:D}}",
                    sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_CAMERA.EQUIPMENT_IDColumn.ColumnName);
                foreach (MOffLineEquipmentRow mEquipmentRow in sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_EQUIPMENT)
                {
                    EquipmentModel equipmentModel = new EquipmentModel();
                    GetMOffLineEquipmentRowValues(mEquipmentRow, equipmentModel);

                    string filterString = string.Format(formatCultureInfo, exp, mEquipmentRow.EQUIPMENT_ID);

                    // Only offline camera rows referencing the current offline equipment are
                    // attached, keyed by ChannelId as in the online methods.
                    foreach (MOffLineCameraRow mCameraRow in (MOffLineCameraRow[])sqlEquipmentSetting.OffLineEquipmentSettingDs.T_MOFFLINE_CAMERA.Select(filterString))
                    {
                        CameraModel cameraModel = new CameraModel();
                        GetMOffLineCameraRowValues(mCameraRow, cameraModel);
                        equipmentModel.CameraList.Add(cameraModel.ChannelId, cameraModel);
                    }

                    // Same routing as GetEquipmentInfoAllList: 3 to decoders, 5 to poss, and type
                    // 6 has no case.
                    switch (equipmentModel.EquipmentType)
                    {
                        case EquipmentTypeRecorder:
                            recorders.Add(equipmentModel);
                            break;
                        case EquipmentTypeIndependentCamera:
                            independentCameras.Add(equipmentModel);
                            break;
                        case EquipmentTypeEncoder:
                            encoders.Add(equipmentModel);
                            break;
                        case EquipmentTypeDecoder:
                            decoders.Add(equipmentModel);
                            break;
                        case 5:
                            poss.Add(equipmentModel);
                            break;
                        case EquipmentTypeFMServer:
                            fmServer.Add(equipmentModel);
                            break;
                    }

                }

                //ソートの方法上、レコーダをここへ格納
                foreach (EquipmentModel eqM in recorders)
                {
                    equipmentsData.Add(eqM);
                }
                //同様にエンコーダをここへ格納
                foreach (EquipmentModel eqM in encoders)
                {
                    equipmentsData.Add(eqM);
                }
                //デコーダをここへ格納
                foreach (EquipmentModel eqM in decoders)
                {
                    equipmentsData.Add(eqM);
                }
                //独立型カメラをソートし、格納
                EquipmentModel[] sortiaryItems;
                string[] sortstrItems;

                sortiaryItems = new EquipmentModel[independentCameras.Count];
                sortstrItems = new string[independentCameras.Count];
                int cnti = 0;

                // Builds one sort key per stand-alone offline camera equipment: the last camera
                // name enumerated from CameraList, or null when there are none.
                foreach (EquipmentModel eqM in independentCameras)
                {
                    foreach (KeyValuePair<int, CameraModel> pair in eqM.CameraList)
                    {
                        sortstrItems[cnti] = pair.Value.CameraName;
                        sortiaryItems[cnti] = eqM;
                    }
                    sortiaryItems[cnti] = eqM;
                    cnti += 1;
                }

                // Sorts the equipment by those keys, null keys first, then appends them after the
                // offline decoders.
                Array.Sort(sortstrItems, sortiaryItems);
                independentCameras.Clear();

                for (int i = 0; i < sortiaryItems.Length; i += 1)
                {
                    equipmentsData.Add(sortiaryItems[i]);
                }

                //POSをここへ格納
                foreach (EquipmentModel eqM in poss)
                {
                    equipmentsData.Add(eqM);
                }

                //FMサーバをここへ格納
                foreach (EquipmentModel eqM in fmServer)
                {
                    equipmentsData.Add(eqM);
                }
            }


            // As with the online lists, NG only signals that nothing was collected.
            if (equipmentsData.Count > 0)
            {
                ret = RetValue.OK;
            }
            else
            {
                ret = RetValue.NG;
            }
            return ret;
        }

        #endregion
        #region " FMServer Setting"

        /// <summary>
        /// ＦＭサーバーのカメラ情報取得
        /// </summary>
        /// <param name="eqModel"></param>
        /// <param name="svrInfo"></param>
        /// <returns></returns>
        public RetValue GetFMServerCameraInfo(ref EquipmentModel eqModel, out ServerNodeInfoData svrInfo)
        {
            // Appends the FM server's cameras to the caller's model instead of building a new one,
            // and returns OK even when no camera rows were found.
            APLog.Print("TRACE", APLog.LogLevel.TRACE, "EquipmentSetting.GetEquipmentInfoList()");

            using (SqlEquipmentSetting sqlEquipmentSetting = new SqlEquipmentSetting())
            {
                // The equipment id selects which FM server's cameras the callback loads, so it is
                // set before ExecTransCommand.
                sqlEquipmentSetting.EquipmentId = eqModel.EquipmentId;
                SQLiteDBConnection.ExecTransCommandCallback execTransCallback = sqlEquipmentSetting.GetFMServerCameraInfoFromEquipmentID;
                if (_connection.Length > 0) {
                    SQLiteDBConnection.ExecTransCommand(_connection, execTransCallback);
                } else {
                    SQLiteDBConnection.ExecTransCommand(execTransCallback);
                }

                // Each FMSERVER_CAM_INFO becomes a CameraModel whose EquipmentId is the caller's
                // id; the channel number is used both as ChannelId and as the CameraList key.
                foreach (SqlEquipmentSetting.FMSERVER_CAM_INFO info in sqlEquipmentSetting.FMServerCamList)
                {
                    CameraModel cameraModel = new CameraModel();
                    cameraModel.EquipmentId = eqModel.EquipmentId;
                    cameraModel.CameraId = info.cameraID;
                    cameraModel.ChannelId = info.channel;
                    cameraModel.IPAddress = info.guid;      //DB内のtranscoderGUIDをIPアドレスへ代入
                    cameraModel.HttpPortNo = info.nodeID;   //DB内のtrancoderNodeIDをポートNoへ

                    eqModel.CameraList.Add(info.channel, cameraModel);
                }

                // svrInfo is whatever the callback stored in SvrInfo; it is read before the helper
                // is disposed at the end of the using block.
                svrInfo = sqlEquipmentSetting.SvrInfo;

            }
            return RetValue.OK;
        }

        #endregion

        #region " POS Setting"

        /// <summary>
        /// POS連動カメラ情報取得
        /// </summary>
        /// <param name="eqID"></param>
        /// <param name="posLinkCamList"></param>
        /// <returns></returns>
        public RetValue GetPOSInfo(int eqID, out Dictionary<int, POSLinkageCameraModel> posLinkCamList)
        {
            // Returns the POS-linked cameras for one equipment id as the dictionary the query
            // helper built, and returns OK whatever was found.
            APLog.Print("EquipmentSetting", APLog.LogLevel.INFO, "GetPOSInfo()");

            using (SqlPOSLinkageCameraSetting sqlPOSSetting = new SqlPOSLinkageCameraSetting())
            {
                // The equipment id is set on the helper before the callback runs, so the query is
                // limited to that POS equipment.
                sqlPOSSetting.EquipmentId = eqID;
                SQLiteDBConnection.ExecTransCommandCallback execTransCallback = sqlPOSSetting.GetPOSLinkageCameraFromEquipmentID;
                if (_connection.Length > 0) {
                    SQLiteDBConnection.ExecTransCommand(_connection, execTransCallback);
                } else {
                    SQLiteDBConnection.ExecTransCommand(execTransCallback);
                }

                // The dictionary is taken from the helper before the using block ends and disposes
                // it.
                posLinkCamList = sqlPOSSetting.POSLinkCamList;
            }
            return RetValue.OK;

        }

        #endregion

        #endregion

        #endregion

    }
}
