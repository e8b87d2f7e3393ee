using System;
using System.Drawing;
using System.Security.Permissions;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using CALRIVEX.Lib.VIApi;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Commands;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Gui;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using CALRIVEX.Lib.EvApi;
using System.Linq;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
	public partial class ImageAreaUC : UserControl
	{
		/// <summary>
		/// Read-only pairing of a registry index with a time zone ID and its name resource ID. It
		/// is only set through the constructor.
		/// </summary>
		public struct timeZoneInfoItem
		{
			public timeZoneInfoItem(int value1, string value2, string value3)
			{
				this.registIdx = value1;
				this.timeZoneID = value2;
				this.timeZoneNameResID = value3;
			}

			public int RegistIdx
			{
				get
				{
					return this.registIdx;
				}
			}

			public string TimeZoneID
			{
				get
				{
					return this.timeZoneID;
				}
			}

			public string TimeZoneNameResID
			{
				get
				{
					return this.timeZoneNameResID;
				}
			}

			private int registIdx;

			private string timeZoneID;

			private string timeZoneNameResID;
		};

		/// <summary>
		/// AreaModeType
		/// </summary>
		public enum AreaModeType
		{
			/// <summary>
			/// Full Screen
			/// </summary>
			OneMode,

			/// <summary>
			/// 4 Split Type A
			/// </summary>
			FourAMode,
			/// <summary>
			/// 4 Split Type B
			/// </summary>
			FourBMode,
			/// <summary>
			/// 4 Split Type C
			/// </summary>
			FourCMode,
			FourDMode,
			/// <summary>
			/// 5 Split Type A
			/// </summary>
			FiveAMode,

			/// <summary>
			/// 6 Split Type A
			/// </summary>
			SixAMode,
			/// <summary>
			/// 6 Split Type B
			/// </summary>
			SixBMode,
			/// <summary>
			/// 6 Split Type C
			/// </summary>
			SixCMode,
			/// <summary>
			/// 8 Split Type A
			/// </summary>
			EightAMode,
			/// <summary>
			/// 8 Split Type B
			/// </summary>
			EightBMode,
			/// <summary>
			/// 8 Split Type C
			/// </summary>
			EightCMode,
			/// <summary>
			/// 9 Split Standard
			/// </summary>
			NineMode,
			/// <summary>
			/// 9 Split Other
			/// </summary>
			NineEtcMode,

			/// <summary>
			/// 12 Split Type A
			/// </summary>
			TwelveAMode,
			/// <summary>
			/// 12 Split Type B
			/// </summary>
			TwelveBMode,

			/// <summary>
			/// 13 Split Type A
			/// </summary>
			ThirteenAMode,
			/// <summary>
			/// 13 Split Type B
			/// </summary>
			ThirteenBMode,

			/// <summary>
			/// 16 Split Standard
			/// </summary>
			SixteenMode,

			/// <summary>
			/// 25 Split Standard
			/// </summary>
			TwentyFiveMode,

			/// <summary>
			/// 36 Split Standard
			/// </summary>
			ThirtySixMode,

			/// <summary>
			/// 49 Split Standard
			/// </summary>
			FortyNineMode,

			/// <summary>
			/// 64 Split Standard
			/// </summary>
			SixtyFourMode,

			/// <summary>
			/// 25 Split Panorama
			/// </summary>
			TwentyFivePMode,

			/// <summary>
			/// 36 Split Panoram
			/// </summary>
			ThirtySixPMode,

			/// <summary>
			/// 49 Split Panorama
			/// </summary>
			FortyNinePMode,

			/// <summary>
			/// 64 Split Panoram
			/// </summary>
			SixtyFourPMode,
			HimaMode,

			ThreeAMode,
			ThreeBMode,
			SevenMode,
			TenMode,
			ThirteenMode,
			TwoAMode,
			TwoBMode,
			ThreeCMode,
			FourMode,
			FourEMode,
			FiveMode,
			SixMode,
			SevenAMode,

			/// <summary>
			/// INI comes last and sits after every real layout.
			/// </summary>
			INI,
			// Other names the callers use for the one-picture mode.
			One = OneMode, OneArea = OneMode,
			// Layouts the callers name that no layout above shows: each a value of its own.
			Normal = INI + 1, Standard, MAIN, PTZ1SCREEN, Live
		}
		/// <summary>
		/// CameraTextPositionType
		/// </summary>
		public enum CameraTextPositionType
		{
			/// <summary>
			/// Values run 0 to 5, top row first, so any code that stores the number depends on this
			/// order.
			/// </summary>
			TopLeft = 0,
			TopCenter,
			TopRight,
			BottomLeft,
			BottomCenter,
			BottomRight,
			// A position set freely: a value of its own.
			Free = 100
		}

		/// <summary>
		/// WiperCtrlType
		/// </summary>
		public enum WiperCtrlType
		{
            /// <summary>
            /// Numbered from 0 in this order; the numeric value identifies the wiper command.
            /// </summary>
            ContinuousHigh = 0,	
            ContinuousLow,
            OneShot,
            WithWasher
        }

		/// <summary>
		/// AreaPositionType
		/// </summary>
		public enum AreaPositionType
		{
			Left,
			Center,
			Right,
		}

		/// <summary>
		/// 再生コマンドType
		/// </summary>
		enum PlayCommand
		{
			/// <summary>　StartPlay </summary>
			StartPlay,

			/// <summary>　StopPlay </summary>
			StopPlay,

			/// <summary>　BackPlay </summary>
			BackPlay,

			/// <summary>　FastPlay </summary>
			FastPlay,

			/// <summary>　BackFastPlay </summary>
			BackFastPlay,

			/// <summary>　Skip </summary>
			Skip,

			/// <summary>　BackSkip </summary>
			BackSkip,

			/// <summary>　FramePlay </summary>
			FramePlay,

			/// <summary>　BackFramePlay </summary>
			BackFramePlay,

			/// <summary>　Jump </summary>
			Jump,

			/// <summary>　BackJump </summary>
			BackJump,

			/// <summary>　Pause </summary>
			Pause,

			/// <summary>　GoToLast </summary>
			GoToLast,

			/// <summary>　GoToDate </summary>
			GoToDate,

			/// <summary>　StartRecoveryPlay </summary>
			StartRecoveryPlay,
		}


		/// <summary>
		/// PlayMode (IRefleshArea.PlayMode)
		/// </summary>
		public enum PlayMode
		{
			/// <summary>　再生 </summary>
			Play,

			/// <summary>　SD再生 </summary>
			SDPlay
		}

		/// <summary>
		/// ElectronicZoomType
		/// </summary>
		public enum ElectronicZoomType
		{
			/// <summary>
			/// Each value equals its magnification factor, so the number can be used as the zoom
			/// multiple directly. None is 0.
			/// </summary>
			None = 0,
			OneTimes = 1,
			TwoTimes = 2,
			FourTimes = 4,
			EightTimes = 8,
			// The callers' name for no electronic zoom.
			OFF = None
		}

		/// <summary>
		/// PanTiltType
		/// </summary>
		public enum PanTiltType
		{
			/// <summary>
			/// Non comes last, after the eight directions, and means no movement.
			/// </summary>
			Up,
			RightUp,
			Right,
			RightDown,
			Down,
			LeftDown,
			Left,
			LeftUp,
			Non
		}

        /// <summary>
        /// Stand by Action
        /// </summary>
        public enum StandbyAction
        {
            /// <summary>　Stop </summary>
            Stop = 0,
            /// <summary>　Start </summary>
            Start = 1,
        }

        /// <summary>
		/// 複数画面エリアのImage構造体
		/// </summary>
		public struct ImageInfo {
			/// <summary>
			/// One entry per area. equipmentID 0 is taken as an area with no camera.
			/// </summary>
			public int equipmentID;
			public string equipmentName;
			public int equipmentType;
			public int cameraID;
			public int cameraCH;
			public string cameraName;
			public string type;
			public string iconType;
			public int getTarget;
			/// <summary> 自動切替のストリーム </summary>
			public int streamType;
			public AdditionImageInfo additionImageInfo;
            public bool isLive;
		}

		public struct AdditionImageInfo
		{
			public string alarmMessage;
		}

		/// <summary>
		/// アラームフレームの複数画面エリアのImage構造体(使用時のメンバーはGetdataの結果を使用します）
		/// </summary>
		public struct AlarmFrameInfo
		{
			public uint color;
			public bool effect;
		}

		public struct AreaInfo
		{
			public int width;
			public int height;
			public int locationX;
			public int locationY;
			public ImageInfo imageInfo;
		}

		/// <summary>
		/// PlayStateType
		/// </summary>
		public enum PlayStateType
		{
			/// <summary>　ライブをコントロール </summary>
			Live,
			/// <summary>　再生をコントロール </summary>
			Play,
			/// <summary>　SD再生をコントロール </summary>
    		PlaySD,
			/// <summary>　ライブ（統一） </summary>
			SequenceLive,
			// Other names the callers use: live (camera commands are sent only outside playback,
			// "再生以外のみコマンド実行") and play; Stop, Pause and NONE are states of their own.
			PLAY_STATE_LIVE = Live, LiveMode = Live, PlayEnable = Live, PlayAnother = Live, Playing = Play,
			Stop = SequenceLive + 1, Pause, NONE,
			// The SD search state the status code tells apart: a state of its own.
			Search
		};

		/// <summary>
		/// Fish Eye 受信モード
		/// </summary>
		public enum FishEyeReceiveModeType
		{
			/// <summary>
			/// Receive and decode modes share values 0 to 2 for the same modes; after that they
			/// differ. Other is 5 here and 3 for decode.
			/// </summary>
			FishEye = 0,
			FishEyeCrop1 = 1,
			FishEyeCrop4 = 2,
			Panorama = 3,
			PanoramaW = 4,
			Other = 5,
			// Other names the callers use for the whole fisheye picture received and cropped here.
			Normal = FishEye, FishEyeDisusing = FishEye,
			// Receive modes the callers name that none above is shown to be: each a value of its own.
			NONE = 100, Live, Both, CameraFishEye, FishEye360AndPtz, FishEyeEmModeMulit, ReceivePos, TwoPlane360
		};

		/// <summary>
		/// Fish Eye デコードモード
		/// </summary>
		public enum FishEyeDecodeModeType
		{
			FishEye = 0,
			FishEyeCrop1 = 1,
			FishEyeCrop4 = 2,
			Other = 3,
			// The callers' PTZ decode mode: a value of its own.
			PTZ = 100
		};

        //Fisheye Panorama では、CropSize のインデックスが示す大きさが変わる
        /// <summary>
        /// Fish Eye 切出しサイズ(Fisheye, Panoramaで使用)
        /// </summary>
        public enum FishEyeCropSizeIndex1
        {
            /// <summary>
            /// The same index stands for a different crop size in Fisheye and in Panorama mode.
            /// </summary>
            Size320 = 0,
            Size640 = 1,
            Size1280 = 2,
            Size2048 = 3
        };

		/// <summary>
		/// Fish Eye 切出しサイズ（Fisheye Crop1B/2Bで使用）
		/// </summary>
		public enum FishEyeCropSizeIndex2
		{
			/// <summary>　320×240 </summary>
			Width = 0,
			/// <summary>　640×480 </summary>
			Height = 1
		};

		/// <summary>
		/// SharedMemUIDInfo
		/// </summary>
		public struct SharedMemUIDInfo
		{
			public int equipmentID;
			public int UID;
		}

		/// <summary>
		/// DragAndZoomInfo
		/// </summary>
		public struct DragAndZoomInfo
		{
			/// <summary>
			/// Start and end points of a drag rectangle.
			/// </summary>
			public int sx;
			public int sy;
			public int ex;
			public int ey;
		}

		/// <summary>
		/// COPYDATASTRUCT構造体を定義する
		/// </summary>
		public struct COPYDATASTRUCT
		{
			/// <summary>
			/// Field order and types follow the Win32 COPYDATASTRUCT layout used with WM_COPYDATA;
			/// reordering them breaks the marshalled layout.
			/// </summary>
			public int dwData;
			public int cbData;
			public System.IntPtr lpData;
		}

        /// <summary>
        /// Reports the play state, buffering and audio availability of the selected area's recorder
        /// to its status command. Only panels whose video control belongs to the selected equipment
        /// count, and the status is sent once, after every panel has been scanned.
        /// </summary>
        public void UpdatesPlayState()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.W, "UpdatesPlayState()");
            IVideoActiveX ctrl = null;
            StatusInfoData stInfo = new StatusInfoData();
            bool isStInfo = false;
            int destId = 0;
            bool isAudioStInit = true;
            bool audioCheck = false;
            // Audio is probed only when audioCheck is set, and the timestamp below advances only
            // after such a pass, so the 1000 ms gap is measured from the last pass that actually
            // probed.
            TimeSpan gTimeDiff = DateTime.Now - _lastAudioCheckTime;
            if (gTimeDiff.TotalMilliseconds > 1000)
            {
                audioCheck = true;
                audioCheck = false;
            }

            // Each area is a panel named CTRNAME_PANEL whose Tag holds its index into _area. The
            // video child may be either a VI or an Ev control, which is why every access below
            // branches on the concrete type.
            foreach (Control parent in this.Controls)//Areaの出力
            {
                if (parent.Name.Equals(CTRNAME_PANEL))
                {
                    // Reset for each panel so that a panel without a video child cannot reuse the
                    // previous panel's control.
                    ctrl=null;
                    foreach (Control child in parent.Controls)//VideoUCの出力
                    {
                        if (child.Name.Equals(CTRNAME_VIDEO) || child.Name.Equals(CTRNAME_EVVIDEO))
                        {
                            ctrl = (IVideoActiveX)child;
                        }
                    }

                    if (ctrl != null)
                    {
                        // Only ASR500 and VI icon types report status from here; any other
                        // selection leaves isStInfo false and nothing is sent.
                        if (this.SelectAreaInfo.iconType == "ASR500" || this.SelectAreaInfo.iconType == "VI")
                        {
                            // An equipmentID of 0 marks an area with no camera, so nothing is
                            // reported for it.
                            if (this.SelectAreaInfo.equipmentID != 0)//NON_CAMERAボタン防止
                            {
                                if (ctrl.UserControl != null)
                                {
                                    if (this.SelectAreaInfo.equipmentID == ctrl.EquipmentId)   //見つかれば、以下のInfo作るのに使う or 下からマルチ判定。
                                    {
                                        isStInfo = true;
                                        destId = ctrl.EquipmentId;
                                        QueryCommandParameter qParamStatus = new QueryCommandParameter();
                                        // parent.Tag is cast straight to int and used as an index
                                        // into _area. A panel without an integer Tag would throw
                                        // here.
                                        qParamStatus.EquipmentId = this._area[(int)parent.Tag].imageInfo.equipmentID;
                                        CommandInfo cInfoStatus = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, qParamStatus);
                                        if (cInfoStatus.CommandStatus == CommandStatus.Permitted)
                                        {
                                            int    maxCameraCount  = ((IStatus)cInfoStatus.Command).GetMaxCameraCount();
                                            // Pads both audio dictionaries so that keys run from 1
                                            // up to the recorder's camera count. For example, with
                                            // 2 entries and a maximum of 4, keys 3 and 4 are added
                                            // with value 0.
                                            if(stInfo.AudioCameraChannel != null && maxCameraCount > stInfo.AudioCameraChannel.Count)
                                            {
                                                for(int i= stInfo.AudioCameraChannel.Count+1; i <= maxCameraCount; i++)
                                                {
                                                    stInfo.AudioCameraChannel.Add(i,0);
                                                    stInfo.LiveAudioChannel.Add(i,0);
                                                }
                                            }

                                            int playState = 0;
                                            if (ctrl.GetType() == typeof(VIVideo))
                                            {
                                                playState = ((VIVideo)ctrl).PlayStatus;
                                            }
                                            else
                                            {
                                                playState = ((EvVideo)ctrl).PlayStatus;
                                            }

                                            // Standby counts as stopped. An SD stream error is
                                            // treated the same way only while the control is still
                                            // showing one of the live statuses, so the main live
                                            // stream stays reported as usable.
                                            if ((stInfo.PlayMode == (int)VIDEO_STATUS_E.MON_C_STANDBY)
                                                || ((stInfo.PlayMode == (int)VIDEO_STATUS_E.MON_C_FULL_SD_STREAM_ERR) //SD側が失敗してしまったが、メインのことを考えてLiveを許容する。
                                                    &&((playState == (int)VIVideo.ePlayStatus.PLAY_LIVE)
                                                       || (playState == (int)VIVideo.ePlayStatus.PLAY_JUMPLIVE)
                                                       || (playState == (int)VIVideo.ePlayStatus.PLAY_RECOVERYLIVE)
                                                       || (playState == (int)VIVideo.ePlayStatus.PLAY_SDLIVE))))
                                            {
                                                // In live mode the multi-live control, when present,
                                                // is the source of PlayMode. Its status reflects the
                                                // shared live stream, not this panel alone.
                                                if (_playState == PlayStateType.Live)
                                                {
                                                    stInfo.LivePlay = (int)VIDEO_STATUS_E.MON_C_STOP;
                                                    stInfo.PlaySpeed = (int)VIDEO_STATUS_E.MON_C_STOP;
                                                    stInfo.Copy = (int)VIDEO_STATUS_E.MON_C_STOP;

                                                    QueryCommandParameter qParamLv = new QueryCommandParameter();
                                                    if (ctrl.GetType() == typeof(VIVideo))
                                                    {
                                                        qParamLv.EquipmentId = ((VIVideo)ctrl).EquipmentId;
                                                    }
                                                    else
                                                    {
                                                        qParamLv.EquipmentId = ((EvVideo)ctrl).EquipmentId;
                                                    }
                                                    CommandInfo cInfoLv = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, qParamLv);
                                                    if (cInfoLv.CommandStatus == CommandStatus.Permitted)
                                                    {
                                                        ILive live = ((ILive)cInfoLv.Command);
                                                        int retCurrentMonitor  =0;
                                                        if (ctrl.GetType() == typeof(VIVideo))
                                                        {
                                                            // The current monitor must be set to this control's
                                                            // window before getASR500MultiLiveUC is asked, so
                                                            // that the multi-live control matches this panel. A
                                                            // return of -1 is only logged; the method carries
                                                            // on.
                                                            retCurrentMonitor = live.setASR500CurrentMonitor(((VIVideo)ctrl).Handle);
                                                        }
                                                        else
                                                        {
                                                            retCurrentMonitor = live.setASR500CurrentMonitor(((EvVideo)ctrl).Handle);
                                                        }
                                                        if (retCurrentMonitor == -1)
                                                        {
                                                            APLog.Print("ImageAreaUC", APLog.LogLevel.W, "Multi UserEvAPI SetCurrentMonitor error(UpdatesInfoBar)");
                                                        }
                                                        IVideoActiveX multiUC = live.getASR500MultiLiveUC();
                                                        // With no multi-live control, the panel's own status
                                                        // is used instead.
                                                        if (multiUC != null)
                                                        {
                                                            if (multiUC.GetType() == typeof(VIVideo))
                                                            {
                                                                stInfo.PlayMode = ((VIVideo)multiUC).PlayStatus;
                                                            }
                                                            else
                                                            {
                                                                stInfo.PlayMode = ((EvVideo)multiUC).PlayStatus;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (ctrl.GetType() == typeof(VIVideo))
                                                            {
                                                                stInfo.PlayMode = ((VIVideo)ctrl).PlayStatus;
                                                            }
                                                            else
                                                            {
                                                                stInfo.PlayMode = ((EvVideo)ctrl).PlayStatus;
                                                            }
                                                        }

                                                        live = null; ;
                                                    }
                                                    else
                                                    {
                                                        if (ctrl.GetType() == typeof(VIVideo))
                                                        {
                                                            stInfo.PlayMode = ((VIVideo)ctrl).PlayStatus;
                                                        }
                                                        else
                                                        {
                                                            stInfo.PlayMode = ((EvVideo)ctrl).PlayStatus;
                                                        }
                                                    }

                                                    qParamLv = null;
                                                    cInfoLv = null;

                                                }
                                                else
                                                {
                                                    // playState is read again here because this branch
                                                    // is reached whenever the standby or SD-error
                                                    // condition above is met outside live mode.
                                                    if (ctrl.GetType() == typeof(VIVideo))
                                                    {
                                                        playState = ((VIVideo)ctrl).PlayStatus;
                                                    }
                                                    else
                                                    {
                                                        playState = ((EvVideo)ctrl).PlayStatus;
                                                    }
                                                    // A stopped control reports stop for all three
                                                    // fields. Otherwise it reports play with the
                                                    // control's own speed, and Copy is set only while
                                                    // the control is buffering.
                                                    if (playState == (int)VIVideo.ePlayStatus.PLAY_STOP)
                                                    {
                                                        stInfo.LivePlay = (int)VIDEO_STATUS_E.MON_C_STOP;
                                                        stInfo.PlaySpeed = (int)VIDEO_STATUS_E.MON_C_STOP;
                                                        stInfo.Copy = (int)VIDEO_STATUS_E.MON_C_STOP;
                                                    }
                                                    else
                                                    {
                                                        stInfo.LivePlay = (int)VIDEO_STATUS_E.MON_C_PLAY;
                                                        if (ctrl.GetType() == typeof(VIVideo))
                                                        {
                                                            stInfo.PlaySpeed = ((VIVideo)ctrl).Speed;
                                                        }
                                                        else
                                                        {
                                                            stInfo.PlaySpeed = ((EvVideo)ctrl).Speed;
                                                        }
                                                        bool isBuf = false;
                                                        if (ctrl.GetType() == typeof(VIVideo))
                                                        {
                                                            isBuf = ((VIVideo)ctrl).BufferingState;
                                                        }
                                                        else
                                                        {
                                                            isBuf = ((EvVideo)ctrl).BufferingState;
                                                        }
                                                        if (isBuf)
                                                        {
                                                            stInfo.Copy = (int)VIDEO_STATUS_E.MON_C_COPY;
                                                        }
                                                    }
                                                    if (ctrl.GetType() == typeof(VIVideo))
                                                    {
                                                        stInfo.PlayMode = ((VIVideo)ctrl).PlayStatus;
                                                    }
                                                    else
                                                    {
                                                        stInfo.PlayMode = ((EvVideo)ctrl).PlayStatus;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Outside standby and SD error, only the buffering
                                                // flag is reported. LivePlay and PlaySpeed keep the
                                                // defaults of the new StatusInfoData.
                                                bool isBuf = false;
                                                if (ctrl.GetType() == typeof(VIVideo))
                                                {
                                                    isBuf = ((VIVideo)ctrl).BufferingState;
                                                }
                                                else
                                                {
                                                    isBuf = ((EvVideo)ctrl).BufferingState;
                                                }
                                                if (isBuf)
                                                {
                                                    stInfo.Copy = (int)VIDEO_STATUS_E.MON_C_COPY;
                                                }
                                            }
                                            // Runs at most once per call. It clears every channel
                                            // 1..max to 0 before the single matching panel sets
                                            // its own channel, so channels for other cameras
                                            // always report 0.
                                            if (isAudioStInit)     //全カメラに対して、画面１個分の設定
                                            {
                                                int audioMaxCount = ((IStatus)cInfoStatus.Command).GetMaxCameraCount();
                                                for (int audioloop = 1; audioloop <= audioMaxCount; audioloop++)
                                                {
                                                    // Keys are 1-based, so an index above Count means
                                                    // the key is still missing and must be added rather
                                                    // than assigned.
                                                    if (audioloop > stInfo.AudioCameraChannel.Count)
                                                    {
                                                        stInfo.AudioCameraChannel.Add(audioloop, 0);
                                                        stInfo.LiveAudioChannel.Add(audioloop, 0);
                                                    }
                                                    else
                                                    {
                                                        stInfo.AudioCameraChannel[audioloop] = 0;
                                                        stInfo.LiveAudioChannel[audioloop] = 0;
                                                    }
                                                }
                                                isAudioStInit= false;
                                            }
                                            // The audio probe assumes the control is an EvVideo; a
                                            // VIVideo reaching this branch would fail the cast.
                                            if (audioCheck == true)
                                            {
                                                if (((EvVideo)ctrl).AudioPossibleScreen)
                                                {
                                                    // In live mode the device is actually queried for
                                                    // audio. In playback the channel is simply marked
                                                    // on, without querying the device.
                                                    if (_playState == PlayStateType.Live)
                                                    {
                                                        IVideoActiveX pctrl = null;
                                                        QueryCommandParameter qParamLv = new QueryCommandParameter();
                                                        qParamLv.EquipmentId = ((EvVideo)ctrl).EquipmentId;
                                                        CommandInfo cInfoLv = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, qParamLv);
                                                        if (cInfoLv.CommandStatus == CommandStatus.Permitted)
                                                        {
                                                            ILive live = ((ILive)cInfoLv.Command);
                                                            int retCurrentMonitor = live.setASR500CurrentMonitor(((EvVideo)ctrl).Handle);
                                                            if (retCurrentMonitor == -1)
                                                            {
                                                                APLog.Print("ImageAreaUC", APLog.LogLevel.W, "Multi UserEvAPI SetCurrentMonitor error(UpdatesInfoBar)");
                                                            }
                                                            // pctrl stays null when the live command is not
                                                            // permitted, and the multi-live audio calls below
                                                            // are then skipped.
                                                            pctrl = live.getASR500MultiLiveUC();
                                                       }

                                                        // svOpen/svClose bracket the device queries. Close
                                                        // is only reached after a successful open.
                                                        if (((EvVideo)ctrl).svOpen())
                                                        {
                                                            bool isAudio = false;
                                                            // CameraCh is 1-based, like the dictionary keys,
                                                            // while GetCameraInfo takes a 0-based index. Channel
                                                            // 3 is therefore queried as index 2.
                                                            CameraInfo camInfo = ((UserEvAPI)ctrl).GetCameraInfo((uint)(((EvVideo)ctrl).CameraCh - 1));
                                                            AudioInfo audioInfo;

                                                            int numDevice = ((UserEvAPI)ctrl).GetNumDevice();
                                                            for (uint dvc = 0; dvc < numDevice; ++dvc)
                                                            {
                                                                DeviceInfo dev_inf = ((UserEvAPI)ctrl).GetDeviceInfo(dvc);
                                                                if (dev_inf != null)
                                                                {
                                                                    // Only the device that owns this camera is
                                                                    // inspected. The loop stops at the first match,
                                                                    // whether or not that device has audio.
                                                                    if (camInfo.DeviceID == dev_inf.DeviceID)
                                                                    {
                                                                        if (((UserEvAPI)ctrl).GetNumAudios(dvc) > 0)
                                                                        {
                                                                            audioInfo = ((UserEvAPI)ctrl).GetAudioInfo(dvc, 0);
                                                                            if (audioInfo != null)
                                                                            {
                                                                                // Only the first audio entry of the device is
                                                                                // checked, and it counts as audio when bit 0 of its
                                                                                // Type is set.
                                                                                if ((audioInfo.Type & 0x01) != 0)
                                                                                {
                                                                                    isAudio = true;
                                                                                }
                                                                            }
                                                                        }
                                                                        break;
                                                                    }
                                                                }
                                                            }
                                                            ((EvVideo)ctrl).svClose();
                                                            if (isAudio)
                                                            {
                                                                stInfo.AudioCameraChannel[(int)((EvVideo)ctrl).CameraCh] = (int)MICSTATE.MIC_STATE_ON;
                                                                stInfo.LiveAudioChannel[(int)((EvVideo)ctrl).CameraCh] = (int)MICSTATE.MIC_STATE_ON;
                                                                // _pastAudioRcvEnable holds the last state pushed to
                                                                // the multi-live control. Receive is enabled and
                                                                // multi-live restarted only when the state changes
                                                                // to on, not on every probe.
                                                                if (_pastAudioRcvEnable != (int)MICSTATE.MIC_STATE_ON && pctrl != null)
                                                                {
                                                                    ((UserEvAPI)pctrl).MultiAudioRcvEnable(((IVideoActiveX)ctrl).UserControl.Handle);
                                                                    ((EvVideo)pctrl).VolumeLevel = ((EvVideo)ctrl).VolumeLevel;
                                                                    ((UserEvAPI)pctrl).Mute = ((EvVideo)ctrl).MuteLevel;
                                                                    ((UserEvAPI)pctrl).AudioRcvEnable = (int)MICSTATE.MIC_STATE_ON;
                                                                    ((UserEvAPI)pctrl).StartMultiLive();
                                                                }
                                                                // Recorded even when pctrl is null. A later pass
                                                                // that does get a multi-live control will then not
                                                                // push the same state again.
                                                                _pastAudioRcvEnable = (int)MICSTATE.MIC_STATE_ON;
                                                            }
                                                            else
                                                            {
                                                                stInfo.AudioCameraChannel[(int)((EvVideo)ctrl).CameraCh] = (int)MICSTATE.MIC_STATE_OFF;
                                                                stInfo.LiveAudioChannel[(int)((EvVideo)ctrl).CameraCh] = (int)MICSTATE.MIC_STATE_OFF;
                                                                // Switching receive off is likewise done only on a
                                                                // change of state.
                                                                if (_pastAudioRcvEnable != (int)MICSTATE.MIC_STATE_OFF && pctrl != null)
                                                                {
                                                                    ((UserEvAPI)pctrl).AudioRcvEnable = (int)MICSTATE.MIC_STATE_OFF;
                                                                }
                                                                _pastAudioRcvEnable = (int)MICSTATE.MIC_STATE_OFF;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        stInfo.AudioCameraChannel[(int)((EvVideo)ctrl).CameraCh] = (int)MICSTATE.MIC_STATE_ON;
                                                        stInfo.LiveAudioChannel[(int)((EvVideo)ctrl).CameraCh] = (int)MICSTATE.MIC_STATE_ON;
                                                    }
                                                }

                                                // Stores the dictionary itself, not a copy, so later
                                                // writes to stInfo.AudioCameraChannel show up in
                                                // this snapshot.
                                                lastAudioCameraChannelState = stInfo.AudioCameraChannel;
                                            }
                                            else
                                            {
                                                // Between probes, both audio fields are set to the
                                                // same saved dictionary, so the live channel state
                                                // mirrors the camera channel state.
                                                stInfo.AudioCameraChannel = lastAudioCameraChannelState;
                                                stInfo.LiveAudioChannel = lastAudioCameraChannelState;
                                            }
                                        }
                                        qParamStatus = null;
                                        cInfoStatus = null;
                                    }
                                }
                                else
                                {
                                    // A control with no UserControl is reported as stopped and
                                    // standby, without asking the recorder.
                                    if (this.SelectAreaInfo.equipmentID == ctrl.EquipmentId)   //見つかれば、以下のInfo作るのに使う or 下からマルチ判定。
                                    {
                                        isStInfo = true;
                                        destId = ctrl.EquipmentId;
                                        stInfo.LivePlay = (int)VIDEO_STATUS_E.MON_C_STOP;  //停止中
                                        stInfo.PlaySpeed = (int)VIDEO_STATUS_E.MON_C_STOP;  //停止中
                                        stInfo.PlayMode = (int)VIDEO_STATUS_E.MON_C_STANDBY; //待機中 
                                    }
                                }
                            }

                        }
                    }
                }
            }

            // destId is the equipment of the last matching panel. Since all matches share the
            // selected equipmentID, only one recorder is ever notified per call.
            if (isStInfo)
            {
                QueryCommandParameter qParamStatus = new QueryCommandParameter();
                qParamStatus.EquipmentId = destId;
                CommandInfo cInfoStatus = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, qParamStatus);
                if (cInfoStatus.CommandStatus == CommandStatus.Permitted)
                {
                    ((IStatus)cInfoStatus.Command).NoticeRecorderInfo(stInfo);
                }
            }
            if (audioCheck == true)    //1秒で停止
            {
                _lastAudioCheckTime = DateTime.Now;
            }

            ctrl = null;
        }
		/// <summary>
		/// Decides whether fixed electronic zoom is enabled for the control's camera. The flag is
		/// cleared first, so every early return leaves the zoom disabled.
		/// </summary>
		void SetFixedZoomEnable(IVideoActiveX iVideoActiveX)
		{
			iVideoActiveX.FixedEleZoomEnable = false;

			CameraModel myCam = null;
			ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(iVideoActiveX.CameraId, ref myCam);

			// An unknown camera, or one catalogued as "other", never gets fixed zoom.
			if ((myCam == null) || (myCam.CatalogName == "other"))
			{
				return;
			}
			// Default 1 is not in the enabling list, so an unresolved pan/tilt type keeps the zoom
			// off.
			int PanTiltType = 1;
			string equipmentType = EquipmentManager.Instance.GetInfo(iVideoActiveX.EquipmentId, "Type", null);
			if (equipmentType == "Recorder")
			{//Recorderは、PanTiltTypeが機種名と結びついている。
				// Recorder cameras listed in the zoom lineup are left off here.
				if(CameraZoomTypeManager.Instance.LineupList.ContainsKey(myCam.DispCatalogName))
				{
					return;
				}
				PanTiltType = myCam.PanTiltType;
			}
			else if(equipmentType == "Camera" && "True" == EquipmentManager.Instance.GetEquipmentType(myCam.CatalogName,myCam.VersionNo).GetInfo("CapabilityInfo"))
			{
				if(CapabilityInfoCommon.ExistCapabilityInfo(myCam.DispCatalogName,myCam.VersionNo))
				{
					PanTiltType = (int)CapabilityInfoCommon.GetDefaultPanTiltType(myCam.DispCatalogName,myCam.VersionNo);
				}
				else	//レコーダーからCapaXMLを参照する際に、あたりがなければ、抜けてしまう。
				{
					return;
				}
			}
			else
			{
				return;
			}

			// Only these pan/tilt type values turn fixed zoom on. Any other value keeps the false
			// set at the top.
			switch (PanTiltType)
			{
				case 2:
				case 4:
				case 5:
				case 6:
				case 8:
				case 13:
				case 18:
				case 19:
				case 24:
					iVideoActiveX.FixedEleZoomEnable = true;//電子ズームボタン以外はここしかない。
					break;
			}
		}

		/// <summary>
		/// Rescales every information bar. The bar height is DEFAULT_INFOBAR_HIGHT times scale,
		/// truncated: a default of 20 at scale 1.5 gives 30, and at 1.33 gives 26.
		/// </summary>
		public void SetDisplayScale(double scale)
		{

			// 情報バーの高さ更新
			this.INFOBAR_HIGHT = (int)(this.DEFAULT_INFOBAR_HIGHT * scale);
			// _scale is stored before the bars are resized, so anything that reads it afterwards
			// sees the new value.
			this._scale = scale;
			foreach (Control parent in this.Controls)
			{
				if (parent.Name.Equals(CTRNAME_PANEL))
				{
					foreach (Control child in parent.Controls)
					{
						if (child.Name.Equals(CTRNAME_INFO))
						{
							ImageInformationBar formationBar = (ImageInformationBar)child;
							// The bar's own scale is set before its height changes, so its
							// contents match the new height.
							formationBar.SetScale(scale);
							Size illSize = formationBar.Size;
							formationBar.Size = new System.Drawing.Size(illSize.Width - 4, this.INFOBAR_HIGHT);
						}
					}
				}
			}
						
			return;
			
		}

		/// <summary>
		/// 複数画像エリアデリゲート
		/// </summary>

		private delegate Lorvolin.Bus.Asx.Logic.Equipments.VideoImage DelegateGetVideoDecodeImage(int areaNo);

		private delegate Lorvolin.Bus.Asx.Logic.Equipments.VideoImage DelegateGetVideoImage(int areaNo);

		/// <summary>
		/// FixedAreaDragAndZoomDelegate
		/// </summary>
		public delegate void FixedAreaDragAndZoomDelegate(DragAndZoomInfo info);

		/// <summary>
		/// AreaDragAndZoomDelegate
		/// </summary>
		public delegate void AreaDragAndZoomDelegate(DragAndZoomInfo info);

		/// <summary>
		/// NumberOfAreaChange
		/// </summary>
		public delegate void NumberOfAreaChange(AreaModeType areMode);

		/// <summary>
		/// BlackImageDelegate
		/// </summary>
		public delegate void BlackImageDelegate(object o);

		/// <summary>
		/// AreaDoubleClickDelegate
		/// </summary>
		private delegate void AreaDoubleClickDelegate(object sender, EventArgs e);

		/// <summary>
		/// The shared-memory mutex is closed only on an explicit dispose while components exists. A
		/// finalizer pass leaves it alone.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
				_shareMemMutex.Close();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tmrInfoBarRenew = new System.Windows.Forms.Timer(this.components);
            this.tmrMarkerOff = new System.Windows.Forms.Timer(this.components);
            this.tmrFishEyePTZ = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tmrInfoBarRenew
            // 
            this.tmrInfoBarRenew.Interval = ImageAreaUC.INFOBAR_RENEWCOUNT;
            this.tmrInfoBarRenew.Tick += new System.EventHandler(this.tmrInfoBarRenew_Tick);
            // 
            // tmrMarkerOff
            // 
            this.tmrMarkerOff.Interval = DEFAULT_FACE_TRACK_DURATION;
            this.tmrMarkerOff.Tick += new System.EventHandler(this.tmrMarkerOff_Tick);
            // 
            // tmrFishEyePTZ
            // 
            this.tmrFishEyePTZ.Interval = 1000;
            this.tmrFishEyePTZ.Tick += new System.EventHandler(this.tmrFishEyePTZ_Tick);
            // 
            // ImageAreaUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Name = "ImageAreaUC";
            this.Size = new System.Drawing.Size(WMP_MONI_C_FULL_SD_STREAM_ERR, 125);
            this.Load += new System.EventHandler(this.ImageAreaUC_Load);
            this.Resize += new System.EventHandler(this.ImageAreaUC_Resize);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
