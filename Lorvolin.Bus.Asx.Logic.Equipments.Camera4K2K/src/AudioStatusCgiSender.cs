/*
 * Fetches one camera's audio status by calling the status CGI through CgiSender and returns the
 * resulting CameraAudioInfo, turning a WebException into a ServerAccessFailure result.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
	public static class AudioStatusCgiSender
	{
		public static CameraAudioInfo SendCgi(string cameraId, HttpConnection connect)
		{
			CameraAudioInfo cameraAudioInfo = new CameraAudioInfo();
			try
			{
				APLog.Print("Camera4K2K", APLog.LogLevel.Info, "AudioStatusCgiSender.SendCgi()");
				cameraAudioInfo = (CameraAudioInfo)CgiSender.Instance.CallCgi(connect, "Camera4K2K_Status_Cgi", new string[]
				{
					cameraId,
					CgiSender.GetRandomValue
				});
			}
			catch (WebException ex)
			{
				APLog.Print("Camera4K2K", APLog.LogLevel.Info, "AudioStatusCgiSender.SendCgi() ★WebException ex=" + ex);
				// The assignment from CallCgi did not happen, so this marks the empty object
				// created at the start. Other exception types are not caught here.
				cameraAudioInfo.Result = CameraAudioResult.ServerAccessFailure;
			}
			return cameraAudioInfo;
		}
	}
}
