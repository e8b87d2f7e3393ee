/*
 * Converts the string fields of device info replies into this system's enums and numbers, and
 * holds fixed channel and terminal counts for particular models. Each To... method either parses
 * an integer and maps it through a switch, or compares exact strings. Unrecognized input throws
 * ArgumentException, with two exceptions: ToPanTiltType falls back to PanTiltOk for any unlisted
 * integer, and ToCompressType maps an empty string to Mpeg4. The class has only static members and
 * a private constructor, so it is never instantiated.
 */
using System;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using PanTiltType = Lorvolin.Bus.Asx.FW.Common.ConstantManager.PanTiltType;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// Equipmentsのユーテリティクラスです。
    /// <para>カタログ情報から生成されたディクショナリを使用します。</para>
    /// <para>APIなどの仕様によるものではなく、本システム固有の仕様です。</para>
    /// </summary>
    public sealed class CatalogInfoHelper
    {
        /// <summary>
        /// NVRのＣＨ最大数
        /// </summary>
        public const short MaxChannels = 128;

        /// <summary>
        /// サマータイム最大数
        /// </summary>
        public const int MaxSummertimeNumber = 10;

        /// <summary>
        /// ＮＤ３００のＣＨ数
        /// </summary>
        public const short Nd300Channels = 32;

        /// <summary>
        /// HD３０５とHD３０６のＣＨ数
        /// </summary>
        public const short Hd309Channels = 9;

        /// <summary>
        /// HD１６６のＣＨ数
        /// </summary>
        public const short Hd316Channels = 16;

        /// <summary>
        /// ＮＤ４００のＣＨ数
        /// </summary>
        public const short Nd400Channels = 64;

        /// <summary>
        /// ＮＸ４００のＣＨ数
        /// </summary>
        public const short Nx400Channels = 128;

        /// <summary>
        /// ＮＸ２００のＣＨ数
        /// </summary>
        public const short Nx200Channels = 32;

        /// <summary>
        /// ＮＸ３００のＣＨ数
        /// </summary>
        public const short Nx300Channels = 32;

        /// <summary>
        /// ＮＶ２００のＣＨ数
        /// </summary>
        public const short Nv200Channels = 32;

        /// <summary>
        /// ＨＤ６０　のＣＨ数
        /// </summary>
        public const short Hd600Channels = 16;

        /// <summary>
        /// 機器の端子最大数
        /// </summary>
        public const int MaxTerminalNumber = 32;

        /// <summary>
        /// ＮＤ２００の端子数
        /// </summary>
        public const short Nd200TerminalNumber = 16;

        /// <summary>
        /// ＮＤ３００の端子数
        /// </summary>
        public const short Nd300TerminalNumber = 16;

        /// <summary>
        /// ＮＤ４００の端子数
        /// </summary>
        public const short Nd400TerminalNumber = 32;

        /// <summary>
        /// ＨＤ６００の端子数
        /// </summary>
        public const short Hd600TerminalNumber = 16;

        /// <summary>
        /// ＮＶ２００の端子数
        /// </summary>
        public const short Nv200TerminalNumber = 9;

        /// <summary>
        /// ユーティリティクラスのためインスタンス化できません。
        /// </summary>
        private CatalogInfoHelper()
        {
        }

        /// <summary>
        /// パン・チルト種類を戻します。
        /// </summary>
        /// <param name="panTiltType">文字列形式のパン・チルトタイプ。</param>
        /// <returns>パン・チルトタイプ。</returns>
        public static PanTiltType ToPanTiltType(string panTiltType)
        {
            int value;

            // A non-numeric string, including null or empty, is rejected before the switch,
            // because int.TryParse returns false for both.
            if (int.TryParse(panTiltType, out value) == false)
            {
                throw new ArgumentException("パンチルトかどうか:" + panTiltType + "は数値でない");
            }

            // Only the listed codes have their own mapping. Gaps such as 3, 7 or 14, and any other
            // integer including negatives, fall to the default.
            switch (value)
            {
                case 1:
                    return PanTiltType.Fixed;
                case 2:
                    return PanTiltType.PanTiltOk;
                case 4:
                    return PanTiltType.Box2;
                case 5:
                    return PanTiltType.Box3;
                case 6:
                    return PanTiltType.Dome5;
                case 8:
                    return PanTiltType.Dome6;
                case 9:
                    return PanTiltType.Dome2;
                case 10:
                    return PanTiltType.Dome3;
                case 11:
                    return PanTiltType.Dome4;
                case 12:
                    return PanTiltType.Dome8;
                case 13:
                    return PanTiltType.Dome7;
                case 17:
                    return PanTiltType.Dome9;
                case 18:
                    return PanTiltType.Dome10;
                case 19:
                    return PanTiltType.Box4;
                case 20:
                    return PanTiltType.FishEye1;
                case 23:
                    return PanTiltType.NetworkMic;
                case 24:
                    return PanTiltType.Dome11;
                case 25://AEROPTZ
                    return PanTiltType.AeroPTZ;
                case 30://WV-S2136H
                    return PanTiltType.Dome12_FIX;
                case 31://WV-S2536HN
                    return PanTiltType.Dome12_PTZ;
                // ASR500対応
                case 200:
                    return PanTiltType.FishEye2;
                case 201:
                    return PanTiltType.FishEye3;
                // ASR500対応
                default:
                    // An unknown code becomes a pan/tilt-capable type instead of an error, so a
                    // code this switch does not list still produces a value.
                    return PanTiltType.PanTiltOk;
            }
        }

        /// <summary>
        /// 圧縮形式を戻します。
        /// </summary>
        /// <param name="compressType">文字列形式の圧縮形式。</param>
        /// <returns>整数形式の圧縮形式。</returns>
        public static CompressType ToCompressType(string compressType)
        {
            // Null is rejected up front; otherwise the Length check below would throw a
            // NullReferenceException instead.
            if (compressType == null) throw new ArgumentNullException("compressType");

            // string.Equals here is ordinal and case-sensitive, so "jpeg" or "H.264" match nothing
            // and end at the exception below.
            if ("JPEG".Equals(compressType))
            {
                return CompressType.Jpeg;
            }

            if ("MPEG4".Equals(compressType))
            {
                return CompressType.Mpeg4;
            }

            if ("H264".Equals(compressType))
            {
                return CompressType.H264;
            }

            if ("H265".Equals(compressType))
            {
                return CompressType.H265;
            }

            if ("AUDIO1".Equals(compressType))
            {
                return CompressType.AUDIO1;
            }

            // A blank field is read as MPEG-4, so an empty reply value still yields a compression
            // type.
            if (compressType.Length == 0)
            {
                return CompressType.Mpeg4;
            }

            // Any other text is rejected, including whitespace-only strings such as " ".
            throw new ArgumentException("圧縮形式:" + compressType + "は無効な値");
        }

        /// <summary>
        /// 解像度を戻します。
        /// </summary>
        /// <param name="resolutionType">文字列形式の解像度。</param>
        /// <returns>整数形式の解像度。</returns>
        public static ResolutionType ToResolutionType(string resolutionType)
        {
            int value;

            // "16" maps to Fhd, while 17 or -1 reaches the default and throws, like the other
            // numeric converters.
            if (int.TryParse(resolutionType, out value) == false)
            {
                throw new ArgumentException("解像度:" + resolutionType + "は数値でない");
            }

            switch (value)
            {
                case 0:
                    return ResolutionType.None;
                case 1:
                    return ResolutionType.Auto;
                case 2:
                    return ResolutionType.Qvga;
                case 3:
                    return ResolutionType.Vga;
                case 4:
                    return ResolutionType.FourVga;
                case 5:
                    return ResolutionType.Qxga;
                case 6:
                    return ResolutionType.Svga;
                case 7:
                    return ResolutionType.Qvgaw;
                case 8:
                    return ResolutionType.Qvga_Qvgaw;
                case 9:
                    return ResolutionType.Vgaw;
                case 10:
                    return ResolutionType.Vga_Vgaw;
                case 11:
                    return ResolutionType.Vga_Svga;
                case 12:
                    return ResolutionType.Vgaw_Svga;
                case 13:
                    return ResolutionType.Vga_Vgaw_Svga;
                case 14:
                    return ResolutionType.FourVgaw;
                case 15:
                    return ResolutionType.FourVga_FourVgaw;
                case 16:
                    return ResolutionType.Fhd;
                default:
                    throw new ArgumentException("解像度:" + resolutionType + "は無効な値");
            }
        }

        /// <summary>
        /// ストリーム種別を戻します。
        /// </summary>
        /// <param name="frameRate">文字列形式のストリーム種別。</param>
        /// <returns>整数形式のストリーム種別。</returns>
        public static float ToFrameRate(string frameRate)
        {
            // The "ALL" token is checked before numeric parsing and returns the fixed value 30.
            if ("ALL".Equals(frameRate))
            {
                return 30f;
            }

            float result;
            if (float.TryParse(frameRate, out result))
            {
                // The parsed number is divided by ten, so "150" gives 15.0 and "5" gives 0.5.
                return (float)(result / 10d);
            }

            // Null also ends here, because "ALL".Equals(null) is false and float.TryParse returns
            // false for null.
            throw new ArgumentException("LiveRate不正:" + frameRate);
        }

        /// <summary>
        /// ストリーム種別を戻します。
        /// </summary>
        /// <param name="streamType">文字列形式のストリーム種別。</param>
        /// <returns>整数形式のストリーム種別。</returns>
        public static StreamType ToStreamType(string streamType)
        {
            int value;

            // Codes 0 to 5 map to stream types; anything else, such as 6, throws.
            if (int.TryParse(streamType, out value) == false)
            {
                throw new ArgumentException("ストリーム種別:" + streamType + "は数値でない");
            }

            switch (value)
            {
                case 0:
                    return StreamType.None;
                case 1:
                    return StreamType.Auto;
                case 2:
                    return StreamType.Mpeg4_H264_1;
                case 3:
                    return StreamType.Mpeg4_H264_2;
                case 4:
                    return StreamType.Mpeg4_H264_3;
                case 5:
                    return StreamType.Mpeg4_H264_4;
                default:
                    throw new ArgumentException("ストリーム種別:" + streamType + "は無効な値");
            }
        }

        /// <summary>
        /// インターネットモードを戻します。
        /// </summary>
        /// <param name="internetMode">文字列形式のインターネットモード。</param>
        /// <returns>整数形式のインターネットモード。</returns>
        public static InternetModeType ToInternetModeType(string internetMode)
        {
            int value;

            // 1 maps to On and 2 maps to Off, so the numeric order does not follow the names; 0
            // maps to None.
            if (int.TryParse(internetMode, out value) == false)
            {
                throw new ArgumentException("インターネットモード:" + internetMode + "は数値でない");
            }

            switch (value)
            {
                case 0:
                    return InternetModeType.None;
                case 1:
                    return InternetModeType.On;
                case 2:
                    return InternetModeType.Off;
                default:
                    throw new ArgumentException("インターネットモード:" + internetMode + "は無効な値");
            }
        }

        /// <summary>
        /// サマータイム方式を戻します。
        /// </summary>
        /// <param name="summertimeType">文字列形式のサマータイム方式。</param>
        /// <returns>整数形式のサマータイム方式。</returns>
        public static SummertimeType ToSummertimeType(string summertimeType)
        {
            int value;

            // 0 maps to Out, 1 to In and 2 to Auto; any other integer throws.
            if (int.TryParse(summertimeType, out value) == false)
            {
                throw new ArgumentException("サマータイム型:" + summertimeType + "は数値でない");
            }

            switch (value)
            {
                case 0:
                    return SummertimeType.Out;
                case 1:
                    return SummertimeType.In;
                case 2:
                    return SummertimeType.Auto;
                default:
                    throw new ArgumentException("サマータイム型:" + summertimeType + "は無効な値");
            }
        }
    }
}
