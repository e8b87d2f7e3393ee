namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 機器ハードウェア種別
    /// </summary>
    public enum EquipmentHardwareType : byte
    {
        /// <summary>
        /// The underlying type is byte; the default value 0 is Recorder.
        /// </summary>
        Recorder = 0,
        Camera = 1,
        Encoder = 2,
        Decoder = 3,
        FMServer = 4,
        NetworkMic = 5,
        POS = 6,
        // The console's (017) names: the decoder, and the face-matching server by its model ASF900.
        DECODER = Decoder, ASF900 = FMServer,
        // The equipment catalog list check's (051) name for POS.
        Pos = POS,
    }
}
