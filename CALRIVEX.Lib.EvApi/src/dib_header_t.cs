/*
 * Packed bitmap info header layout: size, dimensions, planes, bit depth, compression, image size,
 * resolution and colour counts.
 */
using System.Runtime.InteropServices;

namespace CALRIVEX.Lib.EvApi
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct dib_header_t
    {
        public uint size;
        public int width;
        /// <summary>
        /// A positive height stores rows bottom-up; a negative height stores them top-down.
        /// </summary>
        public int height;
        public ushort planes;
        public ushort bits;
        public uint compression;
        public uint image_size;
        public int x_res;
        public int y_res;
        public uint n_colors;
        public uint important_colors;
    }
}
