/*
 * Sends the audio-status CGI for one camera UID and turns failures into result codes. SendCgi
 * passes the UID and a random value to the shared CgiSender under the FishEyeCamera_Status_Cgi
 * entry and casts its reply to CameraAudioInfo. A WebException is mapped to a CameraAudioResult
 * through the errcode entry in its Data. Other exception types are not caught here and reach the
 * caller.
 */
using System;
using System.Net;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
	/// <summary>
	/// 音声状態取得CGI送信クラス
	/// </summary>
	public static class AudioStatusCgiSender
	{
        /// <summary>
        /// 機器CGI送信メソッド
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="connect">接続情報</param>
        /// <returns>カメラ音声情報</returns>
		public static CameraAudioInfo SendCgi(string cameraId, HttpConnection connect)
		{
			// The catch block fills and returns this fresh instance, because CallCgi threw before
			// the assignment could replace it.
			CameraAudioInfo audioInfo = new CameraAudioInfo();

			try
			{
				APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, "AudioStatusCgiSender.SendCgi()");
				audioInfo = (CameraAudioInfo)CgiSender.Instance.CallCgi(connect, "FishEyeCamera_Status_Cgi", new string[] { cameraId, CgiSender.GetRandomValue});

				return audioInfo;
			}
			catch (WebException ex)
			{
                APLog.Print("FishEyeCamera", APLog.LogLevel.DEBUG, $"AudioStatusCgiSender.SendCgi() ★WebException ex={ex.ToString()}");
                //エラー種別はDataに入れてあるのでそれを判定する
                if( true == ex?.Data.Contains("errcode") )
                {
                    // Codes 1, 2, 4 and 16 each map to their own result; for example errcode 16
                    // yields UIDNotExist. Code 3, any other unlisted code, or a WebException
                    // without errcode all yield Ng.
                    int error = (int)ex?.Data["errcode"];
                    //(1)UID 解放による共有制限タイムアウト
                    if (error == 1)
                    {
                        audioInfo.Result = CameraAudioResult.SharingRestrictionTimeout;
                    }
                    //(2)UID 送信権喪失によるタイムアウト
                    else if (error == 2)
                    {
                        audioInfo.Result = CameraAudioResult.TransmissionRightLossTimeout;
                    }
                    //(3)指定UID 占有状態検出不能のためエラー返却
                    else if (error == 4)
                    {
                        audioInfo.Result = CameraAudioResult.OccupancyStateDetectionImpossible;
                    }
                    //(4)指定UID が存在しないため未動作
                    else if (error == 16)
                    {
                        audioInfo.Result = CameraAudioResult.UIDNotExist;
                    }
                    else
                    {
                        //カメラ接続状態がわからないので、NG扱いとする
                        audioInfo.Result = CameraAudioResult.Ng;
                    }
                }
                else
                {
                    //(5)その他のエラー
                    audioInfo.Result = CameraAudioResult.Ng;
                }

				return audioInfo;
			}
		}
	}
}
