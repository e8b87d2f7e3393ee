/*
 * Rebuilds the equipment registry from stored data. It clears the EquipmentManager key list, reads
 * every equipment record, and for each one builds a TimeInfo and a filtered list of CameraKey
 * entries before registering an EquipmentKey. EquipmentManager.Instance.Load runs only after every
 * key has been added, and AfterLogOn runs only after Load.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace WindowsService1
{
    /// <summary>
    /// EquipmentManagerクラス初期化クラス
    /// 装置管理初期化
    /// </summary>
    public class EquipmentInitializer
    {
        /// <summary>
        /// EquipmentManagerクラスの初期化
        /// </summary>
        public static void Initialize()
        {
            APLog.Print("TRACE", APLog.LogLevel.DEBUG, "EquipmentInitializer.Initialize()");

            // EquipmentManagerクラス初期化
            EquipmentManager.ClearEquipmentKeyList();

            // 装置情報の生成
            EquipmentInfo eqInfo = new EquipmentInfo();

            // Stays null unless the query fills it. The loop reads it only when GetEquipmentList
            // returns 0; any other result skips registration, but Load and AfterLogOn below still
            // run.
            Collection<EquipmentModel> equipmentModels = null;
            // 装置情報取得
            if (eqInfo.GetEquipmentList(out equipmentModels) == 0)
            {
                for (int i = 0; i < equipmentModels.Count; i++)
                {
                    EquipmentModel eqInfoModel = (EquipmentModel)equipmentModels[i];

                    // Ten slots in each direction: index 0 takes the fields numbered 1 and index 9
                    // the fields numbered 10, so slot k pairs the on and off values of the same
                    // number; a null field leaves its slot null.
                    DateTime?[] SummerTimeOnDateTime = new DateTime?[10];
                    DateTime?[] SummerTimeOffDateTime = new DateTime?[10];

                    SummerTimeOnDateTime[0] = eqInfoModel.SummerOnDateTime1;
                    SummerTimeOnDateTime[1] = eqInfoModel.SummerOnDateTime2;
                    SummerTimeOnDateTime[2] = eqInfoModel.SummerOnDateTime3;
                    SummerTimeOnDateTime[3] = eqInfoModel.SummerOnDateTime4;
                    SummerTimeOnDateTime[4] = eqInfoModel.SummerOnDateTime5;
                    SummerTimeOnDateTime[5] = eqInfoModel.SummerOnDateTime6;
                    SummerTimeOnDateTime[6] = eqInfoModel.SummerOnDateTime7;
                    SummerTimeOnDateTime[7] = eqInfoModel.SummerOnDateTime8;
                    SummerTimeOnDateTime[8] = eqInfoModel.SummerOnDateTime9;
                    SummerTimeOnDateTime[9] = eqInfoModel.SummerOnDateTime10;
                    SummerTimeOffDateTime[0] = eqInfoModel.SummerOffDateTime1;
                    SummerTimeOffDateTime[1] = eqInfoModel.SummerOffDateTime2;
                    SummerTimeOffDateTime[2] = eqInfoModel.SummerOffDateTime3;
                    SummerTimeOffDateTime[3] = eqInfoModel.SummerOffDateTime4;
                    SummerTimeOffDateTime[4] = eqInfoModel.SummerOffDateTime5;
                    SummerTimeOffDateTime[5] = eqInfoModel.SummerOffDateTime6;
                    SummerTimeOffDateTime[6] = eqInfoModel.SummerOffDateTime7;
                    SummerTimeOffDateTime[7] = eqInfoModel.SummerOffDateTime8;
                    SummerTimeOffDateTime[8] = eqInfoModel.SummerOffDateTime9;
                    SummerTimeOffDateTime[9] = eqInfoModel.SummerOffDateTime10;

                    // Convert.ToByte throws if TimeZoneType does not fit in a byte, and nothing
                    // here catches that, so the remaining equipment would not be registered.
                    TimeInfo timeInfo = new TimeInfo(eqInfoModel.TimeZone, Convert.ToByte(eqInfoModel.TimeZoneType), SummerTimeOnDateTime, SummerTimeOffDateTime, eqInfoModel.TimeZoneArea);

                    // A new Camera accessor is created for each equipment and disposed as soon as
                    // its list has been read.
                    Camera cam = new Camera();

                    Collection<CameraKey> cameras = new Collection<CameraKey>();
                    // If GetCameraList does not return 0, cameras stays empty and the equipment is
                    // still registered, without camera keys.
                    Collection<CameraModel> cameraInfoModels = null;

                    // カメラ情報取得
                    if (cam.GetCameraList(eqInfoModel.EquipmentId, out cameraInfoModels) == 0)
                    {
                        // A camera is kept when FourStreamMode is neither On nor Off, or when its
                        // EncChannelId is 1. For example, with mode On, rows with EncChannelId 1
                        // and 2 yield one key; with any other mode, both rows yield keys.
                        for (int j = 0; j < cameraInfoModels.Count; j++)
                        {
                            //4Streamで接続したユニットの場合は、MJPEG(Stream1)の設定でEquipment装置情報を作成する
                            if (!((eqInfoModel.FourStreamMode == (int)FourStreamModeType.On || eqInfoModel.FourStreamMode == (int)FourStreamModeType.Off) && !(cameraInfoModels[j].EncChannelId == 1)))
                            {
                                int cameraId = cameraInfoModels[j].CameraId;
                                // Convert.ToInt16 throws if ChannelId is outside the short range.
                                short channelId = Convert.ToInt16(cameraInfoModels[j].ChannelId);
                                // Only GetTarget 2 sets the camera key's flag (as the other
                                // initializers do); every other value leaves it false.
                                bool isEvent = (cameraInfoModels[j].GetTarget == 2) ? true : false;
                                int timeZone = cameraInfoModels[j].TimeZone;
                                // Keys follow the order of the rows returned by GetCameraList.
                                cameras.Add(new CameraKey(cameraId, channelId, isEvent, timeZone));
                            }
                        }
                    }

                    // Disposed even when the camera query did not return 0.
                    cam.Dispose();
                    cam = null;
                    
                    // EquipmentManagerクラスに登録
                    EquipmentManager.AddEquipmentKey(new EquipmentKey(eqInfoModel.EquipmentId, eqInfoModel.CatalogName, eqInfoModel.VersionNo, timeInfo, cameras));
                }
            }

            eqInfo.Dispose();
            eqInfo = null;

            // Runs whether or not GetEquipmentList returned 0.
            EquipmentManager.Instance.Load();

            //装置情報生成後に装置オブジェクトにAfterLogOn(本体ログオン完了時)の追加イベント処理を行うように変更
            var equip = EquipmentManager.Instance.Equipments;
            // AfterLogOn is called on each loaded equipment only after Load has finished, with 1
            // as the other initializers pass.
            var equipEnumerator = equip.GetEnumerator();
            while (equipEnumerator.MoveNext())
            {
                int eqId = equipEnumerator.Current.Key;
                var eqInstance = equipEnumerator.Current.Value;
                eqInstance.AfterLogOn(1);
            }
        }
    }
}
