/*
 * Builds equipment keys from the equipment and camera records returned by EquipmentInfo and
 * Camera, registers them with EquipmentManager, then loads the equipment and calls AfterLogOn on
 * each loaded entry. Initialize runs in a fixed order. It first clears the key list. It then turns
 * each equipment record into a key, packing the time-zone and summer-time fields into a TimeInfo
 * and the filtered cameras into CameraKeys. Load is called only after that loop ends. Keys are
 * registered through EquipmentManager's static methods, and loading and the loaded Equipments go
 * through EquipmentManager.Instance.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Collections.ObjectModel;
using System.Diagnostics;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace WindowsService1
{
    /// <summary>
    /// システムから装置情報を取得します。
    /// </summary>
    public class EquipmentInitializer
    {
        /// <summary>
        /// システムの装置情報初期化
        /// </summary>
        public static void Initialize()
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "EquipmentInitializer.Initialize()");

            // この時点では、C言語側のSysEventMainLoopが動いていないので、
            // 装置からケースを取得するためのC言語版EquipmentManager::LogOnAllCamera実行してはいけない．
            // したがって、装置キーだけ登録する

            EquipmentManager.ClearEquipmentKeyList();

            // 装置情報を配列に持ち、それを使って初期化を行う
            EquipmentInfo equipmentInfo = new EquipmentInfo();
            Collection<EquipmentModel> equipmentModels;
            // Keys are built only when GetEquipmentList returns 0. On any other value, the key
            // list stays empty after the clear above, yet disposal, Load and the AfterLogOn loop
            // below still run.
            if (equipmentInfo.GetEquipmentList(out equipmentModels) == 0)
            {
                for (int i = 0; i < equipmentModels.Count; i++)
                {
                    EquipmentModel eqData = equipmentModels[i];

                    // Each array has ten slots, one per numbered summer-time property. wk_s and
                    // wk_e are filled in the same order, so index i of each comes from the On and
                    // Off property with number i+1. Slots stay null wherever the record holds no
                    // value.
                    DateTime?[] wk_s = new DateTime?[10];
                    DateTime?[] wk_e = new DateTime?[10];

                    
                    wk_s[0] = eqData.SummerOnDateTime1;
                    wk_s[1] = eqData.SummerOnDateTime2;
                    wk_s[2] = eqData.SummerOnDateTime3;
                    wk_s[3] = eqData.SummerOnDateTime4;
                    wk_s[4] = eqData.SummerOnDateTime5;
                    wk_s[5] = eqData.SummerOnDateTime6;
                    wk_s[6] = eqData.SummerOnDateTime7;
                    wk_s[7] = eqData.SummerOnDateTime8;
                    wk_s[8] = eqData.SummerOnDateTime9;
                    wk_s[9] = eqData.SummerOnDateTime10;

                    wk_e[0] = eqData.SummerOffDateTime1;
                    wk_e[1] = eqData.SummerOffDateTime2;
                    wk_e[2] = eqData.SummerOffDateTime3;
                    wk_e[3] = eqData.SummerOffDateTime4;
                    wk_e[4] = eqData.SummerOffDateTime5;
                    wk_e[5] = eqData.SummerOffDateTime6;
                    wk_e[6] = eqData.SummerOffDateTime7;
                    wk_e[7] = eqData.SummerOffDateTime8;
                    wk_e[8] = eqData.SummerOffDateTime9;
                    wk_e[9] = eqData.SummerOffDateTime10;

                    // If TimeZoneType is numeric and outside 0 to 255, Convert.ToByte throws.
                    // Nothing here catches it, so one such record stops Initialize before any
                    // later records are registered or Load runs.
                    TimeInfo timeInfo = new TimeInfo(eqData.TimeZone, Convert.ToByte(eqData.TimeZoneType), wk_s, wk_e, eqData.TimeZoneArea);


                    // カメラリスト作成
                    Camera eqClass = new Camera();
                    Collection<CameraKey> cameraKeys = new Collection<CameraKey>();

                    // 装置ID
                    Collection<CameraModel> cameraModels;
                    // On a nonzero return, cameraKeys stays empty and the equipment is still
                    // registered, with no cameras.
                    if (eqClass.GetCameraList(eqData.EquipmentId, out cameraModels) == 0)
                    {
                        for (int idx = 0; idx < cameraModels.Count; idx++)
                        {
                            // A camera is kept when FourStreamMode is 0 or 1, or when its
                            // EncChannelId is 1. For example, with FourStreamMode 2, a camera on
                            // encoder channel 3 is dropped and one on channel 1 is kept.
                            if (!(eqData.FourStreamMode != 0 && eqData.FourStreamMode != 1 && cameraModels[idx].EncChannelId != 1))
                            {
                                // 不正な情報は除外

                                // カメラID
                                int cameraId = cameraModels[idx].CameraId;
                                // ch
                                short channelId = Convert.ToInt16(cameraModels[idx].ChannelId);
                                // 配信先
                                bool isTranscode = (cameraModels[idx].GetTarget == (int)GetImageEquipmentTarget.TRANSCORDER);
                                // TimeZone
                                int timeZone = cameraModels[idx].TimeZone;

                                // カメラキー
                                cameraKeys.Add(new CameraKey(cameraId, channelId, isTranscode, timeZone));
                            }
                        }
                    }
                    // A new Camera is created for each equipment record and is disposed once its
                    // list has been read, before the key is built.
                    eqClass.Dispose();
                    eqClass = null;

                    // 装置キー作成
                    EquipmentKey key = new EquipmentKey(eqData.EquipmentId,
                                                        eqData.CatalogName,
                                                        eqData.VersionNo,
                                                        timeInfo,
                                                        cameraKeys);

                    // 装置キー登録
                    EquipmentManager.AddEquipmentKey(key);
                }
            }
            // Disposed only after every record has been processed, and also on the nonzero path
            // where no records were read.
            equipmentInfo.Dispose();
            equipmentInfo = null;

            // 装置ロード
            EquipmentManager.Instance.Load();

            // Runs only after Load, calling AfterLogOn(1) on each entry of the loaded Equipments
            // dictionary by its id.
            Dictionary<int, IEquipment> equipments = EquipmentManager.Instance.Equipments;
            foreach (int equipmentId in equipments.Keys)
            {
                IEquipment equipment = equipments[equipmentId];
                equipment.AfterLogOn(1);
            }
        }
    }
}
