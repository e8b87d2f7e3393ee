/*
 * Wraps one VI_Decoder for a camera stream and remembers the width, height and codec it was built
 * for. Init maps the codec to a FourCC and asks MediaShare for a decoder, closing any previous one
 * first. Decode creates the decoder lazily and only decodes frames whose size matches the stored
 * size. Check lets a caller see whether incoming parameters still match, so it can decide whether
 * to rebuild the decoder through the three-argument Init.
 */
using System;
using System.Drawing.Imaging;
using System.Text;
using Videoinsight.LIB;
using StreamingMode = Videoinsight.LIB.VITypes.StreamingMode;

public class VIDecodingSession
{
    #region variables
    private VI_Decoder m_decoder;
    private int m_cameraID;
    private int m_width;
    private int m_height;
    private StreamingMode m_codec;
    private bool m_useHWCodec;
    #endregion

    #region property
    public VI_Decoder Decoder
    {
        get { return m_decoder; }
    }
    #endregion

    #region constructor
    public VIDecodingSession(int cameraID, int width, int height, byte codec, bool usehwcodec = false)
    {
        m_decoder = null;
        m_cameraID = cameraID;
        m_width = width;
        m_height = height;
        m_codec = (StreamingMode)codec;
        m_useHWCodec = usehwcodec;
    }

    /// <summary>
    /// Releases the decoder when the caller never called CloseDecoder.
    /// </summary>
    ~VIDecodingSession()
    {
        CloseDecoder();
    }
    #endregion

    #region public functions
    public void CloseDecoder()
    {
        if (m_decoder != null)
        {
            m_decoder.Close();
            m_decoder = null;
        }//if
    }

    public bool Init()
    {
        MediaShare.FourCCValue fcc = MediaShare.StreamingMode2Fourcc(m_codec);

        // Closing first means a repeated Init replaces the decoder instead of leaving the old one
        // open.
        CloseDecoder();

        m_decoder = MediaShare.GetDecoder(m_width, m_height,
                                            24, 24, fcc, 0, 25, 1, VI_Decoder.CodecsType.C_DIRECT, true, m_useHWCodec);

        bool ret = false;
        if (m_decoder != null)
            ret = true;

        return ret;
    }

    public bool Init(int width, int height, byte codec)
    {
        m_width = width;
        m_height = height;
        m_codec = (StreamingMode)codec;

        return Init();
    }

    public bool Check(int width, int height, byte codec)
    {
        if ((m_width == width) && (m_height == height)
            && (m_codec == (StreamingMode)codec))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public int Decode(byte[] frame, int width, int height, byte keyFlag,
                                ref IntPtr imageAddr, ref int imageAddrLength)
    {
        bool bKeyFrame = (keyFlag == 1 ? true : false);
        // Frames of another size are skipped and imageAddrLength is returned unchanged. After a
        // size change, Init(width, height, codec) must run before frames decode again.
        if (width == m_width && height == m_height)
        {
            if (m_decoder == null)
            {
                Init();
            }

            if (m_decoder != null)
            {
                m_decoder.DecodingOneFrm(frame, frame.Length, ref imageAddr, ref bKeyFrame,
                                    ref imageAddrLength, ref width, ref height, false);
            }
        }

        return imageAddrLength;
    }

    public static int GetStride(int width, System.Drawing.Imaging.PixelFormat pxFormat)
    {
        // Bits 8 to 15 of a PixelFormat value hold the bits per pixel, and each row is padded to a
        // multiple of 4 bytes. For example, width 100 at Format24bppRgb gives 2400 bits, (2400 +
        // 31) / 32 = 75 words, and 75 * 4 = 300 bytes.
        int bitsPerPixel = ((int)pxFormat >> 8) & 0xff;
        int bytesPerWidth = width * bitsPerPixel;
        int stride = (bytesPerWidth + 31) / 32 * 4;

        return stride;
    }
    #endregion
}
