/*
 * Talks to a camera over HTTP for image-quality adjustment: GetCameraSetData fetches the camera's
 * current setting values and SendCgi pushes a batch of CGI calls. GetCameraSetData takes the proxy
 * address and port from the system settings read through ASDBRemoteObjectManager, while SendCgi
 * takes them from its caller. Both pass the host, port, credentials, SSL flag and authentication
 * type on to the CGI library. The class keeps no state between calls.
 */
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Collections.Generic;
using System.Security;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 画質調整に関するビジネスロジック
    /// </summary>
    public class CameraAdvancedSetting
    {

        /// <summary>
        /// カメラから設定状態を取得する
        /// </summary>
        /// <param name="hostName">カメラIpアドレス</param>
        /// <param name="httpPort">カメラhttpポート</param>
        /// <param name="userName">カメラ管理者ユーザー名</param>
        /// <param name="password">カメラ管理者パスワード</param>
        /// <param name="proxySetting">プロキシ設定</param>
        /// <param name="ssl">SSL通信</param>
        /// <param name="authentication">認証方式(Basic認証or ダイジェスト認証)</param>
        /// <returns></returns>
        public Dictionary<string, string> GetCameraSetData(string hostName, int httpPort, string userName, SecureString password, bool proxySetting, bool ssl, HttpConnection.AuthenticationType authentication)
        {
            int ret = 0;
            // システム設定取得
            SystemSettingModel sys = new SystemSettingModel();
            // A fresh SystemSettingModel is filled by reference; below, only its HttpProxyAddress
            // and HttpProxyPortNo are used.
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref sys);
            // The result is cast to a string dictionary and the status written to ret is not
            // examined, so the caller receives only the dictionary.
            Dictionary<string, string> set_data_cgi_ret = (Dictionary<string, string>)ControlCgiSender.PostEquipmentCgiRet(hostName, httpPort, userName, password, proxySetting, sys.HttpProxyAddress, sys.HttpProxyPortNo, HealthCheckStatus.WatchMainteStatus, "Set_Data_Cgi", ssl, authentication, out ret);
            return set_data_cgi_ret;
        }

        /// <summary>
        /// カメラにCGIを送信する
        /// </summary>
        /// <param name="cgis">CGI</param>
        /// <param name="ipAddress">カメラIpアドレス</param>
        /// <param name="httpPort">カメラhttpポート</param>
        /// <param name="userName">カメラ管理者ユーザー名</param>
        /// <param name="password">カメラ管理者パスワード</param>
        ///  <param name="proxySetting">プロキシ設定</param>
        /// <param name="httpProxyAddress">プロキシIPアドレス(プロキシ設定が「使用しない」場合は無視)</param>
        /// <param name="httpProxyPortNo">プロキシポート番号(プロキシ設定が「使用しない」場合は無視)</param>
        /// <param name="ssl">SSL通信</param>
        /// <param name="authentication">認証方式(Basic認証or ダイジェスト認証)</param>
        public void SendCgi(Dictionary<string, Dictionary<string, string>> cgis, string ipAddress, int httpPort, string userName, SecureString password, bool proxySetting, string httpProxyAddress, int httpProxyPortNo, bool ssl, HttpConnection.AuthenticationType authentication = HttpConnection.AuthenticationType.Digest)
        {
            // A null map sends nothing and returns without error.
            if (cgis != null)
            {
                // One connection object carries host, proxy and credentials for every CGI in the
                // batch.
                var conn = new HttpConnection(ipAddress, httpPort, httpProxyAddress, httpProxyPortNo, proxySetting, userName, password, ssl, authentication);

                foreach (KeyValuePair<string, Dictionary<string, string>> cgi in cgis)
                {
                    // Each key names a CGI and its value holds that CGI's parameters. Entries with
                    // no parameters are skipped, so a map of three CGIs with one empty sends two
                    // calls, in the dictionary's enumeration order.
                    if (cgi.Value.Count > 0)
                        CgiSender.Instance.CallCgi(conn, cgi.Key, 1f, cgi.Value);
                }
            }
        }
    }
}
