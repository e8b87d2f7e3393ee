/*
 * Rebuilds the equipment registry before logon. It clears EquipmentManager's key list, reads every
 * equipment record and its camera records from the ASDB remote object, and registers one
 * EquipmentKey per equipment with its time-zone data, daylight-saving data and filtered camera
 * keys. Cameras whose GetTarget is 2 are also registered as equipment keys of their own. It then
 * calls EquipmentManager.Instance.Load, and every entry in its Equipments dictionary receives
 * AfterLogOn(1); the steps run in that order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.DateLib;

using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    public class EquipmentInitializer
    {
        #region メソッド

        /// <summary>
        /// 機器一覧の登録とログインを行います。
        /// </summary>
        /// <param name="userId">ユーザーID</param>
        public static void Initialize(string userId)
        {
            APLog.Print(APLog.TRACE, APLog.LogLevel.DEBUG, "EquipmentInitializer.Initialize()");

            // Clearing first means a repeated call starts from an empty list instead of adding
            // second copies of the same keys.
            EquipmentManager.ClearEquipmentKeyList();

            // Filled by GetEquipmentList through ref. A nonzero return skips all registration, but
            // Load and the AfterLogOn loop below still run.
            Collection<EquipmentModel> equipmentModelCollection = null;
            // 機器マスタ情報取得
            if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentList(ref equipmentModelCollection) == 0)
            {
                for (int idx = 0; idx < equipmentModelCollection.Count; idx++)
                {
                    // Each equipment record yields exactly one EquipmentKey at the end of this
                    // loop body, whether or not its camera lookup succeeds.
                    EquipmentModel EquipmentData = equipmentModelCollection[idx];

                    // サマータイム情報
                    DateTime?[] summerOnDateTime = new DateTime?[10];
                    DateTime?[] summerOffDateTime = new DateTime?[10];

                    // Ten fixed slots: the model's ten on/off properties are copied in order, and
                    // any the model leaves null stay null.
                    summerOnDateTime[0] = EquipmentData.SummerOnDateTime1;
                    summerOnDateTime[1] = EquipmentData.SummerOnDateTime2;
                    summerOnDateTime[2] = EquipmentData.SummerOnDateTime3;
                    summerOnDateTime[3] = EquipmentData.SummerOnDateTime4;
                    summerOnDateTime[4] = EquipmentData.SummerOnDateTime5;
                    summerOnDateTime[5] = EquipmentData.SummerOnDateTime6;
                    summerOnDateTime[6] = EquipmentData.SummerOnDateTime7;
                    summerOnDateTime[7] = EquipmentData.SummerOnDateTime8;
                    summerOnDateTime[8] = EquipmentData.SummerOnDateTime9;
                    summerOnDateTime[9] = EquipmentData.SummerOnDateTime10;

                    summerOffDateTime[0] = EquipmentData.SummerOffDateTime1;
                    summerOffDateTime[1] = EquipmentData.SummerOffDateTime2;
                    summerOffDateTime[2] = EquipmentData.SummerOffDateTime3;
                    summerOffDateTime[3] = EquipmentData.SummerOffDateTime4;
                    summerOffDateTime[4] = EquipmentData.SummerOffDateTime5;
                    summerOffDateTime[5] = EquipmentData.SummerOffDateTime6;
                    summerOffDateTime[6] = EquipmentData.SummerOffDateTime7;
                    summerOffDateTime[7] = EquipmentData.SummerOffDateTime8;
                    summerOffDateTime[8] = EquipmentData.SummerOffDateTime9;
                    summerOffDateTime[9] = EquipmentData.SummerOffDateTime10;

                    #region 時間情報オブジェクト
                    // Convert.ToByte throws when TimeZoneType does not fit in a byte, and nothing
                    // here catches it, so the whole method stops.
                    TimeInfo timeInfo = new TimeInfo(EquipmentData.TimeZone, Convert.ToByte(EquipmentData.TimeZoneType),
                                            summerOnDateTime, summerOffDateTime, EquipmentData.TimeZoneArea);
                    #endregion

                    Collection<CameraModel> cameraModelCollection = null;
                    // Created even when the camera lookup fails, so the equipment key then carries
                    // an empty camera collection rather than null.
                    Collection<CameraKey> cameraKeyCollection = new Collection<CameraKey>();

                    // ビデオソース情報取得
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(EquipmentData.EquipmentId, ref cameraModelCollection) == 0)
                    {
                        for (int idx1 = 0; idx1 < cameraModelCollection.Count; idx1++)
                        {
                            // All cameras pass when FourStreamMode is 0 or 1; for any other mode,
                            // only cameras with EncChannelId 1 are kept. Example: mode 2 with four
                            // cameras on encoder channels 1, 2, 3 and 4 registers only the first.
                            if (EquipmentData.FourStreamMode == 0 || 
                                     EquipmentData.FourStreamMode == 1 || 
                                     cameraModelCollection[idx1].EncChannelId == 1) // iPad流し見対応
                            {
                                int cameraId = cameraModelCollection[idx1].CameraId;
                                // Convert.ToInt16 throws if ChannelId falls outside the 16-bit
                                // range.
                                Int16 cameraCh = Convert.ToInt16(cameraModelCollection[idx1].ChannelId);
                                // Only the value 2 sets the flag; every other GetTarget value
                                // counts as false.
                                bool cameraGetTarget = cameraModelCollection[idx1].GetTarget == 2 ? true : false;
                                int timeZone = cameraModelCollection[idx1].TimeZone;

                                #region カメラキーの登録
                                cameraKeyCollection.Add(new CameraKey(cameraId, cameraCh, cameraGetTarget, timeZone));
                                #endregion

                                // 直接カメラがミキサーの場合は、カメラとミキサーの複合機器としても登録する
                                if (cameraGetTarget)
                                {
                                    string catalogName = cameraModelCollection[idx1].CatalogName;
                                    string versionNo = cameraModelCollection[idx1].VersionNo;

                                    #region 機器キーの登録
                                    // Uses the camera's own id as the key id, with no TimeInfo and
                                    // no camera list. This key is added before the key of the
                                    // equipment that owns the camera.
                                    EquipmentManager.AddEquipmentKey(new EquipmentKey(cameraId, catalogName, versionNo, null, null));
                                    #endregion
                                }
                            }
                        }
                    }

                    #region 機器キーの登録
                    // Registered after its cameras have been scanned, carrying the TimeInfo and
                    // camera keys gathered above.
                    EquipmentManager.AddEquipmentKey(new EquipmentKey(EquipmentData.EquipmentId, EquipmentData.CatalogName, EquipmentData.VersionNo, timeInfo, cameraKeyCollection));
                    #endregion
                }
            }

            // 機器情報／ビデオソース情報取得
            EquipmentManager.Instance.Load();

            {
                // Walks whatever Load left in Equipments. AfterLogOn is not guarded, so an
                // exception from one equipment stops the loop for the rest.
                foreach (KeyValuePair<int, IEquipment> equipmentPair in EquipmentManager.Instance.Equipments)
                {
					IEquipment equipment = equipmentPair.Value;
					equipment.AfterLogOn(1);
				}
            }
        }
        #endregion

    }

}
