/*
 * Turns a preset-registration CGI's HTTP status into a PresetEntryInfoCommon result for CgiLib.
 */
using System.Net;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// プリセット登録CGIの応答の解析（CgiLib.xml の Preset_Entry_Cgi_CapabilityCamera の analyser）。
    /// 正常応答なら登録成功、それ以外は失敗。
    /// </summary>
    public class PresetEntryCgiRetAnalyzer : ICgiRetAnalyzer
    {
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            PresetEntryInfoCommon info = new PresetEntryInfoCommon();
            // Only 200 OK succeeds; cgi and authenticationErr are not read, so an authentication
            // error counts as Fail.
            info.Result = (HttpStatusCode.OK == statusCode) ? PresetEntryResult.Success : PresetEntryResult.Fail;
            return info;
        }
    }
}
