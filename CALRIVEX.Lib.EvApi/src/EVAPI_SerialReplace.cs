/*
 * Packed native-interop record holding a match pointer and a replace pointer, each followed by its
 * own count field, plus flags.
 */
using System.Runtime.InteropServices;

namespace CALRIVEX.Lib.EvApi
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EVAPI_SerialReplace
    {
        public uint cb;
        public System.IntPtr match;
        public uint cbMatch;
        public System.IntPtr replace;
        public uint cbReplace;
        public int flags;
    }
}
