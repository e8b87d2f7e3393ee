/*
 * Sends the camera's audio-status CGI through the shared CgiSender and returns the parsed
 * CameraAudioInfo. The request "FixedCamera_Status_Cgi" receives the camera ID and a random value
 * as arguments. A WebException is logged and turned into a result whose Result is CguNoExist.
 * Other exceptions, including a failed cast, reach the caller.
 */
using System;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FixedCamera
{
    /// <summary>
    /// カメラの音声ステータスCGI を送信するクラスです。
    /// </summary>
    public static class AudioStatusCgiSender
    {
        
        /// <summary>
        /// 音声ステータスCGI の送信を行います。
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        public static CameraAudioInfo SendCgi(String cameraId, HttpConnection connect)
        {
            CameraAudioInfo info;
            try
            {
                APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "AudioStatusCgiSender.SendCgi()");
                info = (CameraAudioInfo)CgiSender.Instance.CallCgi(connect, "FixedCamera_Status_Cgi", new String[] { cameraId, CgiSender.GetRandomValue });
                return info;
            }
            catch (System.Net.WebException ex)
            {
                APLog.Print("FixedCamera", APLog.LogLevel.Debug1, "AudioStatusCgiSender.SendCgi() ★WebException ex=" + ex.ToString());
                info = new CameraAudioInfo();
                // CguNoExist separates a failed HTTP exchange from CguError, which the analyzer
                // uses for a response it could not read.
                info.Result = CameraAudioResult.CguNoExist;
                return info;
            }
        }
    }
}
