namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 圧縮方式
    /// </summary>
    public enum CompressType : byte
    {
        /// <summary>
        /// The underlying type is byte; H265 is 5 and comes after AUDIO1.
        /// </summary>
        None = 0,
        Jpeg = 1,
        Mpeg4 = 2,
        H264 = 3,
        AUDIO1 = 4,
        H265 = 5,

        // Other spellings used by the device plug-ins.
        JPEG = Jpeg,
        MJPEG = Jpeg,
        MPEG4 = Mpeg4,
        // The automatic image format 057 asks for; no camera setting of this suite stores it.
        Auto = 6,
        // 042 (NT304)
        Mpeg = Mpeg4,
        // The console (017) tests it beside H264 for the central monitoring recorders; no other
        // type stands for it, so it is a value of its own.
        H264_4 = 7,
        // The setting part's (051 EquipmentSettingDataConvert) names: the JPEG type, and the network
        // microphone channel, whose compress type is the audio one (4, as EquipmentSettingData tests).
        jpeg = Jpeg,
        NetworkMic = AUDIO1,
    }
}
