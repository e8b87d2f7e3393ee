/*
 * Maps recording settings between setting values and display word IDs for the recording settings
 * screen. Each GetWordID method translates one value (resolution, frame rate, quality, audio mode
 * or microphone channel) into a WordIds member and returns 0 when nothing matches. The Convert
 * methods build ordered lists of (value, word ID) pairs to offer as choices: ConvertResolution
 * reads a hexadecimal bit mask, ConvertRate takes every rate up to a maximum, and ConvertQuality
 * adds a fourth level only for H.264. IsSupportedResolution reuses ConvertResolution's list order
 * to validate a value and report a fallback. All members are static.
 */
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    public class RecordingSettingDataClass
    {
        /// <summary>
        /// Word IDs that are returned for, or paired with, each setting value. Dummy equals the 0
        /// that every GetWordID method returns for an unmatched input.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            RESOL_QVGA = 4000862,
            RESOL_VGA = 4000863,
            RESOL_SXVGA = 4000864,
            RESOL_SVGA = 4000865,
            RESOL_QVGAW = 4200181,
            RESOL_HVGAW = 4000867,
            RESOL_HD = 4000869,
            RESOL_FHD = 4000870,
            RESOL_QXGA = 4000885,
            RESOL_5M = 4200122,
            RESOL_12M = 4200182,
            RESOL_WQHD = 4200123,
            RESOL_4KUHD = 4200183,
            RESOL_0_1M = 4200184,
            RESOL_0_4M = 4200185,
            RESOL_1_6M = 4200125,
            RESOL_4M = 4200124,
            RESOL_8M = 4200121,
            RESOL_9M = 4200120,
            RATE_0100 = 4000692,
            RATE_0300 = 4000693,
            RATE_0500 = 4000694,
            RATE_1000 = 4000695,
            RATE_1500 = 4000696,
            RATE_3000 = 4000697,
            RATE_6000 = 4200058,
            QUALITY_NQ = 4000913,
            QUALITY_FQ = 4000914,
            QUALITY_SF = 4000915,
            QUALITY_XF = 4000916,
            AUDIO_ON = 2000001,
            AUDIO_OFF = 2000002,
            AUDIO_Cam1 = 4000952,
            AUDIO_Cam2 = 4000953,
            AUDIO_Cam3 = 4000954,
            AUDIO_Cam4 = 4000955,
            AUDIO_Cam5 = 4000956,
            AUDIO_Cam6 = 4000957,
            AUDIO_Cam7 = 4000958,
            AUDIO_Cam8 = 4000959,
            AUDIO_Cam9 = 4000960,
            AUDIO_Cam10 = 4000961,
            AUDIO_Cam11 = 4000962,
            AUDIO_Cam12 = 4000963,
            AUDIO_Cam13 = 4000964,
            AUDIO_Cam14 = 4000965,
            AUDIO_Cam15 = 4000966,
            AUDIO_Cam16 = 4000967,
            AUDIO_Cam17 = 4000968,
            AUDIO_Cam18 = 4000969,
            AUDIO_Cam19 = 4000970,
            AUDIO_Cam20 = 4000971,
            AUDIO_Cam21 = 4000972,
            AUDIO_Cam22 = 4000973,
            AUDIO_Cam23 = 4000974,
            AUDIO_Cam24 = 4000975,
            AUDIO_Cam25 = 4000976,
            AUDIO_Cam26 = 4000977,
            AUDIO_Cam27 = 4000978,
            AUDIO_Cam28 = 4000979,
            AUDIO_Cam29 = 4000980,
            AUDIO_Cam30 = 4000981,
            AUDIO_Cam31 = 4000982,
            AUDIO_Cam32 = 4000983,
        }

        /// <summary>
        /// The constructor is private and every member is static, so no instance can be created
        /// outside the class.
        /// </summary>
        private RecordingSettingDataClass()
        {
        }


        #region quality define

        // 録画設定の解像度
        public static int SETUP_CAM_SUPPORT_QVGA = 0x00000001;		// QVGA解像度 [320x240]
        /// <summary>
        /// Each SETUP_CAM_SUPPORT flag is one bit of the integer that ConvertResolution parses from
        /// a hexadecimal string, and a resolution is offered when its bit is set. For example, "3"
        /// sets 0x1 and 0x2, which offers QVGA and VGA.
        /// </summary>
        public static int SETUP_CAM_SUPPORT_VGA = 0x00000002;		// VGA解像度 [640x480]
        public static int SETUP_CAM_SUPPORT_SXVGA = 0x00000004;		// SXVGA解像度 [1280x1024]
        public static int SETUP_CAM_SUPPORT_SVGA = 0x00000008;		// SVGA解像度 [800x600]
        public static int SETUP_CAM_SUPPORT_QVGAW = 0x00000100;     // QVGA-W解像度 [416x240]
        public static int SETUP_CAM_SUPPORT_HVGAW = 0x00000200;     // HVGA-W解像度 [832x480]
        public static int SETUP_CAM_SUPPORT_HD = 0x00000400;        // HD解像度 [1280x720]
        public static int SETUP_CAM_SUPPORT_FHD = 0x00000800;		// FHD解像度 [1920x1080]
        /// <summary>
        /// Bit values do not follow declaration order: QXGA, 5M and 12M take 0x10, 0x20 and 0x40,
        /// between SVGA's 0x08 and QVGAW's 0x100. The bits 0x80, 0x4000 and 0x8000 belong to no
        /// flag here.
        /// </summary>
        public static int SETUP_CAM_SUPPORT_QXGA = 0x00000010; 		// QXGA解像度 2048x1536
        public static int SETUP_CAM_SUPPORT_5M = 0x00000020;		// 5MP解像度
        public static int SETUP_CAM_SUPPORT_12M = 0x00000040; 		// 12M解像度
        public static int SETUP_CAM_SUPPORT_WQHD = 0x00001000;		// WQHD解像度 [2560x1440]
        public static int SETUP_CAM_SUPPORT_4KUHD = 0x00002000;		// 4K解像度 [3840x2160]
        public static int SETUP_CAM_SUPPORT_0_1M = 0x00010000;		// 0.1M解像度
        public static int SETUP_CAM_SUPPORT_0_4M = 0x00020000;		// 0.4M解像度
        public static int SETUP_CAM_SUPPORT_1_6M = 0x00040000;		// 1.6M解像度
        public static int SETUP_CAM_SUPPORT_4M = 0x00080000;		// 4M解像度
        public static int SETUP_CAM_SUPPORT_8M = 0x00100000;		// 8M解像度
        public static int SETUP_CAM_SUPPORT_9M = 0x00200000;		// 9M解像度

        /// <summary>
        /// Hexadecimal flag masks in the format ConvertResolution parses; each set bit offers one
        /// resolution.
        /// </summary>
        public static string FULL_RESOLUTION = "3C3F3F";
        public static string INIT_RESOLUTION = "F1F";
        
        /// <summary>
        /// Upper limits in the form ConvertRate takes: 6000 offers all seven rates, and 3000 offers
        /// the six from 100 through 3000.
        /// </summary>
        public static int FULL_RATE = 6000;
        public static int INIT_RATE = 3000;
        #endregion
        #region validation and getter

        // 録画設定画面に表示する解像度
        public static int GetWordID_Resolution(int resolution)
        {
            // Matches ConnectionUnit.InputResolution values compared as ints, so the caller passes
            // the raw enum number; any other value leaves propID at 0.
            int propID = 0;
            switch (resolution)
            {
                case (int)ConnectionUnit.InputResolution.RESOL_QVGA:
                    propID = (int)WordIds.RESOL_QVGA;
                    break;

                case (int)ConnectionUnit.InputResolution.RESOL_VGA:
                    propID = (int)WordIds.RESOL_VGA;
                    break;

                case (int)ConnectionUnit.InputResolution.RESOL_SXVGA:
                    propID = (int)WordIds.RESOL_SXVGA;
                    break;

                case (int)ConnectionUnit.InputResolution.RESOL_SVGA:
                    propID = (int)WordIds.RESOL_SVGA;
                    break;

                case (int)ConnectionUnit.InputResolution.RESOL_QVGAW:
                    propID = (int)WordIds.RESOL_QVGAW;
                    break;

                case (int)ConnectionUnit.InputResolution.RESOL_HVGAW:
                    propID = (int)WordIds.RESOL_HVGAW;
                    break;

                case (int)ConnectionUnit.InputResolution.RESOL_HD:
                    propID = (int)WordIds.RESOL_HD;
                    break;

                case (int)ConnectionUnit.InputResolution.RESOL_FHD:
                    propID = (int)WordIds.RESOL_FHD;
                    break;

                case (int)ConnectionUnit.InputResolution.RESOL_QXGA:
                    propID = (int)WordIds.RESOL_QXGA;
                    break;

                case (int)ConnectionUnit.InputResolution.RESOL_5M:
                    propID = (int)WordIds.RESOL_5M;
                    break;

                case (int)ConnectionUnit.InputResolution.RESOL_12M:
                    propID = (int)WordIds.RESOL_12M;
                    break;

                case (int)ConnectionUnit.InputResolution.RESOL_WQHD:
                    propID = (int)WordIds.RESOL_WQHD;
                    break;

                case (int)ConnectionUnit.InputResolution.RESOL_4KUHD:
                    propID = (int)WordIds.RESOL_4KUHD;
                    break;

                case (int)ConnectionUnit.InputResolution.RESOL_0_1M:
                    propID = (int)WordIds.RESOL_0_1M;
                    break;

                case (int)ConnectionUnit.InputResolution.RESOL_0_4M:
                    propID = (int)WordIds.RESOL_0_4M;
                    break;

                case (int)ConnectionUnit.InputResolution.RESOL_1_6M:
                    propID = (int)WordIds.RESOL_1_6M;
                    break;

                case (int)ConnectionUnit.InputResolution.RESOL_4M:
                    propID = (int)WordIds.RESOL_4M;
                    break;

                case (int)ConnectionUnit.InputResolution.RESOL_8M:
                    propID = (int)WordIds.RESOL_8M;
                    break;

                case (int)ConnectionUnit.InputResolution.RESOL_9M:
                    propID = (int)WordIds.RESOL_9M;
                    break;
            }
            return propID;
        }

        // 録画設定画面に表示するフレームレート
        public static int GetWordID_Rate(int rate)
        {
            // Matches the literal rates 100 through 6000, the same numbers ConvertRate uses as
            // thresholds. A rate such as 2000 matches no case and returns 0.
            int propID = 0;
            switch (rate)
            {
                case 100:
                    propID = (int)WordIds.RATE_0100;
                    break;

                case 300:
                    propID = (int)WordIds.RATE_0300;
                    break;

                case 500:
                    propID = (int)WordIds.RATE_0500;
                    break;

                case 1000:
                    propID = (int)WordIds.RATE_1000;
                    break;

                case 1500:
                    propID = (int)WordIds.RATE_1500;
                    break;

                case 3000:
                    propID = (int)WordIds.RATE_3000;
                    break;

                case 6000:
                    propID = (int)WordIds.RATE_6000;
                    break;

            }

            return propID;
        }

        // 録画設定画面に表示する画質
        public static int GetWordID_Quality(int quality)
        {
            int propID = 0;
            // The int is cast to CameraQuality, so a value that names no member falls through
            // every case and 0 is returned.
            switch ((ConnectionUnit.Define.CameraQuality)quality)
            {
                case ConnectionUnit.Define.CameraQuality.NORMAL:
                    propID = (int)WordIds.QUALITY_NQ;
                    break;

                case ConnectionUnit.Define.CameraQuality.FINE:
                    propID = (int)WordIds.QUALITY_FQ;
                    break;

                case ConnectionUnit.Define.CameraQuality.SUPERIOR:
                    propID = (int)WordIds.QUALITY_SF;
                    break;

                case ConnectionUnit.Define.CameraQuality.ExtremeSuperior:
                    propID = (int)WordIds.QUALITY_XF;
                    break;
            }

            return propID;
        }

        // 録画設定画面に表示する音声同時記録
        public static int GetWordID_Audio(int audio)
        {
            int propID = 0;
            // Only ConnectionUnit.AudioMode ON and OFF are mapped; other values return 0.
            switch (audio)
            {
                case (int)ConnectionUnit.AudioMode.ON:
                    propID = (int)WordIds.AUDIO_ON;
                    break;

                case (int)ConnectionUnit.AudioMode.OFF:
                    propID = (int)WordIds.AUDIO_OFF;
                    break;
            }

            return propID;
        }
        
        // WWBのマイク名
        public static int GetWordID_MicroAudio(int ch)
        {
            int propID = 0;
            // Thirty-two channels map one-to-one onto AUDIO_Cam1 through AUDIO_Cam32. A value
            // outside MicroAudioChannel CAM_CH1 through CAM_CH32 returns 0.
            switch (ch)
            {
                case (int)MicroAudioChannel.CAM_CH1:
                    propID = (int)WordIds.AUDIO_Cam1;
                    break;
                case (int)MicroAudioChannel.CAM_CH2:
                    propID = (int)WordIds.AUDIO_Cam2;
                    break;
                case (int)MicroAudioChannel.CAM_CH3:
                    propID = (int)WordIds.AUDIO_Cam3;
                    break;
                case (int)MicroAudioChannel.CAM_CH4:
                    propID = (int)WordIds.AUDIO_Cam4;
                    break;
                case (int)MicroAudioChannel.CAM_CH5:
                    propID = (int)WordIds.AUDIO_Cam5;
                    break;
                case (int)MicroAudioChannel.CAM_CH6:
                    propID = (int)WordIds.AUDIO_Cam6;
                    break;
                case (int)MicroAudioChannel.CAM_CH7:
                    propID = (int)WordIds.AUDIO_Cam7;
                    break;
                case (int)MicroAudioChannel.CAM_CH8:
                    propID = (int)WordIds.AUDIO_Cam8;
                    break;
                case (int)MicroAudioChannel.CAM_CH9:
                    propID = (int)WordIds.AUDIO_Cam9;
                    break;
                case (int)MicroAudioChannel.CAM_CH10:
                    propID = (int)WordIds.AUDIO_Cam10;
                    break;
                case (int)MicroAudioChannel.CAM_CH11:
                    propID = (int)WordIds.AUDIO_Cam11;
                    break;
                case (int)MicroAudioChannel.CAM_CH12:
                    propID = (int)WordIds.AUDIO_Cam12;
                    break;
                case (int)MicroAudioChannel.CAM_CH13:
                    propID = (int)WordIds.AUDIO_Cam13;
                    break;
                case (int)MicroAudioChannel.CAM_CH14:
                    propID = (int)WordIds.AUDIO_Cam14;
                    break;
                case (int)MicroAudioChannel.CAM_CH15:
                    propID = (int)WordIds.AUDIO_Cam15;
                    break;
                case (int)MicroAudioChannel.CAM_CH16:
                    propID = (int)WordIds.AUDIO_Cam16;
                    break;
                case (int)MicroAudioChannel.CAM_CH17:
                    propID = (int)WordIds.AUDIO_Cam17;
                    break;
                case (int)MicroAudioChannel.CAM_CH18:
                    propID = (int)WordIds.AUDIO_Cam18;
                    break;
                case (int)MicroAudioChannel.CAM_CH19:
                    propID = (int)WordIds.AUDIO_Cam19;
                    break;
                case (int)MicroAudioChannel.CAM_CH20:
                    propID = (int)WordIds.AUDIO_Cam20;
                    break;
                case (int)MicroAudioChannel.CAM_CH21:
                    propID = (int)WordIds.AUDIO_Cam21;
                    break;
                case (int)MicroAudioChannel.CAM_CH22:
                    propID = (int)WordIds.AUDIO_Cam22;
                    break;
                case (int)MicroAudioChannel.CAM_CH23:
                    propID = (int)WordIds.AUDIO_Cam23;
                    break;
                case (int)MicroAudioChannel.CAM_CH24:
                    propID = (int)WordIds.AUDIO_Cam24;
                    break;
                case (int)MicroAudioChannel.CAM_CH25:
                    propID = (int)WordIds.AUDIO_Cam25;
                    break;
                case (int)MicroAudioChannel.CAM_CH26:
                    propID = (int)WordIds.AUDIO_Cam26;
                    break;
                case (int)MicroAudioChannel.CAM_CH27:
                    propID = (int)WordIds.AUDIO_Cam27;
                    break;
                case (int)MicroAudioChannel.CAM_CH28:
                    propID = (int)WordIds.AUDIO_Cam28;
                    break;
                case (int)MicroAudioChannel.CAM_CH29:
                    propID = (int)WordIds.AUDIO_Cam29;
                    break;
                case (int)MicroAudioChannel.CAM_CH30:
                    propID = (int)WordIds.AUDIO_Cam30;
                    break;
                case (int)MicroAudioChannel.CAM_CH31:
                    propID = (int)WordIds.AUDIO_Cam31;
                    break;
                case (int)MicroAudioChannel.CAM_CH32:
                    propID = (int)WordIds.AUDIO_Cam32;
                    break;
            }

            return propID;
        }

        #endregion


        #region convert SetupCam.ini

        /// <summary>
        /// Returns (InputResolution value, WordIds value) pairs for every set flag, in the fixed
        /// order of the checks below rather than bit order. That order decides which entry
        /// IsSupportedResolution reports as first.
        /// </summary>
        public static List<System.Collections.Generic.KeyValuePair<int, int>> ConvertResolution(string defineValue)
        {
            var ret = new List<System.Collections.Generic.KeyValuePair<int, int>>();

            int resol = 0;
            // Parses the string as base 16. A string that is not valid hexadecimal, or that is too
            // large for 32 bits, throws here and yields an empty list instead of an exception.
            // Eight digits with the top bit set parse to a negative int, and that value is still
            // tested bit by bit.
            try
            {
                resol = Convert.ToInt32(defineValue, 16);
            }
            catch (Exception)
            {
                return ret;
            }

            // Example: "803" parses to 0x803, which sets QVGA (0x1), VGA (0x2) and FHD (0x800), so
            // the list is QVGA, VGA, FHD in that order. "0" sets nothing and gives an empty list.
            if ((resol & SETUP_CAM_SUPPORT_QVGA) == SETUP_CAM_SUPPORT_QVGA)
            {
                // The Key is the InputResolution value and the Value is the word ID shown for it,
                // the same ID that GetWordID_Resolution returns for that key.
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputResolution.RESOL_QVGA, (int)WordIds.RESOL_QVGA);
                ret.Add(pair);
            }

            if ((resol & SETUP_CAM_SUPPORT_VGA) == SETUP_CAM_SUPPORT_VGA)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputResolution.RESOL_VGA, (int)WordIds.RESOL_VGA);
                ret.Add(pair);
            }

            // SVGA is checked before SXVGA even though SVGA has the higher bit, so when both are
            // set SVGA comes first.
            if ((resol & SETUP_CAM_SUPPORT_SVGA) == SETUP_CAM_SUPPORT_SVGA)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputResolution.RESOL_SVGA, (int)WordIds.RESOL_SVGA);
                ret.Add(pair);
            }

            if ((resol & SETUP_CAM_SUPPORT_SXVGA) == SETUP_CAM_SUPPORT_SXVGA)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputResolution.RESOL_SXVGA, (int)WordIds.RESOL_SXVGA);
                ret.Add(pair);
            }

            // QXGA, 5M and 12M are checked before the wide and HD resolutions, a position that
            // follows neither bit order nor declaration order.
            if ((resol & SETUP_CAM_SUPPORT_QXGA) == SETUP_CAM_SUPPORT_QXGA)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputResolution.RESOL_QXGA, (int)WordIds.RESOL_QXGA);
                ret.Add(pair);
            }

            if ((resol & SETUP_CAM_SUPPORT_5M) == SETUP_CAM_SUPPORT_5M)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputResolution.RESOL_5M, (int)WordIds.RESOL_5M);
                ret.Add(pair);
            }

            if ((resol & SETUP_CAM_SUPPORT_12M) == SETUP_CAM_SUPPORT_12M)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputResolution.RESOL_12M, (int)WordIds.RESOL_12M);
                ret.Add(pair);
            }

            if ((resol & SETUP_CAM_SUPPORT_QVGAW) == SETUP_CAM_SUPPORT_QVGAW)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputResolution.RESOL_QVGAW, (int)WordIds.RESOL_QVGAW);
                ret.Add(pair);
            }

            if ((resol & SETUP_CAM_SUPPORT_HVGAW) == SETUP_CAM_SUPPORT_HVGAW)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputResolution.RESOL_HVGAW, (int)WordIds.RESOL_HVGAW);
                ret.Add(pair);
            }

            if ((resol & SETUP_CAM_SUPPORT_HD) == SETUP_CAM_SUPPORT_HD)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputResolution.RESOL_HD, (int)WordIds.RESOL_HD);
                ret.Add(pair);
            }

            if ((resol & SETUP_CAM_SUPPORT_FHD) == SETUP_CAM_SUPPORT_FHD)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputResolution.RESOL_FHD, (int)WordIds.RESOL_FHD);
                ret.Add(pair);
            }

            if ((resol & SETUP_CAM_SUPPORT_WQHD) == SETUP_CAM_SUPPORT_WQHD)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputResolution.RESOL_WQHD, (int)WordIds.RESOL_WQHD);
                ret.Add(pair);
            }

            if ((resol & SETUP_CAM_SUPPORT_4KUHD) == SETUP_CAM_SUPPORT_4KUHD)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputResolution.RESOL_4KUHD, (int)WordIds.RESOL_4KUHD);
                ret.Add(pair);
            }

            if ((resol & SETUP_CAM_SUPPORT_0_1M) == SETUP_CAM_SUPPORT_0_1M)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputResolution.RESOL_0_1M, (int)WordIds.RESOL_0_1M);
                ret.Add(pair);
            }

            if ((resol & SETUP_CAM_SUPPORT_0_4M) == SETUP_CAM_SUPPORT_0_4M)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputResolution.RESOL_0_4M, (int)WordIds.RESOL_0_4M);
                ret.Add(pair);
            }

            if ((resol & SETUP_CAM_SUPPORT_1_6M) == SETUP_CAM_SUPPORT_1_6M)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputResolution.RESOL_1_6M, (int)WordIds.RESOL_1_6M);
                ret.Add(pair);
            }

            if ((resol & SETUP_CAM_SUPPORT_4M) == SETUP_CAM_SUPPORT_4M)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputResolution.RESOL_4M, (int)WordIds.RESOL_4M);
                ret.Add(pair);
            }

            if ((resol & SETUP_CAM_SUPPORT_8M) == SETUP_CAM_SUPPORT_8M)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputResolution.RESOL_8M, (int)WordIds.RESOL_8M);
                ret.Add(pair);
            }

            if ((resol & SETUP_CAM_SUPPORT_9M) == SETUP_CAM_SUPPORT_9M)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputResolution.RESOL_9M, (int)WordIds.RESOL_9M);
                ret.Add(pair);
            }

            return ret;
        }

        public static bool IsSupportedResolution(int resolution, string defineValue, ref int firstResol)
        {
            // Returns true when resolution is one of the keys ConvertResolution produces for
            // defineValue. Whenever that list is non-empty, firstResol receives the first key,
            // even when resolution is found, which gives callers a fallback. When defineValue
            // fails to parse or sets no flags, the list is empty, false is returned and firstResol
            // keeps whatever it held.
            bool isSupported = false;
            bool isFirstCycle = true;

            var convertedResolutionPropIds = ConvertResolution(defineValue);
            foreach (var kvp in convertedResolutionPropIds)
            {
                // The first entry is recorded before the match test, so a match on the first entry
                // still sets firstResol. Example: with defineValue "803", resolution FHD returns
                // true and resolution HD returns false; both set firstResol to the QVGA key.
                if (isFirstCycle)
                {
                    isFirstCycle = false;
                    firstResol = kvp.Key;
                }

                // Only the InputResolution key is compared; the word ID in each pair plays no part
                // here.
                if (resolution == kvp.Key)
                {
                    isSupported = true;
                    break;
                }
            }

            return isSupported;
        }

        /// <summary>
        /// Adds every rate whose threshold is at or below defineRate, lowest first, keyed by
        /// ConnectionUnit.InputRate members. Example: 1500 gives the five rates 100 through 1500.
        /// 2000 gives the same five, since no step lies between 1500 and 3000. Anything below 100
        /// gives an empty list.
        /// </summary>
        public static List<System.Collections.Generic.KeyValuePair<int, int>> ConvertRate(int defineRate)
        {
            var ret = new List<System.Collections.Generic.KeyValuePair<int, int>>();

            // Each check is a separate if rather than else-if, which is what makes the list
            // cumulative.
            if (100 <= defineRate)
            {
                // Keys are InputRate members, whereas GetWordID_Rate expects literal rates. The
                // word ID paired here equals what GetWordID_Rate returns for the matching literal,
                // for example 100 gives RATE_0100.
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputRate.RATE_100, (int)WordIds.RATE_0100);
                ret.Add(pair);
            }

            if (300 <= defineRate)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputRate.RATE_300, (int)WordIds.RATE_0300);
                ret.Add(pair);
            }

            if (500 <= defineRate)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputRate.RATE_500, (int)WordIds.RATE_0500);
                ret.Add(pair);
            }

            if (1000 <= defineRate)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputRate.RATE_1000, (int)WordIds.RATE_1000);
                ret.Add(pair);
            }

            if (1500 <= defineRate)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputRate.RATE_1500, (int)WordIds.RATE_1500);
                ret.Add(pair);
            }

            if (3000 <= defineRate)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputRate.RATE_3000, (int)WordIds.RATE_3000);
                ret.Add(pair);
            }

            if (6000 <= defineRate)
            {
                var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.InputRate.RATE_6000, (int)WordIds.RATE_6000);
                ret.Add(pair);
            }

            return ret;
        }

        
        public static List<System.Collections.Generic.KeyValuePair<int, int>> ConvertQuality(string compression)
        {
            // NORMAL, FINE and SUPERIOR are always offered, in that order. ExtremeSuperior is
            // added as a fourth entry only when compression is string-equal to
            // Define.CompressString_H264; null or any other string gives three entries.
            var ret = new List<System.Collections.Generic.KeyValuePair<int, int>>();

			var pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.Define.CameraQuality.NORMAL, (int)WordIds.QUALITY_NQ);
			ret.Add(pair);

			pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.Define.CameraQuality.FINE, (int)WordIds.QUALITY_FQ);
			ret.Add(pair);

			pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.Define.CameraQuality.SUPERIOR, (int)WordIds.QUALITY_SF);
			ret.Add(pair);

			if (compression == Define.CompressString_H264)		// H.264の場合のみ XF
			{
				pair = new System.Collections.Generic.KeyValuePair<int, int>((int)ConnectionUnit.Define.CameraQuality.ExtremeSuperior, (int)WordIds.QUALITY_XF);
				ret.Add(pair);
			}

            return ret;
        }

        #endregion
    }
}
