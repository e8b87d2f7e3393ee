/*
 * Collects the heatmap-capable cameras that the logged-on user may see and writes them to a
 * heatmap data file under the roaming application data folder. The file also records the user's
 * language, date format and time notation. A single instance is created lazily and reached through
 * Instance. WriteData builds the settings object and has GetCameraInfo fill the camera list from
 * the remote equipment and camera lists. It then passes everything to HeatmapFile.Write and logs
 * any exception as a warning without rethrowing it.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    using asDBDataContracts = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

    public class HeatmapManager
    {
        private static HeatmapManager _heatmapManager;

        private static object _syncRoot = new object();

        public static HeatmapManager Instance
        {
            get
            {
                // The outer check avoids taking the lock once the instance exists. The inner check
                // stops two threads that both saw null from creating two instances.
                if (_heatmapManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_heatmapManager == null)
                            _heatmapManager = new HeatmapManager();
                    }
                }

                return _heatmapManager;
            }
        }

        public void WriteData()
        {
            try
            {
                FW.Common.HeatmapData heatmap = new FW.Common.HeatmapData();
                heatmap.Language = Assistants.RegistryAssistant.Instance.Culture;
                heatmap.DateFormat = (int)Assistants.RegistryAssistant.Instance.DateFormat;
                heatmap.Hour24Format = Assistants.RegistryAssistant.Instance.TimeNotation;
                System.Collections.Generic.List<FW.Common.HeatmapCameraData> heatmapList = new System.Collections.Generic.List<FW.Common.HeatmapCameraData>();
                GetCameraInfo(heatmapList);
                heatmap.Camera = heatmapList.ToArray();
                // Folder and file names come from the HeatmapDirectoryName and HeatmapFileName
                // settings, and HeatmapFile.Write receives both the folder path and the full file
                // path.
                string appData =
Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string dataDir = FW.Common.ConstantManager.Instance.GetAsString("HeatmapDirectoryName");
                string dataFile = FW.Common.ConstantManager.Instance.GetAsString("HeatmapFileName");
                string dataPath = appData + @"\" + dataDir;
                string dataFullPath = appData + @"\" + dataDir + @"\" + dataFile;
                FW.Common.HeatmapFile.Write(dataPath, dataFullPath, heatmap);
                heatmapList.Clear();
            }
            catch (Exception ex)
            {
                // A failure anywhere, including in the remote lookups, only produces a WARN log,
                // so callers never see an exception.
                APLog.Print("HeatmapManager", APLog.LogLevel.WARN, "WriteData() ★ヒートマップ情報書き込み失敗 ex=" + ex.ToString());
            }


        }

        private void GetCameraInfo(System.Collections.Generic.List<FW.Common.HeatmapCameraData> heatmapList)
        {
            System.Collections.ObjectModel.Collection<asDBDataContracts.EquipmentModel> equipList = new System.Collections.ObjectModel.Collection<
asDBDataContracts.EquipmentModel>();

            // A return value of 0 is treated as success. On any other result no cameras are added
            // and an empty camera list is written.
            if (Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentList(ref equipList) == 0)
            {
                //カメラ検索
                foreach (asDBDataContracts.EquipmentModel equipModel in equipList)
                {
                    // Only equipment of type 0 or 1 is searched for cameras.
                    if (equipModel.EquipmentType == 1 || equipModel.EquipmentType == 0)
                    {
                        System.Collections.ObjectModel.Collection<asDBDataContracts.CameraModel> cameraList = new System.Collections.ObjectModel.Collection<asDBDataContracts.CameraModel>();
                        if (Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(equipModel.EquipmentId, ref cameraList) == 0)
                        {
                            foreach (asDBDataContracts.CameraModel cameraModel in cameraList)
                            {
                                //権限設定がある機器のカメラのみ表示
                                if (FW.Account.PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)FW.Common.ResourceType.Equipment, equipModel.EquipmentId) &&
                                        FW.Account.PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains((int)FW.Common.ResourceType.Camera, cameraModel.CameraId))
                                {
                                    // A camera is kept only if the user has permission for both
                                    // its equipment and the camera itself, and its catalog name
                                    // contains one of the two listed model strings.
                                    if ((cameraModel.DispCatalogName.Contains("SFN480") || cameraModel.DispCatalogName.Contains("SFV481")))
                                    {
                                        FW.Common.HeatmapCameraData heatmap = new FW.Common.HeatmapCameraData();
                                        heatmap.No = cameraModel.CameraId;
                                        heatmap.IpAddress = cameraModel.IPAddress;
                                        heatmap.Port = cameraModel.HttpPortNo;
                                        // Each capability flag is worked out from the camera's
                                        // catalog name and version number.
                                        heatmap.HeatmapEnable = Logic.Equipments.Common.CapabilityInfoCommon.CheckHeatmapFunction(cameraModel.DispCatalogName, cameraModel.VersionNo);
                                        heatmap.HeatmapMetaDataHourEnable = Logic.Equipments.Common.CapabilityInfoCommon.CheckHeatmapMetaDataRangeModeHourFunction(cameraModel.DispCatalogName, cameraModel.VersionNo);
                                        heatmap.PeopleCountEnable = Logic.Equipments.Common.CapabilityInfoCommon.CheckPeopleCountFunction(cameraModel.DispCatalogName, cameraModel.VersionNo);
                                        heatmap.PeopleCountMetaDataHourEnable = Logic.Equipments.Common.CapabilityInfoCommon.CheckPeopleCountMetaDataRangeModeHourFunction(cameraModel.DispCatalogName, cameraModel.VersionNo);

                                        // For type 1 the equipment's login is used, and the loop
                                        // breaks after the first matching camera, so each such
                                        // equipment adds at most one entry.
                                        if (equipModel.EquipmentType == 1)//カメラ
                                        {
                                            heatmap.Name = cameraModel.CameraName;
                                            heatmap.User = equipModel.EquipmentLoginId;
                                            heatmap.Pass = equipModel.EquipmentLoginPass;
                                            heatmapList.Add(heatmap);
                                            break;
                                        }
                                        else if (equipModel.EquipmentType == 0 && cameraModel.GetTarget == 2)
                                        {
                                            heatmap.Name = equipModel.EquipmentName + " / " + cameraModel.CameraName;
                                            heatmap.User = cameraModel.CameraLogId;
                                            heatmap.Pass = cameraModel.CameraLogPass;
                                            heatmapList.Add(heatmap);
                                        }
                                    }
                                }
                            }
                        }
                        cameraList.Clear();
                    }
                }
            }
            equipList.Clear();
        }
    }
}
