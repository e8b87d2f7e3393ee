/*
 * Declares the types ImageAreaUC and its callers share, along with several of the control's
 * members. The types are layout, play-state, fisheye, zoom, pan-tilt and wiper enums carrying many
 * alias names, plain area and image structs, and delegate signatures. UpdatesPlayState walks the
 * control's panels to find the video control of the selected area. It folds that control's play,
 * buffering and audio state into one StatusInfoData and hands it to the status command's
 * NoticeRecorderInfo. Audio probing is throttled through _lastAudioCheckTime, and its results are
 * kept in _pastAudioRcvEnable and lastAudioCameraChannelState between calls. SetFixedZoomEnable
 * and SetDisplayScale adjust video controls and info bars, and Dispose releases the components and
 * the shared-memory mutex.
 */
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
		/// Read-only pairing of a registry index with a time zone ID string and a resource ID for
		/// its display name. The values can only be set through the constructor, and a default
		/// instance holds 0 and two null strings.
		/// </summary>
		public struct timeZoneInfoItem
		{
			/// <summary>
			/// Arguments map by position: value1 to the registry index, value2 to the time zone ID,
			/// value3 to the name resource ID. Nothing is checked, so null or empty strings are
			/// stored as given.
			/// </summary>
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
			/// <summary>
			/// This member has no doc comment but is part of the counted sequence. Members with no
			/// explicit value count up from OneMode at 0, so FourAMode is 1 and this one is 4,
			/// which MODE_4 and VALUE_4 below also name.
			/// </summary>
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
			/// <summary>
			/// Takes 27, the value after SixtyFourPMode at 26; no alias in this enum refers to it.
			/// </summary>
			HimaMode,

			/// <summary>
			/// Layouts from here on are appended after the panorama group. Their values run from 28
			/// (ThreeAMode) to 40 (SevenAMode) instead of sitting next to the other layouts with
			/// the same area count, and MODE_28 to MODE_40 cover exactly this run.
			/// </summary>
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
			/// Takes 41, the last implicit value. The blocks below that start at INI + 1, Live + 1
			/// and Contents + 1 keep counting from here, so each new name gets a number no layout
			/// above uses; for example, Normal is 42 and Live is 46.
			/// </summary>
			INI,
			// Other names the callers use for the one-picture mode.
			One = OneMode, OneArea = OneMode,
			// Layouts the callers name that no layout above shows: each a value of its own.
			Normal = INI + 1, Standard, MAIN, PTZ1SCREEN, Live,
			// 017 (console) names, checked against its switches: each layout under the names
			// its files give it (buttons, tags, log ids, the screen codes 1/201/4/401.. of ScreenCntToAreaMode and
			// GetAreaNo, the counts of AreaModeToScreenCnt); MODE_n/VALUE_n are the value n.
			Single = OneMode, S1PX1 = OneMode, AreaMode_1 = OneMode, AREA_MODE_1 = OneMode, OneDiv = OneMode, ONE = OneMode, Area_1 = OneMode, Area1 = OneMode, AreaFull = OneMode, 全画面 = OneMode, _1x1 = OneMode, OneAreaMode = OneMode, SINGLE_AREA_MODE = OneMode, ScreenDivision_OneScreen = OneMode, TYPE_1 = OneMode, SCREEN0 = OneMode,
			/// <summary>
			/// Each alias equals an existing layout, so a value stored under one name compares
			/// equal to every name on its line: Split2a, TwoDiv and H1x2 are all 33. Changing a
			/// target here changes the number that every user of that alias stores or sends.
			/// </summary>
			Split2a = TwoAMode, S2PX1A = TwoAMode, AreaMode_2A = TwoAMode, Two_Left1_Right1 = TwoAMode, TwoDiv = TwoAMode, FOCUS_TOP = TwoAMode, H1x2 = TwoAMode,
			Split2b = TwoBMode, S2PX1B = TwoBMode, AreaMode_2B = TwoBMode, AreaTwoB = TwoBMode, PlayBackMode_2B = TwoBMode, Two_Upper1_Lower1 = TwoBMode, TwoDivAspect = TwoBMode, FOCUS_BOTTOM = TwoBMode, V1x2 = TwoBMode,
			Split3a = ThreeAMode, S3PX1A = ThreeAMode, AreaMode_3A = ThreeAMode, PlayBackMode_3A = ThreeAMode, Three_Left1_RightUpper1Lower1 = ThreeAMode, Panoramic = ThreeAMode, RABBIT = ThreeAMode, 田型3x3 = ThreeAMode,
			Split3b = ThreeBMode, S3PX1B = ThreeBMode, AreaMode_3B = ThreeBMode, PlayBackMode_3B = ThreeBMode, Three_Upper1_LowerRight1Left1 = ThreeBMode, PanoramicPlus4Div = ThreeBMode, RABBIT_LEFT = ThreeBMode, 同心3x3 = ThreeBMode,
			Split3c = ThreeCMode, S3PX1C = ThreeCMode, AreaMode_3C = ThreeCMode, AreaThreeC = ThreeCMode, PlayBackMode_3C = ThreeCMode, Three_Left1_RightUpper1Center1 = ThreeCMode, FullView4Div = ThreeCMode, RABBIT_RIGHT = ThreeCMode, Hリバ_3x3 = ThreeCMode,
			/// <summary>
			/// The Split4 family names FourMode (36), while the Quad1 to Quad4 lines below name
			/// FourAMode to FourDMode (1 to 4). Four-picture names from different lines are
			/// therefore not interchangeable; Split4 is not equal to Quad1.
			/// </summary>
			Split4 = FourMode, S4PX1 = FourMode, AreaMode_4 = FourMode, AreaFour = FourMode, Four = FourMode, FOUR = FourMode, FourDiv = FourMode, AreaQuadruple = FourMode, Area2_2 = FourMode, PlayBackMode_4 = FourMode, SCREEN4 = FourMode, 田型2x2 = FourMode,
			Quad1 = FourAMode, S4PX4_1 = FourAMode, AreaMode_4A = FourAMode, Four_Left3_Right1 = FourAMode, FourDivCrossI = FourAMode, SCREEN1 = FourAMode, 同心2x2 = FourAMode,
			Quad2 = FourBMode, S4PX4_2 = FourBMode, AreaMode_4B = FourBMode, Four_Left1_Right3 = FourBMode, FourDivCrossII = FourBMode, SCREEN2 = FourBMode, Hリバ_2x2 = FourBMode,
			Quad3 = FourCMode, S4PX4_3 = FourCMode, AreaMode_4C = FourCMode, Four_Upper3_Lower1 = FourCMode, FourDivCrossIII = FourCMode, SCREEN3 = FourCMode, Vリバ_2x2 = FourCMode,
			Quad4 = FourDMode, S4PX4_4 = FourDMode, AreaMode_4D = FourDMode, Four_Upper1_Lower3 = FourDMode, FourDivCrossIV = FourDMode, SCREEN4_ONE_PIECE = FourDMode, H2x2 = FourDMode,
			Quad4Center = FourEMode, S4PX4_5 = FourEMode, AreaMode_4E = FourEMode, AreaFourE = FourEMode, PlayBackMode_4E = FourEMode, Four_Left1_RightUpper1Center2 = FourEMode, FourDivAspect = FourEMode, SCREEN5 = FourEMode, V2x2 = FourEMode,
			Quad5 = FiveMode, S5PX1 = FiveMode, AreaMode_5 = FiveMode, AreaFive = FiveMode, Five = FiveMode, FiveDiv = FiveMode, PlayBackMode_5 = FiveMode, H2x3 = FiveMode,
			Quad6 = SixMode, S6PX1 = SixMode, AreaMode_6 = SixMode, Six = SixMode, SixDiv = SixMode, SCREEN6WIDE = SixMode, Hリバ_2x3 = SixMode,
			S6PX_4_16 = SixAMode, AreaMode_6A = SixAMode, Six_Left3Upper1_Right1Lower3 = SixAMode, SpecificCrossIOne = SixAMode, SCREEN6 = SixAMode, Vリバ_2x3 = SixAMode,
			AreaMode_6B = SixBMode, Six_Left1Upper3_Right3Lower1 = SixBMode, Vリバ_3x2 = SixBMode,
			Quad6s = SixCMode, Six_Left1Center4_Right1 = SixCMode, SCREEN8 = SixCMode, Hリバ_3x2 = SixCMode,
			Split7 = SevenMode, S7PX1 = SevenMode, AreaMode_7 = SevenMode, PENTAGON = SevenMode, Seven_First = SevenMode, Panoramic6Div = SevenMode, 田型4x4 = SevenMode,
			Split7a = SevenAMode, S7PX1A = SevenAMode, AreaMode_7A = SevenAMode, Seven_Three = SevenAMode, Panoramic6DivAspect = SevenAMode, SCREEN14 = SevenAMode, Hリバ_4x4 = SevenAMode,
			/// <summary>
			/// NineMode is 12, so Split9, NINE and MODE_12 are the same value. NineEtcMode (13) is
			/// reached through Nine_Three and MODE_13 instead.
			/// </summary>
			Split9 = NineMode, S9PX1 = NineMode, AreaMode_9 = NineMode, NineDiv = NineMode, Area3_3 = NineMode, AreaNineDivision = NineMode, NINE = NineMode, SCREEN9 = NineMode, Nine_First = NineMode, 拡大_2x2_a = NineMode,
			Split10 = TenMode, S10PX1 = TenMode, AreaMode_10 = TenMode, SCREEN15 = TenMode, Ten_Left8_RightUpper1Lower1 = TenMode, Panoramic9Div = TenMode, Hリバ_5x5 = TenMode,
			Split13 = ThirteenMode, S13PX1 = ThirteenMode, AreaMode_13 = ThirteenMode, SCREEN13 = ThirteenMode, Thirteen_Left9_RightUpper1Center3Lower1 = ThirteenMode, Panoramic12Div = ThirteenMode, Hリバ_6x6 = ThirteenMode,
			Split16 = SixteenMode, S16PX_2_25 = SixteenMode, AreaMode_16 = SixteenMode, SixteenDiv = SixteenMode, Area4_4 = SixteenMode, Sixteen_First = SixteenMode, AUTOGROUP = SixteenMode, 拡大_3x3_対1 = SixteenMode,
			Split25 = TwentyFiveMode, S25PX_1_2_5_3 = TwentyFiveMode, AreaMode_25 = TwentyFiveMode, TwentyFiveDiv = TwentyFiveMode, Twentyfive_First = TwentyFiveMode, 拡大_3x3_対2 = TwentyFiveMode,
			Split36 = ThirtySixMode, S36PX_2_6_6 = ThirtySixMode, AreaMode_36 = ThirtySixMode, ThirtySixDiv = ThirtySixMode, Thirtysix_First = ThirtySixMode, 拡大_3x3_対3 = ThirtySixMode,
			Split49 = FortyNineMode, S49PX_1_4_9_4 = FortyNineMode, AreaMode_49 = FortyNineMode, FortyNineDiv = FortyNineMode, Fortynine_First = FortyNineMode, 拡大_4x4 = FortyNineMode,
			Split64 = SixtyFourMode, S64PX_2_8_8_2_8_8 = SixtyFourMode, AreaMode_64 = SixtyFourMode, SixtyFourDiv = SixtyFourMode, Area8_8 = SixtyFourMode, SIXTY_FOUR = SixtyFourMode, Sixtyfour_First = SixtyFourMode, 拡大_5x5 = SixtyFourMode,
			/// <summary>
			/// FiveAMode (5) has only this alias. FiveMode (38), named by Quad5, S5PX1 and
			/// AreaMode_5 above, is a different value.
			/// </summary>
			H3x2 = FiveAMode,
			Nine_Three = NineEtcMode, NineDivCenterPanoramic = NineEtcMode, 拡大_2x2_b = NineEtcMode,
			/// <summary>
			/// The MODE_n list has gaps: 5, 9 to 11, 14 to 17 and 23 to 27 have no MODE_ name, and
			/// VALUE_n covers fewer numbers still. Lookups by these names reach only the listed
			/// numbers; for example, MODE_18 is SixteenMode and MODE_22 is SixtyFourMode.
			/// </summary>
			MODE_0 = 0, MODE_1 = 1, MODE_2 = 2, MODE_3 = 3, MODE_4 = 4, MODE_6 = 6, MODE_7 = 7, MODE_8 = 8, MODE_12 = 12, MODE_13 = 13, MODE_18 = 18, MODE_19 = 19,
			MODE_20 = 20, MODE_21 = 21, MODE_22 = 22, MODE_28 = 28, MODE_29 = 29, MODE_30 = 30, MODE_31 = 31, MODE_32 = 32, MODE_33 = 33, MODE_34 = 34, MODE_35 = 35, MODE_36 = 36,
			MODE_37 = 37, MODE_38 = 38, MODE_39 = 39, MODE_40 = 40, VALUE_0 = 0, VALUE_1 = 1, VALUE_2 = 2, VALUE_3 = 3, VALUE_4 = 4, VALUE_7 = 7, VALUE_12 = 12, VALUE_13 = 13,
			VALUE_18 = 18, VALUE_19 = 19, VALUE_20 = 20, VALUE_21 = 21, VALUE_22 = 22, VALUE_28 = 28, VALUE_29 = 29, VALUE_30 = 30, VALUE_31 = 31, VALUE_32 = 32,
			// 017 layouts no layout above is shown to be: each a value of its own.
			AreaDouble = Live + 1, Area4Plus1, Area9Plus1, Area16Plus1, Area25Plus1, Area36Plus1, Area49Plus1, Area64Plus1, Area4Plus4, Area2Plus4Lan2Plus5,
			Area1Plus4Lan1Plus5, Area8Lan8Plus27, Area8Lan8Plus17, Area8Lan8Plus15, Area8Lan8Plus10, Area8Lan6Plus9, Area8LanAPlus4, Area8Lan7Plus1, Area8Lan6Plus1, Area8Lan5Plus1,
			Area8Lan4Plus1, Area8Lan3Plus1, Area8Lan2Plus1, Area8Lan1Plus1, AreaLayout1, AreaLayout2, AreaLayout3, AreaLayout4, AreaLayout5, AreaLayout6,
			Area3Plus4, AreaMode_Dewarping, Non, TWO, TWO_L, THREE_S, THREE_S_L, FIVE_C, SIX_D, SIX_DD,
			FIVE_CC, FIVE_CC_L, SEVEN_FCC, SEVEN_FCC_L, SEVEN_FLC_L, SIX_TL, NINE_5_L, TWENTY, SIXTEEN_L, THIRTY_SIX_L,
			FORTY_NINE_L, THREE_L_UM, THREE_L_DM, NINE_L, FOUR_L_TM, FOUR_L_BM, FIVE_L, SIX_L, AreaNone, S6PX_64,
			S6PX_2_32, SuperDigital, Four_3A, Five_4, Four_3B, Four_4E, SixAreaMode_2B_4, FiveAreaMode_5A, NineAreaMode_Horizontal1, SevenAreaMode,
			SevenAreaMode_Ex, EightAreaMode, NineAreaMode_Horizontal2, PlayBack_6B_Wide_Right1_Right4, PlayBack_6B_Wide_Left1_Right4, PlayBack_6B_Wide_Left1_Left4, FourAreaMode_Digital, NineAreaMode_Digital, FiveAreaMode_PlyaBack, AsmippanMode,
			FourAreaMode_Horizontal1, FourAreaMode_Horizontal2, FourAreaMode, MainMuteAreaMode, IchikinMode, SixAreaMode_13_2B, SixAreaMode_13_4, Contents,
			// 009 (main application) names of the one-picture mode, where its forms send area number 0
			// (the same sends check OneMode in FullScreenForm and _areaMode == 0 in MainForm_4K).
			ONE_SCREEN_MODE = OneMode, SINGLE = OneMode, SingleMode = OneMode, SingleAreaMode = OneMode, OneAMode = OneMode, AllAreaMode = OneMode, all = OneMode, AREA_ALL = OneMode,
			/// <summary>
			/// These are further names for OneMode (0) and add no new number; the count for new
			/// values resumes only with the member after this line, at Contents + 1.
			/// </summary>
			TwinMode = OneMode, FullArea = OneMode, FullScreenMode = OneMode, PLAYBACK_1 = OneMode,
			// 009 modes no layout above is shown to be (no area mode set; the layouts MainForm_4K sends
			// with all 64 areas): each a value of its own.
			nullMode = Contents + 1, DropPNLMode, MultiMode, GigantMode,
		}
		/// <summary>
		/// CameraTextPositionType
		/// </summary>
		public enum CameraTextPositionType
		{
			/// <summary>
			/// Positions number 0 to 5, the top row left to right and then the bottom row. Free
			/// sits at 100, so a value from 6 to 99 matches no member.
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
            /// Numbered 0 to 3 in the order listed, so OneShot is 2 and WithWasher is 3.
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
			/// <summary>
			/// Implicit values 0, 1 and 2, from left to right.
			/// </summary>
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
			/// Each member's value equals the factor in its name, e.g. FourTimes is 4 and
			/// EightTimes is 8. The values 3, 5, 6 and 7 match no member, and None and OFF both
			/// hold 0.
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
			/// The eight directions run clockwise from Up as 0 to 7, so LeftUp is 7. Non takes 8,
			/// outside that run.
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
			/// UpdatesPlayState treats 0 in the selected area as no equipment and skips the area,
			/// so 0 cannot stand for a real device there.
			/// </summary>
			public int equipmentID;
			public string equipmentName;
			public int equipmentType;
			public int cameraID;
			public int cameraCH;
			public string cameraName;
			public string type;
			/// <summary>
			/// UpdatesPlayState reports recorder status only when the selected area's value is
			/// exactly "ASR500" or "VI". The comparison is ordinal and case-sensitive.
			/// </summary>
			public string iconType;
			public int getTarget;
			/// <summary> 自動切替のストリーム </summary>
			public int streamType;
			/// <summary>
			/// Extra text for an area. As a struct field it is always present, with alarmMessage
			/// null until it is set.
			/// </summary>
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

		/// <summary>
		/// Holds one area's size and position plus the image shown in it. UpdatesPlayState reads
		/// _area by the index stored in each panel's Tag, so entries are matched to panels through
		/// those Tag values.
		/// </summary>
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
			/// <summary>
			/// Numbering resumes after SequenceLive (3): Stop is 4, Pause 5, NONE 6 and Search 7,
			/// and TmpPlay continues at Search + 1, which is 8. The alias lines in between add no
			/// numbers.
			/// </summary>
			Stop = SequenceLive + 1, Pause, NONE,
			// The SD search state the status code tells apart: a state of its own.
			Search,
			// 017 (console) names: live (Normal/RealTime: "showing live video"), recorded play,
			// SD play (Limited: the search on the SD card), stop, pause (TmpStop: 一時停止).
			Normal = Live, RealTime = Live, LIVE = Live, LivePlay = Live,
			/// <summary>
			/// All of these are Play (1), so a comparison with PlayStateType.Play also matches
			/// values stored under any of these names.
			/// </summary>
			PLAY = Play, play = Play, Playback = Play, NormalPlay = Play, PlayModePlaying = Play,
			SdPlay = PlaySD, Limited = PlaySD,
			/// <summary>
			/// Non and STOP are both Stop (4), unlike AreaModeType.Non, which has a number of its
			/// own. pause and TmpStop are Pause (5), and none is NONE (6).
			/// </summary>
			STOP = Stop, Non = Stop, pause = Pause, TmpStop = Pause, none = NONE,
			// 017 states a switch or check tells apart: each a state of its own.
			TmpPlay = Search + 1, Reverse, REPLAYING, DOWNLOAD, CropProcessing,
			// 009 names of live (the main form's play state is Live, Play or PlaySD; its camera keys
			// and EV mode act while not playing back).
			UnPlay = Live, PlayLive = Live
		};

		/// <summary>
		/// Fish Eye 受信モード
		/// </summary>
		public enum FishEyeReceiveModeType
		{
			/// <summary>
			/// Receive modes 0 to 5 follow the order listed. The values from NONE on start at 100
			/// (Live is 101 and TwoPlane360 is 107), leaving 6 to 99 unused.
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
			/// <summary>
			/// FishEye, FishEyeCrop1 and FishEyeCrop4 hold the same numbers (0, 1, 2) as in
			/// FishEyeReceiveModeType, but Other is 3 here and 5 there. A numeric cast between the
			/// two enums keeps the name only for the first three members.
			/// </summary>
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
            /// The values are indexes 0 to 3, not pixel counts; Size2048 is 3. Code that needs the
            /// size must map the index rather than use the number.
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
			/// <summary>
			/// Pairs an equipment ID with a UID. Both are plain ints that default to 0.
			/// </summary>
			public int equipmentID;
			public int UID;
		}

		/// <summary>
		/// DragAndZoomInfo
		/// </summary>
		public struct DragAndZoomInfo
		{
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
			/// Laid out like the Win32 COPYDATASTRUCT used with WM_COPYDATA. dwData is a value
			/// chosen by the sender, and cbData is the byte count of the block that lpData points
			/// to.
			/// </summary>
			public int dwData;
			public int cbData;
			public System.IntPtr lpData;
		}

        /// <summary>
        /// Builds one status record for the selected area and sends it to the status command of its
        /// equipment. The walk over the panels gathers state into a single StatusInfoData. Only
        /// after the walk, and only if some panel matched, is NoticeRecorderInfo called once, using
        /// the equipment of the last matched panel.
        /// </summary>
        public void UpdatesPlayState()
        {
            APLog.Print("ImageAreaUC", APLog.LogLevel.W, "UpdatesPlayState()");
            IVideoActiveX ctrl = null;
            StatusInfoData stInfo = new StatusInfoData();
            bool isStInfo = false;
            int destId = 0;
            // Stays true until the first matching panel with a permitted status command resets the
            // audio tables. The reset therefore happens once per call, and later matching panels
            // add to the same tables.
            bool isAudioStInit = true;
            bool audioCheck = false;
            // Audio probing runs only when more than 1000 ms have passed since the last probe. If
            // the last probe was 1.2 s ago audioCheck is true; if it was 0.4 s ago it stays false
            // and the stored channel table is reused.
            TimeSpan gTimeDiff = DateTime.Now - _lastAudioCheckTime;
            if (gTimeDiff.TotalMilliseconds > 1000)
            {
                audioCheck = true;
            }

            foreach (Control parent in this.Controls)//Areaの出力
            {
                if (parent.Name.Equals(CTRNAME_PANEL))
                {
                    // Reset for each panel, so a panel without a video child is skipped instead of
                    // reusing the previous panel's control.
                    ctrl=null;
                    foreach (Control child in parent.Controls)//VideoUCの出力
                    {
                        // If a panel holds more than one child with either name, the last one
                        // found is used. The cast below requires that child to implement
                        // IVideoActiveX.
                        if (child.Name.Equals(CTRNAME_VIDEO) || child.Name.Equals(CTRNAME_EVVIDEO))
                        {
                            ctrl = (IVideoActiveX)child;
                        }
                    }

                    if (ctrl != null)
                    {
                        if (this.SelectAreaInfo.iconType == "ASR500" || this.SelectAreaInfo.iconType == "VI")
                        {
                            if (this.SelectAreaInfo.equipmentID != 0)//NON_CAMERAボタン防止
                            {
                                // A control without a UserControl is not queried. The else branch
                                // below reports it as standby, with play and speed stopped.
                                if (ctrl.UserControl != null)
                                {
                                    // Every panel that shows the selected equipment passes this
                                    // check. Each one overwrites the shared stInfo fields it sets,
                                    // and destId ends as the ID of the last one.
                                    if (this.SelectAreaInfo.equipmentID == ctrl.EquipmentId)   //見つかれば、以下のInfo作るのに使う or 下からマルチ判定。
                                    {
                                        isStInfo = true;
                                        destId = ctrl.EquipmentId;
                                        QueryCommandParameter qParamStatus = new QueryCommandParameter();
                                        // The panel's Tag holds its area index into _area, and the
                                        // status command is looked up for that area's equipment.
                                        qParamStatus.EquipmentId = this._area[(int)parent.Tag].imageInfo.equipmentID;
                                        CommandInfo cInfoStatus = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_STATUS, qParamStatus);
                                        // If the status command is not permitted, this panel adds
                                        // nothing to stInfo. isStInfo is already true, though, so
                                        // a status is still sent after the loop.
                                        if (cInfoStatus.CommandStatus == CommandStatus.Permitted)
                                        {
                                            int    maxCameraCount  = ((IStatus)cInfoStatus.Command).GetMaxCameraCount();
                                            // When AudioCameraChannel exists and is shorter than
                                            // the camera count, both channel tables are padded
                                            // with 0. Keys are 1-based: with Count 4 and a maximum
                                            // of 8, keys 5 to 8 are added. A null table skips the
                                            // padding.
                                            if(stInfo.AudioCameraChannel != null && maxCameraCount > stInfo.AudioCameraChannel.Count)
                                            {
                                                for(int i= stInfo.AudioCameraChannel.Count+1; i <= maxCameraCount; i++)
                                                {
                                                    stInfo.AudioCameraChannel.Add(i,0);
                                                    stInfo.LiveAudioChannel.Add(i,0);
                                                }
                                            }

                                            int playState = 0;
                                            // Any control that is not exactly a VIVideo is handled
                                            // as an EvVideo; the same type test is repeated before
                                            // each property read below.
                                            if (ctrl.GetType() == typeof(VIVideo))
                                            {
                                                playState = ((VIVideo)ctrl).PlayStatus;
                                            }
                                            else
                                            {
                                                playState = ((EvVideo)ctrl).PlayStatus;
                                            }

                                            // stInfo.PlayMode here holds the value from the
                                            // StatusInfoData constructor or from an earlier
                                            // matching panel in this call. The branch is taken on
                                            // standby, or on a full SD stream error while the
                                            // control itself is in one of four live states.
                                            // Otherwise only the buffering flag is recorded.
                                            if ((stInfo.PlayMode == (int)VIDEO_STATUS_E.MON_C_STANDBY)
                                                || ((stInfo.PlayMode == (int)VIDEO_STATUS_E.MON_C_FULL_SD_STREAM_ERR) //SD側が失敗してしまったが、メインのことを考えてLiveを許容する。
                                                    &&((playState == (int)VIVideo.ePlayStatus.PLAY_LIVE)
                                                       || (playState == (int)VIVideo.ePlayStatus.PLAY_JUMPLIVE)
                                                       || (playState == (int)VIVideo.ePlayStatus.PLAY_RECOVERYLIVE)
                                                       || (playState == (int)VIVideo.ePlayStatus.PLAY_SDLIVE))))
                                            {
                                                // In live control, play, speed and copy are all
                                                // reported as stopped. This control's handle is made
                                                // the current monitor, and PlayMode comes from the
                                                // live command's multi-live control when one exists,
                                                // otherwise from this control.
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
                                                            retCurrentMonitor = live.setASR500CurrentMonitor(((VIVideo)ctrl).Handle);
                                                        }
                                                        else
                                                        {
                                                            retCurrentMonitor = live.setASR500CurrentMonitor(((EvVideo)ctrl).Handle);
                                                        }
                                                        // A result of -1 is only logged; the multi-live
                                                        // control is still read afterwards.
                                                        if (retCurrentMonitor == -1)
                                                        {
                                                            APLog.Print("ImageAreaUC", APLog.LogLevel.W, "Multi UserEvAPI SetCurrentMonitor error(UpdatesInfoBar)");
                                                        }
                                                        IVideoActiveX multiUC = live.getASR500MultiLiveUC();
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
                                                    // Outside live control, a stopped control reports
                                                    // stop for all three fields. Any other status
                                                    // reports play with the control's speed, and Copy is
                                                    // set to copy only while buffering; otherwise Copy
                                                    // keeps its earlier value.
                                                    if (ctrl.GetType() == typeof(VIVideo))
                                                    {
                                                        playState = ((VIVideo)ctrl).PlayStatus;
                                                    }
                                                    else
                                                    {
                                                        playState = ((EvVideo)ctrl).PlayStatus;
                                                    }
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
                                                    // PlayMode takes the control's own status in both
                                                    // cases.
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
                                                // For other play modes only the copy flag is
                                                // updated, and only while the control is buffering.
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
                                            // Runs for the first matching panel only. Channels 1
                                            // up to the camera count are set to 0 and missing keys
                                            // are added: with Count 2 and a maximum of 4, keys 1
                                            // and 2 are zeroed and keys 3 and 4 are added. The
                                            // indexer assumes keys 1 to Count already exist.
                                            if (isAudioStInit)     //全カメラに対して、画面１個分の設定
                                            {
                                                int audioMaxCount = ((IStatus)cInfoStatus.Command).GetMaxCameraCount();
                                                for (int audioloop = 1; audioloop <= audioMaxCount; audioloop++)
                                                {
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
                                            // Audio probing reads the control as EvVideo and
                                            // UserEvAPI, so this path needs a control of those
                                            // types. When AudioPossibleScreen is false no channel
                                            // changes, and the zeroed table is stored.
                                            if (audioCheck == true)
                                            {
                                                if (((EvVideo)ctrl).AudioPossibleScreen)
                                                {
                                                    // In live control the equipment's device data is
                                                    // queried to see whether the camera has audio. In
                                                    // any other play state, the else branch marks the
                                                    // channel on without querying.
                                                    if (_playState == PlayStateType.Live)
                                                    {
                                                        IVideoActiveX pctrl = null;
                                                        QueryCommandParameter qParamLv = new QueryCommandParameter();
                                                        qParamLv.EquipmentId = ((EvVideo)ctrl).EquipmentId;
                                                        // pctrl stays null when the live command is not
                                                        // permitted. The audio result is still recorded, but
                                                        // the multi-live control is left untouched.
                                                        CommandInfo cInfoLv = Lorvolin.Bus.Asx.FW.Commands.CommandManager.Instance.QueryCommand(COMMANDNAME_LIVE, qParamLv);
                                                        if (cInfoLv.CommandStatus == CommandStatus.Permitted)
                                                        {
                                                            ILive live = ((ILive)cInfoLv.Command);
                                                            int retCurrentMonitor = live.setASR500CurrentMonitor(((EvVideo)ctrl).Handle);
                                                            if (retCurrentMonitor == -1)
                                                            {
                                                                APLog.Print("ImageAreaUC", APLog.LogLevel.W, "Multi UserEvAPI SetCurrentMonitor error(UpdatesInfoBar)");
                                                            }
                                                            pctrl = live.getASR500MultiLiveUC();
                                                       }

                                                        // The camera's device is found by DeviceID, and only
                                                        // its first audio entry is checked. Audio counts as
                                                        // present when the lowest bit of that entry's Type
                                                        // is set. The search stops at the first matching
                                                        // device, and svClose runs whether or not audio was
                                                        // found.
                                                        if (((EvVideo)ctrl).svOpen())
                                                        {
                                                            bool isAudio = false;
                                                            // GetCameraInfo takes a 0-based index, while the
                                                            // channel tables are keyed by the 1-based CameraCh.
                                                            // Channel 3 is read as index 2 and stored under key
                                                            // 3.
                                                            CameraInfo camInfo = ((UserEvAPI)ctrl).GetCameraInfo(((EvVideo)ctrl).CameraCh - 1);
                                                            AudioInfo audioInfo;

                                                            int numDevice = ((UserEvAPI)ctrl).GetNumDevice();
                                                            for (uint dvc = 0; dvc < numDevice; ++dvc)
                                                            {
                                                                DeviceInfo dev_inf = ((UserEvAPI)ctrl).GetDeviceInfo(dvc);
                                                                if (dev_inf != null)
                                                                {
                                                                    if (camInfo.DeviceID == dev_inf.DeviceID)
                                                                    {
                                                                        if (((UserEvAPI)ctrl).GetNumAudios(dvc) > 0)
                                                                        {
                                                                            audioInfo = ((UserEvAPI)ctrl).GetAudioInfo(dvc, 0);
                                                                            if (audioInfo != null)
                                                                            {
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
                                                                // The multi-live control is set up only on a change
                                                                // to ON: it gets this control's handle, volume and
                                                                // mute, audio receive is turned on, and multi live
                                                                // is started. _pastAudioRcvEnable is updated even
                                                                // when pctrl is null, so later ON results do not
                                                                // repeat the setup.
                                                                if (_pastAudioRcvEnable != (int)MICSTATE.MIC_STATE_ON && pctrl != null)
                                                                {
                                                                    ((UserEvAPI)pctrl).MultiAudioRcvEnable(((IVideoActiveX)ctrl).UserControl.Handle);
                                                                    ((EvVideo)pctrl).VolumeLevel = ((EvVideo)ctrl).VolumeLevel;
                                                                    ((UserEvAPI)pctrl).Mute = ((EvVideo)ctrl).MuteLevel;
                                                                    ((UserEvAPI)pctrl).AudioRcvEnable = (int)MICSTATE.MIC_STATE_ON;
                                                                    ((UserEvAPI)pctrl).StartMultiLive();
                                                                }
                                                                _pastAudioRcvEnable = (int)MICSTATE.MIC_STATE_ON;
                                                            }
                                                            else
                                                            {
                                                                stInfo.AudioCameraChannel[(int)((EvVideo)ctrl).CameraCh] = (int)MICSTATE.MIC_STATE_OFF;
                                                                stInfo.LiveAudioChannel[(int)((EvVideo)ctrl).CameraCh] = (int)MICSTATE.MIC_STATE_OFF;
                                                                // Likewise, audio receive on the multi-live control
                                                                // is switched off only on a change to OFF.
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
                                                        // Outside live control the camera's channel is
                                                        // marked on in both tables, with no device query.
                                                        stInfo.AudioCameraChannel[(int)((EvVideo)ctrl).CameraCh] = (int)MICSTATE.MIC_STATE_ON;
                                                        stInfo.LiveAudioChannel[(int)((EvVideo)ctrl).CameraCh] = (int)MICSTATE.MIC_STATE_ON;
                                                    }
                                                }

                                                // Stored so that calls within the next second can
                                                // reuse this result instead of probing again.
                                                lastAudioCameraChannelState = stInfo.AudioCameraChannel;
                                            }
                                            else
                                            {
                                                // Between probes both tables are taken from the
                                                // stored camera table, so LiveAudioChannel then
                                                // mirrors AudioCameraChannel.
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

            if (isStInfo)
            {
                // The status command is queried again for destId, the last matched equipment, and
                // receives the accumulated stInfo. If it is not permitted, nothing is sent.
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
                // Set only after a probing call, at its end, so the next probe comes more than
                // 1000 ms after this point.
                _lastAudioCheckTime = DateTime.Now;
            }

            ctrl = null;
        }
		/// <summary>
		/// Clears the fixed electronic zoom flag first, so every early return leaves it off. It is
		/// turned on only for certain pan-tilt types found from recorder data or camera capability
		/// data.
		/// </summary>
		void SetFixedZoomEnable(IVideoActiveX iVideoActiveX)
		{
			iVideoActiveX.FixedEleZoomEnable = false;

			CameraModel myCam = null;
			// The camera model comes from ASDB by camera ID. A missing model, or the catalog name
			// "other", ends the method here with the flag off.
			ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(iVideoActiveX.CameraId, ref myCam);

			if ((myCam == null) || (myCam.CatalogName == "other"))
			{
				return;
			}
			// The start value 1 is replaced on both paths that reach the switch, and 1 is not
			// among the enabling cases.
			int PanTiltType = 1;
			string equipmentType = EquipmentManager.Instance.GetInfo(iVideoActiveX.EquipmentId, "Type", null);
			// For a recorder, a display catalog name listed in CameraZoomTypeManager's lineup
			// returns with the flag off; otherwise the model's own pan-tilt type is used.
			if (equipmentType == "Recorder")
			{//Recorderは、PanTiltTypeが機種名と結びついている。
				if(CameraZoomTypeManager.Instance.LineupList.ContainsKey(myCam.DispCatalogName))
				{
					return;
				}
				PanTiltType = myCam.PanTiltType;
			}
			else if(equipmentType == "Camera" && "True" == EquipmentManager.Instance.GetEquipmentType(myCam.CatalogName,myCam.VersionNo).GetInfo("CapabilityInfo"))
			{
				// A camera reaches this point only if its equipment type reports CapabilityInfo as
				// "True". The default pan-tilt type is then read from capability data for its
				// display catalog name and version.
				if(CapabilityInfoCommon.ExistCapabilityInfo(myCam.DispCatalogName,myCam.VersionNo))
				{
					PanTiltType = CapabilityInfoCommon.GetDefaultPanTiltType(myCam.DispCatalogName,myCam.VersionNo);
				}
				else	//レコーダーからCapaXMLを参照する際に、あたりがなければ、抜けてしまう。
				{
					return;
				}
			}
			else
			{
				// Any other equipment type, or a camera whose equipment type does not report
				// capability info, leaves the flag off.
				return;
			}

			// Only the listed pan-tilt types turn the flag on. A recorder camera with type 5 gets
			// true, while one with type 3 stays false.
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
		/// Scales the info bar height from its default and stores the scale. With a default of 20,
		/// a scale of 1.5 gives 30, and 1.33 gives 26 because the cast truncates 26.6.
		/// </summary>
		public void SetDisplayScale(double scale)
		{

			// 情報バーの高さ更新
			this.INFOBAR_HIGHT = (int)(this.DEFAULT_INFOBAR_HIGHT * scale);
			this._scale = scale;
			foreach (Control parent in this.Controls)
			{
				if (parent.Name.Equals(CTRNAME_PANEL))
				{
					foreach (Control child in parent.Controls)
					{
						if (child.Name.Equals(CTRNAME_INFO))
						{
							// Each info bar gets the scale, then its height is set to the new
							// value. Its width is taken from its current size minus 4, so a bar
							// 200 wide becomes 196 and then 192 on a second call.
							ImageInformationBar formationBar = (ImageInformationBar)child;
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

		/// <summary>
		/// Has the same signature as DelegateGetVideoDecodeImage: it takes an area number and
		/// returns a VideoImage.
		/// </summary>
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
		/// The components are disposed and the shared-memory mutex is closed only when disposing is
		/// true and components is not null. base.Dispose runs in every case, after them.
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
            this.Size = new System.Drawing.Size(137, 125);
            this.Load += new System.EventHandler(this.ImageAreaUC_Load);
            this.Resize += new System.EventHandler(this.ImageAreaUC_Resize);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
