namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ストリーム種別（値は機器の文字列コード 0～5）
    /// </summary>
    public enum StreamType : int
    {
        None = 0,
        Auto = 1,
        Mpeg4_H264_1 = 2,
        Mpeg4_H264_2 = 3,
        Mpeg4_H264_3 = 4,
        Mpeg4_H264_4 = 5,

        // Other spellings used by the device plug-ins.
        STREAM1 = Mpeg4_H264_1,
        Stream1 = Mpeg4_H264_1,
        StreamType1 = Mpeg4_H264_1,
        MPEG4_1 = Mpeg4_H264_1,
        STREAM2 = Mpeg4_H264_2,
        Stream2 = Mpeg4_H264_2,
        StreamType2 = Mpeg4_H264_2,
        MPEG4_2 = Mpeg4_H264_2,
        STREAM3 = Mpeg4_H264_3,
        Stream3 = Mpeg4_H264_3,
        StreamType3 = Mpeg4_H264_3,
        MPEG4_3 = Mpeg4_H264_3,
        STREAM4 = Mpeg4_H264_4,
        Stream4 = Mpeg4_H264_4,
        MPEG4_4 = Mpeg4_H264_4,
        StreamTypeAuto = Auto,
        STREAM_JPEG = None,

        MPEG4_CIF_1 = 6,
        // Spellings 057 reads: S2-S5 are streams 1-4 (the numbers the control gives them, Auto being 1);
        // Stream1To2 is a stream of its own that the log-on requests as stream 1.
        DEFAULT = None, Auto1 = Auto, StreamAuto = Auto, S2 = Mpeg4_H264_1, S3 = Mpeg4_H264_2, S4 = Mpeg4_H264_3, S5 = Mpeg4_H264_4,
        Stream1To2 = 7,
        // Spellings the 4K2K camera plug-in (021) uses: the codec streams _1 to _4 are streams 1 to 4, and its
        // RTSP paths /stream_1 to /stream_4 go with After, MobilePhone, Second, Third.
        NOTSET = None, H264_1 = Mpeg4_H264_1, H264_2 = Mpeg4_H264_2, H264_3 = Mpeg4_H264_3, H264_4 = Mpeg4_H264_4,
        H265_1 = Mpeg4_H264_1, H265_2 = Mpeg4_H264_2, H265_3 = Mpeg4_H264_3, H265_4 = Mpeg4_H264_4,
        After = Mpeg4_H264_1, MobilePhone = Mpeg4_H264_2, Second = Mpeg4_H264_3, Third = Mpeg4_H264_4,
        // 042 (NT304): its VGA and D1 streams are streams 1 and 2.
        Vga = Mpeg4_H264_1, D1 = Mpeg4_H264_2,
        // 055 (fish-eye camera): its primary and secondary streams are streams 1 and 2.
        PrimaryStream = Mpeg4_H264_1, SecondaryStream = Mpeg4_H264_2,
        // The fifth stream the console (017) lists (EQP_CTL_STREAM_MODE_5); no plug-in names it,
        // so it takes a value of its own.
        Stream5 = 8,
        // The decoder form (009, 017): a four-stream camera's cut-out stream is stored as 2 (the
        // setup's FourStreamType.FishEye).
        CroppingMode = Mpeg4_H264_1,
        // The same cut-out stream under the alarm report form's (009, 017) name.
        CroppedStream = CroppingMode,
        // 055: the camera whose stream follows the screen count (as 057's StreamAuto), and its SD playback's streams 1 and 2.
        CAERA = Auto, Low = Mpeg4_H264_1, High = Mpeg4_H264_2,
    }
}
