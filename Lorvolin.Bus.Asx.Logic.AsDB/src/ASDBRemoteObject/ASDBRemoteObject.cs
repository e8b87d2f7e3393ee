/*
 * Serves equipment and camera calls for other programs by delegating each one to a helper class
 * and returning its result code. Reads go through EquipmentInfo, Camera and FMServerCameraInfo
 * inside using blocks; registering, updating, deleting and usage checks go through a new
 * EquipmentSetting per call, and its results are cast to int. Because InitializeLifetimeService
 * returns null, a single instance answers every caller for the service's whole life, which works
 * only because no method keeps data in fields. Ref parameters that are passed on as out are always
 * overwritten, so a value the caller sends in is never used.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Logic.ASDBRemoteObject
{
    /// <summary>
    /// ASDB リモートオブジェクト。ASDB サービスが "ASDBRemoteObject" の名前で公開し
    /// （aplxml\remoteobjects.xml）、各プログラムは ASDBRemoteObjectManager.Instance.ASDB で呼ぶ。
    /// Each call runs in the hosting process on its databases through the AsDB and Setting classes;
    /// ref/out parameters and the models come back to the caller by value.
    /// </summary>
    public partial class ASDBRemoteObject : MarshalByRefObject
    {
        /// <summary>
        /// The service keeps one object for its whole life (no lease expiry between calls).
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        #region 機器・カメラ

        /// <summary>機器情報を取得する（0:取得 1:該当なし）</summary>
        public int GetEquipmentInfo(int equipmentId, ref EquipmentModel equipment)
        {
            // Disposal of the EquipmentInfo happens when the return leaves the block, on success
            // and on exceptions alike.
            using (EquipmentInfo info = new EquipmentInfo())
            {
                // Even when the code is 1 (no match), equipment is replaced by whatever the helper
                // assigned, so the caller's incoming model is not kept.
                return info.GetEquipmentInfo(equipmentId, out equipment);
            }
        }

        /// <summary>機器情報一覧を取得する（0:取得 1:該当なし）</summary>
        public int GetEquipmentList(ref Collection<EquipmentModel> equipments)
        {
            using (EquipmentInfo info = new EquipmentInfo())
            {
                return info.GetEquipmentList(out equipments);
            }
        }

        /// <summary>カメラ情報を取得する（0:取得 1:該当なし）</summary>
        public int GetCameraInfo(int cameraId, ref CameraModel camera)
        {
            using (Camera info = new Camera())
            {
                return info.GetCameraInfo(cameraId, out camera);
            }
        }

        /// <summary>機器配下のカメラ一覧を取得する（0:取得 1:該当なし）</summary>
        public int GetCameraList(int equipmentId, ref Collection<CameraModel> cameras)
        {
            using (Camera info = new Camera())
            {
                // This overload limits the list to one equipment's cameras; the overload below
                // takes no id and lists every camera.
                return info.GetCameraList(equipmentId, out cameras);
            }
        }

        /// <summary>全カメラの一覧を取得する（0:取得 1:該当なし）</summary>
        public int GetCameraList(ref Collection<CameraModel> cameras)
        {
            using (Camera info = new Camera())
            {
                return info.GetCameraList(out cameras);
            }
        }

        /// <summary>カメラグループ一覧を取得する（0:取得 1:該当なし）</summary>
        public int GetGroupList(ref Collection<CameraGroupModel> cameraGroups)
        {
            using (Camera info = new Camera())
            {
                return info.GetGroupList(out cameraGroups);
            }
        }

        /// <summary>カメラの割当IDを取得する</summary>
        public int GetAllocID(int cameraId)
        {
            using (Camera info = new Camera())
            {
                // GetAllocID and GetCameraID look up in opposite directions, camera id to
                // allocation id and back.
                return info.GetAllocID(cameraId);
            }
        }

        /// <summary>割当IDからカメラIDを取得する</summary>
        public int GetCameraID(int allocId)
        {
            using (Camera info = new Camera())
            {
                return info.GetCameraID(allocId);
            }
        }

        /// <summary>顔照合サーバーのカメラ一覧を取得する</summary>
        public int GetFMServerCameraList(int equipmentId, ref Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO> cameras)
        {
            // The element type is the nested FMSERVER_CAMERA_INFO of FMServerCameraInfoModel, and
            // the list arrives through out.
            using (FMServerCameraInfo info = new FMServerCameraInfo())
            {
                return info.GetFMServerCameraList(equipmentId, out cameras);
            }
        }

        /// <summary>顔照合サーバーのノード（IPアドレス）と接続情報を取得する</summary>
        public int GetFMServerNodeList(int equipmentId, ref List<string> nodeIpList, ref int port, ref string path)
        {
            // Collects the node addresses and the port for one equipment, using a single
            // EquipmentInfo for both lookups.
            EquipmentModel equipment;
            int ret;
            using (EquipmentInfo info = new EquipmentInfo())
            {
                // Only this call's code becomes the return value; the equipment lookup below never
                // changes it.
                ret = info.GetFMServerNodeList(equipmentId, out nodeIpList);
                // The port is filled in only when the equipment read returns 0; otherwise port
                // keeps the caller's value.
                if (info.GetEquipmentInfo(equipmentId, out equipment) == 0)
                {
                    port = equipment.HttpPortNo;
                }
            }
            // Example: the node list returns 0 and the equipment read returns 1, so the method
            // returns 0 with the node list filled and port left as sent.
            return ret;
        }

        /// <summary>機器（全種別）一覧を取得する</summary>
        public int GetEquipmentInfoAllList(ref Collection<EquipmentModel> equipments)
        {
            // EquipmentSetting is created per call and not wrapped in using; its result is cast to
            // int for the remote caller.
            EquipmentSetting setting = new EquipmentSetting();
            return (int)setting.GetEquipmentInfoAllList(out equipments);
        }

        /// <summary>機器一覧を取得する</summary>
        public int GetEquipmentInfoList(ref Collection<EquipmentModel> equipments)
        {
            EquipmentSetting setting = new EquipmentSetting();
            // This overload applies no type filter; the next one narrows the list by a short
            // equipment type.
            return (int)setting.GetEquipmentInfoList(out equipments);
        }

        /// <summary>指定種別の機器一覧を取得する</summary>
        public int GetEquipmentInfoList(short equipmentType, ref Collection<EquipmentModel> equipments)
        {
            EquipmentSetting setting = new EquipmentSetting();
            return (int)setting.GetEquipmentInfoList(equipmentType, out equipments);
        }

        /// <summary>オフライン機器一覧を取得する</summary>
        public int GetOffLineEquipmentInfoAllList(ref Collection<EquipmentModel> equipments)
        {
            EquipmentSetting setting = new EquipmentSetting();
            return (int)setting.GetOffLineEquipmentInfoAllList(out equipments);
        }

        /// <summary>機器（レコーダー・カメラ）を登録する</summary>
        public int AddEquipmentInfo(ref EquipmentModel equipment)
        {
            EquipmentSetting setting = new EquipmentSetting();
            // equipment goes by ref in both hops, so changes made during registration flow back to
            // the remote caller in the returned model.
            return (int)setting.AddEquipmentInfo(ref equipment);
        }

        /// <summary>機器を更新する</summary>
        public int UpdateEquipmentInfo(ref EquipmentModel equipment)
        {
            EquipmentSetting setting = new EquipmentSetting();
            return (int)setting.UpdateEquipmentInfo(ref equipment);
        }

        /// <summary>機器を削除する</summary>
        public void DeleteEquipmentInfo(EquipmentModel equipment)
        {
            EquipmentSetting setting = new EquipmentSetting();
            setting.DeleteEquipmentInfo(equipment);
        }

        /// <summary>自立型機器（カメラ等）を登録する</summary>
        public int AddIndependentEquipmentInfo(EquipmentModel equipment, ref int cameraId)
        {
            EquipmentSetting setting = new EquipmentSetting();
            // The camera id comes back only through cameraId; the returned int is the status code.
            return (int)setting.AddIndependentEquipmentInfo(equipment, out cameraId);
        }

        /// <summary>自立型機器を更新する</summary>
        public int UpdateIndependentEquipmentInfo(EquipmentModel equipment)
        {
            EquipmentSetting setting = new EquipmentSetting();
            // This overload returns only a status; the next one also hands back a camera id
            // through cameraId.
            return (int)setting.UpdateIndependentEquipmentInfo(equipment);
        }

        /// <summary>自立型機器を更新する（カメラIDを返す）</summary>
        public int UpdateIndependentEquipmentInfo(EquipmentModel equipment, ref int cameraId)
        {
            EquipmentSetting setting = new EquipmentSetting();
            // The id from the setting call replaces whatever the caller put in cameraId.
            return (int)setting.UpdateIndependentEquipmentInfo(equipment, out cameraId);
        }

        /// <summary>オフライン機器を登録する</summary>
        public int AddOffLineEquipmentInfo(ref EquipmentModel equipment)
        {
            EquipmentSetting setting = new EquipmentSetting();
            // Like AddEquipmentInfo, the model is passed by ref so values the setting call fills
            // in come back to the caller.
            return (int)setting.AddOffLineEquipmentInfo(ref equipment);
        }

        /// <summary>オフライン機器を更新する</summary>
        public int UpdateOffLineEquipmentInfo(ref EquipmentModel equipment)
        {
            EquipmentSetting setting = new EquipmentSetting();
            return (int)setting.UpdateOffLineEquipmentInfo(ref equipment);
        }

        /// <summary>オフライン自立型機器を登録する</summary>
        public int AddOffLineIndependentEquipmentInfo(EquipmentModel equipment)
        {
            EquipmentSetting setting = new EquipmentSetting();
            return (int)setting.AddOffLineIndependentEquipmentInfo(equipment);
        }

        /// <summary>オフライン自立型機器を更新する</summary>
        public int UpdateOffLineIndependentEquipmentInfo(EquipmentModel equipment)
        {
            EquipmentSetting setting = new EquipmentSetting();
            return (int)setting.UpdateOffLineIndependentEquipmentInfo(equipment);
        }

        /// <summary>オフライン機器を削除する</summary>
        public void DeleteOffLineEquipmentInfo(EquipmentModel equipment)
        {
            EquipmentSetting setting = new EquipmentSetting();
            // Returns nothing; the caller can check the outcome only by reading the offline list
            // again.
            setting.DeleteOffLineEquipmentInfo(equipment);
        }

        /// <summary>機器が使用されているか確認する（EquipmentUsageStatus の値）</summary>
        public int ConfirmEquipmentInfoUsage(EquipmentModel equipment)
        {
            EquipmentSetting setting = new EquipmentSetting();
            // The usage status is returned as an int so callers can compare it with
            // EquipmentUsageStatus values.
            return (int)setting.ConfirmEquipmentInfoUsage(equipment);
        }

        /// <summary>カメラが使用されているか確認する（EquipmentUsageStatus の値）</summary>
        public int ConfirmCameraInfoUsage(CameraModel camera)
        {
            EquipmentSetting setting = new EquipmentSetting();
            // Same check as ConfirmEquipmentInfoUsage, but for a single camera model rather than a
            // whole piece of equipment.
            return (int)setting.ConfirmCameraInfoUsage(camera);
        }

        /// <summary>顔照合サーバーを登録する</summary>
        public int AddFMServerInfo(EquipmentModel equipment, ServerNodeInfoData svrInfo)
        {
            EquipmentSetting setting = new EquipmentSetting();
            // The server node data is passed with the equipment so both are handed over in one
            // call.
            return (int)setting.AddFMServerInfo(equipment, svrInfo);
        }

        /// <summary>顔照合サーバーを更新する</summary>
        public int UpdateFMServerInfo(EquipmentModel equipment, ServerNodeInfoData svrInfo)
        {
            EquipmentSetting setting = new EquipmentSetting();
            return (int)setting.UpdateFMServerInfo(equipment, svrInfo);
        }

        /// <summary>顔照合サーバーの情報を取得する</summary>
        public int GetFMServerCameraInfo(ref EquipmentModel equipment, ref ServerNodeInfoData svrInfo)
        {
            EquipmentSetting setting = new EquipmentSetting();
            // equipment goes in and may come back changed by ref, while svrInfo is out, so its
            // incoming value is replaced.
            return (int)setting.GetFMServerCameraInfo(ref equipment, out svrInfo);
        }

        /// <summary>POS を登録する</summary>
        public int AddPOSInfo(EquipmentModel equipment, Dictionary<int, POSLinkageCameraModel> posLinkageCameras)
        {
            EquipmentSetting setting = new EquipmentSetting();
            // The linked cameras are a dictionary keyed by int, passed whole with the POS
            // equipment.
            return (int)setting.AddPOSInfo(equipment, posLinkageCameras);
        }

        /// <summary>POS を更新する</summary>
        public int UpdatePOSInfo(EquipmentModel equipment, Dictionary<int, POSLinkageCameraModel> posLinkageCameras)
        {
            EquipmentSetting setting = new EquipmentSetting();
            // The same dictionary shape is used for updates as for registration.
            return (int)setting.UpdatePOSInfo(equipment, posLinkageCameras);
        }

        /// <summary>POS の連動カメラを取得する</summary>
        public int GetPOSInfo(int equipmentId, ref Dictionary<int, POSLinkageCameraModel> posLinkageCameras)
        {
            EquipmentSetting setting = new EquipmentSetting();
            // The dictionary is produced by the setting call through out, so any dictionary the
            // caller passes in is discarded.
            return (int)setting.GetPOSInfo(equipmentId, out posLinkageCameras);
        }

        #endregion
    }
}
