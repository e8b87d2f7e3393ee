/*
 * Packed native-interop record for a serial profile: a name pointer with its count, plus keyword,
 * line mask and replace counts.
 */
using System.Runtime.InteropServices;

namespace CALRIVEX.Lib.EvApi
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EVAPI_SerialProfile
    {
        public uint cb;
        public System.IntPtr name;
        public uint cbName;
        public uint cKeyword;
        public uint cLineMask;
        public uint cReplace;
    }
}
