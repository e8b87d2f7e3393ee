/*
 * Sends the Np1000 audio-status CGI for one ID through the shared CgiSender instance and returns
 * the response as a CameraAudioInfo, turning a WebException into a result whose Result is
 * Http_Error.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.CgiLib;
    using System.Net;

    /// <summary>
    /// 音声情報取得CGIを送信する処理
    /// </summary>
    public static class AudioStatusCgiSender
    {
        #region パブリックメソッド

        /// <summary>
        /// CGIを送信する
        /// </summary>
        /// <param name="cameraId">ユーザーＩＤ</param>
        /// <param name="connect">Http接続情報</param>
        /// <returns>カメラから返された音声情報</returns>
        public static CameraAudioInfo SendCgi(string cameraId, HttpConnection connect)
        {
            // CGIを送信（音声情報取得）
            CameraAudioInfo retAudioInfo = new CameraAudioInfo();

            try
            {
                APLog.Print("Np1000", APLog.LogLevel.Debug,
                "AudioStatusCgiSender.SendCgi()");

                // The setting name is Np1000_Status_Cgi, and its arguments are the caller's ID
                // followed by CgiSender.GetRandomValue. The returned object is cast to
                // CameraAudioInfo, so a result of any other type throws InvalidCastException.
                retAudioInfo = (CameraAudioInfo)CgiSender.Instance.CallCgi(
                    connect, "Np1000_Status_Cgi", new string[] { cameraId, CgiSender.GetRandomValue });

                return retAudioInfo;
            }
            catch (WebException ex)
            {
                // Only WebException is caught here, and it returns the initial object marked
                // Http_Error. Any other exception reaches the caller, which in
                // AudioStatusComponent is the polling loop's handler.
                APLog.Print("Np1000", APLog.LogLevel.Debug,
                "AudioStatusCgiSender.SendCgi() ★WebException ex=" + ex.Message);
                retAudioInfo.Result = CameraAudioResult.Http_Error;
                return retAudioInfo;
            }
        }
        #endregion
    }
}
