/*
 * Parses the recorder's HDR information CGI response into a list of per-channel camera settings.
 * For each of channels 1 to 32, nine keys are built with the two-digit channel number and looked
 * up with GetValue, and the first missing key or an ArgumentException aborts the whole parse. Only
 * channels with a known model and a non-empty address become HdrInfoItem entries. The result
 * carries CommunicationError for non-200 responses, AnalyzeError on any parse failure, or OK with
 * the list.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
	public class HdrInfoCgiRetAnalyzer : ICgiRetAnalyzer
	{
		public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
		{
			CatalogInfoCallCgiResult callResult = CatalogInfoCallCgiResult.CommunicationError;
			Collection<HdrInfoItem> hdrInfo = null;

			if (statusCode == HttpStatusCode.OK)
			{
				// From here on, a failure is a parse problem rather than a communication one; only
				// a full pass over all channels upgrades this to OK.
				callResult = CatalogInfoCallCgiResult.AnalyzeError;

				Collection<HdrInfoItem> wkhdrInfo = new Collection<HdrInfoItem>();							//hdrInfo等の指定産別
				string[] hdrID = { "LIVE_RATE_{0:D2}CH",									//録画FPS
									   "LIVE_COMP_{0:D2}CH",									//画像圧縮モード
									   "CAM_TYPE_{0:D2}CH",										//カメラ種別
									   "CAM_TITLE_{0:D2}CH",									//カメラタイトル
									   "CAM_MODEL_{0:D2}CH",									//カメラ機種
									   "CAM_ADD_{0:D2}CH",										//カメラIPアドレス
                                       "CAM_HPORT_{0:D2}CH",									//カメラホストポート
									   "CAM_USER_{0:D2}CH",										//カメラユーザー名
									   "CAM_PWD_{0:D2}CH" };                                    //カメラパスワード
				// The nine slots are reused for every channel. A lookup fills its slot only on
				// success, and any miss ends the loop, so an item is never built from a previous
				// channel's values.
				string[] hdrValue = { "","","","","","","","","" };							//CGEのレスポンスデータ
				string[] trans = { "!", "^", "@", "[", "]", "\\\\", "$", "%", "'", "=", "~", "`", "{", "}", "<", ">", "|", "_" };
				bool isSucceed = true;

				for (short index = 0; index < 32 && isSucceed; index++) //index=chno
				{
					short chNo = (short)(index + 1);					//chNo=ch番号。1はじまり32まで

					for (int i = 0; i < hdrID.Length; i++)
					{
						if (!GetValue(cgi, chNo, hdrID[i], ref hdrValue[i]))
						{
							APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "HdrInfoCgiRetAnalyzer " + hdrID[i] + " 不正(null)");
							isSucceed = false;
							break;
						}
					}

					if (isSucceed)
					{
						// hdrValue[4]：カメラ機種
						//		機種不明（7710,S300,"",null）無し
						if (!"--".Equals(hdrValue[4]) && !string.IsNullOrEmpty(hdrValue[5]))
						{
							try
							{
								string camtitle = hdrValue[3];
								//カメラタイトルを記号からスペースに置き換え
								foreach (string val in trans)
								{
									camtitle = camtitle.Replace(val, " ");
								}
								//バックスラッシュは消す。
								camtitle = camtitle.Replace("\\", "");

								if (!camtitle.Equals(hdrValue[3]))
								{
									APLog.Print("Nd400", APLog.LogLevel.Info, "HdrInfoCgiRetAnalyzerHd600.Analyze() ch=" + chNo + ", カメラタイトル変更[" + hdrValue[3] + "]-->[" + camtitle + "]");
								}
								HdrInfoItem wkhdritem = new HdrInfoItem(chNo, hdrValue[0], hdrValue[1],	//録画FPS   //画像圧縮モード
													  hdrValue[2], camtitle, hdrValue[4],				// カメラ種別  //カメラタイトル
													  hdrValue[5], hdrValue[6],							// カメラ機種    //カメラIPアドレス
													  hdrValue[7], hdrValue[8], "0", "0"); 				//カメラホストポート //カメラユーザー名 //カメラパスワード //パケットロス //遅延時間

								wkhdrInfo.Add(wkhdritem);
							}
							catch (ArgumentException ex)
							{
								APLog.Print(Nd300Component.APLOG_SYSTEM_NAME, APLog.LogLevel.Info, "HdrInfoCgiRetAnalyzer ex=" + ex.Message);
								// The break leaves the channel loop at once, and with isSucceed
								// false the collected list is dropped.
								isSucceed = false;
								break;
							}
						}
					}
				}

				if (isSucceed)
				{
					hdrInfo = wkhdrInfo;
					callResult = CatalogInfoCallCgiResult.OK;
				}
			}
			return new HdrInfoData(callResult, hdrInfo);
		}

		//CGIレスポンスからキーを検索し値を取得します。
		private static bool GetValue(string cgiReturn, short ch, string fmt, ref string value)
		{
			// With a null provider the current culture formats the number, and {0:D2} pads it to
			// two digits, so channel 7 with "CAM_ADD_{0:D2}CH" gives "CAM_ADD_07CH".
			string key = string.Format(null, fmt, ch);

			// The value for that key is taken from the response, ending at CRLF. A null result is
			// treated as the key being absent and leaves value unchanged.
			string val = AnalyzeHelper.Find(cgiReturn, key, "\r\n");
			if (val != null)
			{
				value = val;
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
