/*
 * Numeric codes selecting one of three YUV pixel layouts, numbered from zero.
 */
namespace CALRIVEX.Lib.EvApi
{
    public enum EVAPI_YUV
    {
        Yuv420 = 0,
        Yv12 = 1,
        Nv12 = 2
    }
}
