/*
 * Numeric codes for video encodings, numbered from zero, with -1 reserved to signal an error.
 */
namespace CALRIVEX.Lib.EvApi
{
    public enum EVAPI_VideoFormat
    {
        None = -1, // Signals an error
        JPEG = 0,
        MPEG1 = 1,
        MPEG2 = 2,
        H263 = 3,
        MPEG4 = 4,
        H264 = 5
    }
}
