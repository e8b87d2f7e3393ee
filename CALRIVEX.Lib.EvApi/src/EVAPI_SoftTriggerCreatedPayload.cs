using System.Runtime.InteropServices;

namespace CALRIVEX.Lib.EvApi
{
    /// <summary>
    /// Packed, so the two byte flags follow the pointer directly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EVAPI_SoftTriggerCreatedPayload
    {
        public uint trigger; // EVAPI_SoftTrigger as an unsigned int
        public System.IntPtr name; // NUL-terminated UTF-8 string
        /// <summary>
        /// A single byte, read as a boolean flag where nonzero means set.
        /// </summary>
        public byte overwritten;
        public byte currentUser;
    }
}
