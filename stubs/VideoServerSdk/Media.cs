// Stand-in for the decoder part of the outside video-server SDK that 045 (VIDecodingSession)
// calls. It decodes JPEG frames into 24-bit BGR rows (top-down, 4-byte aligned); other codecs
// are not decoded here.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Videoinsight.LIB
{
    public static class MediaShare
    {
        public enum FourCCValue : uint
        {
            MJPG = 0x47504A4D,
            MP4V = 0x5634504D,
            H264 = 0x34363248,
        }

        public static FourCCValue StreamingMode2Fourcc(VITypes.StreamingMode mode)
        {
            switch (mode)
            {
                case VITypes.StreamingMode.MPEG4: return FourCCValue.MP4V;
                case VITypes.StreamingMode.H264: return FourCCValue.H264;
                default: return FourCCValue.MJPG;
            }
        }

        public static VI_Decoder GetDecoder(int width, int height, int inBits, int outBits, FourCCValue fourcc, int flags, int fps, int fpsScale, VI_Decoder.CodecsType codecs, bool direct, bool useHW)
        {
            if (fourcc != FourCCValue.MJPG || width <= 0 || height <= 0)
                return null;
            return new VI_Decoder(width, height);
        }
    }

    public class VI_Decoder
    {
        public enum CodecsType
        {
            C_DIRECT = 0,
            C_DSHOW = 1,
        }

        private readonly int m_width;
        private readonly int m_height;
        private IntPtr m_image = IntPtr.Zero;
        private int m_imageSize;

        internal VI_Decoder(int width, int height)
        {
            m_width = width;
            m_height = height;
        }

        /// <summary>
        /// Decodes one frame into the decoder's own buffer; image points at it until the next call
        /// or Close. imageLength is 0 when the frame could not be decoded.
        /// </summary>
        public void DecodingOneFrm(byte[] frame, int length, ref IntPtr image, ref bool keyFrame, ref int imageLength, ref int width, ref int height, bool flip)
        {
            imageLength = 0;
            try
            {
                using (MemoryStream ms = new MemoryStream(frame, 0, length))
                using (Bitmap src = new Bitmap(ms))
                using (Bitmap bmp = new Bitmap(m_width, m_height, PixelFormat.Format24bppRgb))
                {
                    using (Graphics g = Graphics.FromImage(bmp))
                    {
                        g.DrawImage(src, 0, 0, m_width, m_height);
                    }
                    BitmapData bd = bmp.LockBits(new Rectangle(0, 0, m_width, m_height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                    try
                    {
                        int size = bd.Stride * m_height;
                        if (m_image == IntPtr.Zero || m_imageSize != size)
                        {
                            if (m_image != IntPtr.Zero) Marshal.FreeHGlobal(m_image);
                            m_image = Marshal.AllocHGlobal(size);
                            m_imageSize = size;
                        }
                        byte[] rows = new byte[size];
                        Marshal.Copy(bd.Scan0, rows, 0, size);
                        Marshal.Copy(rows, 0, m_image, size);
                    }
                    finally
                    {
                        bmp.UnlockBits(bd);
                    }
                }
                image = m_image;
                imageLength = m_imageSize;
                width = m_width;
                height = m_height;
            }
            catch (ArgumentException)
            {
            }
        }

        public void Close()
        {
            if (m_image != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(m_image);
                m_image = IntPtr.Zero;
            }
        }
    }
}
