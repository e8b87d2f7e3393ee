/*
 * Requests a recorder's Status.cgi through the shared CgiSender, returns the parsed status, and
 * logs how long the call took.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// Status.cgi要求クラス
    /// </summary>
    public static class StatusCgiSender
    {
        /// <summary>
        /// StatusCgi電文送信メソッド
        /// </summary>
        /// <param name="recorderUId">映像機器UId</param>
        /// <returns>StatusInfoData型:StatusCgi電文送信結果</returns>
        public static StatusInfoData SendStatusCgi( string recorderUId , HttpConnection connect )
        {
            APLog.Print("Asr500", APLog.LogLevel.Debug, "Asr500 SendStatusCgi()");
            // Default object that is handed back, marked Time_Out, when a WebException occurs.
            StatusInfoData recvStatus = new StatusInfoData();
            
            try
            {
                //CGI受信
                int starttime = Environment.TickCount;

                // The request is chosen by the name ASR500_Status_Cgi, and GetRandomValue is
                // passed as a method group. The result is cast to StatusInfoData, so any other
                // return type throws InvalidCastException, which is not caught here.
                recvStatus = (StatusInfoData)CgiSender.Instance.CallCgi(connect,
                                                                        "ASR500_Status_Cgi",
                                                                        recorderUId,
                                                                        CgiSender.GetRandomValue);

                // The TickCount difference gives elapsed milliseconds for the debug log.
                int endtime = Environment.TickCount - starttime;
                APLog.Print("Asr500", APLog.LogLevel.Debug, "Asr500 Asr500_Status_Cgi End Time=" + endtime.ToString());
                return recvStatus;
            }
            catch (System.Net.WebException wex)
            {
                APLog.Print("Asr500", APLog.LogLevel.Debug, "Asr500 Status.cgiキャッチ=" + wex.Message);
                // Any WebException, whatever its cause, is reported as Time_Out; other exceptions
                // propagate to the caller.
                recvStatus.StatusResultInfo = StatusResultInfo.Time_Out;
                return recvStatus;
            }
        }
    }
}
