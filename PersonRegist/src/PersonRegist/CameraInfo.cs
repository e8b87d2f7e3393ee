/*
 * Asks the face-matching server for its cameras and its nodes by posting JSON requests. Post signs
 * every request with the check key derived for that server. Result turns the reply header into a
 * status before the body is parsed. GetCameraInfo reports that status as a number, while
 * GetNodeInfo only returns true or false and fills its ref arguments.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Codeplex.Data;

namespace PersonRegist
{
    /// <summary>
    /// 顔照合サーバーのカメラ情報・ノード情報の取得
    /// What the face-matching server's device plug-in (036 catalog info) reads of the server: its
    /// cameras (transcoder GUID and the node that serves it, kept by the setup as the camera's
    /// address and port) and its nodes. Each request carries this client's check key for the server.
    /// </summary>
    public static class CameraInfo
    {
        /// <summary>
        /// カメラ情報取得（ifurl-camerainfo）
        /// </summary>
        /// <param name="cameras">カメラGUID → ノードID</param>
        /// <returns>0: 正常, -2: サーバーがエラーを応答, -3: 応答なし, -4: 応答が読めない, -5: 証明書エラーでHTTPS接続拒否</returns>
        public static int GetCameraInfo(string svIp, string port, out Dictionary<Guid, int> cameras)
        {
            // The out dictionary is never null: it is empty on every failure.
            cameras = new Dictionary<Guid, int>();
            InterfaceHeader header = new InterfaceHeader();
            dynamic json = new DynamicJson();
            string answer = Post(CommonUtil.GetServerAddress(svIp, port) + XmlConfig.GetXmlConfigInfo(XmlConfig.IFURL_CAMERAINFO), svIp, json, header);
            // The body is parsed only after the header reports success, so an error reply is never
            // read as camera data.
            int ret = Result(header);
            if (ret != 0)
            {
                return ret;
            }
            try
            {
                dynamic data = new JsonUtil().JsonToDynamicData(answer);
                foreach (dynamic camera in data.camera_info)
                {
                    // A repeated camera ID keeps the last node. An ID that is not a GUID throws,
                    // and the call returns -4.
                    cameras[new Guid((string)camera.camera_id)] = Convert.ToInt32(camera.node_id, CultureInfo.InvariantCulture);
                }
            }
            catch (Exception ex)
            {
                CommonUtil.Log("CameraInfo", CommonUtil.Level.Error, "GetCameraInfo() " + ex.Message);
                cameras.Clear();
                // Cleared so that a reply that fails partway returns no partial camera list.
                return -4;
            }
            return 0;
        }

        /// <summary>
        /// ノード情報取得（全ノードのサーバー情報: node_info の ノードID → IPアドレス）
        /// The other values are read from the answer's members of the same name where it has them.
        /// </summary>
        /// <returns>true: 取得できた</returns>
        public static bool GetNodeInfo(string svIp, string port, ref Dictionary<int, string> nodes, ref string resultCode, ref int ret, ref int faultCount, ref int nodeId, ref string taskId)
        {
            InterfaceHeader header = new InterfaceHeader();
            // ParameterInfo is initialised before its key is used to build the URL on the next
            // lines.
            ParameterInfo.FixInitialize();
            dynamic json = new DynamicJson();
            json.node_type = "-1";
            string answer = Post(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_SERVER_INFO, svIp, port), svIp, json, header);
            if (Result(header) != 0)
            {
                return false;
            }
            try
            {
                dynamic data = new JsonUtil().JsonToDynamicData(answer);
                Dictionary<int, string> list = new Dictionary<int, string>();
                foreach (dynamic node in data.node_info)
                {
                    list[Convert.ToInt32(node.node_id, CultureInfo.InvariantCulture)] = (string)node.ip_address;
                }
                // Nodes are assigned only after every node has parsed. A failure in the later
                // conversions still returns false, even though nodes and resultCode have already
                // changed.
                nodes = list;
                resultCode = header.XStatus[0];
                // Values the answer does not define leave the caller's ref arguments as they were.
                if (data.IsDefined("ret")) ret = Convert.ToInt32(data.ret, CultureInfo.InvariantCulture);
                if (data.IsDefined("fault_count")) faultCount = Convert.ToInt32(data.fault_count, CultureInfo.InvariantCulture);
                if (data.IsDefined("node_id")) nodeId = Convert.ToInt32(data.node_id, CultureInfo.InvariantCulture);
                if (data.IsDefined("task_id")) taskId = (string)data.task_id;
                return true;
            }
            catch (Exception ex)
            {
                CommonUtil.Log("CameraInfo", CommonUtil.Level.Error, "GetNodeInfo() " + ex.Message);
                return false;
            }
        }

        private static string Post(string url, string svIp, dynamic json, InterfaceHeader header)
        {
            // The key must be set for this server before it is read, because GetCheckKey returns
            // the key of the last SetCheckKey.
            JsonUtil.SetCheckKey(svIp);
            json.check_key = JsonUtil.GetCheckKey();
            return new JsonUtil().PostJson(url, (string)json.ToString(), header, true);
        }

        private static int Result(InterfaceHeader header)
        {
            // Results map as follows: no status gives -4, an OK status gives 0, an error status
            // without a code gives -3, one of the three certificate codes gives -5, and any other
            // code gives -2.
            if (header.XStatus == null)
            {
                return -4;
            }
            if (FaceMatchingConst.RES_OK == header.XStatus[0])
            {
                return 0;
            }
            if (header.XErrorCode == null)
            {
                return -3;
            }
            string code = header.XErrorCode[0];
            if (code == FaceMatchingConst.REG_FACE_CERTIFICATION_ERRORS || code == FaceMatchingConst.REG_FACE_EXPIRED_DATE || code == FaceMatchingConst.REG_FACE_NAME_MISMATCH)
            {
                return -5;
            }
            return -2;
        }
    }
}
