/*
 * Asks a device for its model name, version and MAC address over HTTP and returns them as a
 * GetInfoData with a result code. SendGetInfoCgiForCapability makes the call through the shared
 * CgiSender and turns a WebException into CannotConnect. SendGetInfoCgi wraps it and also checks
 * that the type registered for the reported model matches the hardware type the caller expects.
 * GetInfoCgiRetAnalyzer turns the status, the authentication flag and the reply text into that
 * result.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 機器の Get_Info.cgi（aplxml\CgiLib.xml の GetInfo_Cgi）を送り、機種名・版・MAC アドレスを得る。
    /// </summary>
    public static class GetInfoCgiSender
    {
        /// <summary>
        /// This key is passed to CgiSender.CallCgi. The cast of CallCgi's return value to
        /// GetInfoData requires that this CGI yields a GetInfoData.
        /// </summary>
        private const string CGI_ID = "GetInfo_Cgi";

        /// <summary>
        /// 機器情報を取得する。機種が登録する種別（レコーダー・カメラ）と違う種別の機器なら EquipmentTypeError。
        /// </summary>
        public static GetInfoData SendGetInfoCgi(HttpConnection httpConnection, EquipmentHardwareType hardwareType)
        {
            // The type check runs only for an Ok result that carries a model name. Every other
            // result is returned unchanged.
            GetInfoData data = SendGetInfoCgiForCapability(httpConnection);
            if (data.Result == CatalogInfoCallCgiResult.Ok && !string.IsNullOrEmpty(data.Item.CatalogName))
            {
                EquipmentType equipmentType = EquipmentManager.Instance.GetEquipmentType(data.Item.CatalogName);
                string type = (equipmentType == null) ? null : equipmentType.GetInfo(EquipmentType.INFO_NAME_TYPE);
                // A model that is not registered, or that has no type text, passes the check. The
                // comparison uses hardwareType.ToString(), so the registered text must spell the
                // enum member name exactly, including case.
                if (!string.IsNullOrEmpty(type) && type != hardwareType.ToString())
                {
                    // Item is kept, so callers can still read the model and version of a device of
                    // the wrong type.
                    data.Result = CatalogInfoCallCgiResult.EquipmentTypeError;
                }
            }
            return data;
        }

        /// <summary>機器情報を取得する（種別は問わない）</summary>
        public static GetInfoData SendGetInfoCgiForCapability(HttpConnection httpConnection)
        {
            APLog.Print("Equipments", APLog.LogLevel.DEBUG, "GetInfoCgiSender.SendGetInfoCgi()");
            try
            {
                // Only WebException is caught here; any other exception reaches the caller.
                return (GetInfoData)CgiSender.Instance.CallCgi(httpConnection, CGI_ID, CgiSender.GetRandomValue);
            }
            catch (WebException ex)
            {
                APLog.Print("Equipments", APLog.LogLevel.DEBUG, "GetInfoCgiSender.SendGetInfoCgi() ★WebException ex=" + ex.ToString());
                // Item is null here and on every non-Ok result from the analyzer, so callers must
                // check Result before they read Item.
                return new GetInfoData(CatalogInfoCallCgiResult.CannotConnect, null);
            }
        }
    }

    /// <summary>Get_Info.cgi の応答（"名前=値" の行: Model, Version, MacAddress）を読む</summary>
    public class GetInfoCgiRetAnalyzer : ICgiRetAnalyzer
    {
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            // The authentication error is checked first, so it takes precedence over a non-OK
            // status code.
            if (authenticationErr)
            {
                return new GetInfoData(CatalogInfoCallCgiResult.Unauthorized_Auth, null);
            }
            if (statusCode != HttpStatusCode.OK || string.IsNullOrEmpty(cgi))
            {
                return new GetInfoData(CatalogInfoCallCgiResult.FailedToCallCgi, null);
            }
            Dictionary<string, string> lines = CapabilityCgiRetAnalyzer.ReadLines(cgi);
            string model, version, mac;
            // Model and Version are required. If either is missing, the result is FailedToAnalyze.
            if (!lines.TryGetValue("Model", out model) || !lines.TryGetValue("Version", out version))
            {
                return new GetInfoData(CatalogInfoCallCgiResult.FailedToAnalyze, null);
            }
            // MacAddress is optional. For example, a reply with only Model=AB and Version=2.1
            // gives the item ("", "AB", "2.1", "2.1").
            lines.TryGetValue("MacAddress", out mac);
            return new GetInfoData(CatalogInfoCallCgiResult.Ok, new GetInfoItem(mac ?? string.Empty, model, version, version));
        }
    }
}
