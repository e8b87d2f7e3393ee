/*
 * Fetches the recorder's latest status with one CGI call that sends the session UID and a random
 * value, and logs how long the call took. A WebException is caught and turned into a status object
 * marked StatusNotObtained, so callers check StatusResultInfo to detect a failed call. Other
 * exceptions pass to the caller.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Hd300.Definitions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// ステータスCGI送信クラス
    /// </summary>
    public static class StatusCgiSender
    {      
        /// <summary>
        /// ステータス情報を取得するメソッド
        /// </summary>
        /// <param name="recorderUId">ホスト機器UID</param>
        /// <param name="connect">HTTP接続情報クラス</param>
        /// <returns>取得成功:ステータス情報クラス、通信エラー:StatusNotObtainedを設定したステータス情報クラス</returns>
        public static StatusInfoData SendStatusCgi(string recorderUId,
                                                   HttpConnection connect)
        {
            APLog.Print("Hd300", APLog.LogLevel.Debug, "HD300 SendStatusCgi()");

            // 結果格納用クラス
            StatusInfoData statusInfoData = new StatusInfoData();

            try
            {
                // Environment.TickCount counts milliseconds; it is read before and after the call
                // to time it.
                int ticktime = System.Environment.TickCount;
                
                // ステータス情報HD310へCGI送信(最新のステータス情報を取得)
                statusInfoData = (StatusInfoData)CgiSender.Instance.CallCgi(
                    connect,
                    "HD300_Status_Cgi",   // CGI ID
                    new string[] { recorderUId, CgiSender.GetRandomValue }
                );

                int ticktimeEnd = System.Environment.TickCount;
                // The elapsed time is the difference of the two counts; for example, readings of
                // 1000 and 1250 log 250 ms.
                ticktime = ticktimeEnd - ticktime;
                APLog.Print("Hd300", APLog.LogLevel.Debug, "HD300 HD300_Status_Cgi End Time=" + ticktime);

                return statusInfoData;
            }
            catch (System.Net.WebException ex)
            {
                APLog.Print("Hd300", APLog.LogLevel.Debug, "HD300 Status.cgiキャッチ=" + ex.Message);

                // 通信エラーの場合

                // 戻り値判定用
                statusInfoData.StatusResultInfo = StatusResultInfo.StatusNotObtained;

                // The assignment inside the try did not complete, so this is the object created
                // before the call, with only its result field set to StatusNotObtained.
                return statusInfoData;
            }
        }
    }
}
