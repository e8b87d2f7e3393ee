/*
 * Same catalog-information retrieval as CatalogInfoComponent, used for the ND200-type recorder.
 * The only request difference is the terminal CGI, ND200TerminalInfo_Cgi; log lines also carry
 * this class name. A null connection throws ArgumentNullException. A WebException is caught and
 * turned into a result object, and terminal data is fetched between acquiring and releasing a
 * recorder UID. Node and failover data are fixed Success results without any request.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// CatalogInfoComponentクラスです。
    /// </summary>
    public class CatalogInfoComponentNd200 : ICatalogInfo
    {
        #region 公開メソッド

        /// <summary>
        /// HDR送信情報を取得します。
        /// </summary>
        /// <param name="connection">HTTP通信接続情報。</param>
        /// <param name="dispCatalogName">バージョン情報で表示するカタログ名。</param>
        /// <param name="catalogName">検査対象カタログ名。</param>
        /// <param name="getSecureInfoData">カメラの場合のERAチェック用オブジェクト。</param>
        /// <param name="camName">カメラ名(未使用)。</param>
        /// <returns>取得した情報。</returns>
        public HdrInfoData GetHdrInfo(HttpConnection connection, String dispCatalogName, String baseCatalogName, String catalogName, GetSecureInfoData getSecureInfoData, String camName, bool isSec, String mac)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponentNd200.GetHdrInfo()");

            // Of the parameters, only connection is used; the others are accepted for the
            // ICatalogInfo signature.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            HdrInfoData info;

            // [AST]機器情報取得時のWebException捕捉処理
            try
            {
                // CallCgi's result is cast directly to HdrInfoData.
                info = (HdrInfoData)CgiSender.Instance.CallCgi(connection, "HdrInfo_Cgi", CgiSender.GetRandomValue);
            }
            catch (WebException ex)
            {
                APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponentNd200.GetHdrInfo() ex=" + ex.Message);

                // On a network failure the caller gets an Error result with null content instead
                // of an exception.
                info = new HdrInfoData(CatalogInfoCallCgiResult.Error, null);
            }

            return info;
        }

        /// <summary>
        /// 夏時刻情報を取得します。
        /// </summary>
        /// <param name="connection">HTTP通信接続情報。</param>
        /// <returns>取得した情報。</returns>
        public SummerInfoData GetSummerInfo(HttpConnection connection)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponentNd200.GetSummerInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SummerInfoData data;

            // [AST]機器情報取得時のWebException捕捉処理
            try
            {
                data = (SummerInfoData)CgiSender.Instance.CallCgi(connection, "SummerInfo_Cgi", CgiSender.GetRandomValue);
                // A non-Success answer from SummerInfo_Cgi triggers a second call to
                // AsGetInfo_Cgi, and that second answer is returned unchecked.
                if (data.Result == CatalogInfoCallCgiResult.Success)
                {
                    return data;
                }
                return (SummerInfoData)CgiSender.Instance.CallCgi(connection, "AsGetInfo_Cgi", CgiSender.GetRandomValue);
            }
            catch (WebException ex)
            {
                APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponentNd200.GetSummerInfo() ex=" + ex.Message);

                // A WebException thrown by either summer-time call is reported as Error.
                return new SummerInfoData(CatalogInfoCallCgiResult.Error, null);
            }
        }

        /// <summary>
        /// 端末情報を取得します。
        /// </summary>
        /// <param name="connection">HTTP通信接続情報。</param>
        /// <returns>取得した情報。</returns>
        public TerminalInfoData GetTerminalInfo(HttpConnection connection)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponentNd200.GetTerminalInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            try
            {
                TerminalInfoData data;

                String uid = String.Empty;
                // A failed recorder log-on skips the CGI entirely and reports HttpError.
                if (RecorderLogOnCgiSender.AcquireRecorderUId(connection.HostName, connection.Port, connection.UserId, connection.Password, connection.UseProxy, connection.ProxyHostName, connection.ProxyPort, ref uid) != LogOnResult.Success)
                {
                    data = new TerminalInfoData(CatalogInfoCallCgiResult.HttpError, null);
                }
                else
                {
                    // The ND200 terminal CGI gets the acquired UID ahead of the random value.
                    data = (TerminalInfoData)CgiSender.Instance.CallCgi(connection, "ND200TerminalInfo_Cgi", uid, CgiSender.GetRandomValue);

                    // The UID is handed back after the CGI call returns.
                    RecorderLogOnCgiSender.ReleaseRecorderUId(connection.HostName, connection.Port, connection.UseProxy, connection.ProxyHostName, connection.ProxyPort, uid);
                }
                return data;
            }
            catch (WebException ex)
            {
                APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponentNd200.GetTerminalInfo() ★WebException ex=" + ex.Message);

                // Network failures in the terminal query map to HttpError rather than Error.
                return new TerminalInfoData(CatalogInfoCallCgiResult.HttpError, null);
            }
        }

        /// <summary>
        /// サーバノード情報を取得します。
        /// </summary>
        /// <param name="connection">HTTP通信接続情報。</param>
        /// <returns>取得した情報。</returns>
        public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponentNd200.GetNodeInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // No request is made: Success is returned with null data, an empty string and 0.
            return new ServerNodeInfoData(CatalogInfoCallCgiResult.Success, null, String.Empty, 0);
        }

        /// <summary>
        /// ネットワークマイク情報を取得します。
        /// </summary>
        /// <param name="connection">HTTP通信接続情報。</param>
        /// <returns>取得した情報。</returns>
        public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, String mac)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponentNd200.GetNetworkMicInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            NetworkMicInfoData info;

            // [AST]機器情報取得時のWebException捕捉処理
            try
            {
                // The same microphone CGI name as the ND300 class is called here.
                info = (NetworkMicInfoData)CgiSender.Instance.CallCgi(connection, "Nd300_GetMicInfo_Cgi", CgiSender.GetRandomValue);
            }
            catch (WebException ex)
            {
                APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponentNd200.GetNetworkMicInfo() ★WebException ex=" + ex.Message);

                // A WebException still produces a Success result, with null content.
                info = new NetworkMicInfoData(CatalogInfoCallCgiResult.Success, null);
            }


            return info;
        }

        /// <summary>
        /// フェイルオーバー情報を取得します（この録画装置にはありません）。
        /// </summary>
        /// <param name="connection">HTTP通信接続情報。</param>
        /// <returns>取得した情報。</returns>
        public FailOverInfoData GetFailOverInfo(HttpConnection connection)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponentNd200.GetFailOverInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // No request is made; Success is returned with null content.
            return new FailOverInfoData(CatalogInfoCallCgiResult.Success, null);
        }

        #endregion
    }
}
