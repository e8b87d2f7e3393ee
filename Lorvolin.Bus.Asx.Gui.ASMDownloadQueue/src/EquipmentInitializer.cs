/*
 * Rebuilds the equipment registry from the database. The static Initialize first clears
 * EquipmentManager's key list, then reads every equipment row and its cameras, turns them into
 * time and camera keys, and registers one EquipmentKey per row. After that EquipmentManager loads
 * and each loaded equipment receives AfterLogOn(1).
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using DataModel = Lorvolin.Bus.Asx.Logic.DataModel;

namespace Lorvolin.Bus.Asx.Gui.ASMDownloadQueue
{
    #region Classes

    public class EquipmentInitializer
    {
        #region Methods

        public static void Initialize()
        {
            APLog.Print("TRACE", APLog.LogLevel.INFO, "EquipmentInitializer.Initialize()");
            EquipmentManager.ClearEquipmentKeyList();

            Collection<EquipmentModel> equipmentModels = new Collection<EquipmentModel>();
            // A return of 0 is treated as success; any other result skips registration, yet Load
            // and AfterLogOn below still run on the emptied key list.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentList(ref equipmentModels) == 0)
            {
                for (int eLoop = 0; eLoop < equipmentModels.Count; eLoop++)
                {
                    EquipmentModel equipmentModel = equipmentModels[eLoop];

                    // 旧名称：TimeInfo
                    DateTime?[] stimes1 = new DateTime?[] { equipmentModel.SummerOnDateTime1, equipmentModel.SummerOnDateTime2, equipmentModel.SummerOnDateTime3 ,equipmentModel.SummerOnDateTime4,equipmentModel.SummerOnDateTime5, equipmentModel.SummerOnDateTime6, equipmentModel.SummerOnDateTime7 ,equipmentModel.SummerOnDateTime8,equipmentModel.SummerOnDateTime9,equipmentModel.SummerOnDateTime10};
                    DateTime?[] stimes2 = new DateTime?[] { equipmentModel.SummerOffDateTime1, equipmentModel.SummerOffDateTime2, equipmentModel.SummerOffDateTime3 ,equipmentModel.SummerOffDateTime4,equipmentModel.SummerOffDateTime5, equipmentModel.SummerOffDateTime6, equipmentModel.SummerOffDateTime7 ,equipmentModel.SummerOffDateTime8,equipmentModel.SummerOffDateTime9,equipmentModel.SummerOffDateTime10};
                    // The ten summer start and end times are passed as two arrays built in
                    // matching order, start n at index n-1 beside end n. Convert.ToByte throws if
                    // the time-zone type doesn't fit in a byte.
                    TimeInfo timeInfo = new TimeInfo(equipmentModel.TimeZone, Convert.ToByte(equipmentModel.TimeZoneType), stimes1, stimes2, equipmentModel.TimeZoneArea);

                    Collection<CameraModel> cameraModels = new Collection<CameraModel>();
                    Collection<CameraKey> cameraKeys = new Collection<CameraKey>();

                    // If the camera query fails, the equipment is still registered, with an empty
                    // camera list.
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(equipmentModel.EquipmentId, ref cameraModels) == 0)
                    {
                        // A camera is kept when FourStreamMode is 0 or 1, otherwise only when its
                        // EncChannelId is 1; for example, with mode 2 and cameras on EncChannelId
                        // 1, 2 and 3, only the first is kept.
                        for (int i = 0; i < cameraModels.Count; i++)
                        {
                            // 四画面表示では、NVRの出力である、ストリームIDが合致するものだけを抽出する
                            if (((equipmentModel.FourStreamMode == 0 || equipmentModel.FourStreamMode == 1))
                                || cameraModels[i].EncChannelId == 1)
                            {
                                int cameraId = cameraModels[i].CameraId;
                                // Convert.ToInt16 throws if the channel id is outside the short
                                // range.
                                short channelId = Convert.ToInt16(cameraModels[i].ChannelId);
                                // Only a GetTarget value of 2 means true; 0, 1 or any other value
                                // gives false.
                                bool getTarget = (cameraModels[i].GetTarget == 2) ? true : false;
                                int sTimeZone = cameraModels[i].TimeZone;

                                // 旧名称：CameraKey
                                cameraKeys.Add(new CameraKey(cameraId, channelId, getTarget, sTimeZone));
                            }
                        }
                    }

                    // 旧名称：EquipmentKey
                    EquipmentManager.AddEquipmentKey(new EquipmentKey(equipmentModel.EquipmentId, equipmentModel.CatalogName, equipmentModel.VersionNo, timeInfo, cameraKeys));
                }

            }

            // Load runs once all keys are registered, whatever the database calls returned.
            EquipmentManager.Instance.Load();
            Dictionary<int, IEquipment> equipments = EquipmentManager.Instance.Equipments;

            foreach (KeyValuePair<int, IEquipment> equipmentsValue in equipments)
            {
                int key = equipmentsValue.Key;
                IEquipment value = equipmentsValue.Value;
                value.AfterLogOn(1);
            }
        }

        #endregion
    }

    #endregion
}
