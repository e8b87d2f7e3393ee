/*
 * Rebuilds the equipment manager's key list from database records and then creates and notifies
 * the equipment instances. It clears the existing keys, reads every equipment record, and builds
 * for each one a TimeInfo from its time zone fields and ten summer-on/summer-off slots. It then
 * collects that equipment's camera keys and registers one EquipmentKey per record. Each reader is
 * disposed once its list has been read. Load runs on the manager instance only after all keys are
 * added, and then every loaded equipment receives AfterLogOn(1).
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 機器情報初期化クラスです。
    /// </summary>
    public class EquipmentInitializer
    {


        /// <summary>
        /// 機器情報を初期化します。
        /// </summary>
        public static void Initialize(string userId)
        {

            APLog.Print("TRACE", APLog.LogLevel.Trace, "EquipmentInitializer.Initialize()");

            // ﾏﾈｰｼﾞｬ初期化
            EquipmentManager.ClearEquipmentKeyList();

            // 機器情報の取得
            EquipmentInfo equipmentInfo = new EquipmentInfo();
            Collection<EquipmentModel> equipmentList;
            // Records are processed only when GetEquipmentList returns 0; on any other result no
            // key is added, but Load and AfterLogOn below still run.
            if (equipmentInfo.GetEquipmentList(out equipmentList) == 0)
            {
                for (int equipmentCnt = 0; equipmentCnt < equipmentList.Count; equipmentCnt++)
                {
                    EquipmentModel equipmentModel = equipmentList[equipmentCnt];

                    // 夏時間情報
                    DateTime?[] clmSummerOnDateTime = new DateTime?[10];
                    // Slot index 0..9 takes SummerOnDateTime1..10 unchanged, nulls included; the
                    // off array below is filled in the same index order, and both go to TimeInfo.
                    clmSummerOnDateTime[0] = equipmentModel.SummerOnDateTime1;
                    clmSummerOnDateTime[1] = equipmentModel.SummerOnDateTime2;
                    clmSummerOnDateTime[2] = equipmentModel.SummerOnDateTime3;
                    clmSummerOnDateTime[3] = equipmentModel.SummerOnDateTime4;
                    clmSummerOnDateTime[4] = equipmentModel.SummerOnDateTime5;
                    clmSummerOnDateTime[5] = equipmentModel.SummerOnDateTime6;
                    clmSummerOnDateTime[6] = equipmentModel.SummerOnDateTime7;
                    clmSummerOnDateTime[7] = equipmentModel.SummerOnDateTime8;
                    clmSummerOnDateTime[8] = equipmentModel.SummerOnDateTime9;
                    clmSummerOnDateTime[9] = equipmentModel.SummerOnDateTime10;
                    DateTime?[] clmSummerOffDateTime = new DateTime?[10];
                    clmSummerOffDateTime[0] = equipmentModel.SummerOffDateTime1;
                    clmSummerOffDateTime[1] = equipmentModel.SummerOffDateTime2;
                    clmSummerOffDateTime[2] = equipmentModel.SummerOffDateTime3;
                    clmSummerOffDateTime[3] = equipmentModel.SummerOffDateTime4;
                    clmSummerOffDateTime[4] = equipmentModel.SummerOffDateTime5;
                    clmSummerOffDateTime[5] = equipmentModel.SummerOffDateTime6;
                    clmSummerOffDateTime[6] = equipmentModel.SummerOffDateTime7;
                    clmSummerOffDateTime[7] = equipmentModel.SummerOffDateTime8;
                    clmSummerOffDateTime[8] = equipmentModel.SummerOffDateTime9;
                    clmSummerOffDateTime[9] = equipmentModel.SummerOffDateTime10;

                    // タイムゾーン情報
                    TimeInfo timeInfo = new TimeInfo(equipmentModel.TimeZone
                    , System.Convert.ToByte(equipmentModel.TimeZoneType)
                    , clmSummerOnDateTime, clmSummerOffDateTime, equipmentModel.TimeZoneArea);

                    // カメラ情報
                    Camera cameraInfo = new Camera();
                    // The key list is built per equipment and stays empty when GetCameraList
                    // returns non-zero; the equipment key is still registered with that empty
                    // list.
                    Collection<CameraKey> cameraKeyIfrList = new Collection<CameraKey>();
                    Collection<CameraModel> cameraModelList;
                    if (cameraInfo.GetCameraList(equipmentModel.EquipmentId, out cameraModelList) == 0)
                    {
                        for (int cameraCnt = 0; cameraCnt < cameraModelList.Count; cameraCnt++)
                        {
                            // For any FourStreamMode other than 0 or 1, only the camera row with
                            // EncChannelId 1 is kept; for example, mode 2 with rows for
                            // EncChannelId 1 to 4 yields one key.
                            if (equipmentModel.FourStreamMode != 0 && equipmentModel.FourStreamMode != 1)
                            {
                                if (cameraModelList[cameraCnt].EncChannelId != 1)
                                {
                                    continue;
                                }
                            }

                            int cameraId = cameraModelList[cameraCnt].CameraId;
                            // Convert.ToInt16 throws OverflowException for a value outside
                            // -32768..32767.
                            System.Int16 channelId = System.Convert.ToInt16(cameraModelList[cameraCnt].ChannelId);
                            // Only a GetTarget value of 2 marks the camera as a target; every
                            // other value gives false.
                            bool isTarget = (cameraModelList[cameraCnt].GetTarget == 2) ? true : false;
                            int timeZone = cameraModelList[cameraCnt].TimeZone;

                            cameraKeyIfrList.Add(new CameraKey(cameraId, channelId, isTarget, timeZone));

                        }
                    }
                    // Each Camera reader is disposed right after its list is read, before the
                    // equipment key is built.
                    cameraInfo.Dispose();
                    cameraInfo = null;

                    // 機器Model初期化
                    EquipmentManager.AddEquipmentKey(new EquipmentKey(equipmentModel.EquipmentId
                                                                   , equipmentModel.CatalogName
                                                                   , equipmentModel.VersionNo
                                                                   , timeInfo
                                                                   , cameraKeyIfrList));

                }
            }
            equipmentInfo.Dispose();
            equipmentInfo = null;

            // Instanceを作成する
            EquipmentManager.Instance.Load();

            // Equipments is filled by Load and keyed by int; each entry gets AfterLogOn(1) in
            // dictionary enumeration order.
            Dictionary<int, Lorvolin.Bus.Asx.FW.Equipments.IEquipment> equipments
                = EquipmentManager.Instance.Equipments;
            foreach (KeyValuePair<int, Lorvolin.Bus.Asx.FW.Equipments.IEquipment> item in equipments)
            {
                Lorvolin.Bus.Asx.FW.Equipments.IEquipment equipment = item.Value;

                equipment.AfterLogOn(1);
            }
        }
    }
}
