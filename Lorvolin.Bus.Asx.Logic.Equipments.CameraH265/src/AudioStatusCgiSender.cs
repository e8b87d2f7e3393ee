/*
 * Sends the camera's status CGI for a logged-on uid and returns the result cast to
 * CameraAudioInfo, the type AudioStatusCgiRetAnalyzer builds. A WebException is logged and turned
 * into a Timeout result; any other exception reaches the caller.
 */
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>ステータスCGISender</summary>
    /// <remarks>
    /// ステータス情報取得を送出するクラス
    /// </remarks> 
    public static class AudioStatusCgiSender
    {
        /// <summary>
        /// カメラの音声送受信状態を取得・設定するCGIを送出する
        /// </summary>
        /// <param name="cameraId">ネットワークカメラからログオンで取得したuid</param> 
        /// <param name="connect">HTTPコネクション</param> 
        /// <returns>音声送受信状態</returns>
        public static CameraAudioInfo SendCgi(string cameraId, HttpConnection connect)
        {
            // Created up front so the WebException handler has an object to mark Timeout when
            // CallCgi throws before assigning; a null returned by CallCgi is passed back as is.
            CameraAudioInfo ret = new CameraAudioInfo();
            try
            {
                APLog.Print("CameraH265", APLog.LogLevel.DEBUG, "AudioStatusCgiSender.SendCgi()");
                // CGI送信
                ret = (CameraAudioInfo)CgiSender.Instance.CallCgi(connect, "CameraH265_Status_Cgi", cameraId, CgiSender.GetRandomValue);

                return ret;
            }
            catch (System.Net.WebException ex)
            {
                APLog.Print("CameraH265", APLog.LogLevel.DEBUG, "AudioStatusCgiSender.SendCgi() ★WebException ex=" + ex.ToString());
                ret.Result = CameraAudioResult.Timeout;

                return ret;
            }
        }
    }
}
