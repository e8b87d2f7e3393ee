/*
 * Sends the audio-status CGI for one camera and turns network failures into a CameraAudioInfo
 * result code instead of an exception. Only WebException is caught, so other exceptions reach the
 * caller.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
	using Lorvolin.Bus.Asx.FW.APLogLib;
	using Lorvolin.Bus.Asx.FW.CgiLib;
    using System;
    using System.Net;

	/// <summary>
    /// カメラ音声ステータスCGI送信クラス
	/// </summary>
    public static class AudioStatusCgiSender
	{
		/// <summary>
		/// カメラ音声ステータスCGI送信処理
		/// </summary>
        /// <param name="cameraId">カメラUID</param>
		/// <param name="connect">コネクションクラス</param>
		/// <returns>カメラ音声ステータスCGIのレスポンスデータ</returns>
        public static CameraAudioInfo SendCgi(string cameraId, HttpConnection connect)
		{
            // This is the default object returned from the catch block. The try path replaces it
            // with whatever CallCgi returns, which is null if CallCgi returns null.
            CameraAudioInfo status = new CameraAudioInfo();

			try
			{
                APLog.Print("CapabilityCamera", APLog.LogLevel.INFO, "AudioStatusCgiSender.SendCgi()");
                status = (CameraAudioInfo)CgiSender.Instance.CallCgi(connect, "CapabilityCamera_Status_Cgi", cameraId, CgiSender.GetRandomValue);
                return status;
			}
			catch (WebException ex)
			{
                APLog.Print("CapabilityCamera", APLog.LogLevel.INFO, "AudioStatusCgiSender.SendCgi() ★WebException ex=" + ex.ToString());
                // The errcode entry in the exception's Data picks a certificate or HTTPS result.
                // If the entry is absent, or is not one of the four codes, the result is Timeout.
                if (true == ex?.Data.Contains("errcode"))
                {
                    // The cast unboxes, so the stored value must be a boxed int.
                    int errCode = (int)ex?.Data["errcode"];
                    switch (errCode)
                    {
                        // Codes 0x1, 0x2, 0x4 and 0x10 are matched as single values, so a combined
                        // code such as 0x3 falls to the default case.
                        case 0x1:
                            status.Result = CameraAudioResult.CertificateErr;
                            break;
                        case 0x2:
                            status.Result = CameraAudioResult.CertificateErrExpiredDate;
                            break;
                        case 0x4:
                            status.Result = CameraAudioResult.CertificateErrNameMismatch;
                            break;
                        case 0x10:
                            status.Result = CameraAudioResult.HttpsConnectionRefused;
                            break;
                        default:
                            status.Result = CameraAudioResult.Timeout;
                            break;
                    }
                }
                else
                {
                    status.Result = CameraAudioResult.Timeout;
                }

                return status;
			}
		}
	}
}
