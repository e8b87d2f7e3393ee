using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 顔照合サーバー情報の管理
    /// The face matching servers as the live monitor (008) and the setup application (011) ask for
    /// them; 009, 017 and 036 call the same class in this namespace. Built in the setting library
    /// (it reads the ASDB remote object), with the members 008, 011 and 017 call: it stands nowhere
    /// else in the tree.
    /// </summary>
    public class FMServerDataManager
    {
        /// <summary>Equipments.xml "Type" of the face matching server (ASF900).</summary>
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
            { "ifurl-sessionid", "/ffss/srh/ctl_if0201/get_session_id" },
            { "ifurl-paraminfo", "/ffss/srh/ctl_if0201/get_parameter" },
            { "ifurl-camerainfo", "/ffss/brk/ctl_if0310/get_camera_info_cross_search" },
        };

        /// <summary>User agent of the requests to a face matching server (048 XmlConfig "request-useragent").</summary>
        private const string FMSERVER_USER_AGENT = "Lorvolin Facial Features Search System Client";

        /// <summary>Request timeout in milliseconds (048 XmlConfig "request-timeout").</summary>
        private const int FMSERVER_TIMEOUT = 30000;

        /// <summary>
        /// 顔照合サーバー情報
        /// A face matching server as the face monitor (FMPanel) connects to it: address, name of the
        /// particular person server and the interfaces it asks.
        /// </summary>
        public class FMSERVER_INFO_INTERFACE
        {
            public int EquipmentID { get; set; }
            public string FMServerName { get; set; }
            public string IPAddress { get; set; }
            public int Port { get; set; }
            /// <summary>Name of the particular person (know-who) server the face matching server uses.</summary>
            public string KnowWhoServerName { get; set; }
            /// <summary>"http", or "https" on port 443.</summary>
            public string Protocol { get; set; }
            public string GetSessionID { get; set; }
            public string GetParam { get; set; }
            public string GetCamera { get; set; }
            public string Agent { get; set; }
            /// <summary>Request timeout (ms).</summary>
            public int Timeout { get; set; }
        }

        /// <summary>
        /// 顔照合サーバーのカメラ情報
        /// A camera the face matching server watches (T_MFMSERVER_CAMERA) with the recorder camera it is.
        /// </summary>
        public class FMSERVER_CAM_INFO_INTERFACE
        {
            /// <summary>GUID of the camera on the face matching server.</summary>
            public string GUID { get; set; }
            /// <summary>Channel of the camera on the face matching server.</summary>
            public int ServerChannel { get; set; }
            public int CameraID { get; set; }
            public string CameraName { get; set; }
            /// <summary>Channel of the camera on its recorder.</summary>
            public int ChannelID { get; set; }
            public int PanTiltType { get; set; }
            /// <summary>The recorder (or camera device) the camera belongs to.</summary>
            public int EquipmentID { get; set; }
            public string EquipmentName { get; set; }
            public int EquipmentType { get; set; }
            public int EquipmentTimeZone { get; set; }
        }

        /// <summary>
        /// 登録されている顔照合サーバーの一覧を取得する
        /// </summary>
        public System.Collections.ObjectModel.Collection<FMSERVER_INFO_INTERFACE> GetFMServerInfo()
        {
            System.Collections.ObjectModel.Collection<FMSERVER_INFO_INTERFACE> result = new System.Collections.ObjectModel.Collection<FMSERVER_INFO_INTERFACE>();
            System.Collections.ObjectModel.Collection<EquipmentModel> equipments = new System.Collections.ObjectModel.Collection<EquipmentModel>();
            if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentList(ref equipments) != 0 || equipments == null)
            {
                return result;
            }
            foreach (EquipmentModel equipment in equipments)
            {
                if (!CheckFMServerID(equipment.EquipmentId))
                {
                    continue;
                }
                // The server node info (particular person server) is read with the server's cameras;
                // a fresh model keeps the listed one's camera list untouched.
                EquipmentModel server = new EquipmentModel();
                server.EquipmentId = equipment.EquipmentId;
                Lorvolin.Bus.Asx.Logic.Equipments.ServerNodeInfoData nodeInfo = null;
                ASDBRemoteObjectManager.Instance.ASDB.GetFMServerCameraInfo(ref server, ref nodeInfo);

                result.Add(new FMSERVER_INFO_INTERFACE
                {
                    EquipmentID = equipment.EquipmentId,
                    FMServerName = equipment.EquipmentName,
                    IPAddress = equipment.IPAddress,
                    Port = equipment.HttpPortNo,
                    KnowWhoServerName = nodeInfo != null ? nodeInfo.ParticularPersonName : null,
                    Protocol = equipment.HttpPortNo == 443 ? "https" : "http",
                    GetSessionID = FMSERVER_IF_URLS["ifurl-sessionid"],
                    GetParam = FMSERVER_IF_URLS["ifurl-paraminfo"],
                    GetCamera = FMSERVER_IF_URLS["ifurl-camerainfo"],
                    Agent = FMSERVER_USER_AGENT,
                    Timeout = FMSERVER_TIMEOUT,
                });
            }
            return result;
        }

        /// <summary>
        /// 顔照合サーバーのカメラ一覧を取得する（レコーダーのカメラとして登録されていないものは除く）
        /// </summary>
        public System.Collections.ObjectModel.Collection<FMSERVER_CAM_INFO_INTERFACE> GetFMServerCameraInfo(int equipmentId)
        {
            System.Collections.ObjectModel.Collection<FMSERVER_CAM_INFO_INTERFACE> result = new System.Collections.ObjectModel.Collection<FMSERVER_CAM_INFO_INTERFACE>();
            System.Collections.ObjectModel.Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO> cameras = null;
            if (equipmentId == 0
                || ASDBRemoteObjectManager.Instance.ASDB.GetFMServerCameraList(equipmentId, ref cameras) != 0
                || cameras == null)
            {
                return result;
            }
            foreach (FMServerCameraInfoModel.FMSERVER_CAMERA_INFO info in cameras)
            {
                CameraModel camera = null;
                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(info.CameraID, ref camera) != 0 || camera == null)
                {
                    continue;
                }
                EquipmentModel recorder = null;
                if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(camera.EquipmentId, ref recorder) != 0 || recorder == null)
                {
                    continue;
                }
                result.Add(new FMSERVER_CAM_INFO_INTERFACE
                {
                    GUID = info.GUID,
                    ServerChannel = info.ChannelID,
                    CameraID = info.CameraID,
                    CameraName = camera.CameraName,
                    ChannelID = camera.ChannelId,
                    PanTiltType = camera.PanTiltType,
                    EquipmentID = camera.EquipmentId,
                    EquipmentName = recorder.EquipmentName,
                    EquipmentType = recorder.EquipmentType,
                    EquipmentTimeZone = recorder.TimeZone,
                });
            }
            return result;
        }

        /// <summary>
        /// 顔照合サーバーの機器IDとカメラIDから、そのカメラのサーバー上の GUID を取得する（なければ空文字）
        /// </summary>
        public string GetGuidFromEqIdAndCamId(int equipmentId, int cameraId)
        {
            System.Collections.ObjectModel.Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO> cameras = null;
            if (equipmentId == 0
                || ASDBRemoteObjectManager.Instance.ASDB.GetFMServerCameraList(equipmentId, ref cameras) != 0
                || cameras == null)
            {
                return string.Empty;
            }
            foreach (FMServerCameraInfoModel.FMSERVER_CAMERA_INFO info in cameras)
            {
                if (info.CameraID == cameraId)
                {
                    return info.GUID ?? string.Empty;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 顔照合のカテゴリ一覧（カテゴリ番号, 名前）を取得する
        /// </summary>
        public System.Collections.Generic.SortedList<int, string> GetCategoryList()
        {
            System.Collections.Generic.SortedList<int, string> categories = new System.Collections.Generic.SortedList<int, string>();
            ASDBRemoteObjectManager.Instance.ASDB.GetCategorySetting(ref categories);
            return categories ?? new System.Collections.Generic.SortedList<int, string>();
        }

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
