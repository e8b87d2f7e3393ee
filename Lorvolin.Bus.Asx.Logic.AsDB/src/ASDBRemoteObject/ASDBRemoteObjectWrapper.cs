/*
 * Forwards ASDB service queries and log writes to the remote client, and sends enterprise mode
 * site list work to a manager in this process. Each service method passes its arguments and ref
 * models straight through and returns the service's int code unchanged, so callers read the codes
 * as the service defines them. The ASDB client is looked up again on every call, so no client
 * reference is held between calls.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.ASDBRemoteObject
{
    /// <summary>
    /// ASDB リモートオブジェクト（ASDB サービス）の呼び出し、および IE のエンタープライズモードサイト一覧
    /// （このプロセスの EnterpriseModeSiteListManager）
    /// </summary>
    public static class ASDBRemoteObjectWrapper
    {
        /// <summary>
        /// Reads ASDBRemoteObjectManager.Instance.ASDB each time, which asks RemoteObjectManager
        /// for the registered client; if that yields null, every wrapper method below throws
        /// NullReferenceException.
        /// </summary>
        private static ASDBRemoteObject ASDB
        {
            get { return ASDBRemoteObjectManager.Instance.ASDB; }
        }

        public static int GetEquipmentInfo(int equipmentId, ref EquipmentModel equipment)
        {
            // The ref model goes to the remote call, which may fill or replace it, and the caller
            // sees whatever it holds afterwards.
            return ASDB.GetEquipmentInfo(equipmentId, ref equipment);
        }

        public static int GetEquipmentList(ref Collection<EquipmentModel> equipments)
        {
            return ASDB.GetEquipmentList(ref equipments);
        }

        public static int GetCameraInfo(int cameraId, ref CameraModel camera)
        {
            return ASDB.GetCameraInfo(cameraId, ref camera);
        }

        public static int GetCameraList(int equipmentId, ref Collection<CameraModel> cameras)
        {
            return ASDB.GetCameraList(equipmentId, ref cameras);
        }

        public static int GetCameraList(ref Collection<CameraModel> cameras)
        {
            return ASDB.GetCameraList(ref cameras);
        }

        public static int GetFMServerCameraList(int equipmentId, ref Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO> cameras)
        {
            return ASDB.GetFMServerCameraList(equipmentId, ref cameras);
        }

        public static int GetSystemSetting(ref SystemSettingModel systemSetting)
        {
            return ASDB.GetSystemSetting(ref systemSetting);
        }

        public static int GetUserInfo(int userSeq, ref UserDataModel user)
        {
            return ASDB.GetUserInfo(userSeq, ref user);
        }

        public static int AddSystemErrorLog(string logContents, int equipmentId, int cameraId, int userSeq)
        {
            return ASDB.AddSystemErrorLog(logContents, equipmentId, cameraId, userSeq);
        }

        public static int AddSystemErrorLogExt(string logContents, int equipmentId, int cameraId, string userName)
        {
            // Works like AddSystemErrorLog except that the user is given by name instead of by
            // sequence number.
            return ASDB.AddSystemErrorLogExt(logContents, equipmentId, cameraId, userName);
        }

        public static int AddNetworkErrorLog(DateTime gmt, string logContents, int equipmentId, int cameraId, bool summerTime, int timeZone)
        {
            // This overload sends an explicit GMT time with a summer time flag and time zone,
            // which the shorter overload below does not pass.
            return ASDB.AddNetworkErrorLog(gmt, logContents, equipmentId, cameraId, summerTime, timeZone);
        }

        public static int AddNetworkErrorLog(string logContents, int equipmentId, int cameraId)
        {
            return ASDB.AddNetworkErrorLog(logContents, equipmentId, cameraId);
        }

        public static int AddOperationLog(string logContents, int equipmentId, int cameraId, int userSeq, string screenId)
        {
            return ASDB.AddOperationLog(logContents, equipmentId, cameraId, userSeq, screenId);
        }

        public static int AddOperationLog(string logContents, int equipmentId, int cameraId, string userId, string screenId)
        {
            // This overload gives the user by string ID rather than by userSeq, and both overloads
            // forward screenId unchanged.
            return ASDB.AddOperationLog(logContents, equipmentId, cameraId, userId, screenId);
        }

        /// <summary>エンタープライズモードサイト一覧を読み込む</summary>
        public static void LoadEnterpriseModeSiteList()
        {
            // The four enterprise mode site list methods never touch the remote object; they call
            // the EnterpriseModeSiteListManager singleton in this process.
            EnterpriseModeSiteListManager.Instance.Load();
        }

        /// <summary>エンタープライズモードサイト一覧にサイトを加える</summary>
        public static bool AddEnterpriseModeSiteList(string url, string compatMode, string openIn)
        {
            return EnterpriseModeSiteListManager.Instance.Add(url, compatMode, openIn);
        }

        /// <summary>エンタープライズモードサイト一覧からサイトを除く</summary>
        public static void DelEnterpriseModeSiteList(string url)
        {
            EnterpriseModeSiteListManager.Instance.Del(url);
        }

        /// <summary>エンタープライズモードサイト一覧を書き込む</summary>
        public static bool WriteEnterpriseModeSiteList()
        {
            return EnterpriseModeSiteListManager.Instance.Write();
        }
    }
}
