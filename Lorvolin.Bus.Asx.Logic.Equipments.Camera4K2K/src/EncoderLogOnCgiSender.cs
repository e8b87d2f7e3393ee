/*
 * Sends a logon CGI request to a camera encoder over HTTP and turns the reply into a LogOnInfo.
 * SendCgi builds one HttpConnection, then picks the CGI name and codec parameter from the image
 * format. JPEG sends one request and derives a resolution through ChangeJpegResolution. H.264 and
 * H.265 either send one request for a fixed stream or, in automatic mode, try candidate streams
 * chosen from the screen count, quoridor type and layout until one does not report a stream-type
 * mismatch. SendCgi writes the chosen stream number back into the caller's EncoderChInfo, and
 * CheckRetry adds a retry suffix to every CGI name while automatic retry is active. LogOnInfo is
 * the mutable result record, and CameraDataClear resets it to defaults.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using System;
using System.Collections.Generic;
using System.Net;
using System.Security;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{
	/// <summary>
	/// 端末ログオンCGI発行クラスです。
	/// </summary>
    public static class EncoderLogOnCgiSender
    {
        /// <summary>
		/// 自動リトライ中か否かの状態を表します。<br />
		/// 自動リトライ中の場合はリトライの為のダミーCGIを発行します。
		/// </summary>
		public enum RetryState
        {
            /// <summary>
            /// 自動リトライ中の場合
            /// </summary>
            DuringRetry = 0,

            /// <summary>
            /// 自動リトライ中でない場合
            /// </summary>
            NotRetry = 1
        }
        /// <summary>
		/// VCodec H.264 1のパラメータです。
		/// </summary>
		private static readonly string VCODEC_H264_1 = "h264";

		/// <summary>
		/// VCodec H.264 2のパラメータです。
		/// </summary>
		private static readonly string VCODEC_H264_2 = "h264_2";

		/// <summary>
		/// VCodec H.264 3のパラメータです。
		/// </summary>
		private static readonly string VCODEC_H264_3 = "h264_3";

		/// <summary>
		/// VCodec H.264 4のパラメータです。
		/// </summary>
		private static readonly string VCODEC_H264_4 = "h264_4";

        /// <summary>
        /// VCodec H.265 1のパラメータです。
        /// </summary>
        private static readonly string VCODEC_H265_1 = "h265";

        /// <summary>
        /// VCodec H.265 2のパラメータです。
        /// </summary>
        private static readonly string VCODEC_H265_2 = "h265_2";

        /// <summary>
        /// VCodec H.265 3のパラメータです。
        /// </summary>
        private static readonly string VCODEC_H265_3 = "h265_3";

        /// <summary>
        /// VCodec H.265 4のパラメータです。
        /// </summary>
        private static readonly string VCODEC_H265_4 = "h265_4";
        /// <summary>
		/// VCodec Jpegのパラメータです。
		/// </summary>
		private static readonly string VCODEC_JPEG = "jpeg";

		/// <summary>
		/// Cgi名称 （JPEG or MPEG)
		/// </summary>
		private const string CGI_NAME_MPEG_OR_JPEG = "Camera4K2KMpegJpeg_Getuid_Cgi";

		/// <summary>
		/// Cgi名称 （H264）
		/// </summary>
		private const string CGI_NAME_MPEG_OR_H264 = "Camera4K2KMpegH264_Getuid_Cgi";

		/// <summary>
		/// 自動リトライ時のリトライを表すCGI名称を表します。
		/// </summary>
		private static readonly string RETRY_CGI_NAME = "_Retry";

		/// <summary>
		/// 端末ログオンCGI発行処理を行う
		/// </summary>
		/// <param name="layout">
		/// 画面分割のレイアウト種別
		/// </param>
		/// <param name="quoridorType"></param>
		/// <param name="retry">自動リトライ中か否かの状態<br />
		/// DuringRetry: 自動リトライ中<br />
		/// NotRetry: 自動リトライ中でない
		/// </param>
		/// <param name="hostName"></param>
		/// <param name="httpPort"></param>
		/// <param name="userName"></param>
		/// <param name="password"></param>
		/// <param name="cameraImageFormat"></param>
		/// <param name="cameraResolution"></param>
		/// <param name="streamType"></param>
		/// <param name="encoderChannel"></param>
		/// <param name="proxyName"></param>
		/// <param name="proxyPort"></param>
		/// <param name="proxySetting"></param>
		/// <param name="fourStreamMode"></param>
		/// <param name="screenNumber"></param>
		/// <param name="dispCatalogName"></param>
		/// <param name="version"></param>
		/// <param name="encoderInfo"></param>
		/// <returns>ログオン要求の結果を表す ログオン情報</returns>
		public static LogOnInfo SendCgi
			(
			EncoderLogOnCgiSender.RetryState retry,
			string hostName,
			int httpPort,
			string userName,
			System.Security.SecureString password,
			int cameraImageFormat,
			ResolutionType cameraResolution,
			int streamType,
			int encoderChannel,
			string proxyName,
			int proxyPort,
			bool proxySetting,
			int fourStreamMode,
			int screenNumber,
			string dispCatalogName,
			string version,
			EncoderChInfo encoderInfo,
			Lorvolin.Bus.Asx.FW.Equipments.AreaLayoutType layout,
			bool ssl,
			Lorvolin.Bus.Asx.FW.Equipments.AreaQuoridorType quoridorType,
			Lorvolin.Bus.Asx.FW.CgiLib.HttpConnection.AuthenticationType authentication
			)
		{
			// Entry trace at INFO level; it records only the method name, not any argument value.
			APLog.Print(
				"Camera4K2K",
				APLog.LogLevel.INFO,
				"EncoderLogOnCgiSender.SendCgi()"
				);

			// CGIレスポンスデータ解析
			LogOnInfo logOnInfo = new LogOnInfo();

			// CGI名称
			string cgiName = string.Empty;

			// -- ch=X付加
			string streamchannel_str = "";
			// The channel suffix is built once and appended to every codec parameter sent below,
			// whatever the format. It is added only when fourStreamMode is 1 and BaseStreamType
			// minus 1 equals 1, that is when BaseStreamType is 2; otherwise it stays empty and the
			// bare codec name is sent. encoderInfo is dereferenced here, before the try block, so
			// it must not be null.
			if(fourStreamMode==1 && encoderInfo.BaseStreamType-1==1)
			{
				// Example: encoderChannel 2 gives "&ch=2", so the JPEG parameter becomes
				// "jpeg&ch=2" and the first H.264 parameter becomes "h264&ch=2".
				streamchannel_str += "&ch="+encoderChannel.ToString();
			}

			// Only WebException is caught below. ArgumentException for an unsupported format,
			// screen count or stream type reaches the caller, as does any other exception from the
			// connection, the CgiSender call or the cast of its reply.
			try
			{
				// HTTP通信接続
				HttpConnection conParam = new HttpConnection(
                    hostName,
                    httpPort
                    ,proxyName
                    ,proxyPort
                    ,proxySetting
                    ,userName
                    ,password
                    ,ssl
					,authentication);

				// 画像フォーマット別にCGIを発行する
				switch (cameraImageFormat)
				{
					// In this switch, image format 1 is JPEG, 3 is H.264 and 5 is H.265; any other
					// value throws before a request is sent.
					case 1:
						// JPEG
						cgiName = CheckRetry(CGI_NAME_MPEG_OR_JPEG, retry);
						// Every CGI call in this method passes two arguments: the codec parameter
						// with any channel suffix, and CgiSender.GetRandomValue. The reply is cast
						// to LogOnInfo and replaces the empty instance created above.
						logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi
											   (
											   conParam,
											   cgiName,
											   new string[]
											   {
											   VCODEC_JPEG + streamchannel_str, 
											   CgiSender.GetRandomValue
											   }
											   );
						// The resolution is derived only after an Ok logon. For any other result,
						// Resolution keeps whatever the returned object holds.
						if (logOnInfo.Result == LogOnResult.Ok)
						{
							// The value comes from the configured camera resolution, the screen
							// count, the layout and the quoridor type, as mapped by
							// ChangeJpegResolution.
							logOnInfo.Resolution = ChangeJpegResolution(
								cameraResolution,
								screenNumber,
								logOnInfo.ImageCaptureMode,
								dispCatalogName,
								version,
								layout,
								quoridorType
							);
						}
						// The JPEG path leaves encoderInfo.StreamType untouched.
						break;
					// H.264: BaseStreamType 1 selects the automatic stream choice below. Values 2
					// to 5 name a fixed stream and map to h264, h264_2, h264_3 and h264_4 in that
					// order.
					case 3:
						// MPEG(H.264)
						#region 自動制御モードの場合
						if (encoderInfo.BaseStreamType == 1)
						{
							// Maps each candidate codec parameter to the stream number written
							// into encoderInfo.StreamType when that candidate is tried. Candidates
							// are added from the highest stream number down, and every list ends
							// with h264 as stream 2. No case adds the same key twice, so Add never
							// throws for a duplicate key.
							Dictionary<string, int> candidateDictionary = new Dictionary<string, int>();

							// The screen count picks the candidates. Counts not listed, for
							// example 8 or 11, throw ArgumentException before any request is sent.
							switch (screenNumber)
							{
								// One or two screens use only the first stream.
								case 1:
								case 2:
									candidateDictionary.Add(VCODEC_H264_1, 2);
									break;
								case 3:
									// With three screens, the PipRight1Big_2_quoridor type or the
									// Mosaic layout uses only h264. Any other combination tries
									// h264_3, then h264_2, then h264.
									switch (quoridorType)
									{
										case FW.Equipments.AreaQuoridorType.PipRight1Big_2_quoridor:
											candidateDictionary.Add(VCODEC_H264_1, 2);
											break;
										default:
											{
												if (layout == FW.Equipments.AreaLayoutType.Mosaic)
												{
													candidateDictionary.Add(VCODEC_H264_1, 2);
												}
												else
												{
													candidateDictionary.Add(VCODEC_H264_3, 4);
													candidateDictionary.Add(VCODEC_H264_2, 3);
													candidateDictionary.Add(VCODEC_H264_1, 2);
												}
											}
											break;
									}
									break;
								// Four screens try h264_2 (stream 3) first, then h264 (stream 2).
								case 4:
									candidateDictionary.Add(VCODEC_H264_2, 3);
									candidateDictionary.Add(VCODEC_H264_1, 2);
									break;
								// Grids of 9 to 25 screens try streams 4, 3 and 2 in that order.
								case 9:
								case 12:
								case 16:
								case 25:
									candidateDictionary.Add(VCODEC_H264_3, 4);
									candidateDictionary.Add(VCODEC_H264_2, 3);
									candidateDictionary.Add(VCODEC_H264_1, 2);
									break;
								// Grids of 36 to 64 screens start with h264_4 (stream 5) instead
								// of h264_3, then fall back to streams 3 and 2.
								case 36:
								case 49:
								case 64:
									candidateDictionary.Add(VCODEC_H264_4, 5);
									candidateDictionary.Add(VCODEC_H264_2, 3);
									candidateDictionary.Add(VCODEC_H264_1, 2);
									break;
								// Five screens: PipRight1Big_2_quoridor uses only h264; any other
								// type tries the three-stream list whatever the layout.
								case 5:
									switch (quoridorType)
									{
										case FW.Equipments.AreaQuoridorType.PipRight1Big_2_quoridor:
											candidateDictionary.Add(VCODEC_H264_1, 2);
											break;
										default:
											candidateDictionary.Add(VCODEC_H264_3, 4);
											candidateDictionary.Add(VCODEC_H264_2, 3);
											candidateDictionary.Add(VCODEC_H264_1, 2);
											break;
									}
									break;
								// Six screens always get at least two candidates.
								// PipRight1Big_2_quoridor tries h264_2 then h264; other types try
								// the three-stream list.
								case 6:
									switch (quoridorType)
									{
										case FW.Equipments.AreaQuoridorType.PipRight1Big_2_quoridor:
											candidateDictionary.Add(VCODEC_H264_2, 3);
											candidateDictionary.Add(VCODEC_H264_1, 2);
											break;
										default:
											candidateDictionary.Add(VCODEC_H264_3, 4);
											candidateDictionary.Add(VCODEC_H264_2, 3);
											candidateDictionary.Add(VCODEC_H264_1, 2);
											break;
									}
									break;
								// Seven screens: PipRight1Big_2_quoridor uses only h264. Otherwise
								// Mosaic tries h264_2 then h264, and other layouts try the
								// three-stream list.
								case 7:
									switch (quoridorType)
									{
										case FW.Equipments.AreaQuoridorType.PipRight1Big_2_quoridor:
											candidateDictionary.Add(VCODEC_H264_1, 2);
											break;
										default:
											if (layout == FW.Equipments.AreaLayoutType.Mosaic)
											{
												candidateDictionary.Add(VCODEC_H264_2, 3);
												candidateDictionary.Add(VCODEC_H264_1, 2);
											}
											else
											{
												candidateDictionary.Add(VCODEC_H264_3, 4);
												candidateDictionary.Add(VCODEC_H264_2, 3);
												candidateDictionary.Add(VCODEC_H264_1, 2);
											}
											break;
									}
									break;
								// 10 and 13 screens ignore quoridorType. Mosaic tries streams 3
								// and 2; other layouts try streams 4, 3 and 2.
								case 10:
								case 13:
									if (layout == FW.Equipments.AreaLayoutType.Mosaic)
									{
										candidateDictionary.Add(VCODEC_H264_2, 3);
										candidateDictionary.Add(VCODEC_H264_1, 2);
									}
									else
									{
										candidateDictionary.Add(VCODEC_H264_3, 4);
										candidateDictionary.Add(VCODEC_H264_2, 3);
										candidateDictionary.Add(VCODEC_H264_1, 2);
									}
									break;
								default:
									throw new ArgumentException("screenNumber");
							}

							// Sends one CGI request per candidate, in the dictionary's enumeration
							// order. It stops at the first reply whose result is anything but
							// StreamTypeMismatchError, whether Ok or another error. Example: four
							// screens, the camera rejects h264_2 with a mismatch and accepts h264.
							// That makes two requests, StreamType ends at 2, and the returned
							// Result comes from the second reply.
							foreach (KeyValuePair<string, int> pair in candidateDictionary)
							{
								// The CGI name is the same for every candidate; only the codec
								// parameter changes from one request to the next.
								cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
								logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi
										   (
											   conParam,
											   cgiName,
											   new string[]
												{
													pair.Key + streamchannel_str, 
													CgiSender.GetRandomValue
												}
											   );

								// StreamType is written before the result is checked, so it holds
								// the candidate of the last reply received. If every candidate
								// reports a mismatch, StreamType ends at 2 (h264) and the mismatch
								// result is returned.
								encoderInfo.StreamType = pair.Value;

								if (logOnInfo.Result != LogOnResult.StreamTypeMismatchError)
								{
									break;
								}
							}
							// Leaves the format switch after the automatic path, so the
							// fixed-stream switch below runs only when BaseStreamType is not 1.
							break;
						}
						#endregion
						// Fixed stream: one request, and StreamType is set to the same number as
						// BaseStreamType (2 to 5). Any BaseStreamType outside 1 to 5 throws
						// ArgumentException without sending a request.
						switch (encoderInfo.BaseStreamType)
						{
							case 2:
								cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
								logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi
													(
														conParam,
														cgiName,
														new string[]
														{
													VCODEC_H264_1 + streamchannel_str, 
													CgiSender.GetRandomValue
														}
													);
								// Unlike the automatic path, StreamType is set here whatever
								// result the reply carries.
								encoderInfo.StreamType = 2;
								break;
							case 3:
								cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
								logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi
													(
														conParam,
														cgiName,
														new string[]
														{
													VCODEC_H264_2 + streamchannel_str, 
													CgiSender.GetRandomValue
														}
													);
								encoderInfo.StreamType = 3;
								break;
							case 4:
								cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
								logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi
													(
														conParam,
														cgiName,
														new string[]
														{
													VCODEC_H264_3 + streamchannel_str, 
													CgiSender.GetRandomValue
														}
													);
								encoderInfo.StreamType = 4;
								break;
							case 5:
								cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
								logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi
													(
														conParam,
														cgiName,
														new string[]
														{
													VCODEC_H264_4 + streamchannel_str, 
													CgiSender.GetRandomValue
														}
													);
								encoderInfo.StreamType = 5;
								break;
							default:
								throw new ArgumentException("streamType");
						}
						break;
                    // H.265 repeats the H.264 logic case for case, with h265 parameters in place
                    // of the h264 ones and the same stream numbers 2 to 5. It sends the same CGI
                    // name that the H.264 branch uses.
                    case 5:
                        // MPEG265
                        #region 自動制御モードの場合
                        if (encoderInfo.BaseStreamType == 1)
                        {
                            // Same candidate table as the H.264 branch: highest stream first,
                            // always ending with h265 as stream 2.
                            Dictionary<string, int> candidateDictionary = new Dictionary<string, int>();

                            // Screen counts not listed below throw ArgumentException before any
                            // request, as in the H.264 branch.
                            switch (screenNumber)
                            {
                                case 1:
                                case 2:
                                    candidateDictionary.Add(VCODEC_H265_1, 2);
                                    break;
                                case 3:
                                    switch (quoridorType)
                                    {
                                        case FW.Equipments.AreaQuoridorType.PipRight1Big_2_quoridor:
                                            candidateDictionary.Add(VCODEC_H265_1, 2);
                                            break;
                                        default:
                                            {
                                                if (layout == FW.Equipments.AreaLayoutType.Mosaic)
                                                {
                                                    candidateDictionary.Add(VCODEC_H265_1, 2);
                                                }
                                                else
                                                {
                                                    candidateDictionary.Add(VCODEC_H265_3, 4);
                                                    candidateDictionary.Add(VCODEC_H265_2, 3);
                                                    candidateDictionary.Add(VCODEC_H265_1, 2);
                                                }
                                            }
                                            break;
                                    }
                                    break;
                                case 4:
                                    candidateDictionary.Add(VCODEC_H265_2, 3);
                                    candidateDictionary.Add(VCODEC_H265_1, 2);
                                    break;
                                case 9:
                                case 12:
                                case 16:
                                case 25:
                                    // Example: 16 screens in automatic mode try h265_3 (4), then
                                    // h265_2 (3), then h265 (2), stopping at the first reply that
                                    // is not a stream-type mismatch.
                                    candidateDictionary.Add(VCODEC_H265_3, 4);
                                    candidateDictionary.Add(VCODEC_H265_2, 3);
                                    candidateDictionary.Add(VCODEC_H265_1, 2);
                                    break;
                                case 36:
                                case 49:
                                case 64:
                                    candidateDictionary.Add(VCODEC_H265_4, 5);
                                    candidateDictionary.Add(VCODEC_H265_2, 3);
                                    candidateDictionary.Add(VCODEC_H265_1, 2);
                                    break;
                                case 5:
                                    switch (quoridorType)
                                    {
                                        case FW.Equipments.AreaQuoridorType.PipRight1Big_2_quoridor:
                                            candidateDictionary.Add(VCODEC_H265_1, 2);
                                            break;
                                        default:
                                            candidateDictionary.Add(VCODEC_H265_3, 4);
                                            candidateDictionary.Add(VCODEC_H265_2, 3);
                                            candidateDictionary.Add(VCODEC_H265_1, 2);
                                            break;
                                    }
                                    break;
                                case 6:
                                    switch (quoridorType)
                                    {
                                        case FW.Equipments.AreaQuoridorType.PipRight1Big_2_quoridor:
                                            candidateDictionary.Add(VCODEC_H265_2, 3);
                                            candidateDictionary.Add(VCODEC_H265_1, 2);
                                            break;
                                        default:
                                            candidateDictionary.Add(VCODEC_H265_3, 4);
                                            candidateDictionary.Add(VCODEC_H265_2, 3);
                                            candidateDictionary.Add(VCODEC_H265_1, 2);
                                            break;
                                    }
                                    break;
                                case 7:
                                    switch (quoridorType)
                                    {
                                        case FW.Equipments.AreaQuoridorType.PipRight1Big_2_quoridor:
                                            candidateDictionary.Add(VCODEC_H265_1, 2);
                                            break;
                                        default:
                                            if (layout == FW.Equipments.AreaLayoutType.Mosaic)
                                            {
                                                candidateDictionary.Add(VCODEC_H265_2, 3);
                                                candidateDictionary.Add(VCODEC_H265_1, 2);
                                            }
                                            else
                                            {
                                                candidateDictionary.Add(VCODEC_H265_3, 4);
                                                candidateDictionary.Add(VCODEC_H265_2, 3);
                                                candidateDictionary.Add(VCODEC_H265_1, 2);
                                            }
                                            break;
                                    }
                                    break;
                                case 10:
                                case 13:
                                    if (layout == FW.Equipments.AreaLayoutType.Mosaic)
                                    {
                                        candidateDictionary.Add(VCODEC_H265_2, 3);
                                        candidateDictionary.Add(VCODEC_H265_1, 2);
                                    }
                                    else
                                    {
                                        candidateDictionary.Add(VCODEC_H265_3, 4);
                                        candidateDictionary.Add(VCODEC_H265_2, 3);
                                        candidateDictionary.Add(VCODEC_H265_1, 2);
                                    }
                                    break;
                                default:
                                    throw new ArgumentException("screenNumber");
                            }

                            // Same fallback loop as for H.264: stop at the first reply that is not
                            // StreamTypeMismatchError, with StreamType set to the candidate just
                            // tried.
                            foreach (KeyValuePair<string, int> pair in candidateDictionary)
                            {
                                cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                                logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi
                                           (
                                               conParam,
                                               cgiName,
                                               new string[]
                                                {
                                                    pair.Key + streamchannel_str, 
                                                    CgiSender.GetRandomValue
                                                }
                                           );

                                encoderInfo.StreamType = pair.Value;

                                if (logOnInfo.Result != LogOnResult.StreamTypeMismatchError)
                                {
                                    break;
                                }
                            }
                            // Skips the fixed-stream switch below once the automatic path has run.
                            break;
                            }
                        #endregion
                        // Fixed H.265 stream: BaseStreamType 2, 3, 4 or 5 selects h265, h265_2,
                        // h265_3 or h265_4 and is copied into StreamType.
                        switch (encoderInfo.BaseStreamType)
                        {
                            case 2:
                                cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                                logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi
                                                    (
                                                        conParam,
                                                        cgiName,
                                                        new string[]
                                                        {
                                                    VCODEC_H265_1 + streamchannel_str, 
                                                    CgiSender.GetRandomValue
                                                        }
                                                    );
                                encoderInfo.StreamType = 2;
                                break;
                            case 3:
                                cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                                logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi
                                                    (
                                                        conParam,
                                                        cgiName,
                                                        new string[]
                                                        {
                                                    VCODEC_H265_2 + streamchannel_str, 
                                                    CgiSender.GetRandomValue
                                                        }
                                                    );
                                encoderInfo.StreamType = 3;
                                break;
                            case 4:
                                cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                                logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi
                                                    (
                                                        conParam,
                                                        cgiName,
                                                        new string[]
                                                        {
                                                    VCODEC_H265_3 + streamchannel_str, 
                                                    CgiSender.GetRandomValue
                                                        }
                                                    );
                                encoderInfo.StreamType = 4;
                                break;
                            case 5:
                                cgiName = CheckRetry(CGI_NAME_MPEG_OR_H264, retry);
                                logOnInfo = (LogOnInfo)CgiSender.Instance.CallCgi
                                                    (
                                                        conParam,
                                                        cgiName,
                                                        new string[]
                                                        {
                                                    VCODEC_H265_4 + streamchannel_str, 
                                                    CgiSender.GetRandomValue
                                                        }
                                                    );
                                encoderInfo.StreamType = 5;
                                break;
                            default:
                                throw new ArgumentException("streamType");
                        }
                        break;
                    // Reached for any image format other than 1, 3 or 5. The connection object has
                    // been built, but no request has been sent.
                    default:
						throw new ArgumentException("cameraImageFormat");
				}

				// Check applied to every format: an Ok logon becomes FourStreamModeError when the
				// camera's cropping state and the four-stream mode disagree. Results other than Ok
				// pass through unchanged.
				if (logOnInfo.Result == LogOnResult.Ok)
				{
					// Cropping enabled requires fourStreamMode 1. Example: ModeCrop with
					// fourStreamMode 0 gives FourStreamModeError.
					if (logOnInfo.ImageCaptureMode == ImageCapture.ModeCrop)
					{
						if (fourStreamMode != 1)
						{
							logOnInfo.Result = LogOnResult.FourStreamModeError;
						}
					}
					else
					{
						// Any capture mode other than ModeCrop, including None, requires
						// fourStreamMode to differ from 1. Example: None with fourStreamMode 1
						// gives FourStreamModeError.
						if (fourStreamMode == 1)
						{
							logOnInfo.Result = LogOnResult.FourStreamModeError;
						}
					}
				}

				// On the JPEG path, the returned object also carries the derived Resolution, which
				// stays set even when Result has just been changed to FourStreamModeError.
				return logOnInfo;
			}
			catch (WebException webEx)
			{
				// A WebException from any request, including one partway through the candidate
				// loop, is logged with its message and reported as a Timeout result instead of
				// being thrown.
				APLog.Print(
					"Camera4K2K",
					APLog.LogLevel.INFO,
					"EncoderLogOnCgiSender.SendCgi() ★WebException ex=" + webEx.Message
					);
				// logOnInfo still holds the last reply received before the failure, or the default
				// instance if none arrived, so the caller should rely only on Result.
				// encoderInfo.StreamType may already hold the candidate of an earlier reply.
				logOnInfo.Result = LogOnResult.Timeout;
				return logOnInfo;
			}
		}

		/// <summary>
		/// 自動リトライ時のダミーCGIを表す名称に変換するメソッドです。
		/// </summary>
		/// <param name="cgiName">CGIのベースとなる名称</param>
		/// <param name="retryState">
		/// 自動リトライ中か否かの状態<br />
		/// DuringRetry: 自動リトライ中<br />
		/// NotRetry: 自動リトライ中でない
		/// </param>
		/// <returns></returns>
		private static string CheckRetry(string cgiName, EncoderLogOnCgiSender.RetryState retryState)
		{
			// Returns the base name unchanged unless automatic retry is active, in which case the
			// retry suffix is appended. Example: during retry, "Camera4K2KMpegJpeg_Getuid_Cgi"
			// becomes "Camera4K2KMpegJpeg_Getuid_Cgi_Retry".
			string retName = cgiName;
			// Compares enum values, so any state other than DuringRetry, including NotRetry,
			// leaves the name as it is.
			if (retryState.Equals(EncoderLogOnCgiSender.RetryState.DuringRetry))
			{
				retName = retName + RETRY_CGI_NAME;
			}
			return retName;
		}

		/// <summary>
		/// 解像度変更（JPEGの場合）
		/// </summary>
		/// <param name="cameraResolution"></param>
		/// <param name="screenNumber"></param>
		/// <param name="imageCaptureMode"></param>
		/// <param name="dispCatalogName">ディスプレイカタログ名</param>
		/// <param name="version"></param>
		/// <param name="layout"></param>
		/// <param name="quoridorType"></param>
		/// <returns></returns>
		private static int ChangeJpegResolution(
			ResolutionType cameraResolution,
			int screenNumber,
			ImageCapture imageCaptureMode,
			string dispCatalogName,
			string version,
			FW.Equipments.AreaLayoutType layout,
			FW.Equipments.AreaQuoridorType quoridorType
			)
		{
			// Every branch below assigns result, including the default, so a resolution type not
			// listed still yields a value.
			int result;
			// Most resolution types map to a fixed value shared by their group; only r4 depends on
			// the screen arrangement.
			switch (cameraResolution)
			{
				// r4 gives 640 for up to four screens and 320 for square grids of 9 or more; other
				// screen counts depend on the layout and quoridor type.
				case ResolutionType.r4:
					switch (screenNumber)
					{
						case 9:
						case 16:
						case 25:
						case 36:
						case 49:
						case 64:
							result = 320;
							break;
						case 1:
						case 2:
						case 3:
						case 4:
							result = 640;
							break;
						// Six screens: only the Normal layout combined with the Quoridor type
						// lowers the value to 320. Example: six screens with the Mosaic layout
						// give 640 for any quoridor type.
						case 6:
							if (layout == FW.Equipments.AreaLayoutType.Normal && quoridorType == FW.Equipments.AreaQuoridorType.Quoridor)
							{
								result = 320;
							}
							else
							{
								result = 640;
							}
							break;
						// All other counts, for example 5, 7, 10, 12 or 13, give 640 under Mosaic
						// and 320 under any other layout.
						default:
							if (layout == FW.Equipments.AreaLayoutType.Mosaic)
							{
								result = 640;
							}
							else
							{
								result = 320;
							}
							break;
					}
					break;
				// From here on, screen count and layout are ignored, and each group maps to the
				// number in the name of its first listed member. Example: r1139 falls in the 1280
				// group and gives 1280.
				case ResolutionType.r2048:
				case ResolutionType.r2049:
				case ResolutionType.r2050:
					result = 2048;
					break;
				case ResolutionType.r1280:
				case ResolutionType.r1279:
				case ResolutionType.r1140:
				case ResolutionType.r1139:
				case ResolutionType.r1138:
				case ResolutionType.r1023:
				case ResolutionType.r1024:
					result = 1280;
					break;
				case ResolutionType.r800:
					result = 800;
					break;
				case ResolutionType.r640:
				case ResolutionType.r604:
				case ResolutionType.r528:
				case ResolutionType.r452:
				case ResolutionType.r402:
				case ResolutionType.r361:
				case ResolutionType.r3616:
				case ResolutionType.r3183:
				case ResolutionType.r3184:
				case ResolutionType.r3185:
				case ResolutionType.r3186:
				case ResolutionType.r3187:
				case ResolutionType.r3188:
				case ResolutionType.r3189:
					{
						result = 640;
					}
					break;
				case ResolutionType.r320:
				case ResolutionType.r298:
				case ResolutionType.r240:
				case ResolutionType.r200:
				case ResolutionType.r2010:
				case ResolutionType.r163:
				case ResolutionType.r1612:
					result = 320;
					break;
				case ResolutionType.r1920:
					result = 1920;
					break;
				case ResolutionType.r1600:
					result = 1600;
					break;
				case ResolutionType.r2560:
				case ResolutionType.r2561:
				case ResolutionType.r2562:
					result = 2560;
					break;
				case ResolutionType.r3840:
					result = 3840;
					break;
				case ResolutionType.r4000:
					result = 4000;
					break;
				default:
					// Any resolution type not listed falls back to 640, the same value as the 640
					// group.
					result = 640;
					break;
			}
			// Logs the chosen value at INFO so the mapping can be checked in the application log.
			APLog.Print("Camera4K2K", APLog.LogLevel.INFO, "Camera4K2K Resolution=" + result);
			return result;
		}
    }

    /// <summary>
    /// IPカメラからのログオン情報を表すクラスです。
    /// </summary>
    public class LogOnInfo : ICloneable
    {
        #region Fields

        /// <summary>
        /// IPカメラのID値を表します。<br />
        /// カメラがJPEG配信の場合は、LogOnInfo.UID＝Jpeg配信用IDとなります。<br />
        /// カメラがMPEG配信の場合、LogOnInfo.UID＝MPEG配信用且つJpge配信用IDとなります。
        /// </summary>
        private string _uid;

        /// <summary>
        /// IPカメラの配信方式を表します。
        /// </summary>
        private Delivery _delivery;

        /// <summary>
        /// IPカメラに設定されたマルチキャストアドレスを表します。
        /// </summary>
        private string _multicastAddress;

        /// <summary>
        /// ネットモニターからIPカメラへ接続する際のUDPポート番号を表します。
        /// </summary>
        private int _udpPort;

        /// <summary>
        /// IPカメラのログイン結果を表します。
        /// </summary>
        private LogOnResult _logOnResult;

        /// <summary>
        /// IPカメラに設定された音声UDPポート番号を表します。
        /// </summary>
        private int _audioUdpPort;

        /// <summary>
        /// IPカメラに設定された音声ビットレート値を表します。
        /// </summary>
        private int _audioBitrate;

        /// <summary>
        /// IPカメラに設定された音声通信モードを表します。
        /// </summary>
        private AudioMode _audioMode;

        /// <summary>
        /// インタフォンの入力音声遅延時間を表します。
        /// </summary>
        private int _inInterval;

        /// <summary>
        /// インタフォンの出力音声遅延時間を表します。
        /// </summary>
        private int _outInterval;

        /// <summary>
        /// IPカメラに設定されたインタフォンの出力ポート番号を表します。
        /// </summary>
        private int _outPort;

        /// <summary>
        /// IPカメラに設定された切り出しの有効／無効状態を表します。
        /// </summary>
        private ImageCapture _imageCaptureMode;

        /// <summary>
        /// IPカメラに設定された多画面自動設定の有効／無効状態を表します。
        /// </summary>
        private MultiAutoSetting _multiAutoSettingMode_H264_1;

        /// <summary>
        /// Same setting for the h264_2 stream. The fields that follow repeat it for h264_3, h264_4
        /// and h265 to h265_4, one per codec parameter SendCgi can send, and CameraDataClear resets
        /// all eight to MultiAutoSetting.None.
        /// </summary>
        private MultiAutoSetting _multiAutoSettingMode_H264_2;

        private MultiAutoSetting _multiAutoSettingMode_H264_3;

        private MultiAutoSetting _multiAutoSettingMode_H264_4;

        private MultiAutoSetting _multiAutoSettingMode_H265_1;

        private MultiAutoSetting _multiAutoSettingMode_H265_2;

        private MultiAutoSetting _multiAutoSettingMode_H265_3;

        private MultiAutoSetting _multiAutoSettingMode_H265_4;
        /// <summary>
        /// IPカメラの音声符号化プロトコルタイプを表します。
        /// </summary>
        private AudioCodecType _audioCodec;

        /// <summary>
        /// IPカメラのrtsp設定を表します。
        /// </summary>
        private int _rtspMode_h264_1;

        /// <summary>
        /// RTSP setting for h264_2. The following fields cover the other H.264 and H.265 streams,
        /// eight in all counting _rtspMode_h264_1, and CameraDataClear resets each to 0.
        /// </summary>
        private int _rtspMode_h264_2;

        private int _rtspMode_h264_3;

        private int _rtspMode_h264_4;

        private int _rtspMode_h265_1;

        private int _rtspMode_h265_2;

        private int _rtspMode_h265_3;

        private int _rtspMode_h265_4;
        /// <summary>
        /// IPカメラの画面比設定を表します。
        /// </summary>
        private RatioType _ratio;

        /// <summary>
        /// IPカメラの解像度設定を表します。
        /// </summary>
        private int _resolution = -1;

        #endregion ＞ Fields

        #region Properties

        /// <summary>
        /// IPカメラのID値を取得／設定します。<br />
        /// カメラがJPEG配信の場合は、LogOnInfo.UID＝Jpeg配信用IDとなります。<br />
        /// カメラがMPEG配信の場合、LogOnInfo.UID＝MPEG配信用且つJpge配信用IDとなります。
        /// </summary>
        public string Uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// IPカメラの配信方式を取得／設定します。
        /// </summary>
        public Delivery Delivery
        {
            get { return _delivery; }
            set { _delivery = value; }
        }

        /// <summary>
        /// IPカメラに設定されたマルチキャストアドレスを取得／設定します。
        /// </summary>
        public string MulticastAddress
        {
            get { return _multicastAddress; }
            set { _multicastAddress = value; }
        }

        /// <summary>
        /// ネットモニターからIPカメラへ接続する際のUDPポート番号を取得／設定します。
        /// </summary>
        public int UdpPort
        {
            get { return _udpPort; }
            set { _udpPort = value; }
        }

        /// <summary>
        /// IPカメラのログイン結果を取得／設定します。
        /// </summary>
        public LogOnResult Result
        {
            // SendCgi reads this after each request and may overwrite it with FourStreamModeError
            // or Timeout before returning the object.
            get { return _logOnResult; }
            set { _logOnResult = value; }
        }

        /// <summary>
        /// IPカメラに設定された音声UDPポート番号を取得／設定します。
        /// </summary>
        public int AudioUdpPort
        {
            get { return _audioUdpPort; }
            set { _audioUdpPort = value; }
        }

        /// <summary>
        /// IPカメラに設定された音声ビットレート値を取得／設定します。
        /// </summary>
        public int AudioBitrate
        {
            get { return _audioBitrate; }
            set { _audioBitrate = value; }
        }

        /// <summary>
        /// IPカメラに設定された音声通信モードを取得／設定します。
        /// </summary>
        public AudioMode AudioMode
        {
            get { return _audioMode; }
            set { _audioMode = value; }
        }

        /// <summary>
        /// インタフォンの入力音声遅延時間を取得／設定します。
        /// </summary>
        public int InInterval
        {
            get { return _inInterval; }
            set { _inInterval = value; }
        }

        /// <summary>
        /// インタフォンの出力音声遅延時間を取得／設定します。
        /// </summary>
        public int OutInterval
        {
            get { return _outInterval; }
            set { _outInterval = value; }
        }

        /// <summary>
        /// IPカメラに設定されたインタフォンの出力ポート番号を取得／設定します。
        /// </summary>
        public int OutPort
        {
            get { return _outPort; }
            set { _outPort = value; }
        }

        /// <summary>
        /// IPカメラに設定された切り出しの有効／無効状態を取得／設定します。
        /// </summary>
        public ImageCapture ImageCaptureMode
        {
            // SendCgi compares this with ImageCapture.ModeCrop to validate the four-stream mode
            // and passes it to ChangeJpegResolution.
            get { return _imageCaptureMode; }
            set { _imageCaptureMode = value; }
        }

        /// <summary>
        /// IPカメラに設定された多画面自動設定の有効／無効状態を取得／設定します。
        /// </summary>
        public MultiAutoSetting MultiAutoSettingMode_H264_1
        {
            get { return _multiAutoSettingMode_H264_1; }
            set { _multiAutoSettingMode_H264_1 = value; }
        }

        public MultiAutoSetting MultiAutoSettingMode_H264_2
        {
            get { return _multiAutoSettingMode_H264_2; }
            set { _multiAutoSettingMode_H264_2 = value; }
        }

        public MultiAutoSetting MultiAutoSettingMode_H264_3
        {
            get { return _multiAutoSettingMode_H264_3; }
            set { _multiAutoSettingMode_H264_3 = value; }
        }

        public MultiAutoSetting MultiAutoSettingMode_H264_4
        {
            get { return _multiAutoSettingMode_H264_4; }
            set { _multiAutoSettingMode_H264_4 = value; }
        }

        public MultiAutoSetting MultiAutoSettingMode_H265_1
        {
            get { return _multiAutoSettingMode_H265_1; }
            set { _multiAutoSettingMode_H265_1 = value; }
        }

        public MultiAutoSetting MultiAutoSettingMode_H265_2
        {
            get { return _multiAutoSettingMode_H265_2; }
            set { _multiAutoSettingMode_H265_2 = value; }
        }

        public MultiAutoSetting MultiAutoSettingMode_H265_3
        {
            get { return _multiAutoSettingMode_H265_3; }
            set { _multiAutoSettingMode_H265_3 = value; }
        }

        public MultiAutoSetting MultiAutoSettingMode_H265_4
        {
            get { return _multiAutoSettingMode_H265_4; }
            set { _multiAutoSettingMode_H265_4 = value; }
        }
        /// <summary>
        /// IPカメラの音声符号化プロトコルを取得／設定します。
        /// </summary>
        public AudioCodecType AudioCodec
        {
            get { return _audioCodec; }
            set { _audioCodec = value; }
        }

        /// <summary>
        /// IPカメラのrtsp設定状況を取得／設定します。
        /// </summary>
        public int RtspMode_h264_1
        {
            get { return _rtspMode_h264_1; }
            set { _rtspMode_h264_1 = value; }
        }

        public int RtspMode_h264_2
        {
            get { return _rtspMode_h264_2; }
            set { _rtspMode_h264_2 = value; }
        }

        public int RtspMode_h264_3
        {
            get { return _rtspMode_h264_3; }
            set { _rtspMode_h264_3 = value; }
        }

        public int RtspMode_h264_4
        {
            get { return _rtspMode_h264_4; }
            set { _rtspMode_h264_4 = value; }
        }

        public int RtspMode_h265_1
        {
            get { return _rtspMode_h265_1; }
            set { _rtspMode_h265_1 = value; }
        }

        public int RtspMode_h265_2
        {
            get { return _rtspMode_h265_2; }
            set { _rtspMode_h265_2 = value; }
        }

        public int RtspMode_h265_3
        {
            get { return _rtspMode_h265_3; }
            set { _rtspMode_h265_3 = value; }
        }

        public int RtspMode_h265_4
        {
            get { return _rtspMode_h265_4; }
            set { _rtspMode_h265_4 = value; }
        }
        /// <summary>
        /// IPカメラの画面比設定状況を取得／設定します。
        /// </summary>
        public RatioType Ratio
        {
            get { return _ratio; }
            set { _ratio = value; }
        }

        /// <summary>
        /// IPカメラの解像度設定状況を取得／設定します。
        /// </summary>
        public int Resolution
        {
            // Holds -1 until a value is set; SendCgi sets it only on the JPEG path after an Ok
            // logon.
            get { return _resolution; }
            set { _resolution = value; }
        }

        #endregion ＞ Properties

        /// <summary>
        /// 解像度を表します。
        /// </summary>
        public enum ResolutionType
        {
            /// <summary>
            /// Each member's numeric value equals the number in its name, so a cast to int gives
            /// that number; for example, (int)ResolutionType.r1920 is 1920.
            /// </summary>
            r320 = 320,
            r640 = 640,
            r800 = 800,
            r1280 = 1280,
            r1600 = 1600,
            r1920 = 1920,
            r2048 = 2048,
            r2560 = 2560,
            r3840 = 3840,
            r4000 = 4000,
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LogOnInfo()
        {
            // Starts every instance from the same defaults that CameraDataClear sets, so a fresh
            // object reads as an NG logon with Resolution -1 until it is filled in.
            this.CameraDataClear();
        }

        #region ICloneable メンバー

        /// <summary>
        /// オブジェクトのシャローコピーを行います。
        /// </summary>
        /// <returns>コピーしたオブジェクト</returns>
        public object Clone()
        {
            // MemberwiseClone copies each field value into a new object. Setting a property on the
            // copy replaces only the copy's field, and string fields are immutable, so those stay
            // independent.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// 個別データをクリアする
        /// </summary>
        public void CameraDataClear()
        {
            // Resets every field declared above to the same values a fresh instance has, so an
            // instance can be reused instead of being created again.
            _uid = string.Empty;
            _delivery = Bus.Asx.Logic.Equipments.Camera4K2K.Delivery.DualJpeg;
            _multicastAddress = string.Empty;
            _udpPort = 0;
            // NG is the default result, so an object that no CGI reply has filled reads as a
            // failed logon.
            _logOnResult = LogOnResult.NG;
            _imageCaptureMode = ImageCapture.None;
            _multiAutoSettingMode_H264_1 = MultiAutoSetting.None;
            _multiAutoSettingMode_H264_2 = MultiAutoSetting.None;
            _multiAutoSettingMode_H264_3 = MultiAutoSetting.None;
            _multiAutoSettingMode_H264_4 = MultiAutoSetting.None;
            _multiAutoSettingMode_H265_1 = MultiAutoSetting.None;
            _multiAutoSettingMode_H265_2 = MultiAutoSetting.None;
            _multiAutoSettingMode_H265_3 = MultiAutoSetting.None;
            _multiAutoSettingMode_H265_4 = MultiAutoSetting.None;
            _rtspMode_h264_1 = 0;
            _rtspMode_h264_2 = 0;
            _rtspMode_h264_3 = 0;
            _rtspMode_h264_4 = 0;
            _rtspMode_h265_1 = 0;
            _rtspMode_h265_2 = 0;
            _rtspMode_h265_3 = 0;
            _rtspMode_h265_4 = 0;
            _ratio = RatioType.four_three;
            // -1 marks the resolution as not yet determined; ChangeJpegResolution returns only
            // positive values, so -1 cannot be confused with a derived one.
            _resolution = -1;
            _audioUdpPort = 0;
            _audioBitrate = 0;
            _audioMode = AudioMode.Simplex;
            _inInterval = 0;
            _outInterval = 0;
            _outPort = 0;
            _audioCodec = AudioCodecType.None;
        }
        #endregion
    }
}
