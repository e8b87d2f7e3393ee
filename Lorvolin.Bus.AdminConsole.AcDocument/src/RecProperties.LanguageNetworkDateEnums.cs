/*
 * Declares the nested integer enums of the partial RecProperties class, one per setting: language,
 * network and DDNS, mail, time of day, recording, alarm terminals, display, camera search and disk
 * handling. None of them has behavior; each only fixes the integer value for each choice. Most
 * members take implicit values counting from 0 in declaration order, so inserting or reordering a
 * member changes the value of every later member. A few enums set explicit values so that the
 * number itself is a count of minutes or seconds, or a bit mask. Several pairs share member names
 * but not values, so converting between them by integer cast can land on a different choice.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
 
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecProperties 
    {
        /// <summary>
        /// Language choices are numbered by position: None is 0, SetupJapan 1, and so on through
        /// SetupChina at 8 and SetupCustom at 9. A field of this type that was never assigned holds
        /// None.
        /// </summary>
        public enum RecLanguage:int
        {
 		    None,			                        ///< None
			SetupJapan,			                    ///< 日本語
			SetupEnglish,			                ///< 英語
			SetupFrance,			                ///< フランス語
			SetupSpain,			                    ///< スペイン語
			SetupGerman,			                ///< ドイツ語
			SetupItaly,			                    ///< イタリア語
            SetupRussian,                           ///< ロシア語
            SetupChina,                             ///< 中国語
			/// <summary>
			/// SetupCustom is 9 here but 10 in RecLanguageNv3, because that enum puts SetupPortugal
			/// at 9; only the values 0 through 8 agree between the two enums.
			/// </summary>
			SetupCustom			                    ///< 任意言語
        };
        /// <summary>
        /// The first nine members, None through SetupChina, have the same values 0 to 8 as in
        /// RecLanguage, so a plain integer cast carries those choices across unchanged.
        /// </summary>
        public enum RecLanguageNv3:int
        {
            None,                                   ///< None
            SetupJapan,                             ///< 日本語
            SetupEnglish,                           ///< 英語
            SetupFrance,                            ///< フランス語
            SetupSpain,                             ///< スペイン語
            SetupGerman,                            ///< ドイツ語
            SetupItaly,                             ///< イタリア語
            SetupRussian,                           ///< ロシア語
            SetupChina,                             ///< 中国語
            /// <summary>
            /// SetupPortugal takes 9, which moves SetupCustom to 10 and leaves SetupThai last at
            /// 11. A RecLanguage.SetupCustom cast to this enum therefore reads as SetupPortugal, so
            /// the later members have to be matched by name.
            /// </summary>
            SetupPortugal,                          ///< ポルトガル語
            SetupCustom,                            ///< 任意言語
            SetupThai                               ///< タイ語
        };
        /// <summary>
        /// The five intervals are position indexes 0 to 4. The integer is not a duration: Setup1min
        /// is 3, not 60.
        /// </summary>
        public enum RecLastMode:int
        {
            Setup5sec,                              ///< 5秒
            Setup10sec,                             ///< 10秒
            Setup30sec,                             ///< 30秒
            Setup1min,                              ///< 1分
            Setup5min                               ///< 5分
        };
        /// <summary>
        /// SetupActive is 0 and is the default; SetupPasive is 1.
        /// </summary>
        public enum RecFtpMode:int
        {
            SetupActive,                            ///< ACTIVE
            SetupPasive                             ///< PASIVE
        };
        /// <summary>
        /// Two members with values 0 and 1; the first one is what a zero-initialized field reads
        /// as.
        /// </summary>
        public enum RecManufacturer:int
        {
            SetupPana,
            SetupAxis                               ///< Axis
        };
    	/// <summary>
    	/// Off is 0 and On is 1, so the value lines up with a 0/1 flag.
    	/// </summary>
    	public enum RecLogWriteNv3:int
        {
            SetupOff,                               ///< LogWrite使用しない
            SetupOn                                 ///< LogWrite使用する
        };
        /// <summary>
        /// Members count from 0, so each value is one less than the digit in its name: Setup1 is 0
        /// and Setup4 is 3.
        /// </summary>
        public enum RecLevel:int
        {
            Setup1,                                 
            Setup2,
            Setup3,
            Setup4
        };
        /**
         * @enum RecDdnsMode
         * @brief DDNS設定保持
         */
        public enum RecDdnsMode:int
        {
            /// <summary>
            /// Five DDNS modes numbered 0 to 4; SetupDdnsOff at 0 is what an unset field of this
            /// type holds.
            /// </summary>
            SetupDdnsOff,                           ///< 使用しない
            SetupDdnsOn,                            ///< 使用する
            SetupDdnsTr069,                         ///< TR069
            SetupDdnsViewnet,                       ///< viewnet
            SetupDdnsUpdate,                        ///< 動的アップデート
        };
        /**
         * @enum RecDdnsAccess
         * @brief DDNSアクセス周期
         */
        public enum RecDdnsAccess:int
        {
            /// <summary>
            /// These access periods are indexes 0 to 4, so Setup1h is 2 and Setup24h is 4. The same
            /// names in RecDdnsAccessMin carry minute counts instead.
            /// </summary>
            Setup10min,
            Setup30min,
            Setup1h,
            Setup6h,
            Setup24h,
        };
        /**
         * @enum RecDdnsAccessMin
         * @brief DDNSアクセス周期(min)
         */
        public enum RecDdnsAccessMin:int
        {
            /// <summary>
            /// The member names match RecDdnsAccess, but each value is the period in minutes:
            /// Setup6h is 6 × 60 = 360 and Setup24h is 24 × 60 = 1440. Casting a RecDdnsAccess
            /// index gives a number with no member here (Setup1h becomes 2, not 60), so the two
            /// enums correspond only by name, for example through ToString and Enum.Parse.
            /// </summary>
            Setup10min = 10,
            Setup30min = 30,
            Setup1h    = 60,
            Setup6h    = 360,
            Setup24h   = 1440,
        };
        /// <summary>
        /// Minute-valued like RecDdnsAccessMin, with 20, 40 and 50 minute steps added. Every member
        /// shared with RecDdnsAccessMin has the same value here, so a cast from that enum lands on
        /// the same-named member.
        /// </summary>
        public enum RecDdnsAccessNv2:int
        {
            Setup10min = 10,
            Setup20min = 20,
            Setup30min = 30,
            Setup40min = 40,
            Setup50min = 50,
            Setup1h    = 60,
            Setup6h    = 360,
            Setup24h   = 1440,
        };
        /**
         * @enum RecDns
         * @brief DNS設定保持
         */
        public enum RecDns:int
        {
            /// <summary>
            /// Three DNS modes numbered 0 to 2, with SetupOff as the zero default.
            /// </summary>
            SetupOff,                               ///< 使用しない
            SetupOn,                                ///< 使用する
            SetupAuto									///< 自動取得（DHCP）
        };
        /// <summary>
        /// Ports count from 0, so SetupPort1 is 0 and SetupPort3 is 2.
        /// </summary>
        public enum RecLanPort:int
        {
            SetupPort1,
            SetupPort2,
            SetupPort3
        }
        /// <summary>
        /// Three authentication choices 0 to 2, with SetupNone as the zero default.
        /// </summary>
        public enum RecMailAuth:int
        {
            SetupNone,                              ///< なし
            SetupBeforeSmtp,                        ///< SMTP認証前に POP3認証をする
            SetupSmtp                               ///< SMTP認証
        };
        /// <summary>
        /// A zero-initialized field of this type reads as Setup0, not SetupNone; the no-hour state
        /// exists only when -1 is stored explicitly.
        /// </summary>
        public enum RecHour:int
        {
            /// <summary>
            /// Placing SetupNone at -1 makes the next implicit member 0, so each SetupN equals the
            /// hour N and the value can be read directly as an hour.
            /// </summary>
            SetupNone = -1,                         
            Setup0,                                 ///< 0時
            Setup1,                                 ///< 1時
            Setup2,                                 ///< 2時
            Setup3,                                 ///< 3時
            Setup4,                                 ///< 4時
            Setup5,                                 ///< 5時
            Setup6,                                 ///< 6時
            Setup7,                                 ///< 7時
            Setup8,                                 ///< 8時
            Setup9,                                 ///< 9時
            Setup10,                                ///< 10時
            Setup11,                                ///< 11時
            Setup12,                                ///< 12時
            Setup13,                                ///< 13時
            Setup14,                                ///< 14時
            Setup15,                                ///< 15時
            Setup16,                                ///< 16時
            Setup17,                                ///< 17時
            Setup18,                                ///< 18時
            Setup19,                                ///< 19時
            Setup20,                                ///< 20時
            Setup21,                                ///< 21時
            Setup22,                                ///< 22時
            Setup23,                                ///< 23時
            /// <summary>
            /// Setup24 makes 25 hour values from 0 to 24, one more than DateTime.Hour, which stops
            /// at 23.
            /// </summary>
            Setup24                                 ///< 24時
        };
        public enum RecMinute:int
        {
            /// <summary>
            /// As in RecHour, SetupNone at -1 makes Setup0 equal 0, so each SetupN equals N minutes
            /// and Setup59 is 59. Zero-initialized storage again reads as Setup0, not SetupNone.
            /// </summary>
            SetupNone = -1,
            Setup0,                                 ///< 0分
            Setup1,                                 ///< 1分
            Setup2,                                 ///< 2分
            Setup3,                                 ///< 3分
            Setup4,                                 ///< 4分
            Setup5,                                 ///< 5分
            Setup6,                                 ///< 6分
            Setup7,                                 ///< 7分
            Setup8,                                 ///< 8分
            Setup9,                                 ///< 9分
            Setup10,                                ///< 10分
            Setup11,                                ///< 11分
            Setup12,                                ///< 12分
            Setup13,                                ///< 13分
            Setup14,                                ///< 14分
            Setup15,                                ///< 15分
            Setup16,                                ///< 16分
            Setup17,                                ///< 17分
            Setup18,                                ///< 18分
            Setup19,                                ///< 19分
            Setup20,                                ///< 20分
            Setup21,                                ///< 21分
            Setup22,                                ///< 22分
            Setup23,                                ///< 23分
            Setup24,                                ///< 24分
            Setup25,                                ///< 25分
            Setup26,                                ///< 26分
            Setup27,                                ///< 27分
            Setup28,                                ///< 28分
            Setup29,                                ///< 29分
            Setup30,                                ///< 30分
            Setup31,                                ///< 31分
            Setup32,                                ///< 32分
            Setup33,                                ///< 33分
            Setup34,                                ///< 34分
            Setup35,                                ///< 35分
            Setup36,                                ///< 36分
            Setup37,                                ///< 37分
            Setup38,                                ///< 38分
            Setup39,                                ///< 39分
            Setup40,                                ///< 40分
            Setup41,                                ///< 41分
            Setup42,                                ///< 42分
            Setup43,                                ///< 43分
            Setup44,                                ///< 44分
            Setup45,                                ///< 45分
            Setup46,                                ///< 46分
            Setup47,                                ///< 47分
            Setup48,                                ///< 48分
            Setup49,                                ///< 49分
            Setup50,                                ///< 50分
            Setup51,                                ///< 51分
            Setup52,                                ///< 52分
            Setup53,                                ///< 53分
            Setup54,                                ///< 54分
            Setup55,                                ///< 55分
            Setup56,                                ///< 56分
            Setup57,                                ///< 57分
            Setup58,                                ///< 58分
            Setup59                                 ///< 59分
        };
        /// <summary>
        /// SetupAuto is 0 and is therefore the default. The speed and duplex members follow at 1 to
        /// 6, from 1000 down to 10, and SetupNone comes last at 7 instead of first.
        /// </summary>
        public enum RecLineSpeedNv2:int
        {
            SetupAuto,                              ///< 自動設定
            Setup1000Full,                          ///< 1000BASE-Full
            Setup1000Half,                          ///< 1000BASE-Half
            Setup100Full,                           ///< 100BASE-Full
            Setup100Half,                           ///< 100BASE-Half
            Setup10Full,                            ///< 10BASE-Full
            Setup10Half,                            ///< 10BASE-Half
            SetupNone,                              ///< None
        };
        /// <summary>
        /// 0 splits by date and 1 splits by count.
        /// </summary>
        public enum RecImageFile:int
        {
            SetupDate,                              ///< 日付によるファイル分割
            SetupNumber                             ///< 枚数によるファイル分割
        }
        /// <summary>
        /// Because SetupWarnOff takes 0, each SetupWarnN has the value N, from SetupWarn1 at 1 to
        /// SetupWarn10 at 10.
        /// </summary>
        public enum RecCapacity:int
        {
            SetupWarnOff,
            SetupWarn1,
            SetupWarn2,
            SetupWarn3,
            SetupWarn4,
            SetupWarn5,
            SetupWarn6,
            SetupWarn7,
            SetupWarn8,
            SetupWarn9,
            SetupWarn10
        }
        /// <summary>
        /// The values are positions, not day counts. Setup1Day through Setup10Day are 1 to 10 and
        /// match their day numbers, but from Setup14Day on they differ: Setup14Day is 11,
        /// Setup30Day 12 and Setup1Month 19.
        /// </summary>
        public enum RecDataDelete:int
        {
            SetupOff,                               ///< データ削除なし
            Setup1Day,                              ///< 1日前のデータを削除
            Setup2Day,                              ///< 2日前のデータを削除
            Setup3Day,                              ///< 3日前のデータを削除
            Setup4Day,                              ///< 4日前のデータを削除
            Setup5Day,                              ///< 5日前のデータを削除
            Setup6Day,                              ///< 6日前のデータを削除
            Setup7Day,                              ///< 7日前のデータを削除
            Setup8Day,                              ///< 8日前のデータを削除
            Setup9Day,                              ///< 9日前のデータを削除
            Setup10Day,                             ///< 10日前のデータを削除
            Setup14Day,                             ///< 14日前のデータを削除
            Setup30Day,                             ///< 30日前のデータを削除
            Setup45Day,                             ///< 45日前のデータを削除
            Setup60Day,                             ///< 60日前のデータを削除
            Setup90Day,                             ///< 90日前のデータを削除
            Setup120Day,                            ///< 120日前のデータを削除
            Setup150Day,                            ///< 150日前のデータを削除
            Setup180Day,                            ///< 180日前のデータを削除
            /// <summary>
            /// Setup1Month is 19 here. In RecDataDeleteNx4 the value 19 means Setup184Day, and
            /// Setup1Month moves to 20.
            /// </summary>
            Setup1Month                             ///< 1ヶ月前のデータを削除
        }
        /// <summary>
        /// The same list as RecDataDelete with Setup184Day inserted before Setup1Month. Values 0 to
        /// 18 agree between the two enums, so a cast keeps those choices, while 19 names a
        /// different choice in each enum.
        /// </summary>
        public enum RecDataDeleteNx4:int
        {
            SetupOff,                               ///< データ削除なし
            Setup1Day,                              ///< 1日前のデータを削除
            Setup2Day,                              ///< 2日前のデータを削除
            Setup3Day,                              ///< 3日前のデータを削除
            Setup4Day,                              ///< 4日前のデータを削除
            Setup5Day,                              ///< 5日前のデータを削除
            Setup6Day,                              ///< 6日前のデータを削除
            Setup7Day,                              ///< 7日前のデータを削除
            Setup8Day,                              ///< 8日前のデータを削除
            Setup9Day,                              ///< 9日前のデータを削除
            Setup10Day,                             ///< 10日前のデータを削除
            Setup14Day,                             ///< 14日前のデータを削除
            Setup30Day,                             ///< 30日前のデータを削除
            Setup45Day,                             ///< 45日前のデータを削除
            Setup60Day,                             ///< 60日前のデータを削除
            Setup90Day,                             ///< 90日前のデータを削除
            Setup120Day,                            ///< 120日前のデータを削除
            Setup150Day,                            ///< 150日前のデータを削除
            Setup180Day,                            ///< 180日前のデータを削除
            Setup184Day,                            ///< 184日前のデータを削除
            Setup1Month                             ///< 1ヶ月前のデータを削除
        }
        /// <summary>
        /// The thresholds are indexes 0 to 2, with Setup1000h at 0. There is no off member, so the
        /// zero default is the 1000-hour setting.
        /// </summary>
        public enum RecHourMeter:int
        {
            Setup1000h,                             ///< 1000hで点灯開始
            Setup2000h,                             ///< 2000hで点灯開始
            Setup3000h                              ///< 3000hで点灯開始
        }
        /// <summary>
        /// Here 0 is SetupOff and Setup10000h is 1, so one integer names different thresholds in
        /// the two enums: 1 is Setup2000h in RecHourMeter but Setup10000h here.
        /// </summary>
        public enum RecHourMeterNv3:int
        {
            SetupOff,                             ///< LEDハードメータ無効(表示しない)
            Setup10000h,                          ///< 10000hで点灯開始
            Setup20000h,                          ///< 20000hで点灯開始
            Setup30000h,                          ///< 30000hで点灯開始
            Setup40000h,                          ///< 40000hで点灯開始
            Setup50000h                           ///< 50000hで点灯開始                          
        }
        /// <summary>
        /// Three states numbered 0 to 2; SETUP_ALMSPOT_OFF is the zero default and
        /// SETUP_ALMSPOT_ON_ACK is last at 2.
        /// </summary>
        public enum RecMainMoniSpotNv3:int
        {
            SETUP_ALMSPOT_OFF,
            SETUP_ALMSPOT_ON,
            SETUP_ALMSPOT_ON_ACK,
        };
        /// <summary>
        /// The dimming delays are indexes: SETUP_DIMTIME_OFF is 0 and SETUP_DIMTIME_10M is 4, so
        /// the integer is not a number of minutes.
        /// </summary>
        public enum RecDispDimNv2:int
        {
            SETUP_DIMTIME_OFF,
            SETUP_DIMTIME_1M,
            SETUP_DIMTIME_3M,
            SETUP_DIMTIME_5M,
            SETUP_DIMTIME_10M,
        };
        /// <summary>
        /// Same pattern as RecDispDimNv2: OFF is 0, then 15M, 30M, 1H and 3H at 1 to 4, so
        /// SETUP_DISPOFFTIME_1H is 3, not 60.
        /// </summary>
        public enum RecDispOffNv2:int
        {
            SETUP_DISPOFFTIME_OFF,
            SETUP_DISPOFFTIME_15M,
            SETUP_DISPOFFTIME_30M,
            SETUP_DISPOFFTIME_1H,
            SETUP_DISPOFFTIME_3H,
        };
        /// <summary>
        /// SetupTimeOff takes 0, so each SetupTimeNsec has the value N, from 1 to 30 seconds.
        /// SetupExt follows at 31, one past the largest second count.
        /// </summary>
        public enum RecDurationNv2:int
        {
            SetupTimeOff,                           ///< 録画時間指定無し
            SetupTime1sec,                          ///<  1秒
            SetupTime2sec,                          ///<  2秒
            SetupTime3sec,                          ///<  3秒
            SetupTime4sec,                          ///<  4秒
            SetupTime5sec,                          ///<  5秒
            SetupTime6sec,                          ///<  6秒
            SetupTime7sec,                          ///<  7秒
            SetupTime8sec,                          ///<  8秒
            SetupTime9sec,                          ///<  9秒
            SetupTime10sec,                         ///< 10秒
            SetupTime11sec,                         ///< 11秒
            SetupTime12sec,                         ///< 12秒
            SetupTime13sec,                         ///< 13秒
            SetupTime14sec,                         ///< 14秒
            SetupTime15sec,                         ///< 15秒
            SetupTime16sec,                         ///< 16秒
            SetupTime17sec,                         ///< 17秒
            SetupTime18sec,                         ///< 18秒
            SetupTime19sec,                         ///< 19秒
            SetupTime20sec,                         ///< 20秒
            SetupTime21sec,                         ///< 21秒
            SetupTime22sec,                         ///< 22秒
            SetupTime23sec,                         ///< 23秒
            SetupTime24sec,                         ///< 24秒
            SetupTime25sec,                         ///< 25秒
            SetupTime26sec,                         ///< 26秒
            SetupTime27sec,                         ///< 27秒
            SetupTime28sec,                         ///< 28秒
            SetupTime29sec,                         ///< 29秒
            SetupTime30sec,                         ///< 30秒
            SetupExt,                               ///< 設定値
        };
        /// <summary>
        /// Three modes numbered 0 to 2, with SetupOff as the zero default.
        /// </summary>
        public enum RecEveAlarmOperationMode:int
        {
            SetupOff,                               ///< 使用しない	
            SetupAdm,                               ///< 管理者モードで有効
            SetupAlm                                ///< 常時有効
        };
        /// <summary>
        /// SetupOff is 0, so SetupTrmN equals terminal number N, from 1 to 16.
        /// </summary>
        public enum RecEveAlarmTerminalOutput:int
        {
            SetupOff,
            SetupTrm1,
            SetupTrm2,
            SetupTrm3,
            SetupTrm4,
            SetupTrm5,
            SetupTrm6,
            SetupTrm7,
            SetupTrm8,
            SetupTrm9,
            SetupTrm10,
            SetupTrm11,
            SetupTrm12,
            SetupTrm13,
            SetupTrm14,
            SetupTrm15,
            SetupTrm16
        };
        /// <summary>
        /// SetupNO is 0 and is the default; SetupNC is 1.
        /// </summary>
        public enum RecEveAlarmTerminalSetup:int
        {
            SetupNO,                                ///< Normal Open(通常OFF)
            SetupNC                                 ///< Normal Close(通常ON)
        };
        /// <summary>
        /// SetupOff is 0, and each second-valued member stores its length in seconds, e.g. Setup20s
        /// is 20. Values in the gaps, such as 1, 3 or 31, have no member, so Enum.IsDefined returns
        /// false for them.
        /// </summary>
        public enum RecEveAlarmAutoReset:int
        {
            SetupOff,								///< 無効
            Setup2s	= 2,							///< 2秒
            Setup5s = 5,							///< 5秒
            Setup10s= 10,							///< 10秒
            Setup20s= 20,							///< 20秒
            Setup30s= 30,							///< 30秒
            /// <summary>
            /// From this member on, the values are 33, 35 and 37 rather than 60, 180 and 300, so
            /// for the three minute members the duration in seconds cannot be read from the
            /// integer.
            /// </summary>
            Setup1min= 33,							///< 1分
            Setup3min= 35,							///< 3分
            Setup5min= 37							///< 5分
        };
        /// <summary>
        /// SetupDummy holds 0, and Setup2s restarts the count at 2, so each SetupNs equals N
        /// seconds through Setup10s at 10. The value 1 has no member.
        /// </summary>
        public enum RecEveAlarmDisarmTime:int
        {
            SetupDummy,                             ///< ダミー
            Setup2s = 2,							///< 2秒
            Setup3s,								///< 3秒
            Setup4s,								///< 4秒
            Setup5s,								///< 5秒
            Setup6s,								///< 6秒
            Setup7s,								///< 7秒
            Setup8s,								///< 8秒
            Setup9s,								///< 9秒
            Setup10s								///< 10秒
        };
        /*
         *  Viewnet用
         */
        public enum RecDateFormat:int
        {
            /// <summary>
            /// Five layouts numbered 0 to 4; the YY/MM/DD layout at 0 is the default.
            /// </summary>
            SetupYyMmDd,                            ///< YY/MM/DD 00:00:00
            SetupMmmDdYy,                           ///< MMM/DD/YY 00:00:00
            SetupDdMmmYy,                           ///< DD/MMM/YY 00:00:00
            SetupMmDdYy,                            ///< MM/DD/YY 00:00:00
            SetupDdMmYy                             ///< DD/MM/YY 00:00:00
        };
        /*
         *  MultiAnalysis用
         */
        public enum RecDate:int
        {
            /// <summary>
            /// Dummy takes 0, so each SetupN equals N, from Setup1 at 1 to Setup34 at 34.
            /// </summary>
            Dummy,                                  ///< 設定項目にない場合のダミー
            Setup1,                                 ///< 01 01:00:00
            Setup2,                                 ///< 02 02:00:00
            Setup3,                                 ///< 03 03:00:00
            Setup4,                                 ///< 04 04:00:00
            Setup5,                                 ///< 05 05:00:00
            Setup6,                                 ///< 06 06:00:00
            Setup7,                                 ///< 07 07:00:00
            Setup8,                                 ///< 08 08:00:00
            Setup9,                                 ///< 09 09:00:00
            Setup10,                                ///< 10 10:00:00
            Setup11,                                ///< 11 11:00:00
            Setup12,                                ///< 12 12:00:00
            Setup13,                                ///< 13 13:00:00
            Setup14,                                ///< 14 14:00:00
            Setup15,                                ///< 15 15:00:00
            Setup16,                                ///< 16 16:00:00
            Setup17,                                ///< 17 17:00:00
            Setup18,                                ///< 18 18:00:00
            Setup19,                                ///< 19 19:00:00
            Setup20,                                ///< 20 20:00:00
            Setup21,                                ///< 21 21:00:00
            Setup22,                                ///< 22 22:00:00
            Setup23,                                ///< 23 23:00:00
            Setup24,                                ///< 24 24:00:00
            Setup25,                                ///< 25 25:00:00
            Setup26,                                ///< 26 26:00:00
            Setup27,                                ///< 27 27:00:00
            Setup28,                                ///< 28 28:00:00
            Setup29,                                ///< 29 29:00:00
            Setup30,                                ///< 30 30:00:00
            Setup31,                                ///< 31 31:00:00
            Setup32,                                ///< 32 32:00:00
            Setup33,                                ///< 33 33:00:00
            Setup34                                 ///< 34 34:00:00
        };
        public enum RecDateLayoutNv2:int
        {
            /// <summary>
            /// SetupOff is 0, Setup1 is 1 and Setup2 is 2; the digit in each name is also its
            /// value.
            /// </summary>
            SetupOff,                               ///< 日付表示は設定しない。
            Setup1,                                 ///< 日付表示は上に設定する。
            Setup2                                  ///< 日付表示は下に設定する。
        };
        public enum RecCamTimePosiNv2:int
        {
            /// <summary>
            /// Five positions numbered 0 to 4, with the center last at 4 and the upper-left Upper
            /// as the default.
            /// </summary>
            SETUP_DISP_LUPPER,                      ///< 左上のUpper
            SETUP_DISP_LLOWER,                      ///< 左上のLower
            SETUP_DISP_RUPPER,                      ///< 右上のUpper
            SETUP_DISP_RLOWER,                      ///< 右上のLower
            SETUP_DISP_CENTER,                      ///< 中央
        };
        /// <summary>
        /// These are bit masks, not a sequence. The enable bits are 16 and 32 and the on bits are 1
        /// and 2, so all four are disjoint and can be combined with OR: SELECT_ENABLE | SELECT_ON
        /// gives 17. The enum has no [Flags] attribute, so ToString on such a combination returns
        /// "17" rather than member names.
        /// </summary>
        public enum RecChkBoxNv2:int
        {
            CAM_CHKBOX_SELECT_ENABLE = (1 << 4),
            CAM_CHKBOX_CHANGE_ENABLE = (1 << 5),

            //  表示用
            CAM_CHKBOX_SELECT_ON = (1 << 0),
            /// <summary>
            /// To test one bit, mask it first, as in (value &amp; CAM_CHKBOX_CHANGE_ON) != 0.
            /// Comparing with == fails as soon as any other bit is also set.
            /// </summary>
            CAM_CHKBOX_CHANGE_ON = (1 << 1),
        };
        /// <summary>
        /// 0 is seconds and 1 is minutes.
        /// </summary>
        public enum RecImageUnit:int
        {
            SetupSec,                               ///< 秒
            SetupMin                                ///< 分
        }
        /// <summary>
        /// Thirteen codecs numbered 0 to 12: SetupNone is 0, SetupJpeg is 8, and the four
        /// sub-stream H.264 members take 9 to 12.
        /// </summary>
        public enum RecCompression:int
        {
            SetupNone,									/* 設定無し  */
			SetupMjpeg,									/* MJPEG     */
			SetupMpeg4,									/* MPEG4     */
			SetupMpeg4_1,							    /* MPEG4(1)  */
			SetupMpeg4_2,							    /* MPEG4(2)  */
			SetupH264,								    /* H.264     */
			SetupH264_1,							    /* H.264(1)  */
			SetupH264_2,							    /* H.264(2)  */
			SetupJpeg,								    /* JPEG      */
			SetupH264_s1,							    /* H.264(1)サブ  */
			SetupH264_s2,							    /* H.264(2)サブ  */
			SetupH264_s3,							    /* H.264(3)サブ  */
			SetupH264_s4							    /* H.264(4)サブ  */
        };
        /// <summary>
        /// Six results numbered 0 to 5. CAM_FIND_RESULT_NONE0 holds 0, so an unset result reads as
        /// that member, not as CAM_FIND_RESULT_OK at 1.
        /// </summary>
        public enum RecFindResultNv2:int
        {
            CAM_FIND_RESULT_NONE0,					/**< 自動接続ON、かつ、追加できるカメラが無い状態 */
            CAM_FIND_RESULT_OK,						/**< 新規のカメラが無く、現状の登録に変更がない状態 */
            CAM_FIND_RESULT_NEW,					/**< 新規のカメラがある状態 */
            CAM_FIND_RESULT_CHANGE,					/**< カメラのIPが変更している状態 */
            CAM_FIND_RESULT_LOST,					/**< 検出できないカメラがある状態 */
            CAM_FIND_RESULT_NOT_SUPPORT,            /**< 接続ネットワーク未対応カメラ */	
        };
        /// <summary>
        /// Six display modes numbered 0 to 5, with SETUP_SUBDISPMODE_1SEQ as the zero default.
        /// </summary>
        public enum RecModeNv3:int
        {
            SETUP_SUBDISPMODE_1SEQ,                 //! 1画面
            SETUP_SUBDISPMODE_4SEQ,                 //! 4画面
            SETUP_SUBDISPMODE_ALM,                  //! アラーム
            SETUP_SUBDISPMODE_9DIV,                 //! 9分割
            SETUP_SUBDISPMODE_16DIV,                //! 16分割
            SETUP_SUBDISPMODE_9SEQ,                 //! 9シーケンス
        };
        /// <summary>
        /// The first six members repeat RecModeNv3 with the same values 0 to 5, so those choices
        /// survive a cast between the two enums. The four added modes take 6 to 9 and have no
        /// counterpart in RecModeNv3.
        /// </summary>
        public enum RecModeNx4:int
        {
            SETUP_SUBDISPMODE_1SEQ,                 //! 1画面
            SETUP_SUBDISPMODE_4SEQ,                 //! 4画面
            SETUP_SUBDISPMODE_ALM,                  //! アラーム
            SETUP_SUBDISPMODE_9DIV,                 //! 9分割
            SETUP_SUBDISPMODE_16DIV,                //! 16分割
            SETUP_SUBDISPMODE_9SEQ,                 //! 9シーケンス
            SETUP_SUBDISPMODE_6SEQ,                 //! 6シーケンス
            SETUP_SUBDISPMODE_16SEQ,                //! 16シーケンス
            SETUP_SUBDISPMODE_32DIV,                //! 32分割
            SETUP_SUBDISPMODE_24DIV                 //! 24分割
        };
        /// <summary>
        /// 0 is 20 minutes and 1 is unlimited, so the zero default is the 20-minute limit.
        /// </summary>
        public enum RecIpSetAccNx4:int
        {
            SetupTime20m,                           ///< 20分
            SetupUnlimited                          ///< 無制限
        };
        /// <summary>
        /// SetupOff is 0, followed by low, middle and high at 1 to 3, so a larger value means
        /// higher sensitivity.
        /// </summary>
        public enum RecEveVmdAreaSensitivity:int
        {
            SetupOff,						        ///< 無効
			SetupLow,						        ///< 低
			SetupMid,						        ///< 中
			SetupHigh 						        ///< 高
        };
        /// <summary>
        /// Dummy takes 0, so Monday is 1 through Sunday at 7, SetupEveryday is 8 and SetupExt is 9.
        /// System.DayOfWeek puts Sunday at 0, so only Monday through Saturday (1 to 6) match that
        /// enum by value; Sunday maps between 7 here and 0 there.
        /// </summary>
        public enum RecDayOfWeek:int
        {
            Dummy,                                  ///< 設定項目にない場合のダミー
            SetupMonday,					        ///< 月曜日
		    SetupTuesday,					        ///< 火曜日
		    SetupWednesday,					        ///< 水曜日
		    SetupThursday,					        ///< 木曜日
		    SetupFriday,					        ///< 金曜日
		    SetupSaturday,					        ///< 土曜日
		    SetupSunday,					        ///< 日曜日
		    SetupEveryday,					        ///< 毎日
            SetupExt                                ///< 設定値
        };
        /// <summary>
        /// 0 is http and 1 is https; http is the default.
        /// </summary>
        public enum RecCameraSecurityNx4:int
        {
            SetupCamSecHttp,                        ///< http
            SetupCamSecHttps                        ///< https
        };
        /// <summary>
        /// The count starts at 1: NWA_SRCH_FILE_N3 is 1 and NWA_SRCH_FILE_MP4 is 2. No member has
        /// the value 0, so a field of this type left at its default holds a value with no name.
        /// </summary>
        public enum RecFileFmtNx4:int
        {
            NWA_SRCH_FILE_N3 = 1,                   ///< N3フォーマットファイルのみ出力
            NWA_SRCH_FILE_MP4                       ///< MP4フォーマットファイルのみ出力(※Windows環境では出力されません)
        };
        /// <summary>
        /// SetupContinue is 0 and is the default; SetupStop is 1.
        /// </summary>
        public enum RecDiskEnd:int
        {
            SetupContinue,							/* 継続  */
			SetupStop								/* 停止  */
        };
    };
}
