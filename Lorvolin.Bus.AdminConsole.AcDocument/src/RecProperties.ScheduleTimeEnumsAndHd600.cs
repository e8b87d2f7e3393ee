/*
 * Defines the named integers and the size limits that recorder settings use. Nested enums in the
 * partial RecProperties map each setting choice to the number stored for it. Many of these numbers
 * are zero-based positions in a choice list rather than the quantity in the name, while RecRate,
 * RecYear, RecTimeFormat and SubStreemBitRateNx4 hold the number itself. Protected delegate types
 * describe setters that take a value, with up to three int indices, and return an int.
 * RecPropertiesHd600 adds limit enums that other settings classes cast to int, for example to size
 * alarm arrays, and formats its first IPv4 address.
 */
using System;
using System.Runtime.InteropServices;
using Lorvolin.Bus.AdminConsole.AcCommon;
using System.Xml.Serialization;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecProperties
    {
        /// <summary>
        /// Members take the implicit values 0 to 6 in declaration order, so CAM_STATUS_NONE is 0,
        /// which is also the default of an unset field. Inserting a member shifts every later
        /// status number.
        /// </summary>
        public enum RecStatusNv2
        {
            CAM_STATUS_NONE,
            CAM_STATUS_DISPLAY,
            CAM_STATUS_AUTH_ERR,
            CAM_STATUS_SETTING,
            CAM_STATUS_LOST,
            CAM_STATUS_NOT_SUPPORT,
            CAM_STATUS_CAM_ERR
        }

        /// <summary>
        /// Numbering starts at 1, so Setup1 to Setup32 equal their digits, and 0 has no name even
        /// though it is the default value of the type. The lettered and multi-screen layouts
        /// continue from 33: Setup4A is 33 and SetupMlt9 is 41.
        /// </summary>
        public enum RecStartMoniNv2
        {
            Setup1 = 1,
            Setup2,
            Setup3,
            Setup4,
            Setup5,
            Setup6,
            Setup7,
            Setup8,
            Setup9,
            Setup10,
            Setup11,
            Setup12,
            Setup13,
            Setup14,
            Setup15,
            Setup16,
            Setup17,
            Setup18,
            Setup19,
            Setup20,
            Setup21,
            Setup22,
            Setup23,
            Setup24,
            Setup25,
            Setup26,
            Setup27,
            Setup28,
            Setup29,
            Setup30,
            Setup31,
            Setup32,
            Setup4A,
            Setup4B,
            Setup4C,
            Setup4D,
            Setup4E,
            Setup4F,
            Setup4G,
            Setup4H,
            SetupMlt9,
            SetupMlt16A,
            SetupMlt16B,
            SetupMlt3WD,
            SetupMlt6WD,
            SetupMlt9WD,
            SetupMlt16WD,
            /// <summary>
            /// Takes the value 48, one more than the last layout, SetupMlt16WD, at 47.
            /// </summary>
            SetupMAX
        }

        /// <summary>
        /// Only two values, 0 and 1, written explicitly so that reordering the members does not
        /// change them.
        /// </summary>
        public enum RecSequence
        {
            Setup1 = 0,
            Setup4 = 1
        }
        /// <summary>
        /// Values are list positions, not durations. Counting from SetupOff at 0, Setup10sec is 10,
        /// Setup15sec is 11, Setup1min is 14, Setup60min is 29, SetupManual is 30 and SetupContinue
        /// is 31, so arithmetic on the number does not give seconds.
        /// </summary>
        public enum RecRecTimeNv2
        {
            SetupOff = 0,
            Setup1sec,
            Setup2sec,
            Setup3sec,
            Setup4sec,
            Setup5sec,
            Setup6sec,
            Setup7sec,
            Setup8sec,
            Setup9sec,
            Setup10sec,
            Setup15sec,
            Setup20sec,
            Setup30sec,
            Setup1min,
            Setup2min,
            Setup3min,
            Setup4min,
            Setup5min,
            Setup6min,
            Setup7min,
            Setup8min,
            Setup9min,
            Setup10min,
            Setup15min,
            Setup20min,
            Setup30min,
            Setup40min,
            Setup50min,
            Setup60min,
            SetupManual,
            SetupContinue
        }
        /// <summary>
        /// Three choices numbered 0 to 2.
        /// </summary>
        public enum RecSchRecNv2
        {
            SetupOff = 0,
            SetupOn,
            SetupAlways
        }
        /// <summary>
        /// Schedule numbers in the names are one-based but the values are zero-based:
        /// SETUP_SCHEDULE_1 is 0 and SETUP_SCHEDULE_16 is 15. The off choice jumps to 99, so a
        /// range test of 0 to 15 excludes it, and 16 to 98 have no name.
        /// </summary>
        public enum RecScheduleNx4
        {
            SETUP_SCHEDULE_1 = 0,
            SETUP_SCHEDULE_2,
            SETUP_SCHEDULE_3,
            SETUP_SCHEDULE_4,
            SETUP_SCHEDULE_5,
            SETUP_SCHEDULE_6,
            SETUP_SCHEDULE_7,
            SETUP_SCHEDULE_8,
            SETUP_SCHEDULE_9,
            SETUP_SCHEDULE_10,
            SETUP_SCHEDULE_11,
            SETUP_SCHEDULE_12,
            SETUP_SCHEDULE_13,
            SETUP_SCHEDULE_14,
            SETUP_SCHEDULE_15,
            SETUP_SCHEDULE_16,
            SETUP_SCHEDULE_OFF = 99
        };
        /// <summary>
        /// Uses the same zero-based numbering as the first four members of RecScheduleNx4 and has
        /// no off value, so a numeric cast from this type into RecScheduleNx4 keeps the schedule
        /// name.
        /// </summary>
        public enum RecScheduleNv3
        {
            SETUP_SCHEDULE_1 = 0,
            SETUP_SCHEDULE_2,
            SETUP_SCHEDULE_3,
            SETUP_SCHEDULE_4
        };
        /// <summary>
        /// Three choices, 0 to 2, in declaration order.
        /// </summary>
        public enum RecTimeAdj
        {
            SetupOff = 0,
            SetupSlave,
            SetupMaster
        }

        /// <summary>
        /// SetupAuto is 2, while SetupAuto1 is fixed at 1 and so equals SetupOn. Enum.ToString or
        /// Enum.GetName on 1 may return either name, and a comparison against SetupAuto1 also
        /// matches SetupOn values.
        /// </summary>
        public enum RecSummerSwitch
        {
            SetupOff = 0,
            SetupOn,
            SetupAuto,
            SetupAuto1 = 1
        }

        public enum RecSummerTimeMethodNx4
        {
            SetupWeekDay = 0,
            SetupDay
        }

        /// <summary>
        /// Apart from SetupUnknown, every value comes from declaration order starting at SetupNone
        /// 0, so SetupNf282 is 1. Adding or removing a member anywhere but the end renumbers every
        /// model after it and changes what stored numbers mean.
        /// </summary>
        public enum RecRegstCam
        {
            SetupNone = 0,
            SetupNf282,
            SetupNp24x,
            SetupNp100x,
            SetupNs202,
            SetupNs202A,
            SetupNs95x,
            SetupNw484,
            SetupNw96x,
            SetupNt304Ch1,
            SetupNt304Ch2,
            SetupNt304Ch3,
            SetupNt304Ch4,
            SetupNt314Ch1,
            SetupNt314Ch2,
            SetupNt314Ch3,
            SetupNt314Ch4,
            SetupNf302,
            SetupNp304,
            SetupNp502,
            SetupNw502S,
            SetupNm100,
            SetupNm210F,
            SetupNp472,
            SetupNs32x,
            SetupNw47x,
            SetupHcm381,
            SetupHce481,
            SetupHcm580,
            SetupHcm581,
            SetupAx241S,
            SetupAx241QCh1,
            SetupAx241QCh2,
            SetupAx241QCh3,
            SetupAx241QCh4,
            SetupAx210,		// for compat
            SetupAx23xD,	// for compat
            SetupAx241Su,
            SetupAx241Sm,
            SetupAx241QCh1u,
            SetupAx241QCh2u,
            SetupAx241QCh3u,
            SetupAx241QCh4u,
            SetupAx241QCh1m,
            SetupAx241QCh2m,
            SetupAx241QCh3m,
            SetupAx241QCh4m,
            SetupSp302,
            SetupSp304,
            SetupSp305,
            SetupSp306,
            SetupSf332,
            SetupSf334,
            SetupSf335,
            SetupSf336,
            SetupHcm7xx,
            SetupGxe500Ch1,
            SetupGxe500Ch2,
            SetupGxe500Ch3,
            SetupGxe500Ch4,
            SetupSp102,
            SetupSp105,
            SetupSc385,
            SetupSc384,
            SetupSf342,
            SetupSf346,
            SetupSw352,
            SetupSw355,
            SetupSw395,
            SetupSf132,
            SetupSf135,
            SetupSw152,
            SetupSw155,
            SetupSw396,
            SetupSc386,
            SetupSw316,
            SetupSw314,
            SetupSp509,
            SetupSw559,
            SetupSp508,
            SetupSw558,
            SetupSw174W,
            SetupSw175,
            SetupSw172,
            SetupSt165,
            SetupSt162,
            SetupSf538,
            SetupSf539,
            SetupSf548,
            SetupSf549,
            SetupAxis,
            SetupOnvif,
            SetupGxe100, //00-03-25
            SetupSf438,
            SetupSw458,
            SetupSf448,
            SetupSc588,
            SetupSw598,
            SetupSw158,
            SetupSf138,
            SetupSp307,
            SetupSf337,
            SetupSfn611,
            SetupSfn631,
            SetupSfr611,
            SetupSfr631,
            SetupSfv611,
            SetupSfv631,
            SetupSp104W,
            SetupSmr10,
            SetupSw115,	// 21-06-07
            SetupSfn310,
            SetupSfn311,
            SetupSfr310,
            SetupSfr311,
            SetupSfv310,
            SetupSfv311,
            SetupSpn310,
            SetupSpn311,
            SetupSpn531,
            SetupSpn611,
            SetupSpn611R48,
            SetupSpn631,
            SetupSpn631R48,
            SetupSpw531,
            SetupSpw631,
            SetupSfn480,	// 21-06-07
            SetupSfv481,	// 21-06-07
            SetupSpn313,
            SetupSpn313R48,
            SetupSpn533,
            SetupSpn533R48,
            SetupSpw310,
            SetupSpw311,
            SetupSpw611,
            SetupSpw610,
            SetupSc364,
            SetupSc387,
            SetupSfn531,
            SetupSfr531,
            SetupSfv531,
            SetupSw374,
            SetupSw397,
            SetupSfv781,
            SetupSpv781,
            SetupSfn313,
            SetupSfn313R48,
            SetupSfn532,
            SetupSfn532R48,
            SetupSfn533,
            SetupSfn533R48,
            SetupSfv313,
            SetupSfv313R48,
            SetupSfv533,
            SetupSfv533R48,
            SetupSpw313,
            SetupSpw313R48,
            SetupSpw533,
            SetupSpw533R48,
            SetupSc382,
            SetupSc384B,
            SetupSp105_J,
            SetupSpw312,
            SetupSpw532,
            SetupSfn110,	// 21-06-11
            SetupSfn130,	// 21-06-11
            SetupSfv110,	// 21-06-11
            SetupSfv130,	// 21-06-11
            SetupSud638, //21-06-24
            SetupS1110,	// 21-06-24
            SetupS1111,	// 21-06-24
            SetupS1112,	// 21-06-24
            SetupS1112R48,	// 21-06-24
            SetupS1130,	// 21-06-24
            SetupS1131,	// 21-06-24
            SetupS1132,	// 21-06-24
            SetupS1132R48,	// 21-06-24
            SetupS1412,	// 21-06-24
            SetupS1412R48,	// 21-06-24
            SetupS1432,	// 21-06-24
            SetupS1432R48,	// 21-06-24
            SetupS1510,	// 21-06-24
            SetupS1511,	// 21-06-24
            SetupS1531,	// 21-06-24
            SetupS2110,	// 21-06-24
            SetupS2111,	// 21-06-24
            SetupS2112,	// 21-06-24
            SetupS2112R48,	// 21-06-24
            SetupS2130,	// 21-06-24
            SetupS2131,	// 21-06-24
            SetupS2132,	// 21-06-24
            SetupS2132R48,	// 21-06-24
            SetupS2211,	// 21-06-24
            SetupS2231,	// 21-06-24
            SetupS2511,	// 21-06-24
            SetupS2512,	// 21-06-24
            SetupS2512R48,	// 21-06-24
            SetupS2531,	// 21-06-24
            SetupS2532,	// 21-06-24
            SetupS2532R48,	// 21-06-24
            SetupV1170,	// 21-06-24
            SetupV1330L1,	// 21-06-24
            SetupV1330LK,	// 21-06-24
            SetupV2530L1,	// 21-06-24
            SetupV2530LK,	// 21-06-24
            SetupV6430L,	// 21-06-24
            SetupX6511,	// 21-06-24
            SetupX6531,	// 21-06-24
            SetupS6110,	// 21-06-24
            SetupS6111,	// 21-06-24
            SetupS6130,	// 21-06-24
            SetupS6131,	// 21-06-24
            SetupS6530,	// 21-06-24
            SetupS4150,	// 21-06-24
            SetupS4550,	// 21-06-24
            SetupX4170,	// 21-06-24
            SetupX4171,	// 21-06-24
            SetupX4571,	// 21-06-24
            /// <summary>
            /// Fixed at 999999, well above the sequential model numbers, so appending models does
            /// not change it.
            /// </summary>
            SetupUnknown = 999999
        }

        /// <summary>
        /// Implicit numbering runs from SetupQVGA at 0 to Setup0_1M at 18. The values 19 to 21 have
        /// no name here, and SetupUXGA and Setup5MSQ are pinned to 22 and 23.
        /// </summary>
        public enum RecResolveNv3
        {
            SetupQVGA = 0,
            SetupVGA,
            SetupSXVGA,
            SetupQVGAW,
            SetupHVGAW,
            SetupHD,
            SetupFHD,
            SetupSVGA,
            SetupQXGA,
            Setup12M,
            Setup5M,
            Setup4KUHD,
            SetupWQHD,
            Setup9M,
            Setup8M,
            Setup4M,
            Setup1_6M,
            Setup0_4M,
            Setup0_1M,
            SetupUXGA = 22,
            Setup5MSQ = 23
        }
        /// <summary>
        /// Matches RecResolveNv3 number for number on every shared name and fills 19 to 21 with
        /// Setup2M, Setup1M and Setup0_2M. A cast from the Nv3 type therefore keeps its resolution
        /// name, while casting 19 to 21 the other way gives an unnamed value.
        /// </summary>
        public enum RecResolveNx4
        {
            SetupQVGA = 0,
            SetupVGA,
            SetupSXVGA,
            SetupQVGAW,
            SetupHVGAW,
            SetupHD,
            SetupFHD,
            SetupSVGA,
            SetupQXGA,
            Setup12M,
            Setup5M,
            Setup4KUHD,
            SetupWQHD,
            Setup9M,
            Setup8M,
            Setup4M,
            Setup1_6M,
            Setup0_4M,
            Setup0_1M,
            Setup2M,
            Setup1M,
            Setup0_2M,
            SetupUXGA = 22,
            Setup5MSQ = 23
        }

        /// <summary>
        /// Setup0 and Setup1 share 0, then each SetupN is N minus 1, ending with Setup16 at 15.
        /// Formatting the value 0 may yield either Setup0 or Setup1.
        /// </summary>
        public enum RecPriority
        {
            Setup0 = 0,
            Setup1 = 0,
            Setup2 = 1,
            Setup3 = 2,
            Setup4 = 3,
            Setup5 = 4,
            Setup6 = 5,
            Setup7 = 6,
            Setup8 = 7,
            Setup9 = 8,
            Setup10 = 9,
            Setup11 = 10,
            Setup12 = 11,
            Setup13 = 12,
            Setup14 = 13,
            Setup15 = 14,
            Setup16 = 15
        }

        /// <summary>
        /// Each value is the number written in the name, for example SetupNt0050 is 50, so the set
        /// is sparse. The special choices sit above the numeric ones at 30000, 40000 and 40001, and
        /// SetupNtAuto is 65535, the largest value a ushort holds, with SetupNtSameBasic one below
        /// it.
        /// </summary>
        public enum RecRate
        {
            SetupNt0000 = 0,
            SetupNt0001 = 1,
            SetupNt0002 = 2,
            SetupNt0003 = 3,
            SetupNt0005 = 5,
            SetupNt0010 = 10,
            SetupNt0020 = 20,
            SetupNt0030 = 30,
            SetupNt0050 = 50,
            SetupNt0100 = 100,
            SetupNt0200 = 200,
            SetupNt0300 = 300,
            SetupNt0500 = 500,
            SetupNt1000 = 1000,
            SetupNt1500 = 1500,
            SetupNt2500 = 2500,
            SetupNt3000 = 3000,
            SetupNt5000 = 5000,
            SetupNt6000 = 6000,
            SetupNtAll = 30000,
            SetupNtIFrame = 40000,
            SetupNtOn = 40001,
            SetupNtAuto = 65535,
            SetupNtSameBasic = 65534
        }

        //
        // 毎分のOn/Off設定
        //
        public enum RecOnOff
        {
            SetupOff = 0,
            SetupOn,
        }
        //
        // 月
        //
        public enum RecMonth
        {
            /// <summary>
            /// Dummy occupies 0, so Setup1 to Setup12 equal the calendar month numbers 1 to 12.
            /// </summary>
            Dummy = 0,
            Setup1,
            Setup2,
            Setup3,
            Setup4,
            Setup5,
            Setup6,
            Setup7,
            Setup8,
            Setup9,
            Setup10,
            Setup11,
            Setup12,
        }

        //
        // 年
        //
        public enum RecYear
        {
            /// <summary>
            /// Values equal the year. 2005 to 2011 are written out, and later members continue by
            /// one each, so Setup2012 is 2012 and Setup2037 is 2037.
            /// </summary>
            Dummy = 0,
            Setup2005 = 2005,
            Setup2006 = 2006,
            Setup2007 = 2007,
            Setup2008 = 2008,
            Setup2009 = 2009,
            Setup2010 = 2010,
            Setup2011 = 2011,
            Setup2012,
            Setup2013,
            Setup2014,
            Setup2015,
            Setup2016,
            Setup2017,
            Setup2018,
            Setup2019,
            Setup2020,
            Setup2021,
            Setup2022,
            Setup2023,
            Setup2024,
            Setup2025,
            Setup2026,
            Setup2027,
            Setup2028,
            Setup2029,
            Setup2030,
            Setup2031,
            Setup2032,
            Setup2033,
            Setup2034,
            Setup2035,
            Setup2036,
            Setup2037,
        }

        //
        // 週
        //
        public enum RecWeek
        {
            /// <summary>
            /// Dummy takes 0, so Setup1st to Setup4th are 1 to 4 and SetupLast is 5.
            /// </summary>
            Dummy = 0,
            Setup1st,
            Setup2nd,
            Setup3rd,
            Setup4th,
            SetupLast,
        }

        //
        // 時間フォーマット
        //
        public enum RecTimeFormat
        {
            /// <summary>
            /// The values are the clock lengths 24 and 12 rather than positions, and Setup24h is
            /// declared first.
            /// </summary>
            Dummy = 0,
            Setup24h = 24,
            Setup12h = 12,
        }

        //
        // タイムゾーン
        //
        public enum RecTimeZone
        {
            SetupMinus1200 = 0,
            SetupMinus1100,
            SetupMinus1000,
            SetupMinus0900,
            SetupMinus0800,
            SetupMinus0700,
            SetupMinus0600,
            SetupMinus0500,
            SetupMinus0400,
            SetupMinus0330,
            SetupMinus0300,
            SetupMinus0200,
            SetupMinus0100,
            Setup0000,
            SetupPlus0100,
            SetupPlus0200,
            SetupPlus0300,
            SetupPlus0330,
            SetupPlus0400,
            SetupPlus0430,
            SetupPlus0500,
            SetupPlus0530,
            SetupPlus0545,
            SetupPlus0600,
            SetupPlus0630,
            SetupPlus0700,
            SetupPlus0800,
            SetupPlus0900,
            SetupPlus0930,
            SetupPlus1000,
            SetupPlus1100,
            SetupPlus1200,
            SetupPlus1300,
        }

        /// <summary>
        /// Holds the same list as RecTimeZone plus SetupMinus0430 at 8, which moves every later
        /// zone up by one. Setup0000 is 14 here but 13 in RecTimeZone, so a numeric cast between
        /// the two types changes the zone.
        /// </summary>
        public enum RecTimeZoneNv2
        {
            SetupMinus1200 = 0,
            SetupMinus1100,
            SetupMinus1000,
            SetupMinus0900,
            SetupMinus0800,
            SetupMinus0700,
            SetupMinus0600,
            SetupMinus0500,
            SetupMinus0430,
            SetupMinus0400,
            SetupMinus0330,
            SetupMinus0300,
            SetupMinus0200,
            SetupMinus0100,
            Setup0000,
            SetupPlus0100,
            SetupPlus0200,
            SetupPlus0300,
            SetupPlus0330,
            SetupPlus0400,
            SetupPlus0430,
            SetupPlus0500,
            SetupPlus0530,
            SetupPlus0545,
            SetupPlus0600,
            SetupPlus0630,
            SetupPlus0700,
            SetupPlus0800,
            SetupPlus0900,
            SetupPlus0930,
            SetupPlus1000,
            SetupPlus1100,
            SetupPlus1200,
            SetupPlus1300,
        }

        //
        // 時間
        //
        public enum RecTimeInvalid
        {
            /// <summary>
            /// Dummy is 0 and SetupInvalid is the fixed number 99.
            /// </summary>
            Dummy = 0,
            SetupInvalid = 99
        }

        //
        // ポート番号
        //
        public enum RecPortMode
        {
            SetupPort1 = 0,
            SetupPort2
        }
        //
        // ポート番号
        //
        public enum RecPortNv3
        {
            /// <summary>
            /// SETUP_NW_PORT_NUM takes 2, the count of ports listed before it.
            /// </summary>
            SETUP_NW_PORT1 = 0,
            SETUP_NW_PORT2,
            SETUP_NW_PORT_NUM,
        }
        //
        // ポート番号(BB-HCA400より)
        //
        public enum RecPortNx4
        {
            /// <summary>
            /// SETUP_NW_PORT_NUM becomes 3 here, again the count of ports before it;
            /// MaxValues.LanPort in RecPropertiesHd600 is also 3.
            /// </summary>
            SETUP_NW_PORT1 = 0,
            SETUP_NW_PORT2,
            SETUP_NW_PORT3,
            SETUP_NW_PORT_NUM,
        }

        /// <summary>
        /// Program numbers in the names are one-based and the values zero-based: Setup1 is 0 and
        /// Setup8 is 7.
        /// </summary>
        public enum RecProgram
        {
            Setup1 = 0,
            Setup2,
            Setup3,
            Setup4,
            Setup5,
            Setup6,
            Setup7,
            Setup8,
        }

        //
        // 出力時間(ユーザ設計書_OperationMode DDD 07_128ページ)
        //
        public enum RecOutputTime
        {
            SetupTimeOff = 0,
            SetupTime1sec,
            SetupTime2sec,
            SetupTime3sec,
            SetupTime4sec,
            SetupTime5sec,
            SetupTime6sec,
            SetupTime7sec,
            SetupTime8sec,
            SetupTime9sec,
            SetupTime10sec,
            SetupTime11sec,
            SetupTime12sec,
            SetupTime13sec,
            SetupTime14sec,
            SetupTime15sec,
            SetupTime16sec,
            SetupTime17sec,
            SetupTime18sec,
            SetupTime19sec,
            SetupTime20sec,
            SetupTime21sec,
            SetupTime22sec,
            SetupTime23sec,
            SetupTime24sec,
            SetupTime25sec,
            SetupTime26sec,
            SetupTime27sec,
            SetupTime28sec,
            SetupTime29sec,
            SetupTime30sec,
            SetupTime40sec,
            SetupTime50sec,
            SetupTime1min,
            SetupTime2min,
            SetupTime3min,
            SetupTime4min,
            SetupTime5min,
            SetupExt,
            SetupRec
        }

        //
        // インターネットパワー
        //
        public enum RecPcSecurityNx4
        {
            SetupPcSecHttpAny = 0,
            SetupPcSecHttps
        }

        //
        //PAL/NTSC
        //
        public enum RecTelevisionEncodingTypes
        {
            /// <summary>
            /// Starts at 1, so 0 is not a named encoding even though it is the default of an unset
            /// field.
            /// </summary>
            NTSC = 1,
            PAL = 2
        }

        //
        // 同時録画モード
        //
        public enum RecToukeiModeNv2
        {
            /// <summary>
            /// Three choices, 0 to 2, in declaration order.
            /// </summary>
            SETUP_TOUKEI_OFF = 0,
            SETUP_TOUKEI_ON,
            SETUP_TOUKEI_ON_BS,
        }

        public enum RecType
        {
            SetupQuick = 0,
            SetupAdvanced
        }

        //
        // ネットワーク入出力系統
        //
        public enum RetPortIndex
        {
            /// <summary>
            /// Each port kind is a single bit, bit 24 through bit 27, which leaves the low 24 bits
            /// for other data. The values can be combined and tested with bitwise operators even
            /// though the enum has no Flags attribute, and Dummy at 0 means no port bit is set.
            /// </summary>
            Dummy = 0,
            CameraPort = 0x1000000,  //現状はこの値は使われておらず、今までのカメラ番号のアドレスの最上位バイトに値が
            PcPort = 0x2000000,      //0or1(カメラポート), 2or3(PCポート), 4(ネットワークポート), 8(メンテナンスポート) が入る
            NetworkPort = 0x4000000, //の名残を下位3バイト流用して現状でのポート情報を格納するとか
            MaintenancePort = 0x8000000,
        }

        public enum RecNtpMethod
        {
            SetupMethodInt = 0,
            SetupMathodTime
        }

        /// <summary>
        /// Positions, not hours: Setup1h is 0, Setup6h is 2 and Setup24h is 4.
        /// </summary>
        public enum RecNtpTimeInt
        {
            Setup1h = 0,
            Setup2h,
            Setup6h,
            Setup12h,
            Setup24h
        }

        /// <summary>
        /// Two choices, 0 and 1.
        /// </summary>
        public enum RecNtpTimeMin
        {
            SetupNtpTime00Min = 0,
            SetupNtpTime30Min
        }

        //
        // 暗証番号の自動ロック機能
        //
        public enum RecSafeTermTimeNx4
        {
            /// <summary>
            /// Positions: SetupTime10s is 0, SetupTime1m is 3, SetupTime5m is 7 and SetupTimeExt is
            /// 8.
            /// </summary>
            SetupTime10s = 0,
            SetupTime20s,
            SetupTime30s,
            SetupTime1m,
            SetupTime2m,
            SetupTime3m,
            SetupTime4m,
            SetupTime5m,
            SetupTimeExt
        }

        //
        // SSLバージョン
        //
        public enum RecSslNx4
        {
            SetupOff = 0,
            SetupSmtp,
            SetupStartTls
        }

        public enum RecSpotViewNv3
        {
            SETUP_ALMSPOT_CTRL = 0,
            SETUP_ALMSPOT_FULL
        }

        /// <summary>
        /// Values equal the number in each name, from 64 to 768, so no member is 0 and the default
        /// of the type is unnamed.
        /// </summary>
        public enum SubStreemBitRateNx4
        {
            SetupSs64K = 64,
            SetupSs128K = 128,
            SetupSs256K = 256,
            SetupSs384K = 384,
            SetupSs512K = 512,
            SetupSs768K = 768
        }

        /// <summary>
        /// Delegate types for setters that take one value and return an int. The name suffix counts
        /// the leading int indices: _Idx has one, _dIdx two and _tIdx three.
        /// </summary>
        protected delegate int SetValArrayByte(byte[] value);
        protected delegate int SetValArrayByte_Idx(int index, byte[] value);
        /// <summary>
        /// MarshalAs UnmanagedType.U1 makes the bool cross to native code as one byte, instead of
        /// the default four-byte Win32 BOOL, when the delegate is marshalled.
        /// </summary>
        protected delegate int SetValBool([MarshalAs(UnmanagedType.U1)] bool value);
        protected delegate int SetValBool_Idx(int index, [MarshalAs(UnmanagedType.U1)] bool value);
        protected delegate int SetValBool_dIdx(int index, int index2, [MarshalAs(UnmanagedType.U1)] bool value);
        protected delegate int SetValBool_tIdx(int index, int index2, int index3, [MarshalAs(UnmanagedType.U1)] bool value);
        protected delegate int SetValDateTime(DateAndTime value);
        protected delegate int SetValDateTime_Idx(int index, DateAndTime value);
        protected delegate int SetValFloat(float value);
        protected delegate int SetValInt(int value);
        protected delegate int SetValInt_Idx(int index, int value);
        protected delegate int SetValInt_dIdx(int index, int index2, int value);
        protected delegate int SetValInt_tIdx(int index, int index2, int index3, int value);
        protected delegate int SetValRectangle(System.Drawing.Rectangle value);
        protected delegate int SetValRectangle_dIdx(int index, int index2, System.Drawing.Rectangle value);
        protected delegate int SetValString(string value);
        protected delegate int SetValString_Idx(int index, string value);
        protected delegate int SetValString_dIdx(int index, int index2, string value);
    }

    /// <summary>
    /// Inherits the nested enums and delegate types above and adds size and range limits as its own
    /// nested enums.
    /// </summary>
    public class RecPropertiesHd600:RecProperties
    {
        public RecPropertiesHd600()
        {
        }

        /// <summary>
        /// Formats m_netV4Ip[0].IpAddress through ConvertIp.ToString, so only the first IPv4 entry
        /// is reported.
        /// </summary>
        public override string GetIpAddr()
        {
            return Lorvolin.Bus.AdminConsole.AcCommon.ConvertIp.ToString(this.m_netV4Ip[0].IpAddress);
        }
        #region Enum
        //
        // Max Length
        //
        public enum MaxLen
        {
            Dummy = 0,
            SimpleTimeTable = 4,		// SETUP_SIMPLE_TIME_TABLE_MAX 118, 0 clear
            AutoLockPass = 5,		// SETUP_PASSWORD_MAX -118
            AlmPreset = 3,		// SETUP_PRESET_NUM_MAX 121, 0 clear
            /// <summary>
            /// A PortNum length of 1 to 5 matches the digit counts of MinValues.PortNum 1 and
            /// MaxValues.PortNum 65535.
            /// </summary>
            PortNum = 5,		// SETUP_ADDRESS_LEN_MAX 118
            CamAddress = 255,	// SETUP_ADDRESS_LEN_MAX 118
            CamTitle = 16,		// SETUP_TITLE_LEN_MAX 118
            UserName = 32,
            Password = 32,
            GroupTitle = 16,		// SETUP_TITLE_LEN_MAX 118
            SrvAddress = 255,		// FTPSERVERを1032まで伸ばすので、広げなくていいように SETUP_ADDRESS_LEN_MAX 118
            SrvDirectory = 255,
            SeqPreset = 3,		// SETUP_SEQ_PRESET_NUM_MAX 121, 0 clear
            FtpSendInterval = 4,
            DstAddress = 255,	// 40 122
            SrcAddress = 127,	// 122 (r-001)より、30→126に
            ProxyExceptAdr = 128,
            Ipv4Address = 4,		// SETUP_ADDRESS_LEN_MAX 118
            /// <summary>
            /// An Ipv4Octet length of 1 to 3 matches the digit counts of the value range 0 to 255
            /// in MinValues and MaxValues.
            /// </summary>
            Ipv4Octet = 3,
            DomainName = 255,	// SETUP_ADDRESS_LEN_MAX 118, DNSサーバにあわせて減らすかも？
            HostName = 255,		// SETUP_ADDRESS_LEN_MAX 118, DNSサーバにあわせて減らすかも？
            SnmpCommunity = 32,	// SETUP_COMMUNITY_LEN_MAX 254
            SnmpSystem = 255,	// SETUP_SYSTEM_MAX 125
            AdminName = 14,
            AdminPass = 8,
            /// <summary>
            /// Three digits matches MaxValues.NetPSDataCameraNumberSetup 999.
            /// </summary>
            NetPSDataCameraNumberSetup = 3,	/* カメラ指定の最大値ピッタリ */
            CamTitleDisp = 14,		// 6012の「カメラ名 画面表示設定」
            CamTitleEmbeddedRec = 14		// 6012の「カメラ名 画面表示設定」
        }

        //
        // Min Length
        //
        public enum MinLen
        {
            AutoLockPass = 5,
            AlmPreset = 0,//SETUP_PRESET_NUM_MAX 121, 0 clear
            PortNum = 1,//SETUP_ADDRESS_LEN_MAX 118
            CamAddress = 0,//SETUP_ADDRESS_LEN_MAX 118
            CamTitle = 1,//SETUP_TITLE_LEN_MAX 118
            UserName = 0,
            Password = 0,
            GroupTitle = 1,//SETUP_TITLE_LEN_MAX 118
            SrvAddress = 0,
            SrvDirectory = 0,
            SeqPreset = 0,//SETUP_SEQ_PRESET_NUM_MAX 121, 0 clear
            FtpSendInterval = 1,
            DstAddress = 0,
            SrcAddress = 1,
            ProxyExceptAdr = 0,
            Ipv4Address = 4,//SETUP_ADDRESS_LEN_MAX 118
            Ipv4Octet = 1,
            DomainName = 1,//SETUP_ADDRESS_LEN_MAX 118
            HostName = 1,//SETUP_ADDRESS_LEN_MAX 118
            SnmpCommunity = 0,
            SnmpSystem = 0,
            /// <summary>
            /// AdminName and AdminPass have a minimum of 5 against MaxLen values of 14 and 8.
            /// </summary>
            AdminName = 5,
            AdminPass = 5,
            NetPSDataCameraNumberSetup = 1,	/* 最小ひとケタ */
            CamTitleDisp = 0,		// 6012の「カメラ名 画面表示設定」
            CamTitleEmbeddedRec = 0		// 6012の「カメラ名 画面表示設定」
        }

        //
        // Max Value
        //
        public enum MaxValues
        {
            Dummy = 0,
            SummerTime = 10,
            SummerTimeDisp = 10,
            RegCamera = 16,
            Terminal = 16,
            AlmPreset = 256,
            /// <summary>
            /// 65535 is the highest TCP or UDP port number, and MinValues.PortNum 1 is the lower
            /// end.
            /// </summary>
            PortNum = 65535,
            TimeTblDate = 9,
            TimeTblDateDisp = 9,
            TimeTblPeriod = 6,
            TimeTblPeriodDisp = 6,
            /// <summary>
            /// Several names have a Disp partner with a different limit, for example RecProgram 4
            /// against RecProgramDisp 8, and CamGroup 16 against CamGroupDisp 8.
            /// </summary>
            RecProgram = 4,
            RecProgramDisp = 8,
            SpecialDay = 30,
            CamGroup = 16,
            CamGroupDisp = 8,
            SequenceStep = 16,
            SeqPreset = 256,
            SequenceStep16 = 16,
            LanPort = 3,

            Ipv4Octet = 255,
            DestinationMelbetecAdr = 8,    // PM2対象追加に伴い、PM1からHD600に引き上げ
            DestinationMailAdr = 4,    // PM2対象追加に伴い、PM1からHD600に引き上げ
            RegAdmin = 1,
            RegUser = 32,
            RegHost = 8,
            UserLevel = 3,
            MonitorAction = 2,    // PM2対象追加に伴い、PM1からHD600に引き上げ

            // DHCP設定
            NetCamCtrlComp = 16,     /* Doc6014 */
            /// <summary>
            /// The Valid counts, 8, are half of NetCamCtrlComp and NetCamCtrlType, which are 16.
            /// </summary>
            ValidNetCamCtrlComp = 8,
            NetCamCtrlType = 16,     /* Doc6014 */
            ValidNetCamCtrlType = 8,

			/*  Doc6014	Serial Ch Mapping Max値追加	*/
			NetPSDataCameraNumberSetup = 999,
            /// <summary>
            /// A count of items, 16, kept separate from the 999 value limit of
            /// NetPSDataCameraNumberSetup.
            /// </summary>
            NetPSDataCameraNumberSetupItems = 16,

			NetRS485ControlCameraCh = 16,
            NetMelbetecAlarmRetry = 9,

            VmdArea = 4,    // VMD設定値は支障なし。

            DispSetCamera = 16,    // 画面表示
            DispSetScreen = 14,    // システム設定
            DispMonLiveSeq = 16,    // システム設定
            DispCamtitleDisplay = 16,    // 6012の「カメラ名 画面表示設定」
            DispCamtitleEmbeddedRec = 16,    // 6012の「カメラ名 画面表示設定」
            DispNetLiveSeq = 16,    // システム設定
            DispNetLiveSeqScreen = 16,    // システム設定

            SchCamResoution = 4,    // 6013的には3でもいいので↑の系統
            SchCamMaxRecRate = 4     // ↑
        }

        //
        // Min Value
        //
        public enum MinValues
        {
            AlmPreset = 0,
            AlmPresetDisp = 1,
            PortNum = 1,
            SeqPreset = 0,
            SeqPresetDisp = 1,
            FtpSendInterval = 1,
            Ipv4Octet = 0,

			/* Doc6014	Serial Ch Mapping Min値にも合わせておく	*/
			NetPSDataCameraNumberSetup = 1
        }
        #endregion
    }
}
