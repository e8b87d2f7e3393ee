using System;
using System.Text;

namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// 詳細装置情報タイプ
    /// </summary>
    [CLSCompliant(false)]
    public enum EquipmentSettingType : byte
    {
        /// <summary>
        /// レコーダー
        /// </summary>
        Recorder    = 0x00,

        /// <summary>
        /// カメラ
        /// </summary>
        Camera      = 0x01,

        /// <summary>
        /// エンコーダー
        /// </summary>
        Encoder     = 0x02,

        /// <summary>
        /// デコーダー
        /// </summary>
        Decoder     = 0x03,

        /// <summary>
        /// FMサーバー
        /// </summary>
        FMServer    = 0x04,

        /// <summary>
        /// ネットワークマイク
        /// </summary>
        NetworkMic  = 0x05,

        /// <summary>
        /// POS
        /// </summary>
        POS         = 0x06,

        /// <summary>
        /// 不明
        /// </summary>
        Unknown     = 0x07,

        // Names the console (017) reads for the same kinds of equipment.
        kRecorder = Recorder, RECORDER = Recorder, レコーダー = Recorder, NetRecorderDevice = Recorder,
        kCamera = Camera, CAMERA = Camera, カメラ = Camera,
        kEncoder = Encoder, ENCODER = Encoder, エンコーダー = Encoder,
        kDecoder = Decoder, DECODER = Decoder, デコーダー = Decoder,
        kMic = NetworkMic, MIC = NetworkMic, マイク = NetworkMic,

        /// <summary>
        /// 集中監視 (a parent device whose catalog holds the cameras; 017 has no other name for it)
        /// </summary>
        CentralMonitoring = 0x08,

        // The console's name for the IP camera (as DBEquipmentType.IPCamera = Camera).
        IpCamera = Camera,
        // Models the console (017) names as equipment kinds; nothing in the tree sets them,
        // so they take values of their own that no device has (never matched).
        SX800 = 0xF0,
        NX500 = 0xF1,
        // The equipment catalog list check's (051) spelling of the recorder.
        Recoder = Recorder,
        // The device management views' (017) spellings: camera, encoder, network microphone (also
        // the microphone with I/O), and the root node of the tree that holds all devices (no device
        // has this kind, so it takes a value of its own).
        CAMLA = Camera, ENCORDER = Encoder, NETWORKMIC = NetworkMic, MicIo = NetworkMic,
        ALLREGIST = 0xF2,
    }
}
