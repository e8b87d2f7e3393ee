/*
 * Numeric option codes for core behaviour, where zero is the default setting.
 */
namespace CALRIVEX.Lib.EvApi
{
    public enum EVAPI_tagEVAPI_CoreFlags
    {
        Default = 0,
        DisabledDevices = 1
    }
}
