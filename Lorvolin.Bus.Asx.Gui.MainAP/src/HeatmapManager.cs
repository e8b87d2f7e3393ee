/*
 * Builds a heatmap settings record from the current display settings and the cameras the logged-on
 * user may see, then writes it to a file under the user's application data folder. WriteData fills
 * the language, date format and time notation, and has GetCameraInfo append one entry per
 * qualifying camera. GetCameraInfo walks the equipment list, then each equipment's camera list,
 * and filters by equipment type, user permission and catalog name. Any exception in this path is
 * logged and swallowed, so callers get no failure signal.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Setting;
using ConstantManager = Lorvolin.Bus.Asx.FW.Common.ConstantManager;
using Camera = Lorvolin.Bus.Asx.Logic.AsDB.Camera;
using EquipmentType = Lorvolin.Bus.Asx.FW.Equipments.EquipmentType;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// Heatmapに使用する管理情報
    /// </summary>
    public class HeatmapManager
    {
        /// <summary>
        /// Lock object used only while the single instance is first created.
        /// </summary>
        private static object _syncRoot = new Object();
        private static HeatmapManager _heatmapManager;
        /// <summary>
        /// Double-checked creation: the outer null test skips the lock once the instance exists,
        /// and the inner test stops a second thread that waited on the lock from creating another
        /// instance.
        /// </summary>
        public static HeatmapManager Instance
        {
            get
            {
                if (_heatmapManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_heatmapManager == null)
                        {
                            _heatmapManager = new HeatmapManager();
                        }
                    }
                }
                return _heatmapManager;
            }
        }

        /// <summary>
        /// The record is rebuilt from the current settings and database contents on each call, so
        /// repeated calls rewrite the file with the latest state.
        /// </summary>
        public void WriteData()
        {
            try
            {

                HeatmapData heatmapData = new HeatmapData();
                heatmapData.Language = SettingData.Instance.Culture;
                heatmapData.DateFormat = (int)SettingData.Instance.DateFormat;
                heatmapData.Hour24Format = SettingData.Instance.TimeNotation;

                List<HeatmapCameraData> heatmap = new List<HeatmapCameraData>();
                // The list starts empty, so the camera array holds only what GetCameraInfo appends
                // on this call.
                GetCameraInfo(heatmap);

                heatmapData.Camera = heatmap.ToArray();

                // The paths are joined with a literal backslash, so a directory name "A" and a
                // file name "B" give appDir\A\B.
                string appDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string heatmapDirName = ConstantManager.Instance.GetAsString("HeatmapDirectoryName");
                string heatmapFileName = ConstantManager.Instance.GetAsString("HeatmapFileName");

                string heatmapDirPath = appDir + "\\" + heatmapDirName;
                string outFilePath = appDir + "\\" + heatmapDirName + "\\" + heatmapFileName;

                HeatmapFile.Write(heatmapDirPath, outFilePath, heatmapData);
                // ToArray already copied the entries into heatmapData, so clearing the list leaves
                // the written data unchanged.
                heatmap.Clear();
            }
            catch (Exception ex)
            {
                // Errors from settings, constants, database access or the write all end here and
                // are only logged at ERROR level.
                APLog.Print("HeatmapManager", APLog.LogLevel.ERROR, "WriteData() ★ヒートマップ情報書き込み失敗 ex=" + ex);
            }
        }

        /// <summary>
        /// Appends to the caller's list and returns nothing; when the equipment or camera lookup
        /// fails, fewer or no entries are added, with no error raised.
        /// </summary>
        private void GetCameraInfo(List<HeatmapCameraData> heatmapList)
        {
            using (EquipmentInfo equipmentInfo = new EquipmentInfo())
            {
                // 装置一覧を取得する
                Collection<EquipmentModel> equipmentList = new Collection<EquipmentModel>();
                // A return value of 0 is treated as success; any other value skips all equipment.
                if (equipmentInfo.GetEquipmentList(out equipmentList) == 0)
                {
                    // Only Lorvolin and Onvif equipment is searched for cameras; other equipment
                    // types are ignored.
                    foreach (EquipmentModel equipment in equipmentList.Where(
                        equipment => (equipment.EquipmentType == EquipmentType.Recoder) ||
                                     equipment.EquipmentType == EquipmentType.Camera))
                    {
                        using (Camera camera = new Camera())
                        {
                            //接続先のカメラ一覧を取得する
                            Collection<CameraModel> cameraList = new Collection<CameraModel>();

                            // A failed camera lookup skips only this equipment, and the loop moves
                            // on to the next one.
                            if (camera.GetCameraList(equipment.EquipmentId, out cameraList) == 0)
                            {
                                foreach (CameraModel cameraInfo in cameraList)
                                {
                                    // Both the equipment ID and the camera ID must be enabled in
                                    // the logged-on user's camera partition; if either is missing,
                                    // the camera is left out.
                                    if (!(PermissionController.Instance.LogOnUserInfo.CameraPartition.
                                          EnableCameras.Contains((int)ResourceType.Equipment, equipment.EquipmentId) &&
                                          PermissionController.Instance.LogOnUserInfo.CameraPartition.
                                          EnableCameras.Contains((int)ResourceType.Camera, cameraInfo.CameraId)))
                                    {
                                        continue;
                                    }

                                    // The catalog name must contain one of these two substrings
                                    // (an ordinal, case-sensitive match); cameras of other models
                                    // are skipped before any capability checks run.
                                    if (!(cameraInfo.DispCatalogName.Contains("SFN480") ||
                                          cameraInfo.DispCatalogName.Contains("SFV481")))
                                    {
                                        continue;
                                    }

                                    HeatmapCameraData heatCamData = new HeatmapCameraData();
                                    heatCamData.No = cameraInfo.CameraId;
                                    heatCamData.IpAddress = cameraInfo.IPAddress;
                                    heatCamData.Port = cameraInfo.HttpPortNo;
                                    // Each of the four capability flags is decided from the
                                    // catalog name together with the firmware version, so the same
                                    // model can get different flags on different versions.
                                    heatCamData.HeatmapEnable = CapabilityInfoCommon.CheckHeatmapFunction(cameraInfo.DispCatalogName,
                                                                                                          cameraInfo.VersionNo);
                                    heatCamData.HeatmapMetaDataHourEnable =
                                        CapabilityInfoCommon.CheckHeatmapMetaDataRangeModeHourFunction(cameraInfo.DispCatalogName,
                                                                                                       cameraInfo.VersionNo);
                                    heatCamData.PeopleCountEnable = CapabilityInfoCommon.CheckPeopleCountFunction(cameraInfo.DispCatalogName,
                                                                                                                  cameraInfo.VersionNo);
                                    heatCamData.PeopleCountMetaDataHourEnable = CapabilityInfoCommon.CheckPeopleCountMetaDataRangeModeHourFunction(cameraInfo.DispCatalogName,
                                                                                                                  cameraInfo.VersionNo);
                                    // For camera-type equipment, only the first camera that passes
                                    // both filters is added; the break then leaves the camera
                                    // loop, so each such equipment yields at most one entry.
                                    if (equipment.EquipmentType == EquipmentType.Camera)
                                    {
                                        heatCamData.Name = cameraInfo.CameraName;
                                        heatCamData.User = equipment.EquipmentLoginId;
                                        heatCamData.Pass = equipment.EquipmentLoginPass;
                                        heatmapList.Add(heatCamData);
                                        break;
                                    }
                                    else  if (equipment.EquipmentType == EquipmentType.Recoder && cameraInfo.GetTarget == 2)
                                    {
                                        // Lorvolin names carry the equipment name as a prefix,
                                        // e.g. "Unit1 / Cam3", while Onvif entries use the camera
                                        // name alone.
                                        heatCamData.Name = equipment.EquipmentName + " / " + cameraInfo.CameraName;
                                        // Lorvolin entries take the camera's own login, whereas
                                        // Onvif entries take the equipment's login.
                                        heatCamData.User = cameraInfo.CameraLogId;
                                        heatCamData.Pass = cameraInfo.CameraLogPass;
                                        heatmapList.Add(heatCamData);
                                    }
                                }
                            }
                            // The lists are cleared after use and not read again.
                            cameraList.Clear();
                        }
                    }
                }
                equipmentList.Clear();
            }
        }
    }
}
