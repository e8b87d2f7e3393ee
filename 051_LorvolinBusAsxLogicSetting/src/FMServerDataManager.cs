using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 顔照合サーバー情報の管理
    /// The face matching servers as the live monitor (008) and the setup application (011) ask for
    /// them; 009, 017 and 036 call the same class in this namespace. Built in the setting library
    /// (it reads the ASDB remote object), with the members 008 and 011 call: it stands nowhere else
    /// in the tree.
    /// </summary>
    public class FMServerDataManager
    {
        /// <summary>Equipments.xml "Type" of the face matching server (IND_FMSERVER).</summary>
        private const string FMSERVER_TYPE = "FMServer";

        /// <summary>The user level command category that lets a user see face matching alarms (the console (017) opens its face monitor with it; the live monitors check the same "faceOperation").</summary>
        public const string FM_COMMAND_CHECK = "faceOperation";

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
        /// 顔照合サーバーのカメラの GUID を IP アドレスに変換する（変換できなければ null）。
        /// The face matching server names its cameras by GUID; the table that maps a GUID to the
        /// camera's address is kept by the server and is not in this suite, so only an entry that
        /// already holds an address converts.
        /// </summary>
        public string ConvertGuidToIPAddress(string guid)
        {
            System.Net.IPAddress address;
            return (guid != null && System.Net.IPAddress.TryParse(guid, out address)) ? guid : null;
        }

        /// <summary>
        /// 顔照合サーバーのエラーIDをエラー内容に変換する（登録されたエラーIDでなければ null: 呼び出し元は
        /// ログの内容をそのまま表示する）。No error ID table of the face matching server is in this
        /// suite, so every log content is shown as it is.
        /// </summary>
        public string ConvertErrorIDToErrorInfo(string errorId)
        {
            return null;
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

        /// <summary>
        /// 顔照合サーバーのインタフェースURLを取得する（未知のキーは null）。
        /// The interfaces by the "ifurl-..." keys of the face-matching client (048 XmlConfig); the
        /// health check (036) asks the server information interface. Port 443 is HTTPS, as 048's
        /// CommonUtil.GetInterfaceUrl has it.
        /// </summary>
        public string GetFMServerCGIInfo(string hostName, int httpPort, string ifUrlKey)
        {
            string path;
            if (ifUrlKey == null || !FMSERVER_IF_URLS.TryGetValue(ifUrlKey, out path))
            {
                return null;
            }
            return (httpPort == 443 ? "https" : "http") + "://" + hostName + ":" + httpPort + path;
        }

        private static readonly System.Collections.Generic.Dictionary<string, string> FMSERVER_IF_URLS = new System.Collections.Generic.Dictionary<string, string>
        {
            { "ifurl-helthcheck", "/ffss/brk/ctl_if0312/get_server_info" },
        };

        /// <summary>
        /// 顔照合サーバー情報を読み込む。
        /// The console (017) calls it right after EquipmentManager.Load when the devices change.
        /// This class keeps nothing of its own: every member reads EquipmentManager, which the
        /// caller has just reloaded, so there is nothing more to read here.
        /// </summary>
        public void Load()
        {
        }

        /// <summary>
        /// 顔照合サーバーの機器情報（Equipments.xml の information）を取得する（なければ null）。
        /// The console (017) reads "MaxCameraConnection" and keeps its default when it is absent.
        /// </summary>
        public string GetFMServerInfoFromEquipmets(string name)
        {
            Lorvolin.Bus.Asx.FW.Equipments.EquipmentType type = EquipmentManager.Instance.GetEquipmentType("FMSERVER");
            string value;
            return (type != null && type.TryGetInfo(name, out value)) ? value : null;
        }
    }
}
