/*
 * Exposes the control's public operations on its display areas: fetching a decoded still image for
 * an area, driving audio receive, microphone send and volume for the selected area, and keeping
 * the alarm and around-frame state that painting reads. Every image and audio operation follows
 * the same path. It resolves the area's video control with GetIVideoActiveXOfSpecifiedArea,
 * queries a named command from CommandManager.Instance keyed by an equipment or camera id, and
 * calls that command only when its status is Normal. The audio operations work on the area in
 * _selectPositon and use the current _playState. They also write the shared _mute and _volume
 * fields. The frame methods only change the frame arrays and the around-frame selection fields.
 * SetAroundFrame is the only one of them that repaints.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.Gui.GuiLib;

// 車番認証GUI対応
using System.Drawing;
using LogLevel = Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
	public partial class ImageAreaUC : System.Windows.Forms.UserControl
	{
		#region 公開関数
		/// <summary>
		/// VideoDecodeImage取得
		/// </summary>
		/// <returns></returns>
		public VideoImage GetVideoDecodeImage(int areaNo)
		{
			// When called from a non-UI thread, the call is re-run on the control's thread through
			// Invoke, which blocks until it returns the image. The fisheye and visibility variants
			// below do not do this and run on the caller's thread.
			if (this.InvokeRequired)
			{
				return (VideoImage)this.Invoke(new DelegateGetVideoDecodeImage(GetVideoDecodeImage), new object[] { areaNo });
			}
			APLog.Print("ImageAreaUC", LogLevel.TRACE, "GetVideoDecodeImage() area=" + areaNo.ToString());
			VideoImage img = null;
			try
			{
				// Returns null without querying any command when the area has no video control.
				IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(areaNo);
				if (ax != null)
				{
					QueryCommandParameter prm = new QueryCommandParameter();
					prm.EquipmentId = ax.EquipmentId;
					// The image command is looked up by the area's equipment id. A status other
					// than Normal leaves img null, so callers must handle a null result as well as
					// the failure case below.
					CommandInfo ci = CommandManager.Instance.QueryCommand(COMMANDNAME_IMAGE, prm);
					if (ci.CommandStatus == CommandStatus.Normal)
					{
						// The current play state is passed as its integer value so that the
						// command decodes for the mode the control is in.
						img = ((IPrint)ci.Command).GetDecodeImageData(ax, (int)_playState);
					}
				}
			}
			catch (Exception ex)
			{
				APLog.Print("ImageAreaUC", LogLevel.TRACE,
					"GetVideoDecodeImage() ERROR" +
					" Message = " + ex.Message +
					", StackTrace = " + ex.StackTrace
					);
				// Any exception is logged at TRACE level and turns the result into null. If an
				// image was already held, its bitmap is disposed first so no GDI handle is left
				// behind.
				if (img != null && img.Image != null)
				{
					img.Image.Dispose();
				}
				img = null;
			}
			return img;
		}

		/// <summary>
		/// 魚眼補正してVideoDecodeImage
		/// </summary>
		/// <returns></returns>
		public VideoImage GetVideoFishEyeDecodeImage(int areaNo, int size)
		{
			APLog.Print("ImageAreaUC", LogLevel.TRACE, "GetVideoFishEyeDecodeImage() area=" + areaNo.ToString());
			VideoImage img = null;
			try
			{
				IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(areaNo);
				if (ax != null)
				{
					QueryCommandParameter prm = new QueryCommandParameter();
					prm.EquipmentId = ax.EquipmentId;
					CommandInfo ci = CommandManager.Instance.QueryCommand(COMMANDNAME_IMAGE, prm);
					if (ci.CommandStatus == CommandStatus.Normal)
					{
						// Same flow as GetVideoDecodeImage, with the requested size passed through
						// to the fisheye-corrected decode.
						img = ((IPrint)ci.Command).GetFishEyeDecodeImageData(ax, size, (int)_playState);
					}
				}
			}
			catch (Exception ex)
			{
				APLog.Print("ImageAreaUC", LogLevel.TRACE,
					"GetVideoFishEyeDecodeImage() ERROR" +
					" Message = " + ex.Message +
					", StackTrace = " + ex.StackTrace
					);
				if (img != null && img.Image != null)
				{
					img.Image.Dispose();
				}
				img = null;
			}
			return img;
		}

		/// <summary>
		/// 視認性補正してVideoDecodeImage
		/// </summary>
		/// <returns></returns>
		public VideoImage GetVideoVisibilityEnhancementDecodeImage(int areaNo)
		{
			APLog.Print("ImageAreaUC", LogLevel.TRACE, "GetVideoDecodeImage() area=" + areaNo.ToString());
			VideoImage img = null;
			try
			{
				IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(areaNo);
				if (ax != null)
				{
					QueryCommandParameter prm = new QueryCommandParameter();
					prm.EquipmentId = ax.EquipmentId;
					CommandInfo ci = CommandManager.Instance.QueryCommand(COMMANDNAME_IMAGE, prm);
					if (ci.CommandStatus == CommandStatus.Normal)
					{
						// Same flow as GetVideoDecodeImage, with the decode done through the
						// visibility-enhancement path of the same image command.
						img = ((IPrint)ci.Command).GetVisibilityEnhancementDecodeImageData(ax, (int)_playState);
					}
				}
			}
			catch (Exception ex)
			{
				APLog.Print("ImageAreaUC", LogLevel.TRACE,
					"GetVideoDecodeImage() ERROR" +
					" Message = " + ex.Message +
					", StackTrace = " + ex.StackTrace
					);
				if (img != null && img.Image != null)
				{
					img.Image.Dispose();
				}
				img = null;
			}
			return img;
		}

		/// <summary>
		/// RTSP受信開始（音声再生）
		/// </summary>
		public void StartReceive()
		{
			APLog.Print("ImageAreaUC", LogLevel.TRACE, "StartReceive()");
			// All audio operations act on the currently selected area. If that area has no video
			// control, nothing changes, including the mute and volume state.
			IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(this._selectPositon);
			if (ax != null)
			{
				QueryCommandParameter prm = new QueryCommandParameter();
				// The id used for the audio command depends on the area's getTarget value. When it
				// is 1, the equipment id is used; any other value uses the camera id. For example,
				// getTarget 0 queries the audio command by ax.CameraId.
				if (_area[this._selectPositon].imageInfo.getTarget == 1)
				{
					prm.EquipmentId = ax.EquipmentId;
				}
				else
				{
					prm.EquipmentId = ax.CameraId;
				}
				CommandInfo ci = CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, prm);
				// Mute is switched off on the control and in _mute before the command status is
				// checked. The UI state therefore shows unmuted even when the audio command cannot
				// be obtained.
				ax.MuteLevel = (int)MuteLevel.LevelOff;
				_mute = (int)MuteLevel.LevelOff;
				if (ci.CommandStatus == CommandStatus.Normal)
				{
					IAudio cmd = (IAudio)ci.Command;
					IVideoActiveX decodeAx = ax;
					// In live mode with a hosted UserControl, the audio is routed to the control
					// returned by the live command instead of ax. That lookup always uses the
					// equipment id, whatever getTarget says. If the live command is not Normal or
					// returns null, ax itself is used.
					if (_playState == PlayStateType.Live && ax.UserControl != null)
					{
						prm = new QueryCommandParameter();
						prm.EquipmentId = ((EvVideo)ax).EquipmentId;
						CommandInfo ciLive = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, prm);
						if (ciLive.CommandStatus == CommandStatus.Normal)
						{
							IVideoActiveX Active = ((ILive)ciLive.Command).getASR500MultiLiveUC();
							if (Active != null)
							{
								decodeAx = Active;
								// The substitute control receives ax's mute level, which was just
								// set to off, so both controls agree before receive starts.
								decodeAx.MuteLevel = ax.MuteLevel;
							}
						}
					}
					cmd.StartReceive(decodeAx);
				}
			}
		}

		/// <summary>
		/// RTSP受信停止（音声停止）
		/// </summary>
		public void StopReceive()
		{
			APLog.Print("ImageAreaUC", LogLevel.TRACE, "StopReceive()");
			IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(this._selectPositon);
			if (ax != null)
			{
				QueryCommandParameter prm = new QueryCommandParameter();
				if (_area[this._selectPositon].imageInfo.getTarget == 1)
				{
					prm.EquipmentId = ax.EquipmentId;
				}
				else
				{
					prm.EquipmentId = ax.CameraId;
				}
				CommandInfo ci = CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, prm);
				// Mirror of StartReceive. Mute is forced on in both the control and _mute before
				// the status check, and the same live-mode substitution picks the control that is
				// stopped.
				ax.MuteLevel = (int)MuteLevel.LevelOn;
				_mute = (int)MuteLevel.LevelOn;
				if (ci.CommandStatus == CommandStatus.Normal)
				{
					IAudio cmd = (IAudio)ci.Command;
					IVideoActiveX decodeAx = ax;
					if (_playState == PlayStateType.Live && ax.UserControl != null)
					{
						prm = new QueryCommandParameter();
						prm.EquipmentId = ((EvVideo)ax).EquipmentId;
						CommandInfo ciLive = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, prm);
						if (ciLive.CommandStatus == CommandStatus.Normal)
						{
							IVideoActiveX Active = ((ILive)ciLive.Command).getASR500MultiLiveUC();
							if (Active != null)
							{
								decodeAx = Active;
								// Copies the mute-on level just set on ax, so the substitute
								// control is muted too.
								decodeAx.MuteLevel = ax.MuteLevel;
							}
						}
					}
					cmd.StopReceive(decodeAx);
				}
			}
		}

		/// <summary>
		/// RTSP送信開始（ＭＩＣ送信）
		/// </summary>
		public void StartSend()
		{
			APLog.Print("ImageAreaUC", LogLevel.TRACE, "StartSend()");
			IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(this._selectPositon);
			if (ax != null)
			{
				QueryCommandParameter prm = new QueryCommandParameter();
				if (_area[this._selectPositon].imageInfo.getTarget == 1)
				{
					prm.EquipmentId = ax.EquipmentId;
				}
				else
				{
					prm.EquipmentId = ax.CameraId;
				}
				// Microphone sending uses the same id choice as receiving. It always acts on ax
				// itself, with no live-mode substitution and no change to mute or volume state.
				CommandInfo ci = CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, prm);
				if (ci.CommandStatus == CommandStatus.Normal)
				{
					((IAudio)ci.Command).StartSend(ax);
				}
			}
		}

		/// <summary>
		/// RTSP送信停止（ＭＩＣ送信）
		/// </summary>
		public void StopSend()
		{
			APLog.Print("ImageAreaUC", LogLevel.TRACE, "StopSend()");
			IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(this._selectPositon);
			if (ax != null)
			{
				QueryCommandParameter prm = new QueryCommandParameter();
				if (_area[this._selectPositon].imageInfo.getTarget == 1)
				{
					prm.EquipmentId = ax.EquipmentId;
				}
				else
				{
					prm.EquipmentId = ax.CameraId;
				}
				// Stops sending on the same control that StartSend used, chosen by the same
				// getTarget rule.
				CommandInfo ci = CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, prm);
				if (ci.CommandStatus == CommandStatus.Normal)
				{
					((IAudio)ci.Command).StopSend(ax);
				}
			}
		}

		/// <summary>
		/// 音量を変更する
		/// </summary>
		/// <param name="volume"></param>
		public void AdjustedVolume(int volume)
		{
			APLog.Print("ImageAreaUC", LogLevel.TRACE, "AdjustedVolume()");
			IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(this._selectPositon);
			if (ax != null)
			{
				QueryCommandParameter prm = new QueryCommandParameter();
				if (_area[this._selectPositon].imageInfo.getTarget == 1)
				{
					prm.EquipmentId = ax.EquipmentId;
				}
				else
				{
					prm.EquipmentId = ax.CameraId;
				}
				CommandInfo ci = CommandManager.Instance.QueryCommand(COMMANDNAME_AUDIO, prm);
				// The volume is stored on the control and in _volume before the command status is
				// checked, with no range check here. For example, a call with 50 leaves both at 50
				// even if the audio command is not Normal.
				ax.VolumeLevel = volume;
				_volume = volume;
				
				if (ci.CommandStatus == CommandStatus.Normal)
				{
					IAudio cmd = (IAudio)ci.Command;
					IVideoActiveX decodeAx = ax;
					if (_playState == PlayStateType.Live && ax.UserControl != null)
					{
						prm = new QueryCommandParameter();
						prm.EquipmentId = ((EvVideo)ax).EquipmentId;
						CommandInfo ciLive = CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, prm);
						if (ciLive.CommandStatus == CommandStatus.Normal)
						{
							IVideoActiveX Active = ((ILive)ciLive.Command).getASR500MultiLiveUC();
							if (Active != null)
							{
								decodeAx = Active;
								// The substitute live control takes _volume, which equals the
								// requested volume, before the audio command applies it.
								decodeAx.VolumeLevel = _volume;
							}
						}
					}
					cmd.AdjustedVolume(decodeAx);
				}
			}
		}

        /// <summary>
        /// アラーム枠設定
        /// </summary>
        /// <param name="position">位置</param>
        /// <param name="color">色</param>
        /// <param name="effect">有(true)／無(false)</param>
        public bool SetAlarmFrame(int position, uint color, bool effect)
        {
            bool ret = false;
            // Only the upper bound is checked. A position at or beyond the array length returns
            // false and changes nothing. A negative position is a caller precondition, because it
            // is not tested before indexing.
            if (position < _alarmFrame.Length)
            {
                _alarmFrame[position].color = color;
                _alarmFrame[position].effect = effect;
                ret = true;
            }
            return ret;
        }


        /// <summary>
        /// アラーム枠クリア
        /// </summary>
        public void ClearAlarmFrame()
        {
            for (int i = 0; i < _alarmFrame.Length; i++)
            {
                // Resets every alarm and around-frame entry to colour 0 with its effect off. The
                // around-frame selection fields are left as they are, and no repaint is triggered
                // here.
                _alarmFrame[i].color = (uint)0;
                _alarmFrame[i].effect = false;
            }

            for (int i = 0; i < _upperAroundFrame.Length; i++)
            {
                _upperAroundFrame[i].color = (uint)0;
                _upperAroundFrame[i].effect = false;
            }
            for (int i = 0; i < _lowerAroundFrame.Length; i++)
            {
                _lowerAroundFrame[i].color = (uint)0;
                _lowerAroundFrame[i].effect = false;
            }
            for (int i = 0; i < _leftAroundFrame.Length; i++)
            {
                _leftAroundFrame[i].color = (uint)0;
                _leftAroundFrame[i].effect = false;
            }
            for (int i = 0; i < _rightAroundFrame.Length; i++)
            {
                _rightAroundFrame[i].color = (uint)0;
                _rightAroundFrame[i].effect = false;
            }
        }

        /// <summary>
        /// Clears a single alarm frame with no bounds check, so position must lie within
        /// _alarmFrame.
        /// </summary>
        public void ClearAlarmFrame(int position)
        {
            _alarmFrame[position].color = (uint)0;
            _alarmFrame[position].effect = false;
        }
		/// <summary>
		/// 指定したエリア表示モードの周辺枠に表示するエリアNoを取得する
		/// 辺は、種別をあらわす。
		/// 枠Noは、辺ごとの送り番号だが 1～の番号で指定する。0の場合、指定した辺の設定をクリアする。
		/// </summary>
		/// <param name="areaMode">現在のエリア表示モード</param>
		/// <param name="side">辺(0=上、1=下、2=左、3=右)</param>
		/// <param name="aroundFrameNo">用途に割り振られた　周辺枠No.</param>
		/// <returns>エリア番号(-1の場合、周辺部分がこの表示レイアウトでは画像エリア内にまたがる場合を指す)</returns>
		public int areaModeToSetAroundFrameAreaNo(AreaModeType areaMode, int side, int aroundFrameNo)
		{
			// Area numbers follow an 8-column grid in which area = row * 8 + column, so -1 is
			// returned for any side outside 0–3, any mode not listed under that side, or a frame
			// number outside the mode's range.
			int result = -1;
			switch (side)
			{
				case 0://上枠と該当するエリアを設定する
					switch (areaMode)
					{
						// In single-area mode every non-negative frame number is returned
						// unchanged, with no upper bound, on all four sides.
						case AreaModeType.OneMode:
							if (aroundFrameNo >= 0) result = aroundFrameNo;
							break;
						case AreaModeType.FourAMode:
						case AreaModeType.FourBMode:
						case AreaModeType.FourCMode:
						case AreaModeType.FourDMode:
						case AreaModeType.FiveAMode:
						case AreaModeType.SixAMode:
						case AreaModeType.TwoAMode:
						case AreaModeType.TwoBMode:
						case AreaModeType.FourMode:
						case AreaModeType.FourEMode:
						case AreaModeType.FiveMode:
							// The top side maps frame n to area n, which is column n of row 0.
							// Here n may be 0 or 1. Modes such as FiveAMode, TwoAMode or
							// SevenAMode are listed only under the top side, so they give -1 on
							// the other three sides.
							if (aroundFrameNo >= 0 && aroundFrameNo <= 1) result = aroundFrameNo;
							break;
						case AreaModeType.SixBMode:
						case AreaModeType.SixCMode:
						case AreaModeType.NineMode:
						case AreaModeType.NineEtcMode:
						case AreaModeType.TwelveAMode:
						case AreaModeType.ThreeAMode:
						case AreaModeType.ThreeBMode:
						case AreaModeType.ThreeCMode:
						case AreaModeType.SixMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 2) result = aroundFrameNo;
							break;
						case AreaModeType.TwelveBMode:
						case AreaModeType.SixteenMode:
						case AreaModeType.SevenMode:
						case AreaModeType.TenMode:
						case AreaModeType.ThirteenMode:
						case AreaModeType.SevenAMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 3) result = aroundFrameNo;
							break;
						case AreaModeType.TwentyFiveMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 4) result = aroundFrameNo;
							break;
						case AreaModeType.ThirtySixMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 5) result = aroundFrameNo;
							break;
						case AreaModeType.FortyNineMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 6) result = aroundFrameNo;
							break;
						case AreaModeType.SixtyFourMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 7) result = aroundFrameNo;
							break;
					}
					break;

				case 1://下枠と該当するエリアを設定する
					switch (areaMode)
					{
						case AreaModeType.OneMode:
							if (aroundFrameNo >= 0) result = aroundFrameNo;
							break;
						case AreaModeType.FourAMode:
						case AreaModeType.FourBMode:
						case AreaModeType.FourCMode:
						case AreaModeType.FourDMode:
						case AreaModeType.FourMode:
							// The bottom side adds the first area number of the layout's last row.
							// For example, FourMode with frame 1 gives 1 + 8 = 9, which is row 1,
							// column 1.
							if (aroundFrameNo >= 0 && aroundFrameNo <= 1) result = aroundFrameNo + 8;
							break;
						case AreaModeType.SixAMode:
							// This layout's last row starts at 16, so frame 1 gives area 17.
							if (aroundFrameNo >= 0 && aroundFrameNo <= 1) result = aroundFrameNo + 16;
							break;
						case AreaModeType.SixBMode:
						case AreaModeType.ThreeAMode:
						case AreaModeType.ThreeBMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 2) result = aroundFrameNo + 8;
							break;
						case AreaModeType.NineMode:
						case AreaModeType.NineEtcMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 2) result = aroundFrameNo + 16;
							break;
						case AreaModeType.TwelveAMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 2) result = aroundFrameNo + 24;
							break;
						case AreaModeType.TwelveBMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 3) result = aroundFrameNo + 16;
							break;
						case AreaModeType.SixteenMode:
						case AreaModeType.SevenMode:
						case AreaModeType.TenMode:
						case AreaModeType.ThirteenMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 3) result = aroundFrameNo + 24;
							break;
						case AreaModeType.TwentyFiveMode:
							// TwentyFiveMode has five rows, so the last row starts at 4 * 8 = 32.
							// Frame 4 gives 36.
							if (aroundFrameNo >= 0 && aroundFrameNo <= 4) result = aroundFrameNo + 32;
							break;
						case AreaModeType.ThirtySixMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 5) result = aroundFrameNo + 40;
							break;
						case AreaModeType.FortyNineMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 6) result = aroundFrameNo + 48;
							break;
						case AreaModeType.SixtyFourMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 7) result = aroundFrameNo + 56;
							break;
					}
					break;

				case 2://左枠と該当するエリアを設定する
					switch (areaMode)
					{
						case AreaModeType.OneMode:
							if (aroundFrameNo >= 0) result = aroundFrameNo;
							break;
						case AreaModeType.FourAMode:
						case AreaModeType.FourBMode:
						case AreaModeType.FourCMode:
						case AreaModeType.FourDMode:
						case AreaModeType.SixBMode:
						case AreaModeType.ThreeAMode:
						case AreaModeType.ThreeBMode:
						case AreaModeType.FourMode:
							// The left side maps frame n to column 0 of row n, so frame 1 gives
							// area 8 and frame 2 gives area 16.
							if (aroundFrameNo >= 0 && aroundFrameNo <= 1) result = aroundFrameNo * 8;
							break;
						case AreaModeType.SixAMode:
						case AreaModeType.NineMode:
						case AreaModeType.NineEtcMode:
						case AreaModeType.TwelveBMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 2) result = aroundFrameNo * 8;
							break;
						case AreaModeType.TwelveAMode:
						case AreaModeType.SixteenMode:
						case AreaModeType.SevenMode:
						case AreaModeType.TenMode:
						case AreaModeType.ThirteenMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 3) result = aroundFrameNo * 8;
							break;
						case AreaModeType.TwentyFiveMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 4) result = aroundFrameNo * 8;
							break;
						case AreaModeType.ThirtySixMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 5) result = aroundFrameNo * 8;
							break;
						case AreaModeType.FortyNineMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 6) result = aroundFrameNo * 8;
							break;
						case AreaModeType.SixtyFourMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 7) result = aroundFrameNo * 8;
							break;
					}
					break;

				case 3://右枠と該当するエリアを設定する
					switch (areaMode)
					{
						case AreaModeType.OneMode:
							if (aroundFrameNo >= 0) result = aroundFrameNo;
							break;
						case AreaModeType.FourAMode:
						case AreaModeType.FourBMode:
						case AreaModeType.FourCMode:
						case AreaModeType.FourDMode:
						case AreaModeType.FourMode:
							// The right side maps frame n to the last column of row n. For
							// four-area layouts that column is 1, so frame 1 gives 1 * 8 + 1 = 9.
							if (aroundFrameNo >= 0 && aroundFrameNo <= 1) result = aroundFrameNo * 8 + 1;
							break;
						case AreaModeType.SixAMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 2) result = aroundFrameNo * 8 + 1;
							break;
						case AreaModeType.SixBMode:
						case AreaModeType.ThreeAMode:
						case AreaModeType.ThreeBMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 1) result = aroundFrameNo * 8 + 2;
							break;
						case AreaModeType.NineMode:
						case AreaModeType.NineEtcMode:
							// For nine-area layouts the last column is 2. Frame 2 gives 2 * 8 + 2
							// = 18.
							if (aroundFrameNo >= 0 && aroundFrameNo <= 2) result = aroundFrameNo * 8 + 2;
							break;
						case AreaModeType.TwelveAMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 3) result = aroundFrameNo * 8 + 2;
							break;
						case AreaModeType.TwelveBMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 2) result = aroundFrameNo * 8 + 3;
							break;
						case AreaModeType.SixteenMode:
						case AreaModeType.SevenMode:
						case AreaModeType.TenMode:
						case AreaModeType.ThirteenMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 3) result = aroundFrameNo * 8 + 3;
							break;
						case AreaModeType.TwentyFiveMode:
							// For a 5×5 layout the last column is 4. Frame 3 gives 3 * 8 + 4 = 28.
							if (aroundFrameNo >= 0 && aroundFrameNo <= 4) result = aroundFrameNo * 8 + 4;
							break;
						case AreaModeType.ThirtySixMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 5) result = aroundFrameNo * 8 + 5;
							break;
						case AreaModeType.FortyNineMode:
							if (aroundFrameNo >= 0 && aroundFrameNo <= 6) result = aroundFrameNo * 8 + 6;
							break;
						case AreaModeType.SixtyFourMode:
							// For an 8×8 layout the last column is 7. Frame 7 gives 63, the
							// highest area number this method returns outside single-area mode.
							if (aroundFrameNo >= 0 && aroundFrameNo <= 7) result = aroundFrameNo * 8 + 7;
							break;
					}
					break;
			}
			return result;
		}

		/// <summary>
		/// 周辺枠設定
		/// </summary>
		/// <param name="side">辺</param>
		/// <param name="position">位置</param>
		/// <param name="color">色</param>
		/// <param name="effect">枠有り(true)／無し(false)</param>
		/// <param name="type">周辺枠(0) アラーム枠(!0)</param>
		/// <returns></returns>
		public bool SetAroundFrame(int side, int position, uint color, bool effect, int type)
		{
			bool ret = false;
			// Type 0 does not touch any frame array and ignores colour. It only records which side
			// and position is selected, within a side below 4 and a position below 8.
			if (type == 0)
			{
				if (side < 4 && position < 8)
				{
					if (effect)
					{
						// Only one selection is held at a time, so turning on a new one replaces
						// the previous side and number.
						_aroundSelFrameSide = side;
						_aroundSelFrameNo = position;
					}
					else
					{	// 消灯するとき、選択情報も消灯する
						_aroundSelFrameSide = -1;
						_aroundSelFrameNo = -1;
					}
					ret = true;
				}
			}
			else
			{
				// Any non-zero type writes colour and effect into the array for the given side. A
				// side outside 0–3, or a position at or beyond that array's length, leaves ret
				// false.
				switch (side)
				{
					case 0:
						if (position < _upperAroundFrame.Length)
						{
							_upperAroundFrame[position].color = color;
							_upperAroundFrame[position].effect = effect;
							ret = true;
						}
						break;
					case 1:
						if (position < _lowerAroundFrame.Length)
						{
							_lowerAroundFrame[position].color = color;
							_lowerAroundFrame[position].effect = effect;
							ret = true;
						}
						break;
					case 2:
						if (position < _leftAroundFrame.Length)
						{
							_leftAroundFrame[position].color = color;
							_leftAroundFrame[position].effect = effect;
							ret = true;
						}
						break;
					case 3:
						if (position < _rightAroundFrame.Length)
						{
							_rightAroundFrame[position].color = color;
							_rightAroundFrame[position].effect = effect;
							ret = true;
						}
						break;
				}
			}
			// The control repaints synchronously on every call, including calls that were rejected
			// and return false.
			Refresh();
			return ret;
		}

		/// <summary>
		/// マーカー表示モード取得
		/// </summary>
		/// <param name="areaNo"></param>
		/// <returns></returns>
		public int GetMarkerMode(int areaNo)
		{
			int markerMode = 0;
			// The marker mode is read from the control of the given area. It is 0 when that area
			// has no control.
			IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(areaNo);
			if (ax != null)
			{
				markerMode = ax.MarkerMode;
			}
			return markerMode;
		}

        /// <summary>
        /// マウスの右クリックが描画領域上であるか
        /// </summary>
        /// <returns></returns>
        public bool GetRightClickOnDrawingArea()
        {
            bool rightClickOnDrawingArea = false;
            // Reads the flag from the selected area's control. It is false when that area has no
            // control.
            IVideoActiveX ax = GetIVideoActiveXOfSpecifiedArea(_selectPositon);
            if (ax != null)
            {
                rightClickOnDrawingArea = ax.RightClickOnDrawingArea;
            }
            return rightClickOnDrawingArea;
        }
        #endregion
    }
}
