/*
 * Fetches catalog information from an ND300-type recorder through HTTP CGIs and wraps each answer,
 * or each failure, in the ICatalogInfo result types. Every method rejects a null connection with
 * ArgumentNullException before any request is made. HDR, summer-time and microphone data come
 * straight from CGI calls, and a WebException is caught and turned into a result object. Terminal
 * data needs a recorder UID, acquired before the call and released after it. Node and failover
 * data are never queried; fixed Success results with empty content are returned.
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
    public class CatalogInfoComponent : ICatalogInfo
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
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponent.GetHdrInfo()");

            // Only connection is read. The catalog names, secure-info object, camera name, isSec
            // and mac are accepted for the interface but not used.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            HdrInfoData info;

            // [AST]機器情報取得時のWebException捕捉処理
            try
            {
                // The CGI result object is cast straight to HdrInfoData, so CallCgi must return
                // that type for this CGI name.
                info = (HdrInfoData)CgiSender.Instance.CallCgi(connection, "HdrInfo_Cgi", CgiSender.GetRandomValue);
            }
            catch (WebException ex)
            {
                APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponent.GetHdrInfo() ex=" + ex.Message);

                // A network failure becomes an Error result with null content instead of an
                // exception, so callers must check Result.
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
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponent.GetSummerInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            SummerInfoData data;

            // [AST]機器情報取得時のWebException捕捉処理
            try
            {
                data = (SummerInfoData)CgiSender.Instance.CallCgi(connection, "SummerInfo_Cgi", CgiSender.GetRandomValue);
                // Only a Success answer from SummerInfo_Cgi is returned as is. Any other result
                // leads to a second try with AsGetInfo_Cgi, whose answer is returned whatever its
                // Result is.
                if (data.Result == CatalogInfoCallCgiResult.Success)
                {
                    return data;
                }
                return (SummerInfoData)CgiSender.Instance.CallCgi(connection, "AsGetInfo_Cgi", CgiSender.GetRandomValue);
            }
            catch (WebException ex)
            {
                APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponent.GetSummerInfo() ex=" + ex.Message);

                // A WebException from either of the two calls ends up here as an Error result.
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
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponent.GetTerminalInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            try
            {
                TerminalInfoData data;

                String uid = String.Empty;
                // Every terminal query needs a recorder UID. When log-on fails, the CGI is never
                // sent and HttpError is returned.
                if (RecorderLogOnCgiSender.AcquireRecorderUId(connection.HostName, connection.Port, connection.UserId, connection.Password, connection.UseProxy, connection.ProxyHostName, connection.ProxyPort, ref uid) != LogOnResult.Success)
                {
                    data = new TerminalInfoData(CatalogInfoCallCgiResult.HttpError, null);
                }
                else
                {
                    // The UID is passed as an extra CGI argument ahead of the random value.
                    data = (TerminalInfoData)CgiSender.Instance.CallCgi(connection, "ND300TerminalInfo_Cgi", uid, CgiSender.GetRandomValue);

                    // The UID is released only after the CGI call has returned.
                    RecorderLogOnCgiSender.ReleaseRecorderUId(connection.HostName, connection.Port, connection.UseProxy, connection.ProxyHostName, connection.ProxyPort, uid);
                }
                return data;
            }
            catch (WebException ex)
            {
                APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponent.GetTerminalInfo() ★WebException ex=" + ex.Message);
                // Network failures here give HttpError, unlike the Error used by the HDR and
                // summer-time methods.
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
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponent.GetNodeInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // No request is made. Success is returned with null data, an empty string and 0.
            return new ServerNodeInfoData(CatalogInfoCallCgiResult.Success, null, String.Empty, 0);
        }

        /// <summary>
        /// ネットワークマイク情報を取得します。
        /// </summary>
        /// <param name="connection">HTTP通信接続情報。</param>
        /// <returns>取得した情報。</returns>
        public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, String mac)
        {
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponent.GetNetworkMicInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            NetworkMicInfoData info;

            // [AST]機器情報取得時のWebException捕捉処理
            try
            {
                // The CGI result object is cast straight to NetworkMicInfoData.
                info = (NetworkMicInfoData)CgiSender.Instance.CallCgi(connection, "Nd300_GetMicInfo_Cgi", CgiSender.GetRandomValue);
            }
            catch (WebException ex)
            {
                APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponent.GetNetworkMicInfo ★WebException ex=" + ex.Message);

                // A WebException here still yields a Success result, with null content.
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
            APLog.Print(Nd300Component.EQUIPMENT_NAME, APLog.LogLevel.TRACE, "CatalogInfoComponent.GetFailOverInfo()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // No request is made; a fixed Success result with null content is returned.
            return new FailOverInfoData(CatalogInfoCallCgiResult.Success, null);
        }

        #endregion
    }
}
