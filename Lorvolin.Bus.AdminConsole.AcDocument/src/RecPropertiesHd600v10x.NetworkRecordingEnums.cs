/*
 * Declares the option enums nested in the HD600 v10.xx recorder properties class, each mapping a
 * setting's named choices to an explicit integer code. The codes are often list positions rather
 * than the quantity in the name, and several enums skip values or repeat one, so the number alone
 * does not give the seconds, minutes or rate that the name shows.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// レコーダー固有プロパティー　HD600ファミリーv10.xx用
    /// </summary>
    public partial class RecPropertiesHd600v10x : RecPropertiesHd600
        {

        #region enum

        /// <summary>
        /// Dummy holds 0 and each SetupNNN equals its own number, so the named addresses run 1 to
        /// 99 with no gaps.
        /// </summary>
        public enum RecNetPSDataUnitAddress
        {
            Dummy = 0,
Setup001 = 1,
Setup002 = 2,
Setup003 = 3,
Setup004 = 4,
Setup005 = 5,
Setup006 = 6,
Setup007 = 7,
Setup008 = 8,
Setup009 = 9,
Setup010 = 10,
Setup011 = 11,
Setup012 = 12,
Setup013 = 13,
Setup014 = 14,
Setup015 = 15,
Setup016 = 16,
Setup017 = 17,
Setup018 = 18,
Setup019 = 19,
Setup020 = 20,
Setup021 = 21,
Setup022 = 22,
Setup023 = 23,
Setup024 = 24,
Setup025 = 25,
Setup026 = 26,
Setup027 = 27,
Setup028 = 28,
Setup029 = 29,
Setup030 = 30,
Setup031 = 31,
Setup032 = 32,
Setup033 = 33,
Setup034 = 34,
Setup035 = 35,
Setup036 = 36,
Setup037 = 37,
Setup038 = 38,
Setup039 = 39,
Setup040 = 40,
Setup041 = 41,
Setup042 = 42,
Setup043 = 43,
Setup044 = 44,
Setup045 = 45,
Setup046 = 46,
Setup047 = 47,
Setup048 = 48,
Setup049 = 49,
Setup050 = 50,
Setup051 = 51,
Setup052 = 52,
Setup053 = 53,
Setup054 = 54,
Setup055 = 55,
Setup056 = 56,
Setup057 = 57,
Setup058 = 58,
Setup059 = 59,
Setup060 = 60,
Setup061 = 61,
Setup062 = 62,
Setup063 = 63,
Setup064 = 64,
Setup065 = 65,
Setup066 = 66,
Setup067 = 67,
Setup068 = 68,
Setup069 = 69,
Setup070 = 70,
Setup071 = 71,
Setup072 = 72,
Setup073 = 73,
Setup074 = 74,
Setup075 = 75,
Setup076 = 76,
Setup077 = 77,
Setup078 = 78,
Setup079 = 79,
Setup080 = 80,
Setup081 = 81,
Setup082 = 82,
Setup083 = 83,
Setup084 = 84,
Setup085 = 85,
Setup086 = 86,
Setup087 = 87,
Setup088 = 88,
Setup089 = 89,
Setup090 = 90,
Setup091 = 91,
Setup092 = 92,
Setup093 = 93,
Setup094 = 94,
Setup095 = 95,
Setup096 = 96,
Setup097 = 97,
Setup098 = 98,
Setup099 = 99,
            }
        public enum RecNetParity
        {
            SetupNone = 0,
SetupEven = 1,
SetupOdd = 2,
            }
        public enum RecNetRS485CtrlCameraCh
        {
            SetupPort1 = 0,
SetupPort2 = 1,
            }
        public enum RecNetRS485Protocol
        {
            SetupLorvolin = 0,
SetupPelcoD = 1,
            }
        /// <summary>
        /// Only the off choice exists, so any other stored code has no name here and ToString
        /// returns the bare number.
        /// </summary>
        public enum RecNetRetryTiming
        {
            SetupOff = 0,
            }
        public enum RecNetStopBit
        {
            Setup1 = 0,
Setup2 = 1,
            }
        /// <summary>
        /// Uses the same codes 0 to 4, in the same order, as RecQuality, so a value cast from one
        /// enum to the other keeps its letters.
        /// </summary>
        public enum RecNetTrnsLiveVideoQualityRecResolution
        {
            SetupXF = 0,
SetupSF = 1,
SetupFQ = 2,
SetupNQ = 3,
SetupEX = 4,
            }
        /// <summary>
        /// Code 0 is the Dummy placeholder and the five rates take 1 to 5.
        /// </summary>
        public enum RecNetTrnsLiveVideoRateQVGA
        {
            Dummy = 0,
Setup128kbps = 1,
Setup192kbps = 2,
Setup256kbps = 3,
Setup384kbps = 4,
Setup512kbps = 5,
            }
        public enum RecNetTrnsLiveVideoResolution
        {
            SetupRecResolution = 0,
SetupQVGA = 1,
            }
        public enum RecQuality
        {
            XF = 0,
SF = 1,
FQ = 2,
NQ = 3,
EX = 4,
            }
        /// <summary>
        /// Codes are not frame rates and they skip values: 0 is off and the rest run 6, 7, 8, 11,
        /// 13, 14.
        /// </summary>
        public enum RecRateNTSC
        {
            SetupOff = 0,
Setup1_25ips = 6,
Setup2_5ips = 7,
Setup3_75ips = 8,
Setup7_5ips = 11,
Setup15_0ips = 13,
Setup30_0ips = 14,
            }
        /// <summary>
        /// Shares codes 0, 6, 11, 13 and 14 with RecRateNTSC but pairs them with other rates. For
        /// example, 11 is Setup7_5ips there and Setup6_25ips here, so the enum a code is read
        /// through decides its meaning. This enum also has 9 where the NTSC one has 7.
        /// </summary>
        public enum RecRatePAL
        {
            SetupOff = 0,
Setup1_0ips = 6,
Setup2_1ips = 8,
Setup3_1ips = 9,
Setup6_25ips = 11,
Setup12_5ips = 13,
Setup25_0ips = 14,
            }
        /// <summary>
        /// SetupOff and Setup0sec both equal 0, so converting 0 to text may give either name. Codes
        /// count list steps: 10 is Setup10sec, but 11 is Setup20sec and 13 is Setup1min, ending
        /// with SetupManual 29 and SetupContinue 30.
        /// </summary>
        public enum RecRecTime
        {
            SetupOff = 0,
Setup0sec = 0,
Setup1sec = 1,
Setup2sec = 2,
Setup3sec = 3,
Setup4sec = 4,
Setup5sec = 5,
Setup6sec = 6,
Setup7sec = 7,
Setup8sec = 8,
Setup9sec = 9,
Setup10sec = 10,
Setup20sec = 11,
Setup30sec = 12,
Setup1min = 13,
Setup2min = 14,
Setup3min = 15,
Setup4min = 16,
Setup5min = 17,
Setup6min = 18,
Setup7min = 19,
Setup8min = 20,
Setup9min = 21,
Setup10min = 22,
Setup15min = 23,
Setup20min = 24,
Setup30min = 25,
Setup40min = 26,
Setup50min = 27,
Setup60min = 28,
SetupManual = 29,
SetupContinue = 30,
            }
        public enum RecResolution
        {
            Frame3dOn = 0,
Frame3dOff = 1,
Field = 2,
            }
        /// <summary>
        /// Dummy is 0 and the choices run 65 to 81 with nothing between, so codes from 1 to 64 have
        /// no name.
        /// </summary>
        public enum RecScrnSprt
        {
            Dummy = 0,
Setup4A = 65,
Setup4B = 66,
Setup4C = 67,
Setup4D = 68,
Setup4E = 69,
Setup4F = 70,
Setup4G = 71,
Setup4H = 72,
Setup4I = 73,
Setup4J = 74,
Setup4K = 75,
Setup4L = 76,
Setup4N = 77,
Setup4M = 78,
Setup4O = 79,
Setup4P = 80,
SetupSeq = 81,
            }
        /// <summary>
        /// Codes 1 to 5 match their minutes, but 6 stands for Setup30min.
        /// </summary>
        public enum RecUserBasicFrontPanelAutoLogout
        {
            SetupOff = 0,
Setup1min = 1,
Setup2min = 2,
Setup3min = 3,
Setup4min = 4,
Setup5min = 5,
Setup30min = 6,
            }
        public enum SimpleChangeFlags
        {
            Dummy = 0,
Easy = 1,
Detail = 2,
            }

		#endregion enum
	}
}
