/*
 * Sends a list of CGI requests to a device over a ProtocolHttp connection, one at a time, using
 * POST or GET for each according to a parallel list of methods. Successful responses are joined
 * together. The positions of failed requests are recorded so the caller can read them with
 * GetSendErrorCGI after the call. A failure does not stop the loop, and the returned code reflects
 * the last failing request, or DLL_OK when all succeed. CameraModel tests whether a type belongs
 * to the CameraBase family.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcSettingCtrl
{
    /// <summary>
    /// かんたん設定の CGI 送信：CGI 一覧を順に送り、失敗した CGI の番号を保持する
    /// </summary>
    public class AcSettingCtrl
    {
        /// <summary>送信エラーのエラークラス（AcSettingCtrl の範囲 25000～25999）</summary>
        private const int ERR_CLASS_SEND_CGI = 25000 + 1;

        /// <summary>
        /// Replaced with a new list at the start of every ExecCGIs call, so it only ever describes
        /// the most recent send.
        /// </summary>
        private List<int> m_SendErrorIndexes = new List<int>();

        /// <summary>
        /// CGI 一覧を送る。失敗した CGI があっても残りを送り、最後の失敗を返す。
        /// </summary>
        /// <param name="httpMethods">CGI ごとの HTTP メソッド（ProtocolHttp.HTTP_METHOD_CGIPOST / 0。足りなければ GET）</param>
        /// <param name="http">送信に使う HTTP 通信</param>
        /// <param name="cgiTable">送る CGI</param>
        /// <param name="bHttps">HTTPS で送るか</param>
        public int ExecCGIs(List<int> httpMethods, ProtocolHttp http, List<CGIText> cgiTable, bool bHttps)
        {
            // The joined responses are thrown away here; only the status code reaches the caller.
            string result = string.Empty;
            return ExecCGIs(httpMethods, http, cgiTable, ref result, bHttps);
        }

        /// <summary>
        /// CGI 一覧を送り、応答をつないで返す
        /// </summary>
        public int ExecCGIs(List<int> httpMethods, ProtocolHttp http, List<CGIText> cgiTable, ref string strResult, bool bHttps)
        {
            // Reset before the null check, so a call rejected for a null http still leaves an
            // empty error list.
            m_SendErrorIndexes = new List<int>();
            if (null == http)
            {
                return DeviceCtrl.MakeDllRetCode(ERR_CLASS_SEND_CGI, (int)DeviceCtrl.eErrCodeDll.DllBadParm);
            }
            int nRet = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            StringBuilder responses = new StringBuilder();
            if (null != cgiTable)
            {
                for (int i = 0; i < cgiTable.Count; i++)
                {
                    CGIText cgi = cgiTable[i];
                    // Methods are matched to CGIs by position, and a missing or short list gives
                    // method 0, which takes the GET branch. For example, three CGIs with methods
                    // {CGIPOST} send the first by POST and the other two by GET.
                    int method = (null != httpMethods && i < httpMethods.Count) ? httpMethods[i] : 0;
                    int nStatus = 0;
                    string strResponse = null;
                    int nHttpRet;
                    if (ProtocolHttp.HTTP_METHOD_CGIPOST == method)
                    {
                        nHttpRet = http.HttpPost(cgi.CGIName, cgi.CGIParm ?? string.Empty, ref nStatus, ref strResponse, bHttps);
                    }
                    else
                    {
                        // With no parameter string, the bare CGI name is sent rather than a path
                        // ending in "?".
                        string path = string.IsNullOrEmpty(cgi.CGIParm) ? cgi.CGIName : cgi.CGIName + "?" + cgi.CGIParm;
                        nHttpRet = http.HttpGet(path, ref nStatus, ref strResponse, bHttps);
                    }
                    if (http.IsSuccess(nHttpRet))
                    {
                        responses.Append(strResponse);
                    }
                    else
                    {
                        m_SendErrorIndexes.Add(i);
                        // Overwritten on each failure: if CGIs 1 and 3 fail, both indexes are kept
                        // but the code carries CGI 3's HTTP result.
                        nRet = DeviceCtrl.MakeDllRetCode(ERR_CLASS_SEND_CGI, nHttpRet);
                    }
                }
            }
            strResult = responses.ToString();
            return nRet;
        }

        /// <summary>最後の ExecCGIs で失敗した CGI の番号</summary>
        public void GetSendErrorCGI(ref List<int> sendErrorIndexes)
        {
            // Returns a copy, so the caller's list is not touched by the reset in the next
            // ExecCGIs call.
            sendErrorIndexes = new List<int>(m_SendErrorIndexes);
        }
    }

    /// <summary>
    /// かんたん設定のカメラの種類
    /// </summary>
    public static class CameraModel
    {
        /// <summary>
        /// 管理者の変更を SEND_CAMERA_CGI_NEW_ADMIN_* の項目でも送るカメラクラスか
        /// </summary>
        public static bool SendCameraCgiClassCheck(Type cameraType)
        {
            // A null type gives false; CameraBase itself or any type derived from it gives true.
            return null != cameraType && typeof(CameraBase).IsAssignableFrom(cameraType);
        }
    }
}
