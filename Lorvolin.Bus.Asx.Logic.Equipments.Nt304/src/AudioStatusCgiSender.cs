/*
 * Sends the status CGI for one camera through the shared CgiSender and returns the result as a
 * CameraAudioInfo; a WebException is turned into a CameraAudioInfo whose Result names the failure.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
	/// <summary>
	///ステータス取得CGI送信クラス
	/// </summary>
    public static class AudioStatusCgiSender
	{
		/// <summary>
		/// ステータス取得CGIを送信する
		/// </summary>
		/// <param name="cameraId">カメラID</param>
        /// <param name="connect">Httpコネクション情報</param>
		/// <returns>取得ステータス情報</returns>
        public static CameraAudioInfo SendCgi( string cameraId, HttpConnection connect )
		{
            CameraAudioInfo audioInfo = new CameraAudioInfo();
			try
			{
                APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "AudioStatusCgiSender.SendCgi()");
				// Each call passes a fresh value from CgiSender.GetRandomValue, and the returned
				// object must be a CameraAudioInfo or the cast throws InvalidCastException.
				audioInfo = (CameraAudioInfo)CgiSender.Instance.CallCgi(
					connect,
					"Nt304_Status_Cgi",
					new string[] { cameraId, CgiSender.GetRandomValue }
					);

				return audioInfo;
			}
			catch (System.Net.WebException ex)
			{
                APLog.Print("Nt304", APLog.LogLevel.VERBOSE, "AudioStatusCgiSender.SendCgi() ex=" + ex.Message);
				// When CallCgi throws, audioInfo is still the fresh object created above. Codes 1,
				// 2, 4 and 16 map to specific certificate or HTTPS results, and any other code, or
				// a missing "errcode" entry, is reported as TimeOut. Exceptions other than
				// WebException propagate to the caller.
				if (ex.Data.Contains("errcode"))
				{
					int errCode = (int)ex.Data["errcode"];
					if (errCode == 1)
					{
						audioInfo.Result = CameraAudioResult.CertificateErr;
					}
					else if (errCode == 2)
					{
						audioInfo.Result = CameraAudioResult.CertificateErrExpiredDate;
					}
					else if (errCode == 4)
					{
						audioInfo.Result = CameraAudioResult.CertificateErrNameMismatch;
					}
					else if (errCode == 16)
					{
						audioInfo.Result = CameraAudioResult.HttpsConnectionRefused;
					}
					else
					{
						audioInfo.Result = CameraAudioResult.TimeOut;
					}
				}
				else
				{
					audioInfo.Result = CameraAudioResult.TimeOut;
				}
				return audioInfo;
			}
		}
	}
}
