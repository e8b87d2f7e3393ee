/*
 * Serves the same catalog queries for NV200 equipment as the ND400 component, with NV200 CGI
 * names. The highlight and mic queries take one of two paths chosen by isSec. With isSec set, each
 * logs on through AcquireRecorderUIdforSec, which returns a UID and an SSL-plus flag. It then
 * calls a secure CGI with the mac, that flag and the UID, and logs off with connection.SSL. With
 * isSec clear, each sends a plain CGI with only a random value. The summary query makes one call
 * with no fallback, the terminal query logs on and off as in the ND400 component, and the node and
 * fail-over queries return fixed Success results.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// Call summery information JSON-CGI for NV200 equipment.
    /// NVP-WV2-00001(NVシリーズ拡張対応) ADD BEGIN
    /// </summary>
    public class CatalogInfoComponentNv200 : ICatalogInfo, Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// ハイライト情報CGIを送信し、録画装置の情報を取得する。
        /// </summary>
        /// <param name="connection">Http connection information.</param>
        /// <param name="dispCatalogName"> Catalog name</param>
        /// <param name="baseCatalogName"> Base Catalog name</param>
        /// <param name="catalogName"> Overrided Catalog name</param>
        /// <returns>情報取得データ</returns>
        public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string baseCatalogName, string catalogName, GetSecureInfoData getSecureInfoData, string camName, bool isSec, string mac)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CatalogInfoComponentNv200.GetHdrInfo()");
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            try
            {
                HdrInfoData data;
                string recorderUid = string.Empty;
                // isSec alone picks the path. getSecureInfoData and the name parameters do not
                // affect it.
                if (isSec)
                {
                    // The flag starts false and is set by the secure login through ref, then
                    // passed on to the CGI call.
                    bool sslPlusFlg_NV = false;
                    // The secure login receives connection.SSL and fills both recorderUid and
                    // sslPlusFlg_NV. Only LoginSucsess proceeds.
                    if (RecorderLogOnCgiSender.AcquireRecorderUIdforSec(connection.HostName, connection.Port, connection.UserId, connection.Password,
                        connection.UseProxy, connection.ProxyHostName, connection.ProxyPort, connection.SSL, ref recorderUid, ref sslPlusFlg_NV) == LogOnResult.LoginSucsess)
                    {
                        // This CallCgi overload takes the mac and the SSL-plus flag ahead of the
                        // argument array. The array holds the UID first, then the random value.
                        var result = CgiSender.Instance.CallCgi(connection, "NV200HdrInfoSec_Cgi", mac, sslPlusFlg_NV, new[] { recorderUid, CgiSender.GetRandomValue });
                        data = (HdrInfoData)result;
                        // Logoff passes connection.SSL, matching the flag given to the secure
                        // login, unlike the non-secure logoffs that pass false.
                        RecorderLogOnCgiSender.ReleaseRecorderUId(connection.HostName, connection.Port,
                            connection.UseProxy, connection.ProxyHostName, connection.ProxyPort, recorderUid, connection.SSL);
                    }
                    else
                    {
                        // A failed secure login gets its own code, HdrSecError, so callers can
                        // tell it apart from a ConnectionError.
                        return new HdrInfoData(CatalogInfoCallCgiResult.HdrSecError, null, false);
                    }
                }
                else
                {
                    // The non-secure path sends no login and no UID.
                    var result = CgiSender.Instance.CallCgi(connection, "NV200HdrInfo_Cgi", new[] { CgiSender.GetRandomValue });
                    data = (HdrInfoData)result;
                }
                return data;
            }
            catch (System.Net.WebException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CatalogInfoComponentNv200.GetHdrInfo() ★WebException ex=" + ex.Message);
                // A WebException on either path, including during the secure login or logoff, is
                // reported as ConnectionError.
                return new HdrInfoData(CatalogInfoCallCgiResult.ConnectionError, null, false);
            }
        }

        /// <summary>
        /// サマー情報CGIを送信し、録画装置情報を取得する。
        /// </summary>
        /// <param name="connection">Http connection information.</param>
        /// <returns>情報取得データ</returns>
        public SummerInfoData GetSummerInfo(HttpConnection connection)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CatalogInfoComponentNv200.GetSummerInfo()");
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            try
            {
                //サマー情報の取得に通常のインターネット機能のサマー情報を要求する(AS-Standardへの対応)
                var asgetResult = CgiSender.Instance.CallCgi(connection, "NV200AsGetInfo_Cgi", new[] { CgiSender.GetRandomValue });
                // The reply is returned with whatever result code it carries.
                return (SummerInfoData)asgetResult;
            }
            catch (System.Net.WebException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CatalogInfoComponentNv200.GetSummerInfo() ★WebException ex=" + ex.Message);
                // Network failure maps to ConnectionError with no payload.
                return new SummerInfoData(CatalogInfoCallCgiResult.ConnectionError, null);
            }
        }

        /// <summary>
        /// ターミナル情報CGIを送信し、カメラ番号と端末種別を取得する。
        /// </summary>
        /// <param name="connection">Http connection information.</param>
        /// <returns>情報取得データ</returns>
        public TerminalInfoData GetTerminalInfo(HttpConnection connection)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CatalogInfoComponentNv200.GetTerminalInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            try
            {
                TerminalInfoData terminalInfoData;

                //ログイン
                string recorderUid = string.Empty;
                // This login always passes false for the final flag, whatever connection.SSL
                // holds, and the logoff below does the same.
                if (RecorderLogOnCgiSender.AcquireRecorderUId(connection.HostName, connection.Port, connection.UserId, connection.Password,
                    connection.UseProxy, connection.ProxyHostName, connection.ProxyPort, false, ref recorderUid) == LogOnResult.LoginSucsess)
                {
                    //録画装置のターミナル情報CGIを送信
                    var data = CgiSender.Instance.CallCgi(connection, "NV200TerminalInfo_Cgi", new[] { recorderUid, CgiSender.GetRandomValue });
                    // Logoff runs right after the cast and releases the UID obtained above.
                    terminalInfoData = (TerminalInfoData)data;

                    //ログオフ
                    RecorderLogOnCgiSender.ReleaseRecorderUId(connection.HostName, connection.Port,
                        connection.UseProxy, connection.ProxyHostName, connection.ProxyPort, recorderUid, false);
                }
                else
                {
                    // Any logon result other than LoginSucsess is reported as LogonError, and no
                    // terminal CGI is sent.
                    terminalInfoData = new TerminalInfoData(CatalogInfoCallCgiResult.LogonError, null);
                }

                return terminalInfoData;
            }
            catch (System.Net.WebException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CatalogInfoComponentNv200.GetTerminalInfo() ★WebException ex=" + ex.Message);
                // A WebException from the login, the CGI call or the logoff is also reported as
                // LogonError rather than ConnectionError.
                return new TerminalInfoData(CatalogInfoCallCgiResult.LogonError, null);
            }
        }

        /// <summary>
        /// サーバ情報CGIを送信。
        /// </summary>
        /// <param name="connection">Http connection information.</param>
        /// <returns>情報取得データ</returns>
        public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CatalogInfoComponentNv200.GetNodeInfo()");
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // No request is made. A non-null connection always yields Success.
            return new ServerNodeInfoData(CatalogInfoCallCgiResult.Success);
        }

        /// <summary>
        /// ビューワ内蔵マイク情報CGIを送信。
        /// </summary>
        /// <param name="connection">Http connection information.</param>
        /// <returns>情報取得データ</returns>
        public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CatalogInfoComponentNv200.GetNetworkMicInfo()");
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            try
            {
                NetworkMicInfoData data;
                // SSL+Plus対応 ADD BEGIN
                string recorderUid = string.Empty;
                // Same two-path structure as GetHdrInfo. Only the CGI names and the failure
                // results differ.
                if (isSec)
                {
                    bool sslPlusFlg_NV = false;
                    // Secure login fills the UID and the SSL-plus flag exactly as in GetHdrInfo.
                    if (RecorderLogOnCgiSender.AcquireRecorderUIdforSec(connection.HostName, connection.Port, connection.UserId, connection.Password,
                        connection.UseProxy, connection.ProxyHostName, connection.ProxyPort, connection.SSL, ref recorderUid, ref sslPlusFlg_NV) == LogOnResult.LoginSucsess)
                    {
                        // The secure mic CGI name carries the Nd400 prefix, and its arguments
                        // follow the secure highlight call: mac, flag, then UID and the random
                        // value.
                        var result = CgiSender.Instance.CallCgi(connection, "Nd400_GetMicInfoSec_Cgi", mac, sslPlusFlg_NV, new[] { recorderUid, CgiSender.GetRandomValue });
                        data = (NetworkMicInfoData)result;
                        // Logoff uses connection.SSL, mirroring the secure login.
                        RecorderLogOnCgiSender.ReleaseRecorderUId(connection.HostName, connection.Port,
                            connection.UseProxy, connection.ProxyHostName, connection.ProxyPort, recorderUid, connection.SSL);
                    }
                    else
                    {
                        // A failed secure login returns Success with null data, unlike GetHdrInfo,
                        // which returns HdrSecError in this case.
                        return new NetworkMicInfoData(CatalogInfoCallCgiResult.Success, null);
                    }
                }
                else
                {
                    // The non-secure path uses the same mic CGI as the ND400 component, with only
                    // the random value.
                    var result = CgiSender.Instance.CallCgi(connection, "Nd400_GetMicInfo_Cgi", new[] { CgiSender.GetRandomValue });
                    data = (NetworkMicInfoData)result;
                }
                return data;
                // SSL+Plus対応 ADD END
            }
            catch (System.Net.WebException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CatalogInfoComponentNv200.GetNetworkMicInfo() ★WebException ex=" + ex.Message);
                // A WebException on either path is logged and reported as Success with null data.
                return new NetworkMicInfoData(CatalogInfoCallCgiResult.Success, null);
            }
        }

        /// <summary>
        /// Fail-Over情報CGIを送信。
        /// </summary>
        /// <param name="connection">Http connection information.</param>
        /// <returns>情報取得データ</returns>
        public FailOverInfoData GetFailOverInfo(HttpConnection connection)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetFailOverInfo()");
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Nothing is sent. Any non-null connection yields Success with null data.
            return new FailOverInfoData(CatalogInfoCallCgiResult.Success, null);
        }
    }
    // NVP-WV2-00001(NVシリーズ拡張対応) ADD END
}
