/*
 * Permission bits for a user; apart from None, each member is a distinct single bit, so
 * permissions combine with bitwise OR and are tested with AND.
 */
namespace CALRIVEX.Lib.EvApi
{
    /// <summary>
    /// Combined values are plain sums of bits, for example Live | Search = 1 + 256 = 257. The enum
    /// has no Flags attribute, so ToString on 257 prints the number rather than member names.
    /// </summary>
    public enum EVAPI_UserPermissions
    {
        None             = 0x00000000, // 0
        Live             = 0x00000001, // 1
        LiveGroups       = 0x00000002, // 2
        LiveMaps         = 0x00000004, // 4
        LiveViews        = 0x00000008, // 8
        ExacqReplay      = 0x00000010, // 16
        Ptz              = 0x00000020, // 32
        TwoWayAudio      = 0x00000040, // 64
        EventMonitor     = 0x00000080, // 128
        Search           = 0x00000100, // 256
        SearchGroups     = 0x00000200, // 512
        SearchMaps       = 0x00000400, // 1024
        SearchViews      = 0x00000800, // 2048
        SearchEvents     = 0x00001000, // 4096
        SaveImage        = 0x00002000, // 8192
        PrintImage       = 0x00004000, // 16384
        BurnDisc         = 0x00008000, // 32768
        Export           = 0x00010000, // 65536
        SmartSearch      = 0x00020000, // 131072
    }
}
