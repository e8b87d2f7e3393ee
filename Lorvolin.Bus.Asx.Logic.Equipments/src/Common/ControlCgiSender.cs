/*
 * Sends equipment-control CGI commands over HTTP or HTTPS and can return the parsed reply. Every
 * public overload only chooses defaults and forwards to Post. The recorder-routed overloads put
 * the session UID first through WithUid, the void overloads discard the reply, and those without
 * an out parameter drop the certificate error code. Post skips the send entirely when the health
 * check is NG; otherwise it builds an HttpConnection and hands it, with the CGI name and
 * arguments, to CgiSender. A WebException becomes a null result plus a log line, so callers see
 * null both for a skipped send and for a failed one.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Security;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 機器制御CGIの送信（パン・チルト・ズーム・フォーカス・アイリス・プリセット・AUX・ワイパーなど）。
    /// CgiLib.xml の CGI ID を機器へ送る。録画装置経由の制御では UID を最初の引数として付ける。
    /// ヘルスチェックで通信できないと分かっている機器には送らない。
    /// error には HTTPS 接続で起きた証明書のエラー（HttpConnection が WebException に付ける
    /// "errcode"）が入り、エラーがなければ 0。
    /// </summary>
    public static class ControlCgiSender
    {
        /// <summary>録画装置経由（UID付き）</summary>
        public static void PostEquipmentCgi(string hostName, int httpPort, string userName, SecureString password,
            bool proxySetting, string proxyName, int proxyPort, HealthCheckStatus healthCheckStatus,
            string cgiName, string uid, string[] args)
        {
            int error;
            // This overload has no SSL or authentication parameters, so it always sends plain HTTP
            // with AuthenticationType.None.
            Post(hostName, httpPort, userName, password, proxySetting, proxyName, proxyPort, healthCheckStatus,
                cgiName, WithUid(uid, args), false, HttpConnection.AuthenticationType.None, out error);
        }

        /// <summary>録画装置経由（UID付き、HTTPS指定）</summary>
        public static void PostEquipmentCgi(string hostName, int httpPort, string userName, SecureString password,
            bool proxySetting, string proxyName, int proxyPort, HealthCheckStatus healthCheckStatus,
            string cgiName, string uid, string[] args, bool ssl)
        {
            int error;
            // Authentication is fixed to None here; only the overload with an out parameter lets a
            // recorder-routed call choose it.
            Post(hostName, httpPort, userName, password, proxySetting, proxyName, proxyPort, healthCheckStatus,
                cgiName, WithUid(uid, args), ssl, HttpConnection.AuthenticationType.None, out error);
        }

        /// <summary>録画装置経由（UID付き、証明書エラーを返す）</summary>
        public static void PostEquipmentCgi(string hostName, int httpPort, string userName, SecureString password,
            bool proxySetting, string proxyName, int proxyPort, HealthCheckStatus healthCheckStatus,
            string cgiName, string uid, string[] args, bool ssl, HttpConnection.AuthenticationType authentication, out int error)
        {
            Post(hostName, httpPort, userName, password, proxySetting, proxyName, proxyPort, healthCheckStatus,
                cgiName, WithUid(uid, args), ssl, authentication, out error);
        }

        /// <summary>カメラへ直接</summary>
        public static void PostEquipmentCgi(string hostName, int httpPort, string userName, SecureString password,
            bool proxySetting, string proxyName, int proxyPort, HealthCheckStatus healthCheckStatus,
            string cgiName, string[] args, bool ssl, HttpConnection.AuthenticationType authentication)
        {
            int error;
            // The caller's arguments go out unchanged; nothing is put in front of them for a
            // direct camera call.
            Post(hostName, httpPort, userName, password, proxySetting, proxyName, proxyPort, healthCheckStatus,
                cgiName, args, ssl, authentication, out error);
        }

        /// <summary>カメラへ直接（証明書エラーを返す）</summary>
        public static void PostEquipmentCgi(string hostName, int httpPort, string userName, SecureString password,
            bool proxySetting, string proxyName, int proxyPort, HealthCheckStatus healthCheckStatus,
            string cgiName, string[] args, bool ssl, HttpConnection.AuthenticationType authentication, out int error)
        {
            Post(hostName, httpPort, userName, password, proxySetting, proxyName, proxyPort, healthCheckStatus,
                cgiName, args, ssl, authentication, out error);
        }

        /// <summary>カメラへ直接送り、解析結果を返す（引数なし、HTTP）</summary>
        public static object PostEquipmentCgiRet(string hostName, int httpPort, string userName, SecureString password,
            bool proxySetting, string proxyName, int proxyPort, HealthCheckStatus healthCheckStatus,
            string cgiName, HttpConnection.AuthenticationType authentication)
        {
            int error;
            // Passes null as the argument array and fixes SSL to false.
            return Post(hostName, httpPort, userName, password, proxySetting, proxyName, proxyPort, healthCheckStatus,
                cgiName, null, false, authentication, out error);
        }

        /// <summary>カメラへ直接送り、解析結果を返す（HTTP）</summary>
        public static object PostEquipmentCgiRet(string hostName, int httpPort, string userName, SecureString password,
            bool proxySetting, string proxyName, int proxyPort, HealthCheckStatus healthCheckStatus,
            string cgiName, string[] args, HttpConnection.AuthenticationType authentication)
        {
            int error;
            // The reply is returned with SSL fixed to false, and the certificate error is
            // discarded.
            return Post(hostName, httpPort, userName, password, proxySetting, proxyName, proxyPort, healthCheckStatus,
                cgiName, args, false, authentication, out error);
        }

        /// <summary>カメラへ直接送り、解析結果を返す（引数なし）</summary>
        public static object PostEquipmentCgiRet(string hostName, int httpPort, string userName, SecureString password,
            bool proxySetting, string proxyName, int proxyPort, HealthCheckStatus healthCheckStatus,
            string cgiName, bool ssl, HttpConnection.AuthenticationType authentication)
        {
            int error;
            return Post(hostName, httpPort, userName, password, proxySetting, proxyName, proxyPort, healthCheckStatus,
                cgiName, null, ssl, authentication, out error);
        }

        /// <summary>カメラへ直接送り、解析結果を返す（引数なし、証明書エラーを返す）</summary>
        public static object PostEquipmentCgiRet(string hostName, int httpPort, string userName, SecureString password,
            bool proxySetting, string proxyName, int proxyPort, HealthCheckStatus healthCheckStatus,
            string cgiName, bool ssl, HttpConnection.AuthenticationType authentication, out int error)
        {
            return Post(hostName, httpPort, userName, password, proxySetting, proxyName, proxyPort, healthCheckStatus,
                cgiName, null, ssl, authentication, out error);
        }

        /// <summary>カメラへ直接送り、解析結果を返す</summary>
        public static object PostEquipmentCgiRet(string hostName, int httpPort, string userName, SecureString password,
            bool proxySetting, string proxyName, int proxyPort, HealthCheckStatus healthCheckStatus,
            string cgiName, string[] args, bool ssl, HttpConnection.AuthenticationType authentication)
        {
            int error;
            return Post(hostName, httpPort, userName, password, proxySetting, proxyName, proxyPort, healthCheckStatus,
                cgiName, args, ssl, authentication, out error);
        }

        /// <summary>カメラへ直接送り、解析結果を返す（証明書エラーを返す）</summary>
        public static object PostEquipmentCgiRet(string hostName, int httpPort, string userName, SecureString password,
            bool proxySetting, string proxyName, int proxyPort, HealthCheckStatus healthCheckStatus,
            string cgiName, string[] args, bool ssl, HttpConnection.AuthenticationType authentication, out int error)
        {
            return Post(hostName, httpPort, userName, password, proxySetting, proxyName, proxyPort, healthCheckStatus,
                cgiName, args, ssl, authentication, out error);
        }

        private static string[] WithUid(string uid, string[] args)
        {
            // The UID always becomes the first argument, ahead of the caller's arguments in their
            // original order: uid "U1" with args {"5","2"} yields {"U1","5","2"}.
            List<string> list = new List<string>();
            list.Add(uid);
            // A null args array is allowed and yields a one-element array holding just the UID.
            if (args != null)
            {
                list.AddRange(args);
            }
            return list.ToArray();
        }

        private static object Post(string hostName, int httpPort, string userName, SecureString password,
            bool proxySetting, string proxyName, int proxyPort, HealthCheckStatus healthCheckStatus,
            string cgiName, string[] args, bool ssl, HttpConnection.AuthenticationType authentication, out int error)
        {
            // Set before any early return so the out parameter is always assigned and reads 0 when
            // no certificate error was reported.
            error = 0;
            // Only NG suppresses the send; any other health-check status goes ahead.
            if (HealthCheckStatus.NG == healthCheckStatus)
            {
                // The log line names the CGI and the host, so a skipped send can still be traced
                // at debug level.
                APLog.Print("Equipments.Common", APLog.LogLevel.Debug, "ControlCgiSender ヘルスチェックNGの為送信なし cgi=" + cgiName + " ip=" + hostName);
                // No connection object is created on this path, and error stays 0.
                return null;
            }
            try
            {
                // A new connection is built for each call; nothing is reused between sends.
                HttpConnection connection = new HttpConnection(hostName, httpPort, proxyName, proxyPort, proxySetting,
                    userName, password, ssl, authentication);
                // The reply object from CgiSender is passed straight back; the void overloads
                // ignore it.
                return CgiSender.Instance.CallCgi(connection, cgiName, args);
            }
            catch (WebException ex)
            {
                // The code is copied only when the exception carries an "errcode" entry; otherwise
                // error stays 0 even though the send failed.
                if (ex.Data.Contains("errcode"))
                {
                    // The Data value is unboxed as int, so it must have been stored as an int.
                    error = (int)ex.Data["errcode"];
                }
                // Only WebException is caught here; any other exception from building the
                // connection or calling the CGI reaches the caller.
                APLog.Print("Equipments.Common", APLog.LogLevel.Debug, "ControlCgiSender ★WebException cgi=" + cgiName + " ip=" + hostName + " ex=" + ex.Message);
                return null;
            }
        }
    }
}
