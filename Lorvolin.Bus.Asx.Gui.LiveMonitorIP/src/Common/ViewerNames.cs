namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    // Names the viewer reads that stand nowhere else in the suite. Where the code shows a value it
    // is used (the comment says where); every other member is a value of its own, so it meets no
    // other member it is compared with.

    /// <summary>The viewer's monitor numbers (MonitorNo=): the two IP viewers the main applications
    /// start (017 LiveIpProcessAssistant: MonitorNo=10; 009 full screen: MonitorNo=11).</summary>
    internal enum SelectMonitorIP
    {
        IPMon1 = 10,
        IPMon2 = 11,
    }

    /// <summary>Other monitor numbers Program tells apart; no starter in the suite sends them.</summary>
    internal enum SelectMonitor
    {
        Main = 100,
        Live,
        Backup,
        Setup,
    }

    /// <summary>The session (Idx=) of this machine.</summary>
    internal enum SessionIP
    {
        LocalSession = 0,
    }

    /// <summary>The window kinds MaintenanceData reads settings for: the live monitors 1-3 read the
    /// keys ASM300_LiveMonitor1..3 and run as MonitorNo 1..3 (CrimsonWindow); the first live monitor is 0.</summary>
    internal enum AsLiveWindowType
    {
        IPLIVE = 0,
        IPLIVEMAIN1 = 1,
        IPLIVEMAIN2 = 2,
        IPLIVEMAIN3 = 3,
        IPLIVESUB = 100,
    }

    /// <summary>Kinds of viewer window (_LiveMonitorIdx) the bus user interfaces use.</summary>
    internal enum LiveMainIdx
    {
        BusUI = 100,
        Bus2317UI,
    }

    internal static class LiveMonitorState
    {
        internal enum EnumLiveMonitorState
        {
            Main = 100,
            Full,
        }

        internal enum Stream
        {
            Stream1 = 0,
            Stream2 = 1,
        }
    }

    /// <summary>What ImageAreaUC.SoundState tells of the selected area's sound.</summary>
    internal enum SoundStatusType
    {
        None = 0,
        Push,
        Pull,
        BusPlayback,
    }

    /// <summary>Play control of a camera's SD recording (PlayControlForEdge's ctrlType).</summary>
    // The values are the ctrlType the console sends (0 stop, 1 play, 2 pause, 3 fast, 4/5 jump
    // by addSeconds, 6/7 go to playTime), which PlayControlForEdge hands on unchanged.
    internal enum SdPlayStateType
    {
        StopPlay = 0,
        Play = 1,
        Pause = 2,
        FastPlay = 3,
        GoToDate = 6,
        DateSearchSkip = 7,
        Skip = 4,
        Back = 5,
    }

    /// <summary>The video control's stream choice (IVideoActiveX.StreamType): 0 when no stream
    /// control is possible (the viewer sets 0 for an area without a control), 2 high, 3 low.</summary>
    internal enum STREAM_TYPE
    {
        NO_CONTROL = 0,
        HIGH = 2,
        LOW = 3,
    }

    internal static class CONSTANT_VALUE
    {
        /// <summary>AdminFlag of an administrator (the viewer refuses settings where AdminFlag != 1).</summary>
        public const int MANAGER_AUTHORITY_CODE = 1;
        /// <summary>EvModeValid on (the viewer sets 1 on, 0 off).</summary>
        public const int VALID = 1;
        public const int TAG_IP_MONITOR = 100;
    }

    internal static class CONSTANT_VALUE_WORD
    {
        /// <summary>No cropping (CroppingComponent.CroppingMode -1, as the viewer tests it).</summary>
        public const int NOT_CONTROL = -1;
    }

    internal static class DataModelErrorCode
    {
        /// <summary>The ASDB remote object's result: 0 is success.</summary>
        internal enum ErrorCode
        {
            Success = 0,
        }
    }

    internal static class AsDBAsKeyConstantValue
    {
        internal enum IS_OVER_SIXTEEN_SEQUNECE
        {
            OFF = 0,
            ON = 1,
        }
    }

    // The result kinds of a drop the console (017 CommonControlEvent.Type DRAG_N_DROP, DROP_SWAP) handles;
    // 1 and 2 are its MASK and EXTRACTION_AUDIO results.
    internal enum ActionIds
    {
        DragDropCopy = 12,
        DragDropMove,
    }

    internal enum VideoModes
    {
        LIVE = 0,
        ADVANCED_MONITOR_1,
        ADVANCED_MONITOR_2,
        ADVANCED_MONITOR_3,
        ADVANCED_MONITOR_4,
    }

    /// <summary>IVideoActiveX.SetTitle's values, as the viewer writes them for the PC-MOR text
    /// (ImageAreaUC.PCMORTextDisplay: size 16, white 0x00ffffff on black 0, style 0); the
    /// enhancement text's title id is 3, as ImageAreaUC.SetVisibilityEnhancement sets and deletes it
    /// (the MOR text has id 4).</summary>
    internal static class VideoTitle
    {
        internal enum TitlePosType { POS_2D_VISIBILITYENHANCEMENT = 3 }
        internal enum TitleSizeType { SIZE_16 = 16 }
        internal enum TitleColorType { COLOR_WHITE = 0x00ffffff, COLOR_BLACK = 0x00000000 }
        internal enum TitleOpaqueType { OPAQUE_OFF = 0 }
    }

    internal static class ConstantData
    {
        internal enum VisibilityEnhancementPosition
        {
            TOP_LEFT = 0,
            TOP_CENTER,
            TOP_RIGHT,
            BOTTOM_LEFT,
            BOTTOM_CENTER,
            BOTTOM_RIGHT,
        }
    }

    // The PC-MOR text test the viewer writes twice (ImageAreaUC.8 and .17: PCMORLearnStat -1,
    // MORInitialLearnMode != 2, then DeleteTitle of the MOR text, title id 4 as ImageAreaUC.22
    // deletes it) names auto learning 2 and the motion text 4.
    internal enum PCMORInitialLearnMode { PCMOR_Mode_Auto = 2 }
    internal enum EnhancementSelModeType { NONE = 0 }
    internal enum ElectronicZoomMarkerDisplay { ON_FRAMEYELLOW = 100 }
    internal enum eViewPaneType_t { MOTION_IMAGE_FG = 4 }
    internal enum SetCropPosFlagType { LocalScreen = 100 }
    internal enum LeaveImageEnableStatus { Disabled = 0 }
    internal enum DotByDotFlag { Decimate = 100 }
    internal enum FaceFrameValidContinuousTime { Fixed = 100 }

    internal static class LineupCode
    {
        public const FW.Common.ConstantManager.LineupValue F300 = (FW.Common.ConstantManager.LineupValue)(-201);
    }

    internal static class Lineup
    {
        public const FW.Common.ConstantManager.LineupValue LINEUP_4K = (FW.Common.ConstantManager.LineupValue)(-202);
    }

    /// <summary>The kinds and results of play a camera reports (status to the console).</summary>
    internal static class PlayModes
    {
        internal enum Status
        {
            StatusLiveMode = 0,
            StatusPlayRecordingData = 100,
            StatusSlowPlay,
            StatusPlayBackFrameByFrame = 7,
            StatusPlayBackLogPlay = 6,
        }

        internal enum Slow
        {
            SlowLivePlay = 0,
            SlowPlaySpeed1 = 100,
            SlowPlaySpeed2,
            SlowPlayEnd,
        }

        internal enum ExStatus
        {
            ExStatusPause = 100,
        }
    }
}
