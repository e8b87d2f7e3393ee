namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 機器種別（T_MEQUIPMENT.EQUIPMENT_TYPE の値、EquipmentHardwareType と同じ番号）
    /// </summary>
    public enum DBEquipmentType
    {
        /// <summary>レコーダー</summary>
        Recorder = 0,
        /// <summary>カメラ（自立型）</summary>
        Camera = 1,
        /// <summary>エンコーダー</summary>
        Encoder = 2,
        /// <summary>デコーダー</summary>
        Decoder = 3,
        /// <summary>顔照合サーバー</summary>
        FMServer = 4,
        /// <summary>ネットワークマイク</summary>
        NetworkMic = 5,
        /// <summary>POS</summary>
        POS = 6,
        /// <summary>表示用カタログ名に地域接頭辞（"XX-"）が付く機種</summary>
        CrossBornType = 7,

        // Other spellings used by the callers (051 EquipmentSetting, SqlApplyOldDatabaseSetting).
        IndCamera = Camera,
        // Names the console (017) uses: recorders (RECORDER, NVR), encoders (EncoderNVR), decoders
        // (CameraDecorder, DEC), cameras (CAMERA, IPCamera), the face server, microphones, POS.
        RECORDER = Recorder, NVR = Recorder, EncoderNVR = Encoder, CameraDecorder = Decoder, DEC = Decoder,
        CAMERA = Camera, IPCamera = Camera, FaceMatching = FMServer, Microphone = NetworkMic, POS_DEVICE = POS,
        // The console's "no equipment/camera/group" id in its tree items (0, which its code tests).
        NoneEquip = 0,
        // Types the console (017) names that no row of this database has (never matched).
        COMPOSIT_DEVICE = -1, System = -2, Multi = -3, AlarmDevice = -4, AlarmDevice8 = -5, AlarmDevice32 = -6,
        ASM4300 = -7, ASM304 = -8, ASM4108 = -9, CASM504 = -10,
        // An FM server's camera (its cameras are rows of T_MFMSERVER_CAMERA, not equipment rows).
        FM_SERVER_CAMERA = -11,
        // The console's (017) search views list the recorders (the equipment with a Search command).
        Invalid = Recorder, AllEquipment = Recorder, CCTV = Recorder,
        // The console's (017) operation tab: speakers, management devices and IP access devices, which
        // no row of this database has (never matched).
        Speaker = -12, Other = -13, IpAccess = -14,
        // The console's (017) wiper check: an area from a recorder (its cameras) and from an edge camera.
        MONITORING_CAMERA = Recorder, MIC_OUTPUT = Camera,
        // The decoder form (009, 017): a camera row is a network camera; individual and multicast
        // cameras, which it leaves out of its tree, no row of this database has (never matched).
        NetworkCamera = Camera, IndividualCamera = -15, Multicast = -16,
        // The alarm report form (009, 017), as the decoder form: recorders and encoders list their
        // cameras under the equipment node, network cameras by four-stream mode; the three kinds it
        // leaves out of its tree no row of this database has (never matched).
        AVIO = Recorder, HAL100 = Encoder, AMDS = Camera, FC300 = -17, HD216 = -18, HD100 = -19,
        // The 4K search form's (009) hierarchy trees list the recorders' cameras.
        AsRecorder = Recorder,
    }
}
