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
    }
}
