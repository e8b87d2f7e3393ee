/*
 * Sends one status CGI for a recorder UID over the given connection and returns the StatusInfoData
 * the CGI framework produces. Any WebException is logged and turned into a result marked
 * TimeoutErr, while other exceptions propagate.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// CGI情報送信クラス
    /// </summary>
    /// <remarks>
    /// Command.Status_Cgiで使用するCGIを送出します。<br/>
    /// </remarks>
    public static class StatusCgiSender
    {
        /// <summary>
        /// ステータス取得のためのCGIを送出します。
        /// </summary>
        /// <param name="recorderUId">UID</param>
        /// <returns>ステータス取得結果</returns>
        public static StatusInfoData SendStatusCgi(string recorderUId, HttpConnection connect)
        {
            //返却用の情報
            StatusInfoData response = new StatusInfoData();

            try
            {
                APLog.Print("Nd400", APLog.LogLevel.CONTROL, "StatusCgiSender.SendStatusCgi()");
                // The random value fills the last argument, matching the convention the search
                // CGIs use.
                String[] cgiArgu = { recorderUId, CgiSender.GetRandomValue };
                response = (StatusInfoData)CgiSender.Instance.CallCgi(connect, "ND400_Status_Cgi", cgiArgu);
                return response;

            }
            catch (System.Net.WebException ex)
            {
                APLog.Print("Nd400", APLog.LogLevel.CONTROL,
                    "StatusCgiSender.SendStatusCgi() ★WebException ex=" + ex.Message);
                // Every WebException, not only a timeout, is reported as TimeoutErr on an
                // otherwise empty result.
                response.StatusResultInfo = StatusResultInfo.TimeoutErr;
                return response;
            }
        }
    }
}
