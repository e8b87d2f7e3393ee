/*
 * Queries a recorder for its highlight, summary, terminal and mic information over HTTP CGI calls,
 * and turns network failures into result objects instead of exceptions. Each public method first
 * throws ArgumentNullException for a null connection, then calls CgiSender.Instance.CallCgi with a
 * CGI name and an argument array, and casts the returned object to the data type it expects. A
 * System.Net.WebException is logged and mapped to a result code; other exceptions reach the
 * caller. The terminal query is the only one that logs on to get a recorder UID, passes that UID
 * to its CGI and then logs off. The node and fail-over queries send nothing and return fixed
 * Success results.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// Call summery information JSON-CGI for Nd400 equipment.
    /// </summary>
    public class CatalogInfoComponent : ICatalogInfo, Lorvolin.Bus.Asx.FW.Common.ICommand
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
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetHdrInfo()");
            if (connection == null)
            {
                // A null connection is a caller error, so it is thrown rather than folded into a
                // result code the way network failures are below.
                throw new ArgumentNullException("connection");
            }
            try
            {
                // No login happens for this query, so the only argument is
                // CgiSender.GetRandomValue and no recorder UID is sent.
                var result = CgiSender.Instance.CallCgi(connection, "ND400HdrInfo_Cgi", new[] { CgiSender.GetRandomValue });
                // The cast relies on CallCgi building an HdrInfoData for this CGI name. Whatever
                // result code that object carries is passed back unchecked.
                return (HdrInfoData)result;
            }
            catch (System.Net.WebException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetHdrInfo() ★WebException ex=" + ex.Message);
                // Connection failures come back as ConnectionError with a null payload, so callers
                // read the result code instead of catching.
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
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetSummerInfo()");
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            try
            {
                //大容量HDDサマー情報の取得
                var result = CgiSender.Instance.CallCgi(connection, "ND400SummerInfo_Cgi", new[] { CgiSender.GetRandomValue });
                var summerInfoData = (SummerInfoData)result;

                // Any result other than Success from the first summary CGI triggers a second
                // request to ND400AsGetInfo_Cgi. For example, if the first call returns an error
                // and the second returns Success, the caller gets the second call's data.
                if (summerInfoData.Result != CatalogInfoCallCgiResult.Success)
                {
                    //サマー情報の取得に失敗したら、通常のインターネット機能のサマー情報を要求する(AS-Standardへの対応)
                    var asgetResult = CgiSender.Instance.CallCgi(connection, "ND400AsGetInfo_Cgi", new[] { CgiSender.GetRandomValue });
                    // The fallback's result is returned as is, even when it has failed too. No
                    // third attempt is made.
                    return (SummerInfoData)asgetResult;
                }

                // The first result is returned only when it reports Success.
                return summerInfoData;
            }
            catch (System.Net.WebException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetSummerInfo() ★WebException ex=" + ex.Message);
                // A WebException from either summary CGI ends both attempts and yields
                // ConnectionError.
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
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetTerminalInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            try
            {
                TerminalInfoData terminalInfoData;

                //ログイン
                string recorderUid = string.Empty;
                // Login fills recorderUid by ref. Both the login and the logoff below pass false
                // for the final flag, while the secure paths of the NV200 component pass
                // connection.SSL there.
                var result = RecorderLogOnCgiSender.AcquireRecorderUId(
                    connection.HostName, connection.Port, connection.UserId, connection.Password,
                    connection.UseProxy, connection.ProxyHostName, connection.ProxyPort, false, ref recorderUid);

                // Only a LoginSucsess result leads to the terminal CGI. Every other logon result
                // takes the else branch.
                if (result == LogOnResult.LoginSucsess)
                {
                    //録画装置のターミナル情報CGIを送信
                    var data = CgiSender.Instance.CallCgi(connection, "ND400TerminalInfo_Cgi", new[] { recorderUid, CgiSender.GetRandomValue });
                    // The logoff that follows releases the same UID once the reply has been cast.
                    terminalInfoData = (TerminalInfoData)data;

                    //ログオフ
                    RecorderLogOnCgiSender.ReleaseRecorderUId(
                        connection.HostName, connection.Port, connection.UseProxy, connection.ProxyHostName,
                        connection.ProxyPort, recorderUid, false);
                }
                else
                {
                    // A failed login is reported as LogonError with no data, and no CGI is sent.
                    terminalInfoData = new TerminalInfoData(CatalogInfoCallCgiResult.LogonError, null);
                }

                return terminalInfoData;
            }
            catch (System.Net.WebException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetTerminalInfo() ★WebException ex=" + ex.Message);
                // A WebException from the login, the CGI call or the logoff is reported as
                // LogonError here, not as ConnectionError as in the other queries.
                return new TerminalInfoData(CatalogInfoCallCgiResult.LogonError, null);
            }
        }

        // CR-47-00030_オーサリングモードによるViewer側の動作変更(製番15号機開発分)　ADD BEGIN

        /// <summary>
        /// サーバ情報CGIを送信。
        /// </summary>
        /// <param name="connection">Http connection information.</param>
        /// <returns>情報取得データ</returns>
        public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetNodeInfo()");
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // No CGI is sent. Any non-null connection yields Success.
            return new ServerNodeInfoData(CatalogInfoCallCgiResult.Success);
        }

        // CR-47-00030_オーサリングモードによるViewer側の動作変更(製番15号機開発分)　ADD END

        // CR-47-00035_ビューワ内蔵マイク(製番18号機開発)　ADD BEGIN
        /// <summary>
        /// ビューワ内蔵マイク情報CGIを送信。
        /// </summary>
        /// <param name="connection">Http connection information.</param>
        /// <returns>情報取得データ</returns>
        public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac)
        {
            APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetNetworkMicInfo()");
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            try
            {
                // Like the highlight query, this call needs no login and sends only the random
                // value.
                var result = CgiSender.Instance.CallCgi(connection, "Nd400_GetMicInfo_Cgi", new[] { CgiSender.GetRandomValue });
                return (NetworkMicInfoData)result;
            }
            catch (System.Net.WebException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.DEBUG, "CatalogInfoComponent.GetNetworkMicInfo() ★WebException ex=" + ex.Message);
                // A WebException is logged and reported as Success with null data. This is the
                // same shape the NV200 component returns when its secure login fails.
                return new NetworkMicInfoData(CatalogInfoCallCgiResult.Success, null);
            }
        }

        // CR-47-00035_ビューワ内蔵マイク(製番18号機開発)　ADD END

        // CR-47-00037_FailOverに対応したButton制御(15号機開発分)　ADD BEGIN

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

            // Nothing is requested from the device. Any non-null connection gets Success with null
            // data.
            return new FailOverInfoData(CatalogInfoCallCgiResult.Success, null);
        }

        // CR-47-00037_FailOverに対応したButton制御(15号機開発分)　ADD END

    }

}
