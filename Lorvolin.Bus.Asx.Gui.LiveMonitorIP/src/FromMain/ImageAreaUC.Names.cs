namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// Names the pieces of ImageAreaUC read that stand nowhere else. The status values are the
    /// ones the main application's own status code (009 ImageAreaUC.10) writes in the same places:
    /// play mode live 0 (PlayStateType.Live) and "all" 5, speed 0 and stop 0 for a live or
    /// stopped picture, copy (buffering) and audio on 1 / off 0 (as UpdatesInfoBar writes
    /// _pastAudioRcvEnable).
    /// </summary>
    public partial class ImageAreaUC
    {
        // Indexes into a face tracker result's dispRect (x, y, width, height), as its log line reads them.
        private const int POINT_X = 0, POINT_Y = 1, SIZE_W = 2, SIZE_H = 3;

        /// <summary>The viewer's place (LiveMainFormIP._LiveMonitorIPIdx): 0 is the base viewer.</summary>
        public enum LiveMonitorIPType
        {
            IPBase = 0,
        }

        private enum MICSTATE
        {
            MIC_STATE_OFF = 0,
            MIC_STATE_ON = 1,
        }

        private enum VIDEO_STATUS_E
        {
            MON_C_STANDBY = 0,
            MON_C_STOP = 0,
            MON_C_PLAY = 1,
            MON_C_COPY = 1,
            MON_C_FULL_SD_STREAM_ERR = 5,
        }

        // The video control's mute level: 0 sound on, 1 muted (_mute: 音有り 0 音無し 1).
        private enum MuteLevel
        {
            LevelOff = 0,
            MUTE_OFF = 0,
            LevelOn = 1,
        }

        // What IVideoActiveX.VisibilityEnhancement returns when it worked (the controls that
        // have no enhancement return -1).
        private enum VisibilityEnhancementResultCode
        {
            OK = 0,
        }

        // Asr500PanTiltStandby's second argument: 0 puts the pan/tilt on standby, 1 makes it active.
        private static class asr500StandbyOnOff
        {
            public const int OFF = 0;
            public const int ON = 1;
        }

        /// <summary>An area's equipment kind (ImageInfo.equipmentType, the database's equipment type:
        /// 053 DBEquipmentType.Camera is 1); the others are values of their own.</summary>
        public enum EQUIPMENT_TYPE
        {
            TYPE_CAMERA = 1,
            TYPE_STATION = 100,
            TYPE_PHYSICAL_CAMERA,
        }

        /// <summary>An area's picture source (ImageInfo.getTarget, CameraModel.GetTarget): a VI
        /// recorder's front picture is 1 (LiveMainFormIP.28 takes a VI icon with getTarget 1 as it);
        /// the back is a value of its own.</summary>
        public enum GET_TARGET
        {
            FRONT = 1,
            BACK = 100,
        }

        /// <summary>An area's equipment kind as the main application's forms (009 MainForm_4K) name it:
        /// SD (edge) play is a camera's own, the database's type 1 (MainForm and FullScreenForm compare
        /// equipmentType with 1 at the same checks).</summary>
        public enum EquipmentType
        {
            Edge = Lorvolin.Bus.Asx.FW.Equipments.EquipmentType.Camera,
        }

        /// <summary>The face image numbers the face search hands the main application's face panel
        /// (MainForm.UCSetFaceImageCall: 1, 2 and 3 go to the panel's images 3, 1 and 2).</summary>
        public enum KnowWhoImageNum
        {
            image1 = 1,
            image2 = 2,
            image3 = 3,
        }

        /// <summary>The picture source the viewer sets for a picture it shows as it is (a value of its own).</summary>
        public static class ImageGetTareget
        {
            public const int REAL_USE = 101;
        }

        private static class ASDBEnum
        {
            // The other play modes and the record states the status code reads: each a value of its own.
            public enum PlayMode { PLAY_MODE_LIVE = 0, PLAY_MODE_ALL = 5, PLAY_MODE_PLAY = 100, PLAY_MODE_PLAYNA_LEFT, PLAY_MODE_PLAYNA_RIGHT, PLAY_MODE_STOP_POSITION }
            public enum RecordState { RECORD_NOPLAY = 100, RECORD_PLAY, RECORD_SCHEDULE, RECORD_ALARM, RECORD_EXTERNAL }
            public enum LivePlay { PLAY_LIVE_LIVE = 0, PLAY_LIVE_PLAY = 1 }
            public enum Speed { PLAY_SPEED_NORMAL = 0 }
            public enum Copy { COPY_OFF = 0, COPY_ON = 1 }
            public enum ValueOnOff { OFF = 0, ON = 1 }
        }
    }
}
