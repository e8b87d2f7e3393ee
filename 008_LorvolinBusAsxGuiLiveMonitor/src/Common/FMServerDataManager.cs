using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 顔照合サーバー情報の管理
    /// The face matching servers as the alarm handling of the live monitor (008) asks for them;
    /// 009, 011, 017 and 036 call the same class in this namespace. Written here with the members
    /// 008 calls: it stands nowhere else in the tree.
    /// </summary>
    public class FMServerDataManager
    {
        /// <summary>Equipments.xml "Type" of the face matching server (IND_FMSERVER).</summary>
        private const string FMSERVER_TYPE = "FMServer";

        private static readonly FMServerDataManager _instance = new FMServerDataManager();

        private FMServerDataManager()
        {
        }

        public static FMServerDataManager Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// 顔検索アラームのメッセージ
        /// A face-search alarm arrives as "camera, 顔検索アラーム, serial number, error code"
        /// (008 LiveMainForm's note); the message part that names it.
        /// </summary>
        public string FaceSeachAlarmMsg
        {
            get { return "顔検索アラーム"; }
        }

        /// <summary>
        /// 機器IDが顔照合サーバーかどうか
        /// </summary>
        public bool CheckFMServerID(int equipmentId)
        {
            return EquipmentManager.Instance.GetInfo(equipmentId, "Type", null) == FMSERVER_TYPE;
        }

        /// <summary>
        /// カメラIDからそのカメラの機器（レコーダー・カメラ）IDを取得する（なければ0）
        /// </summary>
        public int GetEquipmentID(int cameraId)
        {
            CameraModel camera = null;
            if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraId, ref camera) != 0 || camera == null)
            {
                return 0;
            }
            return camera.EquipmentId;
        }
    }
}
