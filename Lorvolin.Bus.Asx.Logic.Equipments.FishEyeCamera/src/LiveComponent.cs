/*
 * Starts and stops live video for fish-eye camera channels, driving one AxWebMedia control per
 * view in the array it is given. StartLive handles each view in turn: it picks an effective stream
 * type, logs the channel on, and on success sets audio mode, delivery-specific URLs and ports
 * through one of the SetWebVideo* helpers, decode sizes, credentials, fish-eye crop, SSL and
 * cipher settings, and then calls StartLiveEx. If logon fails, it raises a StartOnError network
 * event for that channel instead. StopLive undoes this per view: it restarts or stops login
 * retries, stops the control, resets the decoder and clears the channel's logon data. When a
 * shared-memory name is given and the equipment's IndependenceType is "True", both paths also
 * record or clear the channel in shared-memory area slots under the caller's mutex.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

using AxWEBMEDIALib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Exceptions;

using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
	/// <summary>
	/// 魚眼対応カメラ Live機能
	/// </summary>
	public class LiveComponent : ILive, ICommand
	{
		#region メンバー

		/// <summary>
		/// ActiveXのポート番号
		/// </summary>
		const string PORT_CAMERA = "my_port";
		/// <summary>
		/// Wevideoコントロールのリトライ時間
		/// </summary>
		public const int ActiveXRetryTime = 10;
		/// <summary>
		/// Each SetWebVideo* helper writes this to the control's RetryCount, together with
		/// ActiveXRetryTime as RetryTime; the value is passed through unchanged.
		/// </summary>
		public const int ActiveXRetryCount = -1;


		/// <summary>
		/// 権限カテゴリ audio
		/// </summary>
		private const String CATEGORY_TYPE_AUDIO = "audio";

		/// <summary>
		/// 権限カテゴリ control
		/// </summary>
		private const String CATEGORY_TYPE_CONTROL = "control";

		/// <summary>
		/// 魚眼対応カメラコンポーネント
		/// </summary>
		private FishEyeCameraComponent _equipment = null;

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="equipment">機器</param>
		public LiveComponent(IEquipment equipment)
		{
			// The cast throws InvalidCastException for any other equipment type. Every method here
			// reads channel dictionaries, credentials, proxy and network settings from this
			// instance, so it must be the fish-eye component.
			_equipment = (FishEyeCameraComponent)equipment;
		}

		#endregion

		#region StartLive

		/// <summary>
		/// ライブ開始:引数なし
		/// </summary>
		/// <param name="activeX">ActiveX</param>
		/// <param name="screenNumber">画面数</param>
		/// <returns>実行結果</returns>
		public bool StartLive(IVideoActiveX[] activeX, Int32 screenNumber)
		{
			// A new, unowned mutex and SharedMemoryName.NONE make the full overload skip its
			// shared-memory step, which runs only for a name other than NONE. areaNo is passed as
			// 0 and notStartSST as false; the full overload never reads notStartSST.
			Mutex memMutex = new Mutex();
			SharedMemoryName shareMemName = SharedMemoryName.NONE;

			return StartLive(activeX, screenNumber, shareMemName, 0, memMutex, false);
		}

		/// <summary>
		/// ライブ開始:引数あり
		/// </summary>
		/// <param name="activeX">ActiveX</param>
		/// <param name="screenNumber">画面数(未使用引数)</param>
		/// <returns>実行結果</returns>
		public bool StartLive(IVideoActiveX[] activeX, Int32 screenNumber, SharedMemoryName shareMemName, Int32 areaNo, Mutex memMutex, Boolean notStartSST)
		{
			APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.StartLive() Start ip=" + _equipment.HostName);

			// The start tick is used only to log the total elapsed milliseconds at the end. The
			// subtraction stays correct across TickCount wraparound.
			int tickCount = Environment.TickCount;

			//引数チェック
			if (activeX == null)
			{
				throw new ArgumentNullException("activeX");
			}

			// Views are processed in order, and an exception on one view leaves the later views
			// unstarted. Logon failures do not throw: they fire a network error event and the loop
			// continues.
			for (int index = 0; index < activeX.Length; ++index)
			{
				// The status is set before logon and is not changed again by this method, so a
				// view whose logon fails keeps STARTUP.
				activeX[index].Status = VideoActiveXStatus.STARTUP;

				//エンコーダ情報
				EncoderChInfo encoderInfo = _equipment.EncoderChDictionary[activeX[index].ChannelNo];

				//ネットワークマイク情報
				NetworkMic.MicComponent micComponent = _equipment.MicInfo[activeX[index].ChannelNo];


				// Any pending login retry for the channel is stopped so that the logon below is
				// the only attempt in progress. StopLive restarts retries when it is called with
				// StartOnError.
				_equipment.StopLogOnRetry(encoderInfo);

				// カメラの場合、ストリーム設定XMLから取得したストリーム値を取得し、
				// LiveComponent側で2が設定されているときには1、3が設定されているときには2が入るように調整します。
				if (encoderInfo.BaseStreamType == (int)StreamType.CAERA)
				{
					// An exception from ConstantManager, or the ArgumentException thrown for an
					// unlisted screen count, lands in the catch below, which picks a stream type
					// from the aspect ratio. Each configured value is offset by one: a
					// FishEye_Stream_auto_4 of 1 gives StreamType 2, and a value of 2 gives 3. The
					// check after this block accepts only 2 or 3, so configured values must be 1
					// or 2.
					try
					{
						switch (screenNumber)
						{
							case CONST_CELMS.Screen1:
								int tempScrID = 0;
								tempScrID = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_1);
								encoderInfo.StreamType = tempScrID + 1;
								break;
							case CONST_CELMS.Screen2:
								int tempScrID2 = 0;
								tempScrID2 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_2);
								encoderInfo.StreamType = tempScrID2 + 1;
								break;
							case CONST_CELMS.Screen4:
								int tempScrID3 = 0;
								tempScrID3 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_4);
								encoderInfo.StreamType = tempScrID3 + 1;
								break;
							case CONST_CELMS.Screen5:
								// For five areas the key depends on layout. If the layout is
								// neither Single nor Line, StreamType keeps whatever value the
								// channel already held, and the 2-or-3 check after the try then
								// decides whether that is accepted.
								if (activeX[index].LayoutType == AreaLayoutType.Single)
								{
									int tempScrID4 = 0;
									tempScrID4 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_5s);
									encoderInfo.StreamType = tempScrID4 + 1;
								}
								else if (activeX[index].LayoutType == AreaLayoutType.Line)
								{
									int tempScrID5 = 0;
									tempScrID5 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_5l);
									encoderInfo.StreamType = tempScrID5 + 1;
								}
								break;
							case CONST_CELMS.Screen6:
								if (activeX[index].LayoutType == AreaLayoutType.Single)
								{
									int tempScrID6 = 0;
									tempScrID6 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_6s);
									encoderInfo.StreamType = tempScrID6 + 1;
								}
								else if (activeX[index].LayoutType == AreaLayoutType.Line)
								{
									int tempScrID7 = 0;
									tempScrID7 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_6l);
									encoderInfo.StreamType = tempScrID7 + 1;
								}
								break;
							case CONST_CELMS.Screen9:
								int tempScrID8 = 0;
								tempScrID8 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_9);
								encoderInfo.StreamType = tempScrID8 + 1;
								break;
							case CONST_CELMS.Screen12:
								int tempScrID9 = 0;
								tempScrID9 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_12);
								encoderInfo.StreamType = tempScrID9 + 1;
								break;
							case CONST_CELMS.Screen16:
								int tempScrID10 = 0;
								tempScrID10 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_16);
								encoderInfo.StreamType = tempScrID10 + 1;
								break;
							case CONST_CELMS.Screen25:
								int tempScrID11 = 0;
								tempScrID11 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_25);
								encoderInfo.StreamType = tempScrID11 + 1;
								break;
							case CONST_CELMS.Screen36:
                                int tempScrID12 = 0;
                                tempScrID12 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_36);
                                encoderInfo.StreamType = tempScrID12 + 1;
                                break;
							case CONST_CELMS.Screen49:
								int tempScrID13 = 0;
								tempScrID13 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_49);
								encoderInfo.StreamType = tempScrID13 + 1;
								break;
							case CONST_CELMS.Screen64:
								int tempScrID14 = 0;
								tempScrID14 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_64);
								encoderInfo.StreamType = tempScrID14 + 1;
								break;
                            case CONST_CELMS.Screen3:
                                if (activeX[index].LayoutType == AreaLayoutType.Single)
                                {
                                    int tempScrID15 = 0;
                                    tempScrID15 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_3s);
                                    encoderInfo.StreamType = tempScrID15 + 1;
                                }
                                else if (activeX[index].LayoutType == AreaLayoutType.Line)
                                {
                                    int tempScrID16 = 0;
                                    tempScrID16 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_3l);
                                    encoderInfo.StreamType = tempScrID16 + 1;
                                }
                                break;
                            // Seven areas use three keys: Single uses the 7s value. Line uses 7v
                            // for a vertical QuoridorType and 7l for any other QuoridorType.
                            case CONST_CELMS.Screen7:
                            {
                                int tempScrID17 = 0;
                                if (activeX[index].LayoutType == AreaLayoutType.Single)
                                {
                                    tempScrID17 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_7s);
                                    encoderInfo.StreamType = tempScrID17 + 1;
                                }
                                else if (activeX[index].LayoutType == AreaLayoutType.Line)
                                {
                                    if (activeX[index].QuoridorType == AreaQuoridorType.Vertical)
                                    {
                                        int tempScrID19 = 0;
                                        tempScrID19 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_7v);
                                        encoderInfo.StreamType = tempScrID19 + 1;
                                    }
                                    else
                                    {
                                        int tempScrID18 = 0;
                                        tempScrID18 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_7l);
                                        encoderInfo.StreamType = tempScrID18 + 1;
                                    }
                                }
                                break;
                            }
                            case CONST_CELMS.Screen10:
                                if (activeX[index].LayoutType == AreaLayoutType.Single)
                                {
                                    int tempScrID21 = 0;
                                    tempScrID21 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_10s);
                                    encoderInfo.StreamType = tempScrID21 + 1;
                                }
                                else if (activeX[index].LayoutType == AreaLayoutType.Line)
                                {
                                    int tempScrID20 = 0;
                                    tempScrID20 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_10l);
                                    encoderInfo.StreamType = tempScrID20 + 1;
                                }
                                break;
                            case CONST_CELMS.Screen13:
                                if (activeX[index].LayoutType == AreaLayoutType.Single)
                                {
                                    int tempScrID23 = 0;
                                    tempScrID23 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_13s);
                                    encoderInfo.StreamType = tempScrID23 + 1;
                                }
                                else if (activeX[index].LayoutType == AreaLayoutType.Line)
                                {
                                    int tempScrID24 = 0;
                                    tempScrID24 = ConstantManager.Instance.GetAsInt(CONST_CELMS.FishEye_Stream_auto_13l);
                                    encoderInfo.StreamType = tempScrID24 + 1;
                                }
                                break;
                            // This throw is caught by the catch just below, so an unlisted screen
                            // count does not escape StartLive; it falls back to the aspect-ratio
                            // default.
                            default:
                                throw new ArgumentException(CONST_CELMS.screenNumberError);
						}
					}
					catch
					{
						// Fallback: 4:3 views get StreamType 2, and every other ratio gets 3. Both
						// values pass the check that follows, so the fallback never triggers that
						// exception.
						switch ((int)activeX[index].RateType)
						{
							case (int)SizeRateType.R4_3:
								encoderInfo.StreamType = 2;
								break;
							case (int)SizeRateType.R16_9:
							case (int)SizeRateType.R4_3_ASKA:
							default:
								encoderInfo.StreamType = 3;
								break;
						}
						APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.StartLive() Stream auto setting was not found in XML. RateType : " + activeX[index].RateType + ", StreamType : " + encoderInfo.StreamType);
					}

					// This check sits outside the try, so its ArgumentException leaves StartLive
					// and no later view is started. It fires when a configured value was outside 1
					// to 2, or when a Single/Line-only case left an earlier value that is not 2 or
					// 3.
					if (encoderInfo.StreamType != 2 && encoderInfo.StreamType != 3)
					{
						throw new ArgumentException(CONST_CELMS.StreamTypeXmlError);
					}
				}

				//ユーザ設定のストリーム値を優先する
				if (activeX[index].StreamType != 0)
				{
					// A non-zero per-view stream type overrides the value chosen above. It is
					// applied after the 2-or-3 check and for every base stream type, so it is not
					// limited to those two values.
					encoderInfo.StreamType = activeX[index].StreamType;
				}

				// The effective stream type is exposed on the view, and the screen count is stored
				// on the channel for later use by the equipment component.
				activeX[index].ExecStreamType = encoderInfo.StreamType;  // StreamType取得用
				encoderInfo.ScreenNumber = screenNumber;

				// Unless MulticastAutoStart is configured as exactly 1, the channel does a normal
				// logon followed by the internet-mode setting. With 1, the auto-start logon
				// replaces both. Either path leaves its result in LogOnInfo.Result, which is read
				// next.
				if (ConstantManager.Instance.GetAsInt(CONST_CELMS.MulticastAutoStart) != 1)
				{
					_equipment.LogOn(encoderInfo, activeX[index].LayoutType, activeX[index].QuoridorType);
					_equipment.InternetModeSet(encoderInfo);
				}
				else
				{
					_equipment.LogOnAutoStart(encoderInfo, activeX[index].LayoutType, activeX[index].QuoridorType);
				}

				// Only a successful logon configures and starts the control. Every other result,
				// including the specific error codes, goes to the StartOnError branch at the end
				// of the loop.
				if (encoderInfo.LogOnInfo.Result == LogOnResult.Ok)
				{
					APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.StartLive() Ch=" + encoderInfo.ChNumber);
					AxWebMedia webMedia = (AxWebMedia)activeX[index].AxHost;

					//　相互監視対応
					if ((_equipment.EquipmentType.GetInfo("IndependenceType") == "True") && (shareMemName != SharedMemoryName.NONE))
					{
						// Each view's slot is derived from its Tag and the process index decoded
						// from areaNo. On every successful view the helper writes this channel's
						// Uid into the slots of all views in the array.
						CameraLogOnWithInfoShare(shareMemName, areaNo, memMutex, activeX, encoderInfo);
					}

					//　音声4chモード対応
					if (_equipment.FourStreamMode == 1 && encoderInfo.ChNumber != 1)
					{
						// In four-stream mode only channel 1 plays audio; every other channel of
						// the same camera is muted at the control.
						webMedia.AudioMode = CONST_CELMS.AudioModeNoSound;
					}
					else
					{
						// Audio is considered only when the equipment has audio enabled and the
						// control reports that its screen position can play audio. Otherwise the
						// else branch mutes it.
						if (_equipment.AudioSetting && ((WebMediaActiveX)webMedia).AudioPossibleScreen)
						{
							//アイコン表示対応
							if (activeX[index].AudioIconDisplayMonitor)
							{
								// For multicast, the audio status is filled in directly as
								// Disabled/Ok and no status thread is started. For the unicast and
								// dual-JPEG deliveries, the status thread starts unless the camera
								// reports No_Sound.
								switch (encoderInfo.LogOnInfo.Delivery)
								{
									case Delivery.Multicast:
										encoderInfo.AudioStatus.AudioInfo.OutStatus = OutStatus.Disabled;
										encoderInfo.AudioStatus.AudioInfo.AudioMode = encoderInfo.LogOnInfo.AudioMode;
										encoderInfo.AudioStatus.AudioInfo.Result = CameraAudioResult.Ok;
										break;
									case Delivery.AutoUnicast:
									case Delivery.ManualUnicast:
									case Delivery.DualJpeg:
										//マイク未設定の場合
										if (encoderInfo.LogOnInfo.AudioMode == AudioMode.No_Sound)
										{
											encoderInfo.AudioStatus.AudioInfo.OutStatus = OutStatus.Disabled;
											encoderInfo.AudioStatus.AudioInfo.AudioMode = encoderInfo.LogOnInfo.AudioMode;
											encoderInfo.AudioStatus.AudioInfo.Result = CameraAudioResult.Ok;
										}
										else
										{
											//音声ステータスチェックスレッドスタート
											_equipment.StartAudioStatus(encoderInfo);
										}
										break;
								}
							}

							//ネットワークマイク設定チェック
							switch (encoderInfo.LogOnInfo.AudioMode)
							{
								// No_Audio, No_Sound and Speaker all mute playback at the control.
								// Only the microphone-capable modes below can switch it to
								// network-mic mode.
								case AudioMode.No_Audio:
								case AudioMode.No_Sound:
									webMedia.AudioMode = CONST_CELMS.AudioModeNoSound;
									break;
								case AudioMode.Speaker:
									webMedia.AudioMode = CONST_CELMS.AudioModeNoSound;
									break;
								case AudioMode.Net_MIC:
								case AudioMode.OneWay:
								case AudioMode.Both_SandR:
									// The auto-logon table is keyed by equipment id, stream type
									// and camera id as strings. If the channel has no entry,
									// network-mic mode is used. If it has an entry, network-mic
									// mode is used only when MulticastAutoAudioCheck returns true.
									// Otherwise the control is muted and the channel's audio
									// status is also set to No_Sound.
									if (MultiAutoLogOnInfoManager.Instance.Search(_equipment.EquipmentId.ToString(), encoderInfo.StreamType.ToString(), encoderInfo.CameraId.ToString()) == false)
                                    {
                                        webMedia.AudioMode = CONST_CELMS.AudioModeNetMic;
                                        break;
                                    }
                                    else if (_equipment.MulticastAutoAudioCheck(encoderInfo) == true)
                                    {
                                        // 再設定(音声再生不要)が必要な場合はネットマイクを有効にする
                                        webMedia.AudioMode = CONST_CELMS.AudioModeNetMic;
                                        break;
                                    }
                                    else
                                    {
                                        webMedia.AudioMode = CONST_CELMS.AudioModeNoSound;
                                        encoderInfo.AudioStatus.AudioInfo.AudioMode = AudioMode.No_Sound;
                                        break;
                                    }
								default:
									webMedia.AudioMode = CONST_CELMS.AudioModeNoSound;
									break;
							}
						}
						else
						{
							//音声コントロール有効エリア以外の場合は音声再生しない
							webMedia.AudioMode = CONST_CELMS.AudioModeNoSound;
						}
					}

					// A delivery value not listed here leaves the control's connection settings
					// untouched, without an error. For multicast, an entry in the auto-logon table
					// selects the auto-start setup, which leaves the stream start and stop URLs
					// empty.
					switch (encoderInfo.LogOnInfo.Delivery)
					{
						case Delivery.Multicast:
							if (MultiAutoLogOnInfoManager.Instance.Search(_equipment.EquipmentId.ToString(), encoderInfo.StreamType.ToString(), encoderInfo.CameraId.ToString()) == false)
                            {
                                this.SetWebVideoMulticast(
                                    webMedia,
                                    encoderInfo,
                                    activeX[index].MuteLevel,
                                    activeX[index].VolumeLevel,
                                    activeX[index].ChannelNo,
                                    activeX[index].StreamType);
                            }
                            else
                            {
                                this.SetWebVideoMulticastAutoStart(
                                    webMedia,
                                    encoderInfo,
                                    activeX[index].MuteLevel,
                                    activeX[index].VolumeLevel,
                                    activeX[index].ChannelNo,
                                    activeX[index].StreamType);
                            }
							break;
						case Delivery.AutoUnicast:
							this.SetWebVideoAutoUnicast(
								webMedia,
								encoderInfo,
								activeX[index].MuteLevel,
								activeX[index].VolumeLevel,
								activeX[index].ChannelNo,
								activeX[index].StreamType);
							break;
						case Delivery.ManualUnicast:
							this.SetWebVideoManualUnicast(
								webMedia,
								encoderInfo,
								activeX[index].MuteLevel,
								activeX[index].VolumeLevel,
								activeX[index].ChannelNo,
								activeX[index].StreamType);
							break;
						case Delivery.DualJpeg:
							this.SetWebVideoDualJPEG(
								webMedia,
								screenNumber,
								encoderInfo,
								activeX[index].MuteLevel,
								activeX[index].VolumeLevel,
                                activeX[index].ChannelNo);
							break;
					}

					// Only H.265 switches the decode-size format. MPEG-4 and H.264 channels are
					// both sized as H.264.
					DecodeSizeCalculation.ImageFormat imageFormat = DecodeSizeCalculation.ImageFormat.H264;
					if (encoderInfo.ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H265)
					{
						imageFormat = DecodeSizeCalculation.ImageFormat.H265;
					}
					//　ドットバイドットモードON
					if ((activeX[0].DotByDotMode == CONST_CELMS.DISP_MODE_DOTBYDOT) && (ConstantManager.Instance.GetAsInt(CONST_CELMS.DotByDot_PanelNumber) >= screenNumber))
					{
						// Dot-by-dot is decided from the first view for the whole array. It
						// applies only when the configured panel limit is at least the screen
						// count: with a limit of 4, a 9-area screen uses the non-dot-by-dot sizes.
						// Only that non-dot-by-dot branch also resets EleZoom to 1.
						webMedia.MPEG4DecWidth = DecodeSizeCalculation.GetDecWidth(screenNumber, DecodeSizeCalculation.DotByDot.Enable, activeX[index].LayoutType, activeX[index].QuoridorType, imageFormat);
						webMedia.MPEG4DecHeight = DecodeSizeCalculation.GetDecHeight(screenNumber, DecodeSizeCalculation.DotByDot.Enable, activeX[index].LayoutType, activeX[index].QuoridorType, imageFormat);
						webMedia.DotByDotView(CONST_CELMS.DISP_MODE_DOTBYDOT);
					}
					else
					{
						webMedia.MPEG4DecWidth = DecodeSizeCalculation.GetDecWidth(screenNumber, DecodeSizeCalculation.DotByDot.Disable, activeX[index].LayoutType, activeX[index].QuoridorType, imageFormat);
						webMedia.MPEG4DecHeight = DecodeSizeCalculation.GetDecHeight(screenNumber, DecodeSizeCalculation.DotByDot.Disable, activeX[index].LayoutType, activeX[index].QuoridorType, imageFormat);
						webMedia.DotByDotView(CONST_CELMS.DISP_MODE_NOT_DOTBYDOT);
						webMedia.EleZoom = 1;
					}

					// 認証情報設定
					if (string.IsNullOrEmpty(_equipment.UserName))
					{
						// With no user name, empty credentials and mode 0 are sent. Otherwise the
						// stored password is decoded and the authentication setting is converted
						// for the control.
						webMedia.SetUserAuth("", "", 0);
					}
					else
					{
						webMedia.SetUserAuth(_equipment.UserName, SecureStringConverter.Decode(_equipment.Password), _equipment.ConvertAuthentication(_equipment.Authentication));
					}

					//デコード区切り設定 
					if (activeX[index].FishEyeDecodeEnabled == (int)FishEyeDecode.DECODE_FLAG_CHECKED)
					{// チェックあり
						// When fish-eye decode is checked, a fit mode of 0 is changed to 2 and any
						// other non-zero fit mode is kept. The camera's fish-eye presets are then
						// pushed to the view.
						if (webMedia.ImageFitToControl == 0)
						{
							webMedia.ImageFitToControl = 2;
						}

						SetFishEyeCrop(activeX[index], encoderInfo);
					}
					else
					{// チェックなし
						// Unchecked views have their fish-eye decode rate limit cleared, as
						// StopLive also does for every view.
						activeX[index].ClearFishEyeDecodeMaxRate();
					}

					// PC-MOR時の動的処理は行わないように修正
					if (!activeX[0].PcMorEnable)
					{
						// The PC-MOR flag is read from the first view for all views. Without it,
						// the decode mode comes from screen count, resolution and layout. With it,
						// a PC-MOR frame rate of 1 selects HIGH and any other value selects
						// NORMAL.
						webMedia.MPEG4DecMode = FrameRateCalculation.GetMpeg4DecModeForCamera(screenNumber, encoderInfo.LogOnInfo.Resolution, activeX[index].LayoutType, activeX[index].QuoridorType);
					}
					else
					{
						int pcMorFrameRate = PCMORComponent.Instance.PcMorFrameRate;
						switch (pcMorFrameRate)
						{
							case 1:
								webMedia.MPEG4DecMode = (int)WebMedia.Mpeg4DecMode.HIGH;
								break;

							default:
								webMedia.MPEG4DecMode = (int)WebMedia.Mpeg4DecMode.NORMAL;
								break;
						}
					}

					//録画方式
					webMedia.RecorderType = (int)RecorderType.LIVE;

                    //解像度変更
                    int changeResolution = ConstantManager.Instance.GetAsInt(CONST_CELMS.ChangeResolution);
					// Only the ON and ASKA280 settings trigger the equipment's stream-mode change
					// for this screen count. Any other value leaves the camera's stream mode as it
					// is.
					if (changeResolution == (int)ChangeResolutionType.ON || changeResolution == (int)ChangeResolutionType.ASKA280)
					{
						//解像度設定
						_equipment.ChangeStreamModeSet(encoderInfo, screenNumber, changeResolution);
					}

					// The decoder types are set first because the buffer count and receive wait
					// time below are computed from the H264DecoderType just assigned. Reordering
					// these lines would size buffers for the previous decoder.
					webMedia.H264DecoderType = DecodeSizeCalculation.GetH264DecoderType(_equipment.DispCatalogName, screenNumber, activeX[index].LayoutType);
					webMedia.HEVCDecoderType = DecodeSizeCalculation.GetH265DecoderType(_equipment.DispCatalogName);
					webMedia.DecodeBufferCount = DecodeSizeCalculation.GetDecodeBufferCount(screenNumber, webMedia.MPEG4FluctionCtrl, webMedia.H264DecoderType, _equipment.InternetModeSetting);
					webMedia.ReceiveWaitTime = DecodeSizeCalculation.GetReceiveWaitTime(screenNumber, webMedia.MPEG4FluctionCtrl, webMedia.H264DecoderType, _equipment.InternetModeSetting);
					APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.StartLive() 画面数：" + screenNumber + ", H264DecoderType = " + webMedia.H264DecoderType + ", MPEG4FluctionCtrl=" + webMedia.MPEG4FluctionCtrl);
					APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.StartLive() DecodeBufferCount = " + webMedia.DecodeBufferCount);
					APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.StartLive() ReceiveWaitTime = " + webMedia.ReceiveWaitTime);
					// All pull URLs are emptied, so only the push and start URLs set by the
					// delivery helper are used for this start.
					webMedia.H264PullUrl = "";

					webMedia.HTTPPullUrl = "";
					webMedia.MPEG4PullUrl = "";

					//ネットワークマイクActiveX初期化
					if ((_equipment.FourStreamMode != 1) || encoderInfo.ChNumber == 1)
					{
						// The network microphone is set up only for the channel that may play
						// audio in four-stream mode, and only under the same audio gate as above
						// plus a linked microphone. The order is: logon CGI, internet mode,
						// control setup using the microphone's own Uid, then clearing and
						// reloading the view's noise-reduction state.
						if (_equipment.AudioSetting && ((WebMediaActiveX)webMedia).AudioPossibleScreen && micComponent.CheckNetworkMicLinkageCamera())
						{
							activeX[index].UsedNetworkMic = true;

							micComponent.SendLogOnCgi();

							micComponent.SetInternetMode();

							micComponent.SetNetworkMicCommon(webMedia, micComponent.LogOnInfo.Uid);

							//ネットワークマイク用の異音抽出を初期化処理

							ExtractionAudioManager.Instance.ClearExtractionAudio(activeX[index]);

							ExtractionAudioManager.Instance.SetPrevNoiseReduction(activeX[index], activeX[index].CameraId);
						}
					}

					// Interpolation is taken from the first view's half-tone setting and applied
					// to every view in the array.
					if (activeX[0].HalfTone == (Int32)HalfTone.Enable)
					{
						webMedia.InterpolationMode = (int)WebMedia.InterpolationMode.HALFTONE;
					}
					else
					{
						webMedia.InterpolationMode = (int)WebMedia.InterpolationMode.NOCOLOR;
					}

					((WebMediaActiveX)webMedia).OutputWebMediaProperty();

					// SSLがONであれば、SSL接続を有効にする
					if (_equipment.SslFlag == true)
					{
						// With SSL on, SSL errors are ignored and both video and audio RTSP use
						// scheme 1; otherwise all three are reset to 0. These are written on every
						// start so that a previous SSL session's values do not carry over.
						webMedia.IgnoreSSLError = 1;
						webMedia.RTSPScheme = 1;
						webMedia.RTSPSchemeAudio = 1;
					}
					else
					{
						webMedia.IgnoreSSLError = 0;
						webMedia.RTSPScheme = 0;
						webMedia.RTSPSchemeAudio = 0;
					}

					webMedia.SDRecorderMode = (int)SDRecorderMode.OFF;

					// 暗号化を許可するかどうか
					if (true == _equipment.Cipher)
					{
						// An empty password is written when ciphering is off, which replaces any
						// key left from an earlier start on this control.
						webMedia.SetAESPassword(_equipment.CipherKey);
					}
					else
					{
						webMedia.SetAESPassword("");
					}


					//ライブ開始
					APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.StartLive() webVideoCtrl.StartLive() Start");
					// The UDP port is read before and after StartLiveEx. If the control moved to a
					// different port, RandomUdpPort records the new one as current.
					int startTime = Environment.TickCount;
                    int preUdpPort = webMedia.UDPPort;
					((WebMediaActiveX)webMedia).StartLiveEx(_equipment.DispCatalogName); // ------------------------------ ActiveX 待ち(STARTすると割り込みが来る)
                    int postUdpPort = webMedia.UDPPort;

                    if (preUdpPort != postUdpPort)
                    {
                        RandomUdpPort.SetCurPort(postUdpPort);
                    }

					int endTime = Environment.TickCount;
					endTime = endTime - startTime;
					APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.StartLive() webVideoCtrl.StartLive() End time=" + endTime);

					// The health status is set to Ok once StartLiveEx returns, whatever the
					// control later reports.
					_equipment.HealthCheckResult = HealthCheckStatus.Ok;

					//エリア数が1 && モニターの場合、カメラ設定処理を行う
					if (screenNumber == CONST_CELMS.Screen1 && PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_CONTROL))
					{
                        //モニターからのライブじゃない ||  魚眼PTZON/OFF設定がOFFになってないか
                        if ((activeX[0].Monitor == CONST_CELMS.MonitorMode_NotMonitor) || (ConstantManager.Instance.GetAsInt(CONST_CELMS.LiveMonitorPTZEnable) != 0) )
                        {
                            //静止SSTの実行中でない && 魚眼カメラ操作が可能か？ 
                            if (activeX[0].Sequence == false && _equipment.EncoderChDictionary[activeX[index].ChannelNo].LogOnInfo.FishEyePTZEnabled == FishEyePTZEnabledType.On)
                            {
                                //ラインナップコードを取得して、機器の種類を調べる
                                if ((ConstantManager.Lineup == Lineup.Camera) ||
                                    ((ConstantManager.Lineup == Lineup.Aska) && (ConstantManager.Instance.GetAsInt(CONST_CELMS.ASM20PTZEnable) != 0 )))
                                {
                                    // Drag zoom and VMD are enabled only for a single-area screen
                                    // with control permission, when the view is not a monitor view
                                    // or live-monitor PTZ is enabled, no still sequence is
                                    // running, fish-eye PTZ is On for the channel, and the lineup
                                    // allows it. Every other case disables both on the first view.
                                    APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.StartLive() カメラ操作可能");
                                    webMedia.VmdEnable = 1;
                                    activeX[0].DragZoomEnable = true;
                                }
                                else
                                {
                                    APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.StartLive() カメラ操作不可");
                                    webMedia.VmdEnable = 0;
                                    activeX[0].DragZoomEnable = false;
                                }
                            }
                            else
                            {
                                APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.StartLive() カメラ操作不可");
                                webMedia.VmdEnable = 0;
                                activeX[0].DragZoomEnable = false;
                            }                                
                        }
                        else
                        {
                            APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.StartLive() カメラ操作不可");
                            webMedia.VmdEnable = 0;
                            activeX[0].DragZoomEnable = false;
                        }

						// The VMD area pattern is applied on every single-area start that has
						// control permission, whether or not VMD was enabled just above.
						webMedia.SetVMDAreaPattern(0, 1, 0, 0);
					}
				}
				else
				{
					APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.StartLive() ★ログイン失敗=" + encoderInfo.LogOnInfo.Result);
					// The StartOnError event carries this channel. StopLive called with that
					// status starts a login retry for most logon results.
					_equipment.FireNetworkErrorEvent(NetworkErrorStatus.StartOnError, encoderInfo);
				}
			}

			// StartLive returns true on every path that does not throw; failed logons are reported
			// only through the network error event.
			tickCount = Environment.TickCount - tickCount;
			APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.StartLive() End ip=" + _equipment.HostName + ", time=" + tickCount);

			return true;
		}

		#endregion

		#region StopLive

		/// <summary>
		/// ライブ停止:引数なし
		/// </summary>
		/// <param name="activeX">ActiveX</param>
		/// <param name="networkErrorStatus">ネットワークエラー結果</param>
		/// <returns>実行結果</returns>
		public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus)
		{
			// As with StartLive, the default mutex and NONE name make the full overload skip its
			// shared-memory step; statusReset is not read there.
			Mutex memMutex = new Mutex();
			SharedMemoryName shareMemName = SharedMemoryName.NONE;

			return StopLive(activeX, networkErrorStatus, shareMemName, 0, memMutex, false);
		}

		/// <summary>
		/// ライブ停止:引数あり
		/// </summary>
		/// <param name="activeX">ActiveX</param>
		/// <param name="networkErrorStatus">ネットワークエラー結果</param>
		/// <returns>実行結果</returns>
		public bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, Mutex memMutex, Boolean statusReset)
		{
			APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.StopLive() Start ip=" + _equipment.HostName + ", NetworkErrorStatus=" + networkErrorStatus);

			int tickCount = Environment.TickCount;

			//引数チェック
			if (activeX == null)
			{
				throw new ArgumentNullException("activeX");
			}

			for (int index = 0; index < activeX.Length; ++index)
			{
				//エンコーダ情報
				EncoderChInfo encoderInfo = _equipment.EncoderChDictionary[activeX[index].ChannelNo];

				APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.StopLive() Ch=" + encoderInfo.ChNumber);
				// The layout is copied onto the channel so that a later start or forced stop can
				// read it.
				encoderInfo.LayoutType = activeX[index].LayoutType;

				// Any status except StartOnError stops login retries. For StartOnError, a retry
				// starts unless the logon result is one of the listed configuration or
				// authentication errors. ActivexRtspError falls to the default and is retried.
				if (networkErrorStatus != NetworkErrorStatus.StartOnError)
				{
					_equipment.StopLogOnRetry(encoderInfo);
				}
				else
				{
					switch (encoderInfo.LogOnInfo.Result)
					{
						case LogOnResult.PortCompositeError:		/* do nothing */
						case LogOnResult.ResolutionError:			/* do nothing */
						case LogOnResult.G711Error:					/* do nothing */
						case LogOnResult.MulticastAutoStartAuthenticationError:							/* do nothing */
                        case LogOnResult.FourStreamModeError:		/* do nothing */
                        case LogOnResult.InternetModeSetAuthenticationError:		/* do nothing */
							break;
						case LogOnResult.ActivexRtspError:
						default:
							_equipment.StartLogOnRetry(encoderInfo);
							break;
					}
				}

				//複合ステータスエラー、複合エラーの場合は、自動接続用テーブルから削除する
				if (networkErrorStatus == NetworkErrorStatus.StartOnError || networkErrorStatus == NetworkErrorStatus.CompositeError)
				{
					// Removing the entry means the next StartLive for this channel no longer finds
					// it in the auto-logon table, so multicast goes through the full
					// SetWebVideoMulticast setup.
					if (MultiAutoLogOnInfoManager.Instance.Search(_equipment.EquipmentId.ToString(), encoderInfo.StreamType.ToString(), encoderInfo.CameraId.ToString()) == true)
					{
						MultiAutoLogOnInfoManager.Instance.Delete(_equipment.EquipmentId.ToString(), encoderInfo.StreamType.ToString(), encoderInfo.CameraId.ToString());
					}
				}

				//ステータスをLIVE中止中にする
				activeX[index].Status = VideoActiveXStatus.STOP;

				//活線削除アイコン対応：エリアクリア検出
				AxWebMedia webMedia = (AxWebMedia)activeX[index].AxHost;

				// Audio sending is stopped before the live stream so the send side is closed
				// first.
				webMedia.StopSend();

				//ライブ停止
				APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.StopLive() webVideoCtrl.StopLive() Start");
				int startTime = Environment.TickCount;
				((WebMediaActiveX)webMedia).StopLiveEx(); // ------------------------------ ActiveX 待ち(STOPすると割り込みが来る)
				int endTime = Environment.TickCount;
				endTime = endTime - startTime;
				APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.StopLive() webVideoCtrl.StopLive() End time=" + endTime);

				// ＨＷデコード解除を行う -----------------------------------------------------------------
				// HWデコードが指定されていた場合は、本処理が走る。
				// 【しかし】本処理に入る前にウエハークラッシュの可能性があるため、
				// ここで処理を実施しておく。
				if (webMedia.H264DecoderType == 3)
				{
					// Decoder type 3 is reset to 1, the same values as DecoderType.Jpeg and
					// DecoderType.Software, so the control does not start the next session on the
					// hardware path.
					webMedia.H264DecoderType = 1;		// ★ウエハークラッシュ対応★
				}
				// Fish-eye decode limits are cleared for every view, whether or not fish-eye
				// decode was used.
				activeX[index].ClearFishEyeDecodeMaxRate();
				// ---------------------------------------------------------------------- ＨＷデコード解除を行う

				//ライブ停止
				webMedia.VmdEnable = 0;

				//画面・音声初期化
				((WebMediaActiveX)webMedia).ClearVideoImage();

				//音声ステータスチェックスレッド・アイコンを停止
				if (networkErrorStatus != NetworkErrorStatus.IconErase)
				{
					// IconErase keeps the audio status running here. Channel 1 with icon display
					// is stopped by the block below even then, so for other statuses that channel
					// gets StopAudioStatus twice.
					_equipment.StopAudioStatus(encoderInfo);
				}

				if (_equipment.AudioSetting && ((WebMediaActiveX)webMedia).AudioPossibleScreen)
				{
					//マルチライブの場合はchNoをみておく
					if (activeX[index].ChannelNo == 1 && activeX[index].AudioIconDisplayMonitor)
					{
						_equipment.StopAudioStatus(encoderInfo);
					}
				}

				// Logon data is cleared last, after every step above that reads LogOnInfo for this
				// channel.
				encoderInfo.LogOnInfo.CameraDataClear();
			}

			//　相互監視対応
			if ((_equipment.EquipmentType.GetInfo("IndependenceType") == "True") && (shareMemName != SharedMemoryName.NONE))
			{
				// Only the first view's Tag is used to locate the slot to clear, and its Tag must
				// be a boxed int. An empty array reaches this line and activeX[0] throws
				// IndexOutOfRangeException.
				int areaNo = 0;
				areaNo = areaNoToShareMemAreaNo(procNo, (int)activeX[0].Tag);
				CameraLogOffWithInfoShare(networkErrorStatus, shareMemName, areaNo, memMutex);
			}

			// StopLive returns true on every path that does not throw.
			tickCount = Environment.TickCount - tickCount;
			APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.StopLive() End ip=" + _equipment.HostName + ", time=" + tickCount);

			return true;
		}

		#endregion

		#region HealthCheckStatusSet

		/// <summary>
		/// HealthCheckステータス設定
		/// </summary>
		/// <param name="HealthCheckResult">ヘルスチェック結果</param>
		public void HealthCheckStatusSet(HealthCheckStatus HealthCheckResult)
		{
			APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.HealthCheckStatusSet()");

			// Stores the status on the equipment; StartLive later overwrites it with Ok after a
			// successful start.
			_equipment.HealthCheckResult = HealthCheckResult;
		}

		#endregion

		#region WebVideoCtrl Set

		/// <summary>
		/// マルチキャストライブ:WebVideoの接続情報設定
		/// </summary>
		/// <param name="ParamMPEG4Live">接続情報</param>
		private void SetWebVideoMulticast(AxWebMedia webVideoCtrl, EncoderChInfo manageEncoderUid, int mute, int volume, int channel, int streamtype)
		{
			APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoMulticast() Start");

			// Access type 1 is used without a proxy; with a proxy enabled, the converted proxy
			// name and port are set and the access type becomes 2.
			webVideoCtrl.AccessType = 1;
			if (_equipment.ProxySetting == true)
			{
				webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;		// プロキシサーバー名
				webVideoCtrl.ProxyPort = _equipment.ProxyPort;				// プロキシサーバーポート
				webVideoCtrl.AccessType = 2;
			}

			//画像フォーマット
			if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.MPEG4)
			{
				// MPEG-4 maps to control format 1, and H.264 and H.265 map to their control
				// formats. Any other format throws ArgumentNullException, which StartLive does not
				// catch, so later views stay unstarted.
				webVideoCtrl.ImageFormat = 1;
			}
			else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H264)
			{
				webVideoCtrl.ImageFormat = (int)WebMedia.ImageFormat.H264;
			}
			else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H265)
			{
				webVideoCtrl.ImageFormat = (int)WebMedia.ImageFormat.H265;
			}
			else
			{
				throw new ArgumentNullException(CONST_CELMS.CameraImageFormatError);
			}

			// The values set here are the same on every call; only the HTTP port comes from the
			// equipment.
			webVideoCtrl.RateEstimateMode = 0;	// 固定
			webVideoCtrl.HttpPort = _equipment.HttpPort;
			webVideoCtrl.RetryCount = ActiveXRetryCount;
			webVideoCtrl.RetryTime = ActiveXRetryTime;

			// A non-zero requested stream type is written back into the channel, so the RTSP path
			// and query strings below use it.
			if (streamtype != 0)
			{
				// チャンネルのストリーム値上書き
				_equipment.EncoderChDictionary[channel].StreamType = streamtype;
			}
			// インターネットモード設定機能付きの場合
			if (_equipment.InternetModeSetting)
			{
				//RTSPによるTCPストリームを要求するとき
				webVideoCtrl.TransMethod = (int)WebMedia.TransMethodv.RTSP_TCP;

				// In internet mode video comes over RTSP/TCP. The path depends on format: H.264 on
				// a camera without H.265 support uses "/MediaInput/h264", and H.264 on an
				// H.265-capable camera or H.265 uses "/MediaInput". For example, H.264 on an
				// H.265-capable camera with StreamType SUB gives "/MediaInput" followed by the
				// sub-stream suffix.
				webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;
				//画像フォーマット
				if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.MPEG4)
				{
					webVideoCtrl.RTSPPathName = "/MediaInput/mpeg4";
				}
				else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H264)
				{
					if (CapabilityInfoCommon.CheckH265Function(_equipment.DispCatalogName, _equipment.Version) == false) //H.265機能を持っていないカメラの場合は"/MediaInput/h264"を使用するためのif文
						webVideoCtrl.RTSPPathName = "/MediaInput/h264";
					else
						webVideoCtrl.RTSPPathName = "/MediaInput";
				}
				else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H265)
				{
					webVideoCtrl.RTSPPathName = "/MediaInput";
				}
				else
				{
					throw new ArgumentNullException(CONST_CELMS.CameraImageFormatError);
				}
				//ストリームの設定
				if (_equipment.EncoderChDictionary[channel].StreamType != 0)
				{
					// A StreamType of 0 adds no suffix. MAIN and any unlisted non-zero value get
					// the main suffix, and only SUB gets the sub suffix.
					switch (_equipment.EncoderChDictionary[channel].StreamType)
					{
						case (int)ICameraProtocolProvider.StreamMode.MAIN:
							webVideoCtrl.RTSPPathName += CONST_CELMS.PathNameStreamMain;
							break;
						case (int)ICameraProtocolProvider.StreamMode.SUB:
							webVideoCtrl.RTSPPathName += CONST_CELMS.PathNameStreamSub;
							break;
						default:
							webVideoCtrl.RTSPPathName += CONST_CELMS.PathNameStreamMain;
							break;
					}
				}
			}
			else
			{
				//RTPによるUDPストリームを要求するとき
				webVideoCtrl.TransMethod = (int)WebMedia.TransMethodv.RTP_UDP;
			}


			// 魚眼対応カメラにWebVideoの値を設定する
			webVideoCtrl.ShowMode = (int)WebMedia.WebVideomode.HARY;            // 固定
			// Multicast receives on the address and UDP port returned by logon, rather than on a
			// port chosen by the control.
			webVideoCtrl.MultiCastMode = (int)WebMedia.Multi.MULTI;							// Multicast
			webVideoCtrl.MultiCastAddr = manageEncoderUid.LogOnInfo.MulticastAddress;
			webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;		//マルチキャストモードで使用する
			webVideoCtrl.MaxViewRate = (int)WebMedia.MaxViewRate.max0;			// 固定
			webVideoCtrl.MPEG4ViewMode = (int)WebMedia.MPEG4ViewMode.NORMAL;	// 固定
			webVideoCtrl.MyPortString = PORT_CAMERA;
			webVideoCtrl.HttpTimeout = (int)WebMedia.HTTPTimeout.HTTP15;		// 固定

			// ライブ画像取得URL
			String stream_str_URL = string.Empty;
			// Same rule as the RTSP suffix: empty for StreamType 0, sub query only for SUB, and
			// main query for every other value.
			if (_equipment.EncoderChDictionary[channel].StreamType != 0)
			{
				switch (_equipment.EncoderChDictionary[channel].StreamType)
				{
					case (int)ICameraProtocolProvider.StreamMode.MAIN:
						stream_str_URL = CONST_CELMS.StreamMainQuery;
						break;

					case (int)ICameraProtocolProvider.StreamMode.SUB:
						stream_str_URL = CONST_CELMS.StreamSubQuery;
						break;

					default:
						stream_str_URL = CONST_CELMS.StreamMainQuery;
						break;
				}
			}

			// CH依存していない値
			String chStr_URL = string.Empty;
			// 4画面モードの場合は、CH番号も渡す(Connectタイプが違うと値がでないようだ)
			if (_equipment.FourStreamMode == 1)
			{
				// The channel parameter is added only in four-stream mode, so the camera knows
				// which of its channels the UID refers to.
				chStr_URL = "&ch=" + manageEncoderUid.ChNumber.ToString();
			}

			if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.MPEG4)
			{
				// Each URL is built as SSL prefix, start/stop/health prefix, converted host,
				// format path, UID key and value, stream query, then channel query. H.265 also
				// writes the H264* URL properties, but with the H.265 paths.
				webVideoCtrl.MPEG4Url = _equipment.SSLString + CONST_CELMS.StartRTP 
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathLiveMPEG4 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
				webVideoCtrl.MPEG4StopUrl = _equipment.SSLString + CONST_CELMS.StopRTP 
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathLiveMPEG4 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
				webVideoCtrl.HealthCheckUrl = _equipment.SSLString + CONST_CELMS.HealthCheckMPEG4 
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathHealthCheckMPEG4 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
			}
			else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H264)
			{
				webVideoCtrl.H264StartUrl = _equipment.SSLString + CONST_CELMS.StartRTP 
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathLiveH264 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
				webVideoCtrl.H264StopUrl = _equipment.SSLString + CONST_CELMS.StopRTP 
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathLiveH264 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
				webVideoCtrl.HealthCheckUrl = _equipment.SSLString + CONST_CELMS.HealthCheckH264
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathHealthCheckH264 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
			}
			else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H265)
			{
				webVideoCtrl.H264StartUrl = _equipment.SSLString + CONST_CELMS.StartRTP
										+ _equipment.ConvertedHostName 
										+ CONST_CELMS.PathLiveH265 
										+ CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
				webVideoCtrl.H264StopUrl = _equipment.SSLString + CONST_CELMS.StopRTP 
										+ _equipment.ConvertedHostName 
										+ CONST_CELMS.PathLiveH265 
										+ CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
				webVideoCtrl.HealthCheckUrl = _equipment.SSLString + CONST_CELMS.HealthCheckH265 
										+ _equipment.ConvertedHostName 
										+ CONST_CELMS.PathHealthCheckH265 
										+ CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
			}
			else
			{
				throw new ArgumentNullException(CONST_CELMS.CameraImageFormatError);
			}

            // The health-check interval is the same fixed value in every delivery helper.
            webVideoCtrl.HealthCheckTime = (CONST_CELMS.HealthCheckTime);        // 固定

			// Talkの設定
			if (_equipment.InternetModeSetting)
			{
				//ReversHTTPを要求するとき
				webVideoCtrl.AudioTransSendMethod = (int)WebMedia.AudioTransSendMethod.HTTPTRANSMETHOD;

				// In internet mode, talk-out goes over HTTP send URLs and the speaker URL carries
				// no UID. The audio health check uses the UID but no stream query.
				webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + CONST_CELMS.StartHTTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkOut1 + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid;
				webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + CONST_CELMS.StopHTTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkOut1 + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid;
				webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + CONST_CELMS.StartHTTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkOut2;
				webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + CONST_CELMS.HealthCheckTalkIn + _equipment.ConvertedHostName + CONST_CELMS.PathHealthCheckTalkIn + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid;

			}
			else
			{
				//RTPによるストリームを要求するとき
				webVideoCtrl.AudioTransSendMethod = (int)WebMedia.AudioTransSendMethod.RTPTRANSMETHOD;

				// AudioMyPortString is assigned before the send URLs are built, because they embed
				// it as "&my_port=" followed by the destination UDP port from logon.
				webVideoCtrl.AudioUDPPort = manageEncoderUid.LogOnInfo.AudioUdpPort;
				webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;
				webVideoCtrl.DstHost = _equipment.ConvertedHostName;
				webVideoCtrl.AudioMyPortString = PORT_CAMERA;
				webVideoCtrl.RTPUrl = _equipment.SSLString + CONST_CELMS.StartRTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkIn + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL;
				webVideoCtrl.RTPStopUrl = _equipment.SSLString + CONST_CELMS.StopRTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkIn + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL;
				// Only the talk-in URLs and the send URLs carry the stream query; the channel
				// query is not added to any audio URL.
				webVideoCtrl.RTPStartSendUrl = _equipment.SSLString + CONST_CELMS.StartRTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkOut1 + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + stream_str_URL;
				webVideoCtrl.RTPStopSendUrl = _equipment.SSLString + CONST_CELMS.StopRTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkOut1 + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + stream_str_URL;
				webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + CONST_CELMS.HealthCheckTalkIn + _equipment.ConvertedHostName + CONST_CELMS.PathHealthCheckTalkIn + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL;
			}
			// Audio receive and send both use 8-bit PCM over UDP at the logon bitrate, with the
			// multicast voice buffer and the logon intervals.
			webVideoCtrl.VoiceFormat = (int)WebMedia.VoiceSubFormat.PCM8;
			webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;
			webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;
			webVideoCtrl.AudioTransMethod = (int)WebMedia.TransMethodv.UDP;
			webVideoCtrl.Mute = mute;
			webVideoCtrl.Volume = volume;
			webVideoCtrl.ErrorConcealment = (int)WebMedia.SWITCH.ON;
			webVideoCtrl.VoiceBuffer = (int)CONST_CELMS.BufferSetting.Multicast;
			webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;
			webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;
			webVideoCtrl.VoiceSendFormat = (int)WebMedia.VoiceSubFormat.PCM8;
			webVideoCtrl.MicrophoneVolume = CONST_CELMS.MicrophoneVolume;

			APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoMulticast() End");
		}

		/// <summary>
		/// マルチキャストライブ:WebVideoの接続情報設定(自動開始接続) ※プロトコルの設定は行わない
		/// </summary>
		/// <param name="webVideoCtrl">ネットワークカメラコントロール</param>
		/// <param name="manageEncoderUid">UID管理クラス</param>
		/// <param name="mute">ミュート</param>
		/// <param name="volume">ボリューム</param>
		/// <param name="channel">チャンネル</param>
		/// <param name="streamtype">ストリーム</param>
		private void SetWebVideoMulticastAutoStart(AxWebMedia webVideoCtrl, EncoderChInfo manageEncoderUid, int mute, int volume, int channel, int streamtype)
		{
			// Used when the channel is already in the auto-logon table. The stream is expected to
			// be running already, so no start or stop URLs are set, and RTP/UDP is used even in
			// internet mode.
			APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoMulticastAutoStart() Start");

			// Proxy handling and the format-to-control mapping match SetWebVideoMulticast,
			// including the ArgumentNullException for an unknown format.
			webVideoCtrl.AccessType = 1;

			if (_equipment.ProxySetting == true)
			{
				webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;		// プロキシサーバー名
				webVideoCtrl.ProxyPort = _equipment.ProxyPort;				// プロキシサーバーポート
				webVideoCtrl.AccessType = 2;
			}

			//画像フォーマット
			if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.MPEG4)
			{
				webVideoCtrl.ImageFormat = 1;
			}
			else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H264)
			{
				webVideoCtrl.ImageFormat = (int)WebMedia.ImageFormat.H264;
			}
			else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H265)
			{
				webVideoCtrl.ImageFormat = (int)WebMedia.ImageFormat.H265;
			}
			else
			{
				throw new ArgumentNullException(CONST_CELMS.CameraImageFormatError);
			}

			// Unlike the other helpers, this one sets the estimate mode to Normal, and the
			// requested stream type is not written back into the channel.
			webVideoCtrl.RateEstimateMode = (int)WebMedia.RateEstimateMode.Normal; // 固定
			webVideoCtrl.HttpPort = _equipment.HttpPort;
			webVideoCtrl.RetryCount = ActiveXRetryCount;
			webVideoCtrl.RetryTime = ActiveXRetryTime;

			//RTPによるUDPストリームを要求するとき
			webVideoCtrl.TransMethod = (int)WebMedia.TransMethodv.RTP_UDP;


			// 魚眼対応カメラにWebVideoの値を設定する
			webVideoCtrl.ShowMode = (int)WebMedia.WebVideomode.HARY;            // 固定
			webVideoCtrl.MultiCastMode = (int)WebMedia.Multi.MULTI;							// Multicast
			webVideoCtrl.MultiCastAddr = manageEncoderUid.LogOnInfo.MulticastAddress;
			webVideoCtrl.UDPPort = manageEncoderUid.LogOnInfo.UdpPort;		//マルチキャストモードで使用する
			webVideoCtrl.MaxViewRate = (int)WebMedia.MaxViewRate.max0;			// 固定
			webVideoCtrl.MPEG4ViewMode = (int)WebMedia.MPEG4ViewMode.NORMAL;	// 固定
			webVideoCtrl.MyPortString = PORT_CAMERA;
			webVideoCtrl.HttpTimeout = (int)WebMedia.HTTPTimeout.HTTP15;		// 固定

			// ライブ画像取得URL
			String stream_str_URL = string.Empty;
			// The query is first taken from the channel's stream type. The switch that follows
			// then replaces it from the requested stream type.
			if (_equipment.EncoderChDictionary[channel].StreamType != 0)
			{
				switch (_equipment.EncoderChDictionary[channel].StreamType)
				{
					case (int)ICameraProtocolProvider.StreamMode.MAIN:
						stream_str_URL = CONST_CELMS.StreamMainQuery;
						break;
					case (int)ICameraProtocolProvider.StreamMode.SUB:
						stream_str_URL = CONST_CELMS.StreamSubQuery;
						break;
					default:
						stream_str_URL = CONST_CELMS.StreamMainQuery;
						break;
				}
			}

			// Only ASIS keeps the channel-derived query. MAIN, 0 and any unlisted value give the
			// main query, and SUB gives the sub query. For example, a request of 0 on a channel
			// set to SUB still ends with the main query.
			switch (streamtype)
			{
				case (int)ICameraProtocolProvider.StreamMode.MAIN:
					stream_str_URL = CONST_CELMS.StreamMainQuery;
					break;
				case (int)ICameraProtocolProvider.StreamMode.SUB: 
					stream_str_URL = CONST_CELMS.StreamSubQuery;
					break;
                case (int)ICameraProtocolProvider.StreamMode.ASIS:
                    break;
                default:
                    stream_str_URL = CONST_CELMS.StreamMainQuery;
                    break;
            }

			// Only the start and stop URLs of the matching format are emptied; the other format's
			// URL properties keep whatever the control already held.
			if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.MPEG4)
			{
				// ストリーム接続が成功している時にstop urlを叩くと古いバージョンのカメラのストリームを全て止めてしまうため、
				// 開始終了urlは空にしておく
				webVideoCtrl.MPEG4Url = "";
				webVideoCtrl.MPEG4StopUrl = "";
			}
			else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H264)
			{
				// ストリーム接続が成功している時にstop urlを叩くと古いバージョンのカメラのストリームを全て止めてしまうため、
				// 開始終了urlは空にしておく
				webVideoCtrl.H264StartUrl = "";
				webVideoCtrl.H264StopUrl = "";
			}
			else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H265)
			{
				// ストリーム接続が成功している時にstop urlを叩くと古いバージョンのカメラのストリームを全て止めてしまうため、
				// 開始終了urlは空にしておく
				webVideoCtrl.H264StartUrl = "";
				webVideoCtrl.H264StopUrl = "";
			}
			else
			{
				throw new ArgumentNullException(CONST_CELMS.CameraImageFormatError);
			}

			// The health-check URL is emptied for every known format, so this path has no video
			// health check; an unknown format throws here too.
			webVideoCtrl.HealthCheckTime = (CONST_CELMS.HealthCheckTime);

			if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.MPEG4)
			{
				webVideoCtrl.HealthCheckUrl = "";
			}
			else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H264)
			{
				webVideoCtrl.HealthCheckUrl = "";
			}
			else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H265)
			{
				webVideoCtrl.HealthCheckUrl = "";
			}
			else
			{
				throw new ArgumentNullException(CONST_CELMS.CameraImageFormatError);
			}

			//Talkの設定
			webVideoCtrl.VoiceFormat = (int)WebMedia.VoiceSubFormat.PCM8;
			webVideoCtrl.VoiceBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;
			webVideoCtrl.VoiceSendBitRate = manageEncoderUid.LogOnInfo.AudioBitrate;
			webVideoCtrl.AudioTransMethod = (int)WebMedia.TransMethodv.UDP;

			//RTPによるストリームを要求するとき
			webVideoCtrl.AudioTransSendMethod = (int)WebMedia.AudioTransSendMethod.RTPTRANSMETHOD;

			webVideoCtrl.AudioUDPPort = manageEncoderUid.LogOnInfo.AudioUdpPort;

			//音声のポート番号
			webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;
			webVideoCtrl.DstHost = _equipment.ConvertedHostName;
			webVideoCtrl.Mute = mute;
			webVideoCtrl.Volume = volume;
			webVideoCtrl.ErrorConcealment = (int)WebMedia.SWITCH.ON;
			webVideoCtrl.VoiceBuffer = (int)CONST_CELMS.BufferSetting.Multicast;
			webVideoCtrl.VoiceInterval = manageEncoderUid.LogOnInfo.InInterval;
			webVideoCtrl.VoiceSendInterval = manageEncoderUid.LogOnInfo.OutInterval;
			webVideoCtrl.VoiceSendFormat = (int)WebMedia.VoiceSubFormat.PCM8;
			webVideoCtrl.MicrophoneVolume = CONST_CELMS.MicrophoneVolume;
			// This assignment must stay ahead of the send URLs below, which embed
			// AudioMyPortString and DstUDPPort.
			webVideoCtrl.AudioMyPortString = PORT_CAMERA;

			// Multiで複数カメラ開始している場合には、停止しない場所だけ解除
			webVideoCtrl.RTPUrl = "";
			webVideoCtrl.RTPStopUrl = "";

			webVideoCtrl.RTPStartSendUrl = _equipment.SSLString + CONST_CELMS.StartRTP
                                           + _equipment.ConvertedHostName 
                                           + CONST_CELMS.PathLiveTalkOut1 
                                           + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + "&" 
                                           + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + stream_str_URL;
			webVideoCtrl.RTPStopSendUrl = _equipment.SSLString + CONST_CELMS.StopRTP 
                                          + _equipment.ConvertedHostName 
                                          + CONST_CELMS.PathLiveTalkOut1 
                                          + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + "&" 
                                          + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + stream_str_URL;
            // The audio health check is also left empty, so an auto-started stream has neither
            // video nor audio health checks.
            webVideoCtrl.AudioHealthCheckUrl = "";  //親への音声ヘルスチェックもAsisの場合は行わない

			APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoMulticastAutoStart() End");
		}


		/// <summary>
		/// オートユニキャストライブ:WebVideoの接続情報設定
		/// </summary>
		/// <param name="ParamMPEG4Live">接続情報</param>
		private void SetWebVideoAutoUnicast(AxWebMedia webVideoCtrl, EncoderChInfo manageEncoderUid, int mute, int volume, int channel, int streamtype)
		{
			APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoAutoUnicast() Start");

			// The proxy, format mapping and write-back of a non-zero requested stream type follow
			// the same rules as the multicast helper.
			webVideoCtrl.AccessType = 1;
			if (_equipment.ProxySetting == true)
			{
				webVideoCtrl.ProxyName	= _equipment.ConvertedProxyName;		// プロキシサーバー名
				webVideoCtrl.ProxyPort	= _equipment.ProxyPort;				// プロキシサーバーポート
				webVideoCtrl.AccessType	= 2;
			}

			//画像フォーマット
			if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.MPEG4)
			{
				webVideoCtrl.ImageFormat = 1;
			}
			else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H264)
			{
				webVideoCtrl.ImageFormat = (int)WebMedia.ImageFormat.H264;
			}
			else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H265)
			{
				webVideoCtrl.ImageFormat = (int)WebMedia.ImageFormat.H265;
			}
			else
			{
				throw new ArgumentNullException(CONST_CELMS.CameraImageFormatError);
			}

			webVideoCtrl.RateEstimateMode	= 0;									// 固定
			webVideoCtrl.HttpPort			= _equipment.HttpPort;				// ■2011/11/16 ネットワークカメラの「カメラ設定」画面で設定した値
			webVideoCtrl.RetryCount			= ActiveXRetryCount;
			webVideoCtrl.RetryTime			= ActiveXRetryTime;

			if (streamtype != 0)
			{
				// チャンネルのストリーム値上書き
				_equipment.EncoderChDictionary[channel].StreamType = streamtype;
			}

			// インターネットモード設定機能付きの場合
			if (_equipment.InternetModeSetting)
			{
				//RTSPによるTCPストリームを要求するとき
				webVideoCtrl.TransMethod = 4;

				// The RTSP path is chosen exactly as in the multicast helper. The difference is
				// that four-stream mode appends the channel number to the path here.
				webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;
				//for　Internet
				//画像フォーマット
				if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.MPEG4)
				{
					webVideoCtrl.RTSPPathName = "/MediaInput/mpeg4";
				}
				else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H264)
				{
					if (CapabilityInfoCommon.CheckH265Function(_equipment.DispCatalogName, _equipment.Version) == false) //H.265機能を持っていないカメラの場合は"/MediaInput/h264"を使用するためのif文
						webVideoCtrl.RTSPPathName = "/MediaInput/h264";
					else
						webVideoCtrl.RTSPPathName = "/MediaInput";
				}
				else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H265)
				{
					webVideoCtrl.RTSPPathName = "/MediaInput";
				}
				else
				{
					throw new ArgumentNullException(CONST_CELMS.CameraImageFormatError);
				}
				//ストリームの設定
				if (_equipment.EncoderChDictionary[channel].StreamType != 0)
				{
					switch (_equipment.EncoderChDictionary[channel].StreamType)
					{
						case (int)ICameraProtocolProvider.StreamMode.MAIN:
							webVideoCtrl.RTSPPathName += CONST_CELMS.PathNameStreamMain;
							break;
                        case (int)ICameraProtocolProvider.StreamMode.SUB: 
							webVideoCtrl.RTSPPathName += CONST_CELMS.PathNameStreamSub;
							break;
						default:
							webVideoCtrl.RTSPPathName += CONST_CELMS.PathNameStreamMain;
							break;
					}
				}
				//多重ライブの時は最後にCHの指定も入れる
				if (_equipment.FourStreamMode == 1)
				{
					// The channel segment goes after the stream suffix, for example "/MediaInput"
					// + main suffix + channel segment + "2" for channel 2.
					webVideoCtrl.RTSPPathName = webVideoCtrl.RTSPPathName + CONST_CELMS.PathNameCh + _equipment.EncoderChDictionary[channel].ChNumber.ToString();
				}
			}
			else
			{
				//RTPによるUDPストリームを要求するとき
				webVideoCtrl.TransMethod = (int)WebMedia.TransMethodv.RTP_UDP;
			}


			// Unicast receives on the UDP port from logon and sends to the logon output port. The
			// port is not fixed here, unlike the manual unicast helper.
			webVideoCtrl.ShowMode			= 0;									// 固定
			webVideoCtrl.MultiCastMode		= (int)WebMedia.Multi.UNI;				// Unicast
			webVideoCtrl.UDPPort			= manageEncoderUid.LogOnInfo.UdpPort;	//オートユニキャストモード時に、Initdataに書いた値でポートオープンする
			webVideoCtrl.DstUDPPort			= manageEncoderUid.LogOnInfo.OutPort;	//同じく、Udp送信先ポート
			webVideoCtrl.MyPortString		= PORT_CAMERA;
			webVideoCtrl.FixUDPPort			= (int)WebMedia.Fixed.NO_FIXED;
			webVideoCtrl.MaxViewRate		= (int)WebMedia.MaxViewRate.max0;		// 固定
			webVideoCtrl.MPEG4ViewMode		= (int)WebMedia.MPEG4ViewMode.NORMAL;	// 固定
			webVideoCtrl.HttpTimeout		= (int)WebMedia.HTTPTimeout.HTTP15;	// 固定

			// ライブ画像取得URL
			String stream_str_URL = string.Empty;
			// The stream and channel queries follow the multicast rules: an empty stream query for
			// StreamType 0, and a channel query only in four-stream mode.
			if (_equipment.EncoderChDictionary[channel].StreamType != 0)
			{
				switch (_equipment.EncoderChDictionary[channel].StreamType)
				{
					case (int)ICameraProtocolProvider.StreamMode.MAIN:
						stream_str_URL = CONST_CELMS.StreamMainQuery;
						break;
					case (int)ICameraProtocolProvider.StreamMode.SUB: 
						stream_str_URL = CONST_CELMS.StreamSubQuery;
						break;
					default:
						stream_str_URL = CONST_CELMS.StreamMainQuery;
						break;
				}
			}
			String chStr_URL = string.Empty;
			if (_equipment.FourStreamMode == 1)
			{
				chStr_URL = "&ch=" + manageEncoderUid.ChNumber.ToString();
			}

			// The URL layout is identical to multicast; only the delivery mode, port handling and
			// voice buffer differ.
			if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.MPEG4)
			{
				webVideoCtrl.MPEG4Url = _equipment.SSLString + CONST_CELMS.StartRTP 
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathLiveMPEG4 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
				webVideoCtrl.MPEG4StopUrl = _equipment.SSLString + CONST_CELMS.StopRTP 
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathLiveMPEG4 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
				webVideoCtrl.HealthCheckUrl = _equipment.SSLString + CONST_CELMS.HealthCheckMPEG4 
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathHealthCheckMPEG4 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
			}
			else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H264)
			{
				webVideoCtrl.H264StartUrl = _equipment.SSLString + CONST_CELMS.StartRTP 
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathLiveH264 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
				webVideoCtrl.H264StopUrl = _equipment.SSLString + CONST_CELMS.StopRTP 
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathLiveH264 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
				webVideoCtrl.HealthCheckUrl = _equipment.SSLString + CONST_CELMS.HealthCheckH264 
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathHealthCheckH264 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
			}
			else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H265)
			{
				webVideoCtrl.H264StartUrl = _equipment.SSLString + CONST_CELMS.StartRTP 
                                                + _equipment.ConvertedHostName 
                                                + CONST_CELMS.PathLiveH265
                                                + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
				webVideoCtrl.H264StopUrl = _equipment.SSLString + CONST_CELMS.StopRTP 
                                                + _equipment.ConvertedHostName 
                                                + CONST_CELMS.PathLiveH265
                                                + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
				webVideoCtrl.HealthCheckUrl = _equipment.SSLString + CONST_CELMS.HealthCheckH265 
                                                + _equipment.ConvertedHostName 
                                                + CONST_CELMS.PathHealthCheckH265 
                                                + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
			}
			else
			{
				throw new ArgumentNullException(CONST_CELMS.CameraImageFormatError);
			}

			// for　互換
            webVideoCtrl.HealthCheckTime = (CONST_CELMS.HealthCheckTime);        // 固定

			//Talkの設定
			if (_equipment.InternetModeSetting)
			{
				//ReversHTTPを要求するとき
				webVideoCtrl.AudioTransSendMethod = (int)WebMedia.AudioTransSendMethod.HTTPTRANSMETHOD;

				// Talk settings match the multicast helper: HTTP send in internet mode, otherwise
				// RTP with the control's port name and the logon output port embedded in the send
				// URLs.
				webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + CONST_CELMS.StartHTTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkOut1 + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid;
				webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + CONST_CELMS.StopHTTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkOut1 + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid;
				webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + CONST_CELMS.StartHTTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkOut2;
				webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + CONST_CELMS.HealthCheckTalkIn + _equipment.ConvertedHostName + CONST_CELMS.PathHealthCheckTalkIn + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid;

			}
			else
			{
				//RTPによるストリームを要求するとき
				webVideoCtrl.AudioTransSendMethod = (int)WebMedia.AudioTransSendMethod.RTPTRANSMETHOD;

				webVideoCtrl.AudioUDPPort = manageEncoderUid.LogOnInfo.AudioUdpPort;
				webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;
				webVideoCtrl.DstHost = _equipment.ConvertedHostName;
				webVideoCtrl.AudioMyPortString = PORT_CAMERA;
				webVideoCtrl.RTPUrl = _equipment.SSLString + CONST_CELMS.StartRTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkIn + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL;
				webVideoCtrl.RTPStopUrl = _equipment.SSLString + CONST_CELMS.StopRTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkIn + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL;
				webVideoCtrl.RTPStartSendUrl = _equipment.SSLString + CONST_CELMS.StartRTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkOut1 + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + stream_str_URL;
				webVideoCtrl.RTPStopSendUrl = _equipment.SSLString + CONST_CELMS.StopRTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkOut1 + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + stream_str_URL;
				webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + CONST_CELMS.HealthCheckTalkIn + _equipment.ConvertedHostName + CONST_CELMS.PathHealthCheckTalkIn + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL;
			}

			webVideoCtrl.VoiceFormat		= (int)WebMedia.VoiceSubFormat.PCM8;
			webVideoCtrl.VoiceBitRate		= manageEncoderUid.LogOnInfo.AudioBitrate;
			webVideoCtrl.VoiceSendBitRate	= manageEncoderUid.LogOnInfo.AudioBitrate;

			webVideoCtrl.AudioTransMethod	= (int)WebMedia.TransMethodv.UDP;
			webVideoCtrl.Mute				= mute;
			webVideoCtrl.Volume				= volume;
			webVideoCtrl.ErrorConcealment	= (int)WebMedia.SWITCH.ON;

			// The auto-unicast voice buffer size is used, and that buffer setting is the only
			// audio value that differs from multicast.
			webVideoCtrl.VoiceBuffer		= (int)CONST_CELMS.BufferSetting.AutoUnicast;
			webVideoCtrl.VoiceInterval		= manageEncoderUid.LogOnInfo.InInterval;
			webVideoCtrl.VoiceSendInterval	= manageEncoderUid.LogOnInfo.OutInterval;
			webVideoCtrl.VoiceSendFormat	= (int)WebMedia.VoiceSubFormat.PCM8;
			webVideoCtrl.MicrophoneVolume	= CONST_CELMS.MicrophoneVolume;

			APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoAutoUnicast() End");
		}

		/// <summary>
		/// マニュアルユニキャストライブ:WebVideoの接続情報設定
		/// </summary>
		/// <param name="ParamMPEG4Live">接続情報</param>
		private void SetWebVideoManualUnicast(AxWebMedia webVideoCtrl, EncoderChInfo manageEncoderUid, int mute, int volume, int channel, int streamtype)
		{
			APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoManualUnicast() Start");

			// Manual unicast uses the same proxy, format, write-back and RTSP rules as multicast,
			// with no channel segment in the RTSP path.
			webVideoCtrl.AccessType = 1;
			if (_equipment.ProxySetting == true)
			{
				webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;		// プロキシサーバー名
				webVideoCtrl.ProxyPort = _equipment.ProxyPort;				// プロキシサーバーポート
				webVideoCtrl.AccessType = 2;
			}

			//画像フォーマット
			if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.MPEG4)
			{
				webVideoCtrl.ImageFormat = 1;
			}
			else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H264)
			{
				webVideoCtrl.ImageFormat = (int)WebMedia.ImageFormat.H264;
			}
			else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H265)
			{
				webVideoCtrl.ImageFormat = (int)WebMedia.ImageFormat.H265;
			}
			else
			{
				throw new ArgumentNullException(CONST_CELMS.CameraImageFormatError);
			}

			webVideoCtrl.RateEstimateMode	= 0;									// 固定
			webVideoCtrl.HttpPort			= _equipment.HttpPort;				// ■2011/11/16 ネットワークカメラの「カメラ設定」画面で設定した値
			webVideoCtrl.RetryCount			= ActiveXRetryCount;
			webVideoCtrl.RetryTime			= ActiveXRetryTime;

			if (streamtype != 0)
			{
				// チャンネルのストリーム値上書き
				_equipment.EncoderChDictionary[channel].StreamType = streamtype;
			}

			// インターネットモード設定機能付きの場合
			if (_equipment.InternetModeSetting)
			{
				//RTSPによるTCPストリームを要求するとき
				webVideoCtrl.TransMethod = (int)WebMedia.TransMethodv.RTSP_TCP;

				webVideoCtrl.RTSPDstHost = _equipment.ConvertedHostName;
				//for　Internet
				//画像フォーマット
				if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.MPEG4)
				{
					webVideoCtrl.RTSPPathName = "/MediaInput/mpeg4";
				}
				else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H264)
				{
					if (CapabilityInfoCommon.CheckH265Function(_equipment.DispCatalogName, _equipment.Version) == false) //H.265機能を持っていないカメラの場合は"/MediaInput/h264"を使用するためのif文
						webVideoCtrl.RTSPPathName = "/MediaInput/h264";
					else
						webVideoCtrl.RTSPPathName = "/MediaInput";
				}
				else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H265)
				{
					webVideoCtrl.RTSPPathName = "/MediaInput";
				}
				else
				{
					throw new ArgumentNullException(CONST_CELMS.CameraImageFormatError);
				}
				//ストリームの設定
				if (_equipment.EncoderChDictionary[channel].StreamType != 0)
				{
					switch (_equipment.EncoderChDictionary[channel].StreamType)
					{
						case (int)ICameraProtocolProvider.StreamMode.MAIN:
							webVideoCtrl.RTSPPathName += CONST_CELMS.PathNameStreamMain;
							break;
						case (int)ICameraProtocolProvider.StreamMode.SUB:
							webVideoCtrl.RTSPPathName += CONST_CELMS.PathNameStreamSub;
							break;
						default:
							webVideoCtrl.RTSPPathName += CONST_CELMS.PathNameStreamMain;
							break;
					}
				}
			}
			else
			{
				//RTPによるUDPストリームを要求するとき
				webVideoCtrl.TransMethod = (int)WebMedia.TransMethodv.RTP_UDP;
			}


			// The UDP port from logon is fixed and the show mode is HARY, whereas auto unicast
			// uses a non-fixed port and show mode 0.
			webVideoCtrl.ShowMode			= (int)WebMedia.WebVideomode.HARY;	//カメラ機種アクティブXに沿う
			webVideoCtrl.MultiCastMode		= (int)WebMedia.Multi.UNI;			// Unicast
			webVideoCtrl.UDPPort			= manageEncoderUid.LogOnInfo.UdpPort;	//オートユニキャストモード時に、Initdataに書いた値でポートオープンする
			webVideoCtrl.DstUDPPort			= manageEncoderUid.LogOnInfo.OutPort;	//同じく、Udp送信先ポート
			webVideoCtrl.MyPortString		= PORT_CAMERA;
			webVideoCtrl.FixUDPPort			= (int)WebMedia.Fixed.FIXED;
			webVideoCtrl.MaxViewRate		= (int)WebMedia.MaxViewRate.max0;		// 固定
			webVideoCtrl.MPEG4ViewMode		= (int)WebMedia.MPEG4ViewMode.NORMAL;	// 固定
			webVideoCtrl.HttpTimeout		= (int)WebMedia.HTTPTimeout.HTTP15;	// 固定

			// ライブ画像取得URL
			String stream_str_URL = string.Empty;
			// Stream and channel queries and the video URLs follow the same rules as the other
			// unicast helper.
			if (_equipment.EncoderChDictionary[channel].StreamType != 0)
			{
				switch (_equipment.EncoderChDictionary[channel].StreamType)
				{
					case (int)ICameraProtocolProvider.StreamMode.MAIN:
						stream_str_URL = CONST_CELMS.StreamMainQuery;
						break;
					case (int)ICameraProtocolProvider.StreamMode.SUB: 
						stream_str_URL = CONST_CELMS.StreamSubQuery;
						break;
					default:
						stream_str_URL = CONST_CELMS.StreamMainQuery;
						break;
				}
			}
			String chStr_URL = string.Empty;
			if (_equipment.FourStreamMode == 1)
			{
				chStr_URL = "&ch=" + manageEncoderUid.ChNumber.ToString();
			}

			if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.MPEG4)
			{
				webVideoCtrl.MPEG4Url = _equipment.SSLString + CONST_CELMS.StartRTP 
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathLiveMPEG4 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
				webVideoCtrl.MPEG4StopUrl = _equipment.SSLString + CONST_CELMS.StopRTP 
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathLiveMPEG4 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
				webVideoCtrl.HealthCheckUrl = _equipment.SSLString + CONST_CELMS.HealthCheckMPEG4 
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathHealthCheckMPEG4 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
			}
			else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H264)
			{
				webVideoCtrl.H264StartUrl = _equipment.SSLString + CONST_CELMS.StartRTP 
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathLiveH264 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
				webVideoCtrl.H264StopUrl = _equipment.SSLString + CONST_CELMS.StopRTP 
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathLiveH264 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
				webVideoCtrl.HealthCheckUrl = _equipment.SSLString + CONST_CELMS.HealthCheckH264
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathHealthCheckH264 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
			}
            else if (_equipment.EncoderChDictionary[channel].ImageFormat == (int)ICameraProtocolProvider.ImageFormatMode.H265)
            {
                webVideoCtrl.H264StartUrl = _equipment.SSLString + CONST_CELMS.StartRTP 
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathLiveH265 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
                webVideoCtrl.H264StopUrl = _equipment.SSLString + CONST_CELMS.StopRTP 
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathLiveH265 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
                webVideoCtrl.HealthCheckUrl = _equipment.SSLString + CONST_CELMS.HealthCheckH265 
                                        + _equipment.ConvertedHostName 
                                        + CONST_CELMS.PathHealthCheckH265 
                                        + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL + chStr_URL;
            }
			else
			{
				throw new ArgumentNullException(CONST_CELMS.CameraImageFormatError);
			}

			// for　互換
            webVideoCtrl.HealthCheckTime = (CONST_CELMS.HealthCheckTime);              // 固定

			//Talkの設定
			if (_equipment.InternetModeSetting)
			{
				//ReversHTTPを要求するとき
				webVideoCtrl.AudioTransSendMethod = (int)WebMedia.AudioTransSendMethod.HTTPTRANSMETHOD;

				// Talk settings match the other helpers; only the manual-unicast voice buffer
				// below differs.
				webVideoCtrl.HTTPStartSendUrl = _equipment.SSLString + CONST_CELMS.StartHTTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkOut1 + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid;
				webVideoCtrl.HTTPStopSendUrl = _equipment.SSLString + CONST_CELMS.StopHTTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkOut1 + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid;
				webVideoCtrl.HTTPSpkrUrl = _equipment.SSLString + CONST_CELMS.StartHTTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkOut2;
				webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + CONST_CELMS.HealthCheckTalkIn + _equipment.ConvertedHostName + CONST_CELMS.PathHealthCheckTalkIn + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid;

			}
			else
			{
				//RTPによるストリームを要求するとき
				webVideoCtrl.AudioTransSendMethod = (int)WebMedia.AudioTransSendMethod.RTPTRANSMETHOD;

				webVideoCtrl.AudioUDPPort = manageEncoderUid.LogOnInfo.AudioUdpPort;
				webVideoCtrl.DstUDPPort = manageEncoderUid.LogOnInfo.OutPort;
				webVideoCtrl.DstHost = _equipment.ConvertedHostName;
				webVideoCtrl.AudioMyPortString = PORT_CAMERA;
				webVideoCtrl.RTPUrl = _equipment.SSLString + CONST_CELMS.StartRTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkIn + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL;
				webVideoCtrl.RTPStopUrl = _equipment.SSLString + CONST_CELMS.StopRTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkIn + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL;
				webVideoCtrl.RTPStartSendUrl = _equipment.SSLString + CONST_CELMS.StartRTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkOut1 + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + stream_str_URL;
				webVideoCtrl.RTPStopSendUrl = _equipment.SSLString + CONST_CELMS.StopRTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkOut1 + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + "&" + webVideoCtrl.AudioMyPortString + "=" + webVideoCtrl.DstUDPPort + stream_str_URL;
				webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + CONST_CELMS.HealthCheckTalkIn + _equipment.ConvertedHostName + CONST_CELMS.PathHealthCheckTalkIn + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + stream_str_URL;
			}

			webVideoCtrl.VoiceFormat		= (int)WebMedia.VoiceSubFormat.PCM8;
			webVideoCtrl.VoiceBitRate		= manageEncoderUid.LogOnInfo.AudioBitrate;
			webVideoCtrl.VoiceSendBitRate	= manageEncoderUid.LogOnInfo.AudioBitrate;

			webVideoCtrl.AudioTransMethod	= (int)WebMedia.TransMethodv.UDP;
			webVideoCtrl.Mute				= mute;
			webVideoCtrl.Volume				= volume;
			webVideoCtrl.ErrorConcealment	= (int)WebMedia.SWITCH.ON;

			// The manual-unicast voice buffer size is used here.
			webVideoCtrl.VoiceBuffer		= (int)CONST_CELMS.BufferSetting.ManualUnicast;
			webVideoCtrl.VoiceInterval		= manageEncoderUid.LogOnInfo.InInterval;
			webVideoCtrl.VoiceSendInterval	= manageEncoderUid.LogOnInfo.OutInterval;

			webVideoCtrl.VoiceSendFormat	= (int)WebMedia.VoiceSubFormat.PCM8;
			webVideoCtrl.MicrophoneVolume	= CONST_CELMS.MicrophoneVolume;

			APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoManualUnicast() End");
		}

		/// <summary>
		/// デュアルJPEGライブ:WebVideoの接続情報設定
		/// </summary>
		/// <param name="ParamMPEG4Live">接続情報</param>
		private void SetWebVideoDualJPEG(AxWebMedia webVideoCtrl, int screenNumber, EncoderChInfo manageEncoderUid, int mute, int volume, int channel)
		{
			// Dual JPEG ignores the channel's image format and stream type. Video always uses
			// format 0 and the port key "PORT" instead of PORT_CAMERA, and audio goes over HTTP
			// both ways.
			APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoDualJPEG() Start");

			webVideoCtrl.AccessType = 1;
			if (_equipment.ProxySetting == true)
			{
				webVideoCtrl.ProxyName = _equipment.ConvertedProxyName;		// プロキシサーバー名
				webVideoCtrl.ProxyPort = _equipment.ProxyPort;				// プロキシサーバーポート
				webVideoCtrl.AccessType = 2;
			}

			webVideoCtrl.ImageFormat		= 0;									// 固定
			webVideoCtrl.RateEstimateMode	= 0;									// 固定
			webVideoCtrl.HttpPort			= _equipment.HttpPort;					// ネットワークカメラの「カメラ設定」画面で設定した値
			webVideoCtrl.RetryCount			= ActiveXRetryCount;					// WebVideoの自動再接続回数
			webVideoCtrl.RetryTime			= ActiveXRetryTime;						// WebVideoの自動再接続時間
			webVideoCtrl.TransMethod		= (int)WebMedia.TransMethodv.RTP_UDP;

			webVideoCtrl.ShowMode			= 0;									// 固定
			webVideoCtrl.MultiCastMode		= 0;									// Unicast
			webVideoCtrl.UDPPort			= manageEncoderUid.LogOnInfo.UdpPort;
			webVideoCtrl.MyPortString		= "PORT";
			webVideoCtrl.FixUDPPort			= 0;
			webVideoCtrl.HttpTimeout		= 15;									//　WebVideoの接続タイムアウト時間

			// The live rate is divided by 100 to give the frame-rate value in the push URL; a rate
			// of 50 becomes 0.5.
			int intLiveRate = FrameRateCalculation.GetCameraLiveRate(screenNumber, _equipment.AllFrameRate, manageEncoderUid.LogOnInfo.Resolution, manageEncoderUid.FrameRate);
			APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "FishEyeCamera LiveRate=" + intLiveRate);			

			webVideoCtrl.MaxViewRate		= 0;								// WebVideoの 1/0～1/1 の5段階の内、一番画質の良くない設定でライブをレシーブする。

			// The frame rate and resolution are formatted with a fixed ja-JP culture, which uses
			// "." as the decimal separator, so a rate of 0.5 is written as "0.5" whatever the
			// machine's culture.
			float maxViewRate = intLiveRate / 100f;

			//病院要望対応
			String chStr_URL = string.Empty;
			if (_equipment.FourStreamMode == 1)
			{
				chStr_URL = "&ch=" + manageEncoderUid.ChNumber.ToString();
			}

			// ライブ画像取得URL
			webVideoCtrl.HealthCheckTime = (CONST_CELMS.HealthCheckTime);                // 固定
			// Only the push URL carries frame rate and resolution. The stop and health URLs carry
			// just the UID and the optional channel query.
			webVideoCtrl.JPEGPushUrl = _equipment.SSLString + CONST_CELMS.StartJPEG + _equipment.ConvertedHostName + CONST_CELMS.PathLiveJPEG + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + "&" + CONST_CELMS.FrameRate + Convert.ToString(maxViewRate, new System.Globalization.CultureInfo("ja-JP")) + "&" + CONST_CELMS.Resolution + Convert.ToString(manageEncoderUid.LogOnInfo.Resolution, new System.Globalization.CultureInfo("ja-JP")) + chStr_URL;
			webVideoCtrl.JPEGPushStopUrl = _equipment.SSLString + CONST_CELMS.StopJPEG + _equipment.ConvertedHostName + CONST_CELMS.PathLiveJPEG + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + chStr_URL;
			webVideoCtrl.HealthCheckUrl = _equipment.SSLString + CONST_CELMS.HealthCheckJPEG + _equipment.ConvertedHostName + CONST_CELMS.PathHealthCheckJPEG + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid + chStr_URL;

			webVideoCtrl.VoiceFormat		= (int)WebMedia.VoiceSubFormat.PCM8;
			webVideoCtrl.VoiceBitRate		= manageEncoderUid.LogOnInfo.AudioBitrate;
			webVideoCtrl.VoiceSendBitRate	= manageEncoderUid.LogOnInfo.AudioBitrate;

			webVideoCtrl.AudioTransMethod		= (int)WebMedia.TransMethodv.HTTP;
			webVideoCtrl.AudioTransSendMethod	= (int)WebMedia.AudioTransSendMethod.HTTPTRANSMETHOD;
			webVideoCtrl.Mute					= mute;
			webVideoCtrl.Volume					= volume;
			webVideoCtrl.VoiceBuffer			= (int)CONST_CELMS.BufferSetting.DualJPEG;
			webVideoCtrl.VoiceInterval			= manageEncoderUid.LogOnInfo.InInterval;
			webVideoCtrl.VoiceSendInterval		= manageEncoderUid.LogOnInfo.OutInterval;
			webVideoCtrl.VoiceSendFormat		= (int)WebMedia.VoiceSubFormat.PCM8;
			webVideoCtrl.MicrophoneVolume		= CONST_CELMS.MicrophoneVolume;

			// Talk-in is pushed over HTTP with the UID, and the speaker URL carries no UID, as in
			// the other helpers' HTTP paths.
			webVideoCtrl.HTTPPushUrl		= _equipment.SSLString + CONST_CELMS.StartHTTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkIn + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid;
			webVideoCtrl.HTTPPushStopUrl	= _equipment.SSLString + CONST_CELMS.StopHTTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkIn + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid;
			webVideoCtrl.HTTPStartSendUrl	= _equipment.SSLString + CONST_CELMS.StartHTTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkOut1 + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid;
			webVideoCtrl.HTTPStopSendUrl	= _equipment.SSLString + CONST_CELMS.StopHTTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkOut1 + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid;

			webVideoCtrl.AudioHealthCheckUrl = _equipment.SSLString + CONST_CELMS.HealthCheckTalkIn + _equipment.ConvertedHostName + CONST_CELMS.PathHealthCheckTalkIn + CONST_CELMS.UID + manageEncoderUid.LogOnInfo.Uid;
			webVideoCtrl.HTTPSpkrUrl		= _equipment.SSLString + CONST_CELMS.StartHTTP + _equipment.ConvertedHostName + CONST_CELMS.PathLiveTalkOut2;

			APLog.Print("FishEyeCamera", APLog.LogLevel.Debug, "LiveComponent.SetWebVideoDualJPEG() End");
		}


		/// <summary>
		/// 活線削除PTZコマンド:プリセット情報をセットする
		/// </summary>
		/// <param name="activeX">アクティブX</param>
		/// <param name="encoderInfo">エンコーダ情報</param>
		private void SetFishEyeCrop(IVideoActiveX activeX, EncoderChInfo encoderInfo)
		{
			// プリセット情報を削除する
			activeX.DeleteFishEyePresetInfo();

			// Existing presets are deleted first so that presets removed on the camera do not
			// linger on the view. Each preset number is then re-added with its roll, pitch, yaw
			// and zoom before the equipment applies the crop to the control.
			foreach (KeyValuePair<int, LogOnInfo.PresetInfo> kvp in encoderInfo.LogOnInfo.FishEyePresetList)
			{
				activeX.SetFishEyePresetInfo(kvp.Key, kvp.Value.Roll, kvp.Value.Pitch, kvp.Value.Yaw, kvp.Value.Zoom);
			}
			_equipment.SetFishEyeCrop((WebMediaActiveX)activeX, false, true);
		}

		#endregion

		/// <summary>
		/// XグラフルートマルチSERVER連携コンポーネント用のイベント
		/// </summary>
		/// <param name="WindowHandle">ウィンドウハンドル</param>
		public int setASR500CurrentMonitor(IntPtr WindowHandle)
		{
            /* 魚眼カメラにはXグラフルートマルチがないので不要でした */
			return 0;
		}

		/// <summary>
		/// Always returns null, so callers must handle a missing multi-live control for this camera
		/// type.
		/// </summary>
		public IVideoActiveX getASR500MultiLiveUC()
		{
            /* 魚眼カメラにはXグラフルートマルチがないので不要でした */
			return null;
		}

		#region 相互監視用共有メモリ

		/// <summary>
		/// カメラの共有メモリを送出する
		/// </summary>
		/// <param name="shareMemName">共有メモリ名</param>
		/// <param name="areaNo">エリア番号</param>
		/// <param name="memMutex">共有メモリ制御用Mutex</param>
		/// <param name="activeXList">アクティブXリスト</param>
		/// <param name="encoderInfo">エンコーダ情報</param>
		private void CameraLogOnWithInfoShare(SharedMemoryName shareMemName, Int32 areaNo, Mutex memMutex, IVideoActiveX[] activeXList, EncoderChInfo encoderInfo)
		{
			// The mutex is released in finally, so it is released whether the writes succeed or
			// throw. An exception is logged and then passed to ExceptionManager.
			try
			{
				WaitMutex(memMutex);

				int shareMemAreaNo;
				int infoShareLocalProcTemp = 0;
				// The process index comes from the caller's area number. For example, area 13
				// gives index 1, and a view with Tag 2 then maps to slot 6.
				infoShareLocalProcTemp = infoShareLocalProcCheck(areaNo);

				foreach (IVideoActiveX activeXTemp in activeXList)
				{
					shareMemAreaNo = areaNoToShareMemAreaNo(infoShareLocalProcTemp, ((int)(activeXTemp.Tag)));
					// The Uid is parsed as an int before being widened to long. A non-numeric or
					// out-of-range Uid throws FormatException or OverflowException, which the
					// catch logs and hands to ExceptionManager.
					SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName,
															_equipment.EquipmentId,
															shareMemAreaNo,
															(long)(int.Parse(encoderInfo.LogOnInfo.Uid)));
				}
			}
			catch (Exception ex)
			{
				APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "LiveComponent.CameraLogOnWithInfoShare() ★Exception ex=" + ex.ToString());
				ExceptionManager.Instance.ThrowException(ex);
			}
			finally
			{
				ReleaseMutex(memMutex);
			}
		}

		/// <summary>
		/// カメラの共有メモリにOFF情報を送出する
		/// </summary>
		/// <param name="networkErrorStatus">ネットワークエラー結果</param>
		/// <param name="shareMemName">共有メモリ名</param>
		/// <param name="areaNo">エリア番号</param>
		/// <param name="memMutex">共有メモリ制御用Mutex</param>
		private void CameraLogOffWithInfoShare(NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, Int32 areaNo, Mutex memMutex)
		{
			// Writing -1 as the id marks the slot as no longer holding a camera logon.
			// EquipmentIDSearch is then called for this equipment id while the mutex is still
			// held.
			long defaultEQID = -1;
			try
			{
				WaitMutex(memMutex);

				SharedMemoryComponent.EquipmentIDProcPartSet(shareMemName,
														_equipment.EquipmentId,
														areaNo,
														defaultEQID);

				SharedMemoryComponent.EquipmentIDSearch(shareMemName,
													_equipment.EquipmentId);

				ReleaseMutex(memMutex);
			}
			catch (Exception ex)
			{
				APLog.Print("CapabilityCamera", APLog.LogLevel.Debug, "LiveComponent.CameraLogOffWithInfoShare() ★Exception ex=" + ex.ToString());
				ExceptionManager.Instance.ThrowException(ex);
			}
		}

		/// <summary>
		/// Mutexを所有する
		/// </summary>
		/// <param name="mutex">Mutex</param>
		/// <returns>true:mutexを獲得できた,false:それ以外</returns>
		private static Boolean WaitMutex(Mutex mutex)
		{
			// A null mutex returns false without waiting, and WaitOne otherwise blocks with no
			// timeout. On AbandonedMutexException the calling thread still owns the mutex, so the
			// callers' later release remains balanced; false is returned in that case.
			try
			{
				if (null != mutex)
				{
					return mutex.WaitOne();
				}
			}
			catch (AbandonedMutexException ex)
			{
				APLog.Print("Program.WaitMutex", APLog.LogLevel.Debug, ex.ToString());
			}
			return false;
		}

		/// <summary>
		/// 所有していたMutexを解除する
		/// </summary>
		/// <param name="mutex">Mutex</param>
		private static void ReleaseMutex(Mutex mutex)
		{
			// A null mutex is skipped. Only AbandonedMutexException is caught and logged.
			try
			{
				if (null != mutex)
				{
					mutex.ReleaseMutex();
				}
			}
			catch (AbandonedMutexException ex)
			{
				APLog.Print("Program.ReleaseMutex", APLog.LogLevel.Debug, ex.ToString());
			}
		}

		/// <summary>
		/// Maps an area number to a process index from 0 to 3. Areas below 32 give 0 or 1, and
		/// areas from 32 up give 2 or 3; the second value of each pair is chosen when areaNo % 8 is
		/// 4 to 7. For example, 13 gives 1 and 37 gives 3.
		/// </summary>
		private Int32 infoShareLocalProcCheck(Int32 areaNo)
		{
			Int32 localProcFlg = 0;

			if (areaNo < 32)
			{
				if ((areaNo%8) < 4)
				{
					localProcFlg = 0;
				}
				else
				{
					localProcFlg = 1;
				}
			}
			else
			{
				if ((areaNo%8) < 4)
				{
					localProcFlg = 2;
				}
				else
				{
					localProcFlg = 3;
				}
			}

			return localProcFlg;
		}

		/// <summary>
		/// Adds the base slot of each process index to the view's area number: 0, 4, 32 or 36. For
		/// example, index 3 and area 1 give 37. Any other index returns 0.
		/// </summary>
		public Int32 areaNoToShareMemAreaNo(Int32 procNo, Int32 areaNo)
		{
			Int32 tempAreaNo = 0;

			switch (procNo)
			{
				case 0:
					tempAreaNo = areaNo;
					break;
				case 1:
					tempAreaNo = areaNo + 4;
					break;
				case 2:
					tempAreaNo = areaNo + 32;
					break;
				case 3:
					tempAreaNo = areaNo + 36;
					break;
			}

			return tempAreaNo;
		}
		#endregion

		/// <summary>
		/// 暗号キーを再設定する
		/// </summary>
		/// <param name="activeX">アクティブX情報</param>
		/// <param name="cameraId">ユーザーID</param>
		/// <param name="cipherKey">暗号キー</param>
		public void setCipherKey(IVideoActiveX[] activeX, int cameraId, string cipherKey)
		{
			// Every exception here, including the ones this method throws itself, is caught and
			// only logged, so callers never see a failure. A view whose equipment id does not
			// match stops processing of all views after it.
			try
			{
				//引数チェック
				if (activeX == null)
				{
					throw new ArgumentNullException("activeX");
				}

				for (int index = 0; index < activeX.Length; ++index)
				{
					if (_equipment.EquipmentId != activeX[index].EquipmentId)
					{
						throw new ArgumentException("機器IDと一致しないActiveXが渡されました。");
					}

					// Every view with the matching camera id gets the new key and then has its
					// current reconnection cancelled. A camera id with no match changes nothing.
					if (activeX[index].CameraId == cameraId)
					{
						APLog.PrintEx("LiveComponent", APLog.LogLevel.Debug, "IDが一致した。");
						AxWEBMEDIALib.AxWebMedia webMedia = (AxWEBMEDIALib.AxWebMedia)activeX[index].AxHost;

						((WebMediaActiveX)webMedia).SetAESPassword(cipherKey); // -------------- 設定
						((WebMediaActiveX)webMedia).CancelAESPassword(); // ------------------── 再接続中止(再設定時は強制的に再接続を中止する)
					}
				}

			}
			catch (Exception ex)
			{
				APLog.PrintEx("LiveComponent", APLog.LogLevel.Debug, ex.Message);
			}
		}
	}
}
