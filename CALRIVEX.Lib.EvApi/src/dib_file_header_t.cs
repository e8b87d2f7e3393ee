using System.Runtime.InteropServices;

namespace CALRIVEX.Lib.EvApi
{
    /// <summary>
    /// Packed to 14 bytes so it can be written straight to a bitmap file.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct dib_file_header_t
    {
        public ushort type;
        public uint size;
        public ushort reserved1;
        public ushort reserved2;
        public uint offset;     // From beginning of file to bitmap data
    }
}
