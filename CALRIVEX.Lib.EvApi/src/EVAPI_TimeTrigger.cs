/*
 * Packed native-interop record for a named time trigger, holding an id, a days field and start and
 * end 64-bit time values.
 */
using System.Runtime.InteropServices;

namespace CALRIVEX.Lib.EvApi
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EVAPI_TimeTrigger
    {
        public uint cb;
        public uint id;
        public System.IntPtr name; // NUL-terminated UTF-8 string
        public uint cbName;
        public char days;
        public long tmStart;
        public long tmEnd;
    }
}
