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
    }
}
