/*
 * Stores one extended block of recorder settings in byte arrays, ushort arrays and arrays of
 * TimeTableNv3 and AlarmSetNv3 structures, and publishes every setting to a key-driven framework
 * through numbered lookup-table entries. Each Create*Table override calls its base version first
 * and then registers this class's keys: value keys 766 to 838, string, option and check entries
 * for some of them, and text-property keys up to 860. One number therefore selects the setter, the
 * getter and any strings, choices or checks for the same setting. Every setter narrows the
 * incoming int to the field's byte or ushort width and returns 0, and every getter widens the
 * stored value back to int and returns 0. The constructor fills the multi-dimensional structure
 * arrays, and that must happen before any indexed setter or getter reaches a cell.
 */
using System.Collections;
using System.Xml.Serialization;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// Class for treating recording configuration
    /// </summary>
    public class RecPropertiesNv3V12x : RecPropertiesNv3V11x
    {
        //-----------------------------------------------------
        //  Valiable member
        //-----------------------------------------------------
        #region nv3 valiable

        protected byte[] m_bNv3REx4SQDateLayout = new byte[7];
        /// <summary>
        /// Three slots built inline, reached by keys 767 to 773 with an index from 0 to 2, one key
        /// per structure member. As a field initializer, this array and its three instances exist
        /// before base() runs, which is earlier than the tables filled in the constructor body.
        /// </summary>
        protected TimeTableNv3[] m_sNv3REx4SQSchTbl = { new TimeTableNv3(), new TimeTableNv3(), new TimeTableNv3() };
        /// <summary>
        /// A 4-by-7 grid of bytes for key 774, which passes two indices. Its first dimension of 4
        /// matches the post-time and pre-time arrays and the first dimension of both
        /// three-dimensional tables.
        /// </summary>
        protected byte[,] m_bNv3REx4ASDateLayout = new byte[4, 7];
        /// <summary>
        /// Key 775 indexes this array and key 776 indexes the pre-time array below, each with an
        /// index from 0 to 3.
        /// </summary>
        protected byte[] m_bNv3REx4ASPostTime = new byte[4];
        protected byte[] m_bNv3REx4ASPreTime = new byte[4];
        /// <summary>
        /// 4 × 2 × 3 = 24 cells, which FillTimeTables gives their own instances in the constructor.
        /// Keys 777 to 783 pass three indices, so each one reaches one member of one cell.
        /// </summary>
        protected TimeTableNv3[,,] m_sNv3REx4ASSchTimeTbl = new TimeTableNv3[4, 2, 3];
        /// <summary>
        /// Same 4 × 2 × 3 shape as the schedule table but a separate array, reached by keys 784 to
        /// 790. The same index triple in key 780 and in key 787 therefore touches different cells.
        /// </summary>
        protected TimeTableNv3[,,] m_sNv3REx4ASEvntTbl = new TimeTableNv3[4, 2, 3];

        /// <summary>
        /// Held as ushort, so key 791 keeps values up to 65535; key 792 writes the byte below.
        /// </summary>
        protected ushort m_wNv3REx4SQRRate;
        /// <summary>
        /// The single quality byte behind key 792, stored after narrowing to 0–255 like every byte
        /// setter here.
        /// </summary>
        protected byte m_bNv3REx4SQRQuality;

        // 拡張アドバンスド設定（4画面クアッド対応）m_bNv3SARAreaCamSelを廃止して、以下に変更
        protected ushort[] m_wNv3REx4SARCamRate = new ushort[32];       // カメラ単位のフレームレート
        /// <summary>
        /// Each per-camera array has 32 entries, and keys 793 to 799 take an index from 0 to 31.
        /// The rate array is ushort and these arrays are bytes, so a value such as 300 survives in
        /// the rate array but not here.
        /// </summary>
        protected byte[] m_bNv3REx4SARCamResolve = new byte[32];        // カメラ単位の解像度
        protected byte[] m_bNv3REx4SARCamQuality = new byte[32];        // カメラ単位の画質
        protected byte[] m_bNv3REx4SARCamAudio = new byte[32];          // カメラ単位の音声と画像
        protected byte[] m_bNv3REx4SARCamSchRec = new byte[32];         // カメラ単位のスケジュール録画
        protected byte[] m_bNv3REx4SARCamDiskSave = new byte[32];       // カメラ単位のディスク保存
        protected byte[] m_bNv3REx4SARCamSchedule = new byte[32];       // カメラ単位のスケジュール

        /// <summary>
        /// The five scalar bytes from here to the main-monitor byte are keys 800 to 804. Each has a
        /// single-value setter and getter with no index.
        /// </summary>
        protected byte m_bNv3REx4EAlmOutTime;
        protected byte m_bNv3REx4EAlmBuzz;
        protected byte m_bNv3REx4EAlmAutoReset;
        protected byte m_bNv3REx4EAlmMessage;
        protected byte m_bNv3REx4EMainMoniSpot;

        /// <summary>
        /// The local alarm group uses keys 805 to 811: mode, ToukeiMode and log are scalars, and
        /// the other members are indexed.
        /// </summary>
        protected byte m_bNv3REx4TermAlmAlmMode;
        protected byte m_bNv3REx4TermAlmToukeiMode;
        protected byte m_bNv3REx4TermAlmLog;
        /// <summary>
        /// The out and in arrays take keys 808 and 809 with index 0–31. The 32-by-32 AlarmSetNv3
        /// table below is reached by keys 810 (RecOnOff) and 811 (Preset), each with two indices.
        /// </summary>
        protected byte[] m_bNv3REx4TermAlmAlmNoAlmOut = new byte[32];
        protected byte[] m_bNv3REx4TermAlmAlmNoAlmIn = new byte[32];
        // 4画面対応
        protected AlarmSetNv3[,] m_sNv3REx4TermAlmAlmNoCam = new AlarmSetNv3[32, 32];

        /// <summary>
        /// The site alarm group mirrors the local group on keys 812 to 818, with the same 32-entry
        /// arrays and a 32-by-32 camera table.
        /// </summary>
        protected byte m_bNv3REx4SiteAlmAlmMode;
        protected byte m_bNv3REx4SiteAlmToukeiMode;
        protected byte m_bNv3REx4SiteAlmLog;
        protected byte[] m_bNv3REx4SiteAlmAlmNoAlmOut = new byte[32];
        protected byte[] m_bNv3REx4SiteAlmAlmNoAlmIn = new byte[32];
        // 4画面対応
        protected AlarmSetNv3[,] m_sNv3REx4SiteAlmAlmNoCam = new AlarmSetNv3[32, 32];

        /// <summary>
        /// The command alarm group uses keys 819 to 825. Unlike the other alarm groups, its arrays
        /// are sized 128.
        /// </summary>
        protected byte m_bNv3REx4CmdAlmAlmMode;
        protected byte m_bNv3REx4CmdAlmToukeiMode;
        protected byte m_bNv3REx4CmdAlmLog;
        /// <summary>
        /// With 128 entries, keys 822 and 823 accept indices up to 127. The camera table below is
        /// 128 × 32 = 4096 cells, four times the other groups' 1024.
        /// </summary>
        protected byte[] m_bNv3REx4CmdAlmAlmNoAlmOut = new byte[128];
        protected byte[] m_bNv3REx4CmdAlmAlmNoAlmIn = new byte[128];
        // 4画面対応
        protected AlarmSetNv3[,] m_sNv3REx4CmdAlmAlmNoCam = new AlarmSetNv3[128, 32];

        /// <summary>
        /// The face alarm group uses keys 826 to 833, and both 826 and 827 are bound to this mode
        /// byte for setting and getting.
        /// </summary>
        protected byte m_bNv3REx4FaceAlmAlmMode;
        protected byte m_bNv3REx4FaceAlmToukeiMode;
        protected byte m_bNv3REx4FaceAlmLog;
        protected byte[] m_bNv3REx4FaceAlmAlmNoAlmOut = new byte[32];
        protected byte[] m_bNv3REx4FaceAlmAlmNoAlmIn = new byte[32];
        // 4画面対応
        protected AlarmSetNv3[,] m_sNv3REx4FaceAlmAlmNoCam = new AlarmSetNv3[32, 32];

        /// <summary>
        /// Keys 834 and 835 write these two bytes.
        /// </summary>
        protected byte m_bNv3REx4EvtCommRecMode;
        protected byte m_bNv3REx4EvtCommAlmHold;
        /// <summary>
        /// A ushort despite the b prefix, so key 836 keeps values up to 65535. The same key is also
        /// registered with a string checker and a text-property provider.
        /// </summary>
        protected ushort m_bNv3REx4EvtCommSiteAlmPort;

        /// <summary>
        /// Keys 837 and 838 write these two bytes.
        /// </summary>
        protected byte m_bNv3DSP4K4KHDMI;
        protected byte m_bNv3DSP4KHiTrans;

        #endregion

        //-----------------------------------------------------
        //  Constructor
        //-----------------------------------------------------
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public RecPropertiesNv3V12x()
            : base()
        {
            // Runs after base() returns. Field initializers have already created the arrays, and
            // these calls put an instance into every cell before any indexed member access.
            FillTimeTables(m_sNv3REx4ASSchTimeTbl);
            FillTimeTables(m_sNv3REx4ASEvntTbl);
            FillAlarmSets(m_sNv3REx4TermAlmAlmNoCam);
            FillAlarmSets(m_sNv3REx4SiteAlmAlmNoCam);
            FillAlarmSets(m_sNv3REx4CmdAlmAlmNoCam);
            FillAlarmSets(m_sNv3REx4FaceAlmAlmNoCam);
        }

        /// <summary>
        /// GetLength on each dimension lets one routine serve any shape. For the 4 × 2 × 3 tables
        /// the loops run 24 times, and every cell gets its own new TimeTableNv3.
        /// </summary>
        private static void FillTimeTables(TimeTableNv3[,,] table)
        {
            for (int i = 0; i < table.GetLength(0); i++)
            {
                for (int j = 0; j < table.GetLength(1); j++)
                {
                    for (int k = 0; k < table.GetLength(2); k++)
                    {
                        table[i, j, k] = new TimeTableNv3();
                    }
                }
            }
        }

        /// <summary>
        /// Allocates rows × columns instances: 32 × 32 = 1024 for the local, site and face tables
        /// and 128 × 32 = 4096 for the command table. That totals 7168 AlarmSetNv3 objects per
        /// constructed settings object, plus 48 TimeTableNv3.
        /// </summary>
        private static void FillAlarmSets(AlarmSetNv3[,] table)
        {
            for (int i = 0; i < table.GetLength(0); i++)
            {
                for (int j = 0; j < table.GetLength(1); j++)
                {
                    table[i, j] = new AlarmSetNv3();
                }
            }
        }
        #endregion

        //-----------------------------------------------------
        //  Method
        //-----------------------------------------------------
        #region private method

        /// <summary>
        /// 文字列取得テーブル作成
        /// </summary>
        protected override void CreateGetStringTable()
        {
            // The base call comes first so inherited entries are in place before this class adds
            // its keys.
            base.CreateGetStringTable();

            // Key 796 is also the per-camera audio setter and getter key and an option key, so
            // this on/off table sits beside that value under the same number.
            m_tblStrings.Add(796, m_tblStrOnOff);

            // 0：プレ、1：アフター、2：有、3：無
            Hashtable tblPreAfterExist = new Hashtable();
            tblPreAfterExist.Add(0, m_wordCtrl.GetWord(4200056));
            tblPreAfterExist.Add(1, m_wordCtrl.GetWord(4200057));
            tblPreAfterExist.Add(2, m_wordCtrl.GetWord(4110001));
            tblPreAfterExist.Add(3, m_wordCtrl.GetWord(4110002));
            // The four keys of this table equal the four values that the 799 option override at
            // the end of this class returns.
            m_tblStrings.Add(799, tblPreAfterExist);

            // クアッド通常・緊急、出力時間、
            l_CopyStringTable(775, 504);
            // Each l_CopyStringTable call, starting with 775→504 above, takes one of this class's
            // keys first and a lower existing key second. Keys 785, 786, 803, 808, 815, 822, 830
            // and 834 all pass 9; 805, 812 and 819 pass 456; 807, 814, 821 and 829 pass 469.
            l_CopyStringTable(776, 505);
            l_CopyStringTable(785, 9);
            l_CopyStringTable(786, 9);
            l_CopyStringTable(800, 529);
            l_CopyStringTable(801, 530);
            l_CopyStringTable(802, 531);
            l_CopyStringTable(803, 9);
            l_CopyStringTable(805, 456);
            l_CopyStringTable(807, 469);
            l_CopyStringTable(808, 9);
            l_CopyStringTable(809, 538);
            l_CopyStringTable(810, 539);
            l_CopyStringTable(812, 456);
            l_CopyStringTable(814, 469);
            l_CopyStringTable(815, 9);
            l_CopyStringTable(817, 546);
            l_CopyStringTable(819, 456);
            l_CopyStringTable(821, 469);
            l_CopyStringTable(822, 9);
            l_CopyStringTable(824, 553);
            l_CopyStringTable(826, 555);
            l_CopyStringTable(827, 556);
            l_CopyStringTable(829, 469);
            l_CopyStringTable(830, 9);
            l_CopyStringTable(834, 9);
            // Key 835 pairs with 564. The final entries here close the event-common range, which
            // ends at 836 on the value tables.
            l_CopyStringTable(835, 564);
        }

        /// <summary>
        /// 値設定用テーブル作成
        /// </summary>
        protected override void CreateSetValueTable()
        {
            // The base call comes first, and then the value keys 766 to 838 are added in ascending
            // order. The delegate type encodes how many indices the framework passes: none, one
            // (_Idx), two (_dIdx) or three (_tIdx).
            base.CreateSetValueTable();

            // タイムスケジュール
            m_fSetValue.Add(766, new SetValInt_Idx(SetValREx4SQDateLayoutNv3));
            // Key 766 takes an index up to 6. Keys 767 to 773 take an index up to 2, because they
            // address the three-slot schedule array.
            m_fSetValue.Add(767, new SetValInt_Idx(SetValREx4SQDiskSaveNv3));
            m_fSetValue.Add(768, new SetValInt_Idx(SetValREx4SQAlmMailSendNv3));
            m_fSetValue.Add(769, new SetValInt_Idx(SetValREx4SQPANPSendNv3));
            m_fSetValue.Add(770, new SetValInt_Idx(SetValREx4SQStHourNv3));
            m_fSetValue.Add(771, new SetValInt_Idx(SetValREx4SQStMinNv3));
            m_fSetValue.Add(772, new SetValInt_Idx(SetValREx4SQEnHourNv3));
            m_fSetValue.Add(773, new SetValInt_Idx(SetValREx4SQEnMinNv3));

            // Key 774 passes two indices, the first up to 3 and the second up to 6, matching the
            // 4-by-7 layout grid.
            m_fSetValue.Add(774, new SetValInt_dIdx(SetValREx4SADateLayoutNv3));
            // Keys 775 and 776 pass one index from 0 to 3.
            m_fSetValue.Add(775, new SetValInt_Idx(SetValREx4SAPosttimeNv3));
            m_fSetValue.Add(776, new SetValInt_Idx(SetValREx4SAPreTimetNv3));

            // Keys 777 to 783 pass three indices bounded by 4, 2 and 3. For example, (3, 1, 2) is
            // the last valid cell and (4, 0, 0) raises IndexOutOfRangeException.
            m_fSetValue.Add(777, new SetValInt_tIdx(SetValREx4SATimeSchTblDiskSaveNv3));
            m_fSetValue.Add(778, new SetValInt_tIdx(SetValREx4SATimeSchTblAlmMailSendNv3));
            m_fSetValue.Add(779, new SetValInt_tIdx(SetValREx4SATimeSchTblPANPSendNv3));
            m_fSetValue.Add(780, new SetValInt_tIdx(SetValREx4SATimeSchTblStHourNv3));
            m_fSetValue.Add(781, new SetValInt_tIdx(SetValREx4SATimeSchTblStMinNv3));
            m_fSetValue.Add(782, new SetValInt_tIdx(SetValREx4SATimeSchTblEnHourNv3));
            m_fSetValue.Add(783, new SetValInt_tIdx(SetValREx4SATimeSchTblEnMinNv3));

            // Keys 784 to 790 have the same shape as 777 to 783 but write the event table, so the
            // two groups never share cells.
            m_fSetValue.Add(784, new SetValInt_tIdx(SetValREx4SATimeEvtTblDiskSaveNv3));
            m_fSetValue.Add(785, new SetValInt_tIdx(SetValREx4SATimeEvtTblAlmMailSendNv3));
            m_fSetValue.Add(786, new SetValInt_tIdx(SetValREx4SATimeEvtTblPANPSendNv3));
            m_fSetValue.Add(787, new SetValInt_tIdx(SetValREx4SATimeEvtTblStHourNv3));
            m_fSetValue.Add(788, new SetValInt_tIdx(SetValREx4SATimeEvtTblStMinNv3));
            m_fSetValue.Add(789, new SetValInt_tIdx(SetValREx4SATimeEvtTblEnHourNv3));
            m_fSetValue.Add(790, new SetValInt_tIdx(SetValREx4SATimeEvtTblEnMinNv3));

            // スケジュール録画
            m_fSetValue.Add(791, new SetValInt(SetValREx4SQRRateNv3));
            // Keys 791 and 792 are scalar; the rate is stored as ushort and the quality as a byte.
            m_fSetValue.Add(792, new SetValInt(SetValREx4SQRRateQualityNv3));

            // アドバンスド録画
            m_fSetValue.Add(793, new SetValInt_Idx(SetValREx4SARCamRateNv3));
            // Keys 793 to 799 take a camera index from 0 to 31; key 793 writes the ushort rate
            // array and the rest write byte arrays.
            m_fSetValue.Add(794, new SetValInt_Idx(SetValREx4SARCamResolveNv3));
            m_fSetValue.Add(795, new SetValInt_Idx(SetValREx4SARCamQualityNv3));
            m_fSetValue.Add(796, new SetValInt_Idx(SetValREx4SARCamAudioNv3));
            m_fSetValue.Add(797, new SetValInt_Idx(SetValREx4SARCamSchRecNv3));
            m_fSetValue.Add(798, new SetValInt_Idx(SetValREx4SARCamDiskSaveNv3));
            m_fSetValue.Add(799, new SetValInt_Idx(SetValREx4SARCamScheduleNv3));

            //イベント
            m_fSetValue.Add(800, new SetValInt(SetValREx4EAlmOutTimeNv3));
            // Keys 800 to 803 are scalar event bytes, and each one also has an option provider and
            // a check registered.
            m_fSetValue.Add(801, new SetValInt(SetValREx4EAlmBuzzNv3));
            m_fSetValue.Add(802, new SetValInt(SetValREx4EAlmAutoResetNv3));
            m_fSetValue.Add(803, new SetValInt(SetValREx4EAlmMessageNv3));

            // Key 804 has a setter and getter here but no option, check or string-table entry.
            m_fSetValue.Add(804, new SetValInt(SetValREx4EMainMoniSpotNv3));

            // ローカル警報
            m_fSetValue.Add(805, new SetValInt(SetValREx4TrmAlmAlmModeNv3));
            // Keys 810 and 811 address the same AlarmSetNv3 cell with the same two indices: 810
            // writes RecOnOff and 811 writes Preset.
            m_fSetValue.Add(806, new SetValInt(SetValREx4TrmAlmToukeiModeNv3));
            m_fSetValue.Add(807, new SetValInt(SetValREx4TrmAlmLogWriteNv3));
            m_fSetValue.Add(808, new SetValInt_Idx(SetValREx4TrmAlmAlmNoAlmOutNv3));
            m_fSetValue.Add(809, new SetValInt_Idx(SetValREx4TrmAlmAlmNoAlmInNv3));
            m_fSetValue.Add(810, new SetValInt_dIdx(SetValREx4TrmAlmAlmNoCamRecNv3));
            m_fSetValue.Add(811, new SetValInt_dIdx(SetValREx4TrmAlmAlmNoCamPresetNv3));

            // 重要警報
            m_fSetValue.Add(812, new SetValInt(SetValREx4SiteAlmAlmModeNv3));
            // Keys 812 to 818 repeat the local-alarm layout on the site arrays, with first indices
            // up to 31.
            m_fSetValue.Add(813, new SetValInt(SetValREx4SiteAlmToukeiModeNv3));
            m_fSetValue.Add(814, new SetValInt(SetValREx4SiteAlmLogWriteNv3));
            m_fSetValue.Add(815, new SetValInt_Idx(SetValREx4SiteAlmAlmNoAlmOutNv3));
            m_fSetValue.Add(816, new SetValInt_Idx(SetValREx4SiteAlmAlmNoAlmInNv3));
            m_fSetValue.Add(817, new SetValInt_dIdx(SetValREx4SiteAlmAlmNoCamRecNv3));
            m_fSetValue.Add(818, new SetValInt_dIdx(SetValREx4SiteAlmAlmNoCamPresetNv3));

            // 管理カメラ警報
            m_fSetValue.Add(819, new SetValInt(SetValREx4CmdAlmAlmModeNv3));
            // Keys 822 to 825 reach arrays whose first dimension is 128, so their first index may
            // go to 127.
            m_fSetValue.Add(820, new SetValInt(SetValREx4CmdAlmToukeiModeNv3));
            m_fSetValue.Add(821, new SetValInt(SetValREx4CmdAlmLogWriteNv3));
            m_fSetValue.Add(822, new SetValInt_Idx(SetValREx4CmdAlmAlmNoAlmOutNv3));
            m_fSetValue.Add(823, new SetValInt_Idx(SetValREx4CmdAlmAlmNoAlmInNv3));
            m_fSetValue.Add(824, new SetValInt_dIdx(SetValREx4CmdAlmAlmNoCamRecNv3));
            m_fSetValue.Add(825, new SetValInt_dIdx(SetValREx4CmdAlmAlmNoCamPresetNv3));

            // 顔検知アラーム
            m_fSetValue.Add(826, new SetValInt(SetValREx4FaceAlmAlmModeNv3));
            // Keys 826 and 827 bind the same setter, so a write through either key changes the one
            // mode byte that both getters read. The remaining face keys then shift by one relative
            // to the other groups.
            m_fSetValue.Add(827, new SetValInt(SetValREx4FaceAlmAlmModeNv3));
            m_fSetValue.Add(828, new SetValInt(SetValREx4FaceAlmToukeiModeNv3));
            m_fSetValue.Add(829, new SetValInt(SetValREx4FaceAlmLogWriteNv3));
            m_fSetValue.Add(830, new SetValInt_Idx(SetValREx4FaceAlmAlmNoAlmOutNv3));
            m_fSetValue.Add(831, new SetValInt_Idx(SetValREx4FaceAlmAlmNoAlmInNv3));
            m_fSetValue.Add(832, new SetValInt_dIdx(SetValREx4FaceAlmAlmNoCamRecNv3));
            m_fSetValue.Add(833, new SetValInt_dIdx(SetValREx4FaceAlmAlmNoCamPresetNv3));

            // イベント共通
            m_fSetValue.Add(834, new SetValInt(SetValREx4EvntCommRecModeNv3));
            // Key 836 stores through a ushort cast, so 70000 arrives as 4464 (70000 − 65536).
            m_fSetValue.Add(835, new SetValInt(SetValREx4EvntCommAlmHoldNv3));
            m_fSetValue.Add(836, new SetValInt(SetValREx4EvntCommSiteAlmPortNv3));

            // BB-SR264PE対応
            m_fSetValue.Add(837, new SetValInt(SetValDSP4K4kHdmiNv3));
            // Keys 837 and 838 write the last two bytes of this class.
            m_fSetValue.Add(838, new SetValInt(SetValDSP4KHiTransNv3));
        }

        /// <summary>
        /// 値取得用テーブル作成
        /// </summary>
        protected override void CreateGetValueTable()
        {
            // Each getter key matches its setter key with the same index shape. A value written
            // through a key can be read back through that key, as narrowed by the setter: writing
            // 300 through key 800 reads back 44.
            base.CreateGetValueTable();

            // Keys 766 to 773 read the layout bytes and the three schedule slots, with the same
            // index limits as their setters.
            m_fGetValue.Add(766, new GetValInt_Idx(GetValREx4SQDateLayoutNv3));
            m_fGetValue.Add(767, new GetValInt_Idx(GetValREx4SQDiskSaveNv3));
            m_fGetValue.Add(768, new GetValInt_Idx(GetValREx4SQAlmMailSendNv3));
            m_fGetValue.Add(769, new GetValInt_Idx(GetValREx4SQPANPSendNv3));
            m_fGetValue.Add(770, new GetValInt_Idx(GetValREx4SQStHourNv3));
            m_fGetValue.Add(771, new GetValInt_Idx(GetValREx4SQStMinNv3));
            m_fGetValue.Add(772, new GetValInt_Idx(GetValREx4SQEnHourNv3));
            m_fGetValue.Add(773, new GetValInt_Idx(GetValREx4SQEnMinNv3));

            // Key 774 reads one byte of the 4-by-7 grid; keys 775 and 776 read the post-time and
            // pre-time arrays.
            m_fGetValue.Add(774, new GetValInt_dIdx(GetValREx4SADateLayoutNv3));
            m_fGetValue.Add(775, new GetValInt_Idx(GetValREx4SAPosttimeNv3));
            m_fGetValue.Add(776, new GetValInt_Idx(GetValREx4SAPreTimetNv3));

            // Keys 777 to 783 read members of the schedule table, whose cells the constructor must
            // have filled.
            m_fGetValue.Add(777, new GetValInt_tIdx(GetValREx4SATimeSchTblDiskSaveNv3));
            m_fGetValue.Add(778, new GetValInt_tIdx(GetValREx4SATimeSchTblAlmMailSendNv3));
            m_fGetValue.Add(779, new GetValInt_tIdx(GetValREx4SATimeSchTblPANPSendNv3));
            m_fGetValue.Add(780, new GetValInt_tIdx(GetValREx4SATimeSchTblStHourNv3));
            m_fGetValue.Add(781, new GetValInt_tIdx(GetValREx4SATimeSchTblStMinNv3));
            m_fGetValue.Add(782, new GetValInt_tIdx(GetValREx4SATimeSchTblEnHourNv3));
            m_fGetValue.Add(783, new GetValInt_tIdx(GetValREx4SATimeSchTblEnMinNv3));

            // Keys 784 to 790 read the event table, separate from the schedule table.
            m_fGetValue.Add(784, new GetValInt_tIdx(GetValREx4SATimeEvtTblDiskSaveNv3));
            m_fGetValue.Add(785, new GetValInt_tIdx(GetValREx4SATimeEvtTblAlmMailSendNv3));
            m_fGetValue.Add(786, new GetValInt_tIdx(GetValREx4SATimeEvtTblPANPSendNv3));
            m_fGetValue.Add(787, new GetValInt_tIdx(GetValREx4SATimeEvtTblStHourNv3));
            m_fGetValue.Add(788, new GetValInt_tIdx(GetValREx4SATimeEvtTblStMinNv3));
            m_fGetValue.Add(789, new GetValInt_tIdx(GetValREx4SATimeEvtTblEnHourNv3));
            m_fGetValue.Add(790, new GetValInt_tIdx(GetValREx4SATimeEvtTblEnMinNv3));

            // スケジュール録画
            m_fGetValue.Add(791, new GetValInt(GetValREx4SQRRateNv3));
            // Key 791 reads the ushort rate, so values above 255 come back whole.
            m_fGetValue.Add(792, new GetValInt(GetValREx4SQRRateQualityNv3));

            // アドバンスド録画
            m_fGetValue.Add(793, new GetValInt_Idx(GetValREx4SARCamRateNv3));
            // Keys 793 to 799 read per-camera entries for camera indices 0 to 31.
            m_fGetValue.Add(794, new GetValInt_Idx(GetValREx4SARCamResolveNv3));
            m_fGetValue.Add(795, new GetValInt_Idx(GetValREx4SARCamQualityNv3));
            m_fGetValue.Add(796, new GetValInt_Idx(GetValREx4SARCamAudioNv3));
            m_fGetValue.Add(797, new GetValInt_Idx(GetValREx4SARCamSchRecNv3));
            m_fGetValue.Add(798, new GetValInt_Idx(GetValREx4SARCamDiskSaveNv3));
            m_fGetValue.Add(799, new GetValInt_Idx(GetValREx4SARCamScheduleNv3));

            // イベント
            m_fGetValue.Add(800, new GetValInt(GetValREx4EAlmOutTimeNv3));
            // Keys 800 to 804 read scalar event bytes, always in the range 0 to 255.
            m_fGetValue.Add(801, new GetValInt(GetValREx4EAlmBuzzNv3));
            m_fGetValue.Add(802, new GetValInt(GetValREx4EAlmAutoResetNv3));
            m_fGetValue.Add(803, new GetValInt(GetValREx4EAlmMessageNv3));

            m_fGetValue.Add(804, new GetValInt(GetValREx4EMainMoniSpotNv3));

            // ローカル警報
            m_fGetValue.Add(805, new GetValInt(GetValREx4TrmAlmAlmModeNv3));
            // Keys 805 to 811 read the local alarm group; 810 and 811 read two members of one
            // cell.
            m_fGetValue.Add(806, new GetValInt(GetValREx4TrmAlmToukeiModeNv3));
            m_fGetValue.Add(807, new GetValInt(GetValREx4TrmAlmLogWriteNv3));
            m_fGetValue.Add(808, new GetValInt_Idx(GetValREx4TrmAlmAlmNoAlmOutNv3));
            m_fGetValue.Add(809, new GetValInt_Idx(GetValREx4TrmAlmAlmNoAlmInNv3));
            m_fGetValue.Add(810, new GetValInt_dIdx(GetValREx4TrmAlmAlmNoCamRecNv3));
            m_fGetValue.Add(811, new GetValInt_dIdx(GetValREx4TrmAlmAlmNoCamPresetNv3));

            // 重要警報
            m_fGetValue.Add(812, new GetValInt(GetValREx4SiteAlmAlmModeNv3));
            // Keys 812 to 818 read the site alarm group.
            m_fGetValue.Add(813, new GetValInt(GetValREx4SiteAlmToukeiModeNv3));
            m_fGetValue.Add(814, new GetValInt(GetValREx4SiteAlmLogWriteNv3));
            m_fGetValue.Add(815, new GetValInt_Idx(GetValREx4SiteAlmAlmNoAlmOutNv3));
            m_fGetValue.Add(816, new GetValInt_Idx(GetValREx4SiteAlmAlmNoAlmInNv3));
            m_fGetValue.Add(817, new GetValInt_dIdx(GetValREx4SiteAlmAlmNoCamRecNv3));
            m_fGetValue.Add(818, new GetValInt_dIdx(GetValREx4SiteAlmAlmNoCamPresetNv3));

            // 管理カメラ警報
            m_fGetValue.Add(819, new GetValInt(GetValREx4CmdAlmAlmModeNv3));
            // Keys 819 to 825 read the command alarm group, whose first indices reach 127.
            m_fGetValue.Add(820, new GetValInt(GetValREx4CmdAlmToukeiModeNv3));
            m_fGetValue.Add(821, new GetValInt(GetValREx4CmdAlmLogWriteNv3));
            m_fGetValue.Add(822, new GetValInt_Idx(GetValREx4CmdAlmAlmNoAlmOutNv3));
            m_fGetValue.Add(823, new GetValInt_Idx(GetValREx4CmdAlmAlmNoAlmInNv3));
            m_fGetValue.Add(824, new GetValInt_dIdx(GetValREx4CmdAlmAlmNoCamRecNv3));
            m_fGetValue.Add(825, new GetValInt_dIdx(GetValREx4CmdAlmAlmNoCamPresetNv3));

            // 顔検知アラーム
            m_fGetValue.Add(826, new GetValInt(GetValREx4FaceAlmAlmModeNv3));
            m_fGetValue.Add(827, new GetValInt(GetValREx4FaceAlmAlmModeNv3));   // 意図的に2
            // Keys 828 to 833 read the remaining face alarm members after the doubled mode key.
            m_fGetValue.Add(828, new GetValInt(GetValREx4FaceAlmToukeiModeNv3));
            m_fGetValue.Add(829, new GetValInt(GetValREx4FaceAlmLogWriteNv3));
            m_fGetValue.Add(830, new GetValInt_Idx(GetValREx4FaceAlmAlmNoAlmOutNv3));
            m_fGetValue.Add(831, new GetValInt_Idx(GetValREx4FaceAlmAlmNoAlmInNv3));
            m_fGetValue.Add(832, new GetValInt_dIdx(GetValREx4FaceAlmAlmNoCamRecNv3));
            m_fGetValue.Add(833, new GetValInt_dIdx(GetValREx4FaceAlmAlmNoCamPresetNv3));

            // イベント共通
            m_fGetValue.Add(834, new GetValInt(GetValREx4EvntCommRecModeNv3));
            // Key 836 returns the full ushort port value, 0 to 65535.
            m_fGetValue.Add(835, new GetValInt(GetValREx4EvntCommAlmHoldNv3));
            m_fGetValue.Add(836, new GetValInt(GetValREx4EvntCommSiteAlmPortNv3));

            // BB-SR264PE対応
            m_fGetValue.Add(837, new GetValInt(GetValDSP4K4kHdmiNv3));
            // Keys 837 and 838 read the last two bytes.
            m_fGetValue.Add(838, new GetValInt(GetValDSP4KHiTransNv3));
        }

        /// <summary>
        /// 選択肢取得用テーブル作成
        /// </summary>
        protected override void CreateGetOptionTable()
        {
            // Every option entry here uses GetOptNone, whose providers take only a ref int array
            // and no index. One choice list therefore serves every index of a key; for example,
            // key 796 offers the same choices for all 32 cameras.
            base.CreateGetOptionTable();

            // Keys 775 and 776 get choice lists although they index four-entry arrays; the list is
            // the same for each of the four.
            m_fGetOption.Add(775, new GetOptNone(GetOptRESAPosttimeNv3));  // アフタータイム
            m_fGetOption.Add(776, new GetOptNone(GetOptRESAPreTimetNv3));  // プレタイム
            // This is the only option provider overridden in this class, and it returns the values
            // 0 to 3.
            m_fGetOption.Add(799, new GetOptNone(GetOptRECEvtSchAdvRecCamScheduleNv3));     // ｶﾒﾗ単位の詳細設定（ｽｹｼﾞｭｰﾙ）
            // Keys 785 and 786 are event-table members that take three indices, yet they get one
            // shared list.
            m_fGetOption.Add(785, new GetOptNone(GetOptRESATimeEvtTblAlmMailSendNv3));     // 警報メール送信
            m_fGetOption.Add(786, new GetOptNone(GetOptRESATimeEvtTblPANPSendNv3));     // 警報ﾊﾟﾝﾊﾟﾝ送信
            m_fGetOption.Add(796, new GetOptNone(GetOptRECEvtSchAdvRecCamAudioNv3));        // ｶﾒﾗ単位の詳細設定（音声ｼｭｰﾙ）
            m_fGetOption.Add(800, new GetOptNone(GetOptRECEvtEvntAlmOutTimeNv3));           // ={ "3秒", "10秒", "リセットまで" }
            m_fGetOption.Add(801, new GetOptNone(GetOptRECEvtEvntAlmBuzzNv3));              // ={ "5秒", "10秒", "リセットまで", "停止しない"}
            m_fGetOption.Add(802, new GetOptNone(GetOptRECEvtEvntAlmAutoResetNv3));         // ={ "使用する", "使用しない" }
            m_fGetOption.Add(803, new GetOptNone(GetOptRECEvtEvntAlmMessageNv3));           // ={ "リセット時に消去", "リセット後も残す" }
            m_fGetOption.Add(805, new GetOptNone(GetOptRECEvtTrmAlmAlmModeNv3));            // ={ "表示する", "表示しない" }
            m_fGetOption.Add(807, new GetOptNone(GetOptRECEvtTrmAlmLogWriteNv3));           // ={ "書き込む", "書き込まない" }

            // ="警報出力無し", "1", "2", "3", "4"
            m_fGetOption.Add(808, new GetOptNone(GetOptRECEvtTrmAlmAlmNoAlmOutNv3));
            // Key 809 has an option entry here. The matching in-array keys of the site, command
            // and face groups (816, 823, 831) have none in this method.
            m_fGetOption.Add(809, new GetOptNone(GetOptRECEvtTrmAlmAlmNoAlmInNv3));

            // Key 810 (RecOnOff) has a choice list; its partner 811 (Preset) has none here and
            // instead gets text-property key 858.
            m_fGetOption.Add(810, new GetOptNone(GetOptRECEvtTrmAlmAlmNoCamRecNv3));        // ={ "カメラ", "1", "2", "3", "4" }

            // Key 812 opens the site alarm options, mirroring 805 and 807.
            m_fGetOption.Add(812, new GetOptNone(GetOptRECEvtSiteAlmAlmModeNv3));           // ={ "表示する", "表示しない" }
            m_fGetOption.Add(814, new GetOptNone(GetOptRECEvtSiteAlmLogWriteNv3));          // ={ "書き込む", "書き込まない" }

            // ="警報出力無し", "1", "2", "3", "4"
            m_fGetOption.Add(815, new GetOptNone(GetOptRECEvtSiteAlmAlmNoAlmOutNv3));

            m_fGetOption.Add(817, new GetOptNone(GetOptRECEvtSiteAlmAlmNoCamRecNv3));       // ={ "カメラ", "1", "2", "3", "4" }

            // Key 819 opens the command alarm options, mirroring the local and site groups.
            m_fGetOption.Add(819, new GetOptNone(GetOptRECEvtCmdAlmAlmModeNv3));            // ={ "表示する", "表示しない" }
            m_fGetOption.Add(821, new GetOptNone(GetOptRECEvtCmdAlmLogWriteNv3));           // ={ "書き込む", "書き込まない" }

            // ="警報出力無し", "1", "2", "3", "4"
            m_fGetOption.Add(822, new GetOptNone(GetOptRECEvtCmdAlmAlmNoAlmOutNv3));

            m_fGetOption.Add(824, new GetOptNone(GetOptRECEvtCmdAlmAlmNoCamRecNv3));        // ={ "カメラ", "1", "2", "3", "4" }

            // The event-common options are registered before the face group, so key order in this
            // method is not ascending.
            m_fGetOption.Add(834, new GetOptNone(GetOptRECEvtEvntCommRecModeNv3));          // ={ "Continue","Pre-event"}
            m_fGetOption.Add(835, new GetOptNone(GetOptRECEvtEvntCommAlmHoldNv3));          // ={ "拡張Ａ", "キャンセル"}

            m_fGetOption.Add(826, new GetOptNone(GetOptRECEvtFaceAlmAlmModeNv3));           // ={ "表示する", "表示しない" }
            // Key 827 uses the same provider as 826, just as it shares the setter and getter.
            m_fGetOption.Add(827, new GetOptNone(GetOptRECEvtFaceAlmAlmModeNv3));           // ={ "表示する", "表示しない" }
            m_fGetOption.Add(829, new GetOptNone(GetOptRECEvtFaceAlmLogWriteNv3));          // ={ "書き込む", "書き込まない" }

            // ="警報出力無し", "1", "2", "3", "4"
            m_fGetOption.Add(830, new GetOptNone(GetOptRECEvtFaceAlmAlmNoAlmOutNv3));
        }

        /// <summary>
        /// 値チェック用テーブル作成
        /// </summary>
        protected override void CreateCheckValueTable()
        {
            // The base call comes first, and this class then adds its value checks.
            base.CreateCheckValueTable();

            // イベントS共通
            m_fChkValue.Add(836, new ChkValString(ChkValRECEvtEvntCommSiteAlmPortNv3));

            // ChkValCommons is shared by 21 keys here. They are a subset of the option keys: 775,
            // 776, 785, 786, 796, 799, 829 and 830 have options but no check in this method.
            m_fChkValue.Add(800, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(801, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(802, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(803, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(805, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(807, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(808, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(809, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(810, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(812, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(814, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(815, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(817, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(819, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(821, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(822, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(824, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(834, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(835, new ChkValIntEx(ChkValCommons));

            // Keys 826 and 827 both get the common check, in line with their shared setter and
            // getter.
            m_fChkValue.Add(826, new ChkValIntEx(ChkValCommons));
            m_fChkValue.Add(827, new ChkValIntEx(ChkValCommons));
        }

        /// <summary>
        /// テキストプロパティ取得用テーブル作成
        /// </summary>
        protected override void CreateGetTextPropTable()
        {
            // The base call comes first. Key 836 is then registered with a text-property provider,
            // matching its string checker, while its setter and getter move the value as an int.
            base.CreateGetTextPropTable();

            // イベントS共通
            m_fGetTxtProp.Add(836, new GetTextProp(GetTxtPropRECEvtEvntCommSiteAlmPortNv3));  // 拡張A

            // Keys 858 to 860 appear only in this table in this class; no setter, getter or option
            // is registered under them here.
            m_fGetTxtProp.Add(858, new GetTextProp(GetTxtPropRECEvtTrmAlmAlmNoCamPresetDispNv3));   // ローカル警報アラーム番号カメラプリセット
            m_fGetTxtProp.Add(859, new GetTextProp(GetTxtPropRECEvtSiteAlmAlmNoCamPresetDispNv3));   // 重要警報アラーム番号カメラプリセット
            m_fGetTxtProp.Add(860, new GetTextProp(GetTxtPropRECEvtCmdAlmAlmNoCamPresetNv3Disp));    // 管理カメラアラーム番号カメラプリセット
        }
        #endregion

        #region protected method

        #region SetValue

        /// <summary>
        /// Each setter writes one element and returns 0 without range checks. The (byte) cast in
        /// the default unchecked context keeps the low 8 bits, so 260 is stored as 4 and −1 as 255.
        /// </summary>
        protected virtual int SetValREx4SQDateLayoutNv3(int index, int value)
        {
            m_bNv3REx4SQDateLayout[index] = (byte)value;
            return (0);
        }

        /// <summary>
        /// The index selects one of the three schedule slots. Index 3 raises
        /// IndexOutOfRangeException instead of returning a nonzero code.
        /// </summary>
        protected virtual int SetValREx4SQDiskSaveNv3(int index, int value)
        {
            m_sNv3REx4SQSchTbl[index].DiskSave = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SQAlmMailSendNv3(int index, int value)
        {
            m_sNv3REx4SQSchTbl[index].AlmMail = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SQPANPSendNv3(int index, int value)
        {
            m_sNv3REx4SQSchTbl[index].PANPSend = (byte)value;
            return (0);
        }

        /// <summary>
        /// Hours and minutes are stored as given after narrowing, so 25 or 61 are kept unchanged.
        /// </summary>
        protected virtual int SetValREx4SQStHourNv3(int index, int value)
        {
            m_sNv3REx4SQSchTbl[index].StartHour = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SQStMinNv3(int index, int value)
        {
            m_sNv3REx4SQSchTbl[index].StartMin = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SQEnHourNv3(int index, int value)
        {
            m_sNv3REx4SQSchTbl[index].StopHour = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SQEnMinNv3(int index, int value)
        {
            m_sNv3REx4SQSchTbl[index].StopMin = (byte)value;
            return (0);
        }

        /// <summary>
        /// Two indices select a cell of the 4-by-7 grid; the first must be below 4 and the second
        /// below 7.
        /// </summary>
        protected virtual int SetValREx4SADateLayoutNv3(int index, int index2, int value)
        {
            m_bNv3REx4ASDateLayout[index, index2] = (byte)value;
            return (0);
        }

        /// <summary>
        /// Indices 0 to 3 are valid for both the post-time array and the pre-time array below.
        /// </summary>
        protected virtual int SetValREx4SAPosttimeNv3(int index, int value)
        {
            m_bNv3REx4ASPostTime[index] = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SAPreTimetNv3(int index, int value)
        {
            m_bNv3REx4ASPreTime[index] = (byte)value;
            return (0);
        }

        /// <summary>
        /// Three indices select one of the 24 cells, and only the DiskSave member of that cell
        /// changes.
        /// </summary>
        protected virtual int SetValREx4SATimeSchTblDiskSaveNv3(int index, int index2, int index3, int value)
        {
            m_sNv3REx4ASSchTimeTbl[index, index2, index3].DiskSave = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SATimeSchTblAlmMailSendNv3(int index, int index2, int index3, int value)
        {
            m_sNv3REx4ASSchTimeTbl[index, index2, index3].AlmMail = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SATimeSchTblPANPSendNv3(int index, int index2, int index3, int value)
        {
            m_sNv3REx4ASSchTimeTbl[index, index2, index3].PANPSend = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SATimeSchTblStHourNv3(int index, int index2, int index3, int value)
        {
            m_sNv3REx4ASSchTimeTbl[index, index2, index3].StartHour = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SATimeSchTblStMinNv3(int index, int index2, int index3, int value)
        {
            m_sNv3REx4ASSchTimeTbl[index, index2, index3].StartMin = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SATimeSchTblEnHourNv3(int index, int index2, int index3, int value)
        {
            m_sNv3REx4ASSchTimeTbl[index, index2, index3].StopHour = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SATimeSchTblEnMinNv3(int index, int index2, int index3, int value)
        {
            m_sNv3REx4ASSchTimeTbl[index, index2, index3].StopMin = (byte)value;
            return (0);
        }

        /// <summary>
        /// These setters mirror the schedule-table setters above but write m_sNv3REx4ASEvntTbl, so
        /// they leave schedule cells unchanged.
        /// </summary>
        protected virtual int SetValREx4SATimeEvtTblDiskSaveNv3(int index, int index2, int index3, int value)
        {
            m_sNv3REx4ASEvntTbl[index, index2, index3].DiskSave = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SATimeEvtTblAlmMailSendNv3(int index, int index2, int index3, int value)
        {
            m_sNv3REx4ASEvntTbl[index, index2, index3].AlmMail = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SATimeEvtTblPANPSendNv3(int index, int index2, int index3, int value)
        {
            m_sNv3REx4ASEvntTbl[index, index2, index3].PANPSend = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SATimeEvtTblStHourNv3(int index, int index2, int index3, int value)
        {
            m_sNv3REx4ASEvntTbl[index, index2, index3].StartHour = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SATimeEvtTblStMinNv3(int index, int index2, int index3, int value)
        {
            m_sNv3REx4ASEvntTbl[index, index2, index3].StartMin = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SATimeEvtTblEnHourNv3(int index, int index2, int index3, int value)
        {
            m_sNv3REx4ASEvntTbl[index, index2, index3].StopHour = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SATimeEvtTblEnMinNv3(int index, int index2, int index3, int value)
        {
            m_sNv3REx4ASEvntTbl[index, index2, index3].StopMin = (byte)value;
            return (0);
        }

        /// <summary>
        /// The ushort cast keeps the low 16 bits: 70000 becomes 4464, and −1 becomes 65535.
        /// </summary>
        protected virtual int SetValREx4SQRRateNv3(int value)
        {
            m_wNv3REx4SQRRate = (ushort)value;
            return (0);
        }

        /// <summary>
        /// This is a byte field, unlike the rate above, so 256 wraps to 0.
        /// </summary>
        protected virtual int SetValREx4SQRRateQualityNv3(int value)
        {
            m_bNv3REx4SQRQuality = (byte)value;
            return (0);
        }

        /// <summary>
        /// The per-camera rate keeps 16 bits; the sibling per-camera setters below keep 8.
        /// </summary>
        protected virtual int SetValREx4SARCamRateNv3(int index, int value)
        {
            m_wNv3REx4SARCamRate[index] = (ushort)value;
            return (0);
        }

        /// <summary>
        /// The index is a camera slot from 0 to 31 in all these per-camera byte setters.
        /// </summary>
        protected virtual int SetValREx4SARCamResolveNv3(int index, int value)
        {
            m_bNv3REx4SARCamResolve[index] = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SARCamQualityNv3(int index, int value)
        {
            m_bNv3REx4SARCamQuality[index] = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SARCamAudioNv3(int index, int value)
        {
            m_bNv3REx4SARCamAudio[index] = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SARCamSchRecNv3(int index, int value)
        {
            m_bNv3REx4SARCamSchRec[index] = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SARCamDiskSaveNv3(int index, int value)
        {
            m_bNv3REx4SARCamDiskSave[index] = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SARCamScheduleNv3(int index, int value)
        {
            m_bNv3REx4SARCamSchedule[index] = (byte)value;
            return (0);
        }

        /// <summary>
        /// Scalar event setters take only the value and overwrite the single byte.
        /// </summary>
        protected virtual int SetValREx4EAlmOutTimeNv3(int value)
        {
            m_bNv3REx4EAlmOutTime = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4EAlmBuzzNv3(int value)
        {
            m_bNv3REx4EAlmBuzz = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4EAlmAutoResetNv3(int value)
        {
            m_bNv3REx4EAlmAutoReset = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4EAlmMessageNv3(int value)
        {
            m_bNv3REx4EAlmMessage = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4EMainMoniSpotNv3(int value)
        {
            m_bNv3REx4EMainMoniSpot = (byte)value;
            return (0);
        }

        /// <summary>
        /// The local-alarm scalar setters start here; the site, command and face groups repeat the
        /// same pattern on their own fields.
        /// </summary>
        protected virtual int SetValREx4TrmAlmAlmModeNv3(int value)
        {
            m_bNv3REx4TermAlmAlmMode = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4TrmAlmToukeiModeNv3(int value)
        {
            m_bNv3REx4TermAlmToukeiMode = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4TrmAlmLogWriteNv3(int value)
        {
            m_bNv3REx4TermAlmLog = (byte)value;
            return (0);
        }

        /// <summary>
        /// Index 0 to 31; the command-group counterpart accepts up to 127.
        /// </summary>
        protected virtual int SetValREx4TrmAlmAlmNoAlmOutNv3(int index, int value)
        {
            m_bNv3REx4TermAlmAlmNoAlmOut[index] = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4TrmAlmAlmNoAlmInNv3(int index, int value)
        {
            m_bNv3REx4TermAlmAlmNoAlmIn[index] = (byte)value;
            return (0);
        }

        /// <summary>
        /// Writes only RecOnOff of cell [index, index2]. Preset in the same cell is changed only by
        /// the Preset setter below, which stores a ushort.
        /// </summary>
        protected virtual int SetValREx4TrmAlmAlmNoCamRecNv3(int index, int index2, int value)
        {
            m_sNv3REx4TermAlmAlmNoCam[index, index2].RecOnOff = (byte)value;
            return (0);
        }

        /// <summary>
        /// Preset is stored as ushort, so values up to 65535 survive; 65536 becomes 0.
        /// </summary>
        protected virtual int SetValREx4TrmAlmAlmNoCamPresetNv3(int index, int index2, int value)
        {
            m_sNv3REx4TermAlmAlmNoCam[index, index2].Preset = (ushort)value;
            return (0);
        }

        protected virtual int SetValREx4SiteAlmAlmModeNv3(int value)
        {
            m_bNv3REx4SiteAlmAlmMode = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SiteAlmToukeiModeNv3(int value)
        {
            m_bNv3REx4SiteAlmToukeiMode = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SiteAlmLogWriteNv3(int value)
        {
            m_bNv3REx4SiteAlmLog = (byte)value;
            return (0);
        }

        /// <summary>
        /// Site-alarm arrays are sized 32, like the local group.
        /// </summary>
        protected virtual int SetValREx4SiteAlmAlmNoAlmOutNv3(int index, int value)
        {
            m_bNv3REx4SiteAlmAlmNoAlmOut[index] = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SiteAlmAlmNoAlmInNv3(int index, int value)
        {
            m_bNv3REx4SiteAlmAlmNoAlmIn[index] = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SiteAlmAlmNoCamRecNv3(int index, int index2, int value)
        {
            m_sNv3REx4SiteAlmAlmNoCam[index, index2].RecOnOff = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4SiteAlmAlmNoCamPresetNv3(int index, int index2, int value)
        {
            m_sNv3REx4SiteAlmAlmNoCam[index, index2].Preset = (ushort)value;
            return (0);
        }

        protected virtual int SetValREx4CmdAlmAlmModeNv3(int value)
        {
            m_bNv3REx4CmdAlmAlmMode = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4CmdAlmToukeiModeNv3(int value)
        {
            m_bNv3REx4CmdAlmToukeiMode = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4CmdAlmLogWriteNv3(int value)
        {
            m_bNv3REx4CmdAlmLog = (byte)value;
            return (0);
        }

        /// <summary>
        /// The first index here may reach 127 because the command arrays have 128 entries.
        /// </summary>
        protected virtual int SetValREx4CmdAlmAlmNoAlmOutNv3(int index, int value)
        {
            m_bNv3REx4CmdAlmAlmNoAlmOut[index] = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4CmdAlmAlmNoAlmInNv3(int index, int value)
        {
            m_bNv3REx4CmdAlmAlmNoAlmIn[index] = (byte)value;
            return (0);
        }

        /// <summary>
        /// The command camera table is 128 by 32, so index ranges from 0 to 127 and index2 from 0
        /// to 31.
        /// </summary>
        protected virtual int SetValREx4CmdAlmAlmNoCamRecNv3(int index, int index2, int value)
        {
            m_sNv3REx4CmdAlmAlmNoCam[index, index2].RecOnOff = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4CmdAlmAlmNoCamPresetNv3(int index, int index2, int value)
        {
            m_sNv3REx4CmdAlmAlmNoCam[index, index2].Preset = (ushort)value;
            return (0);
        }

        /// <summary>
        /// This setter is bound under both key 826 and key 827.
        /// </summary>
        protected virtual int SetValREx4FaceAlmAlmModeNv3(int value)
        {
            m_bNv3REx4FaceAlmAlmMode = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4FaceAlmToukeiModeNv3(int value)
        {
            m_bNv3REx4FaceAlmToukeiMode = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4FaceAlmLogWriteNv3(int value)
        {
            m_bNv3REx4FaceAlmLog = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4FaceAlmAlmNoAlmOutNv3(int index, int value)
        {
            m_bNv3REx4FaceAlmAlmNoAlmOut[index] = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4FaceAlmAlmNoAlmInNv3(int index, int value)
        {
            m_bNv3REx4FaceAlmAlmNoAlmIn[index] = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4FaceAlmAlmNoCamRecNv3(int index, int index2, int value)
        {
            m_sNv3REx4FaceAlmAlmNoCam[index, index2].RecOnOff = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4FaceAlmAlmNoCamPresetNv3(int index, int index2, int value)
        {
            m_sNv3REx4FaceAlmAlmNoCam[index, index2].Preset = (ushort)value;
            return (0);
        }

        /// <summary>
        /// The event-common setters write single fields, bytes for the record mode and hold.
        /// </summary>
        protected virtual int SetValREx4EvntCommRecModeNv3(int value)
        {
            m_bNv3REx4EvtCommRecMode = (byte)value;
            return (0);
        }

        protected virtual int SetValREx4EvntCommAlmHoldNv3(int value)
        {
            m_bNv3REx4EvtCommAlmHold = (byte)value;
            return (0);
        }

        /// <summary>
        /// Narrows to ushort; the field can hold any port number from 0 to 65535.
        /// </summary>
        protected virtual int SetValREx4EvntCommSiteAlmPortNv3(int value)
        {
            m_bNv3REx4EvtCommSiteAlmPort = (ushort)value;
            return (0);
        }

        /// <summary>
        /// The two setters for keys 837 and 838 write plain bytes with the same narrowing as the
        /// rest.
        /// </summary>
        protected virtual int SetValDSP4K4kHdmiNv3(int value)
        {
            m_bNv3DSP4K4KHDMI = (byte)value;
            return (0);
        }

        protected virtual int SetValDSP4KHiTransNv3(int value)
        {
            m_bNv3DSP4KHiTrans = (byte)value;
            return (0);
        }
        #endregion

        #region GetValue

        /// <summary>
        /// Each getter copies the stored value into the ref parameter and returns 0. Bytes widen
        /// without sign, so a byte written as −1 reads back as 255, not −1.
        /// </summary>
        protected virtual int GetValREx4SQDateLayoutNv3(int index, ref int value)
        {
            value = m_bNv3REx4SQDateLayout[index];
            return (0);
        }

        /// <summary>
        /// Reads one member of a schedule slot; index 3 or above raises IndexOutOfRangeException.
        /// </summary>
        protected virtual int GetValREx4SQDiskSaveNv3(int index, ref int value)
        {
            value = m_sNv3REx4SQSchTbl[index].DiskSave;
            return (0);
        }

        protected virtual int GetValREx4SQAlmMailSendNv3(int index, ref int value)
        {
            value = m_sNv3REx4SQSchTbl[index].AlmMail;
            return (0);
        }

        protected virtual int GetValREx4SQPANPSendNv3(int index, ref int value)
        {
            value = m_sNv3REx4SQSchTbl[index].PANPSend;
            return (0);
        }

        protected virtual int GetValREx4SQStHourNv3(int index, ref int value)
        {
            value = m_sNv3REx4SQSchTbl[index].StartHour;
            return (0);
        }

        protected virtual int GetValREx4SQStMinNv3(int index, ref int value)
        {
            value = m_sNv3REx4SQSchTbl[index].StartMin;
            return (0);
        }

        protected virtual int GetValREx4SQEnHourNv3(int index, ref int value)
        {
            value = m_sNv3REx4SQSchTbl[index].StopHour;
            return (0);
        }

        protected virtual int GetValREx4SQEnMinNv3(int index, ref int value)
        {
            value = m_sNv3REx4SQSchTbl[index].StopMin;
            return (0);
        }

        /// <summary>
        /// The two indices have the same limits as the grid setter: below 4 and below 7.
        /// </summary>
        protected virtual int GetValREx4SADateLayoutNv3(int index, int index2, ref int value)
        {
            value = m_bNv3REx4ASDateLayout[index, index2];
            return (0);
        }

        protected virtual int GetValREx4SAPosttimeNv3(int index, ref int value)
        {
            value = m_bNv3REx4ASPostTime[index];
            return (0);
        }

        protected virtual int GetValREx4SAPreTimetNv3(int index, ref int value)
        {
            value = m_bNv3REx4ASPreTime[index];
            return (0);
        }

        /// <summary>
        /// Three indices read one of the 24 filled cells of the schedule table.
        /// </summary>
        protected virtual int GetValREx4SATimeSchTblDiskSaveNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REx4ASSchTimeTbl[index, index2, index3].DiskSave;
            return (0);
        }

        protected virtual int GetValREx4SATimeSchTblAlmMailSendNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REx4ASSchTimeTbl[index, index2, index3].AlmMail;
            return (0);
        }

        protected virtual int GetValREx4SATimeSchTblPANPSendNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REx4ASSchTimeTbl[index, index2, index3].PANPSend;
            return (0);
        }

        protected virtual int GetValREx4SATimeSchTblStHourNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REx4ASSchTimeTbl[index, index2, index3].StartHour;
            return (0);
        }

        protected virtual int GetValREx4SATimeSchTblStMinNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REx4ASSchTimeTbl[index, index2, index3].StartMin;
            return (0);
        }

        protected virtual int GetValREx4SATimeSchTblEnHourNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REx4ASSchTimeTbl[index, index2, index3].StopHour;
            return (0);
        }

        protected virtual int GetValREx4SATimeSchTblEnMinNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REx4ASSchTimeTbl[index, index2, index3].StopMin;
            return (0);
        }

        /// <summary>
        /// The event-table getters read m_sNv3REx4ASEvntTbl, which is independent of the schedule
        /// table.
        /// </summary>
        protected virtual int GetValREx4SATimeEvtTblDiskSaveNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REx4ASEvntTbl[index, index2, index3].DiskSave;
            return (0);
        }

        protected virtual int GetValREx4SATimeEvtTblAlmMailSendNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REx4ASEvntTbl[index, index2, index3].AlmMail;
            return (0);
        }

        protected virtual int GetValREx4SATimeEvtTblPANPSendNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REx4ASEvntTbl[index, index2, index3].PANPSend;
            return (0);
        }

        protected virtual int GetValREx4SATimeEvtTblStHourNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REx4ASEvntTbl[index, index2, index3].StartHour;
            return (0);
        }

        protected virtual int GetValREx4SATimeEvtTblStMinNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REx4ASEvntTbl[index, index2, index3].StartMin;
            return (0);
        }

        protected virtual int GetValREx4SATimeEvtTblEnHourNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REx4ASEvntTbl[index, index2, index3].StopHour;
            return (0);
        }

        protected virtual int GetValREx4SATimeEvtTblEnMinNv3(int index, int index2, int index3, ref int value)
        {
            value = m_sNv3REx4ASEvntTbl[index, index2, index3].StopMin;
            return (0);
        }

        /// <summary>
        /// The rate comes back as the full ushort value, so 4464 is returned for an earlier write
        /// of 70000.
        /// </summary>
        protected virtual int GetValREx4SQRRateNv3(ref int value)
        {
            value = m_wNv3REx4SQRRate;
            return (0);
        }

        protected virtual int GetValREx4SQRRateQualityNv3(ref int value)
        {
            value = m_bNv3REx4SQRQuality;
            return (0);
        }

        /// <summary>
        /// Camera index 0 to 31 reads the per-camera rate as a ushort widened to int.
        /// </summary>
        protected virtual int GetValREx4SARCamRateNv3(int index, ref int value)
        {
            value = m_wNv3REx4SARCamRate[index];
            return (0);
        }

        protected virtual int GetValREx4SARCamResolveNv3(int index, ref int value)
        {
            value = m_bNv3REx4SARCamResolve[index];
            return (0);
        }

        protected virtual int GetValREx4SARCamQualityNv3(int index, ref int value)
        {
            value = m_bNv3REx4SARCamQuality[index];
            return (0);
        }

        protected virtual int GetValREx4SARCamAudioNv3(int index, ref int value)
        {
            value = m_bNv3REx4SARCamAudio[index];
            return (0);
        }

        protected virtual int GetValREx4SARCamSchRecNv3(int index, ref int value)
        {
            value = m_bNv3REx4SARCamSchRec[index];
            return (0);
        }

        protected virtual int GetValREx4SARCamDiskSaveNv3(int index, ref int value)
        {
            value = m_bNv3REx4SARCamDiskSave[index];
            return (0);
        }

        protected virtual int GetValREx4SARCamScheduleNv3(int index, ref int value)
        {
            value = m_bNv3REx4SARCamSchedule[index];
            return (0);
        }

        /// <summary>
        /// Scalar event getters return whatever byte the matching setter last stored, or 0 if the
        /// field was never set.
        /// </summary>
        protected virtual int GetValREx4EAlmOutTimeNv3(ref int value)
        {
            value = m_bNv3REx4EAlmOutTime;
            return (0);
        }

        protected virtual int GetValREx4EAlmBuzzNv3(ref int value)
        {
            value = m_bNv3REx4EAlmBuzz;
            return (0);
        }

        protected virtual int GetValREx4EAlmAutoResetNv3(ref int value)
        {
            value = m_bNv3REx4EAlmAutoReset;
            return (0);
        }

        protected virtual int GetValREx4EAlmMessageNv3(ref int value)
        {
            value = m_bNv3REx4EAlmMessage;
            return (0);
        }

        protected virtual int GetValREx4EMainMoniSpotNv3(ref int value)
        {
            value = m_bNv3REx4EMainMoniSpot;
            return (0);
        }

        /// <summary>
        /// Local-alarm scalar getters; the site, command and face groups below follow the same
        /// form.
        /// </summary>
        protected virtual int GetValREx4TrmAlmAlmModeNv3(ref int value)
        {
            value = m_bNv3REx4TermAlmAlmMode;
            return (0);
        }

        protected virtual int GetValREx4TrmAlmToukeiModeNv3(ref int value)
        {
            value = m_bNv3REx4TermAlmToukeiMode;
            return (0);
        }

        protected virtual int GetValREx4TrmAlmLogWriteNv3(ref int value)
        {
            value = m_bNv3REx4TermAlmLog;
            return (0);
        }

        protected virtual int GetValREx4TrmAlmAlmNoAlmOutNv3(int index, ref int value)
        {
            value = m_bNv3REx4TermAlmAlmNoAlmOut[index];
            return (0);
        }

        protected virtual int GetValREx4TrmAlmAlmNoAlmInNv3(int index, ref int value)
        {
            value = m_bNv3REx4TermAlmAlmNoAlmIn[index];
            return (0);
        }

        /// <summary>
        /// Reads RecOnOff of the cell chosen by two indices, the same cell the Preset getter below
        /// reads.
        /// </summary>
        protected virtual int GetValREx4TrmAlmAlmNoCamRecNv3(int index, int index2, ref int value)
        {
            value = m_sNv3REx4TermAlmAlmNoCam[index, index2].RecOnOff;
            return (0);
        }

        /// <summary>
        /// Preset is a ushort and is returned unchanged in an int.
        /// </summary>
        protected virtual int GetValREx4TrmAlmAlmNoCamPresetNv3(int index, int index2, ref int value)
        {
            value = m_sNv3REx4TermAlmAlmNoCam[index, index2].Preset;
            return (0);
        }

        /// <summary>
        /// The site-alarm getters read the site fields with the same shapes as the local group.
        /// </summary>
        protected virtual int GetValREx4SiteAlmAlmModeNv3(ref int value)
        {
            value = m_bNv3REx4SiteAlmAlmMode;
            return (0);
        }

        protected virtual int GetValREx4SiteAlmToukeiModeNv3(ref int value)
        {
            value = m_bNv3REx4SiteAlmToukeiMode;
            return (0);
        }

        protected virtual int GetValREx4SiteAlmLogWriteNv3(ref int value)
        {
            value = m_bNv3REx4SiteAlmLog;
            return (0);
        }

        protected virtual int GetValREx4SiteAlmAlmNoAlmOutNv3(int index, ref int value)
        {
            value = m_bNv3REx4SiteAlmAlmNoAlmOut[index];
            return (0);
        }

        protected virtual int GetValREx4SiteAlmAlmNoAlmInNv3(int index, ref int value)
        {
            value = m_bNv3REx4SiteAlmAlmNoAlmIn[index];
            return (0);
        }

        protected virtual int GetValREx4SiteAlmAlmNoCamRecNv3(int index, int index2, ref int value)
        {
            value = m_sNv3REx4SiteAlmAlmNoCam[index, index2].RecOnOff;
            return (0);
        }

        protected virtual int GetValREx4SiteAlmAlmNoCamPresetNv3(int index, int index2, ref int value)
        {
            value = m_sNv3REx4SiteAlmAlmNoCam[index, index2].Preset;
            return (0);
        }

        /// <summary>
        /// The command-alarm getters read the command fields.
        /// </summary>
        protected virtual int GetValREx4CmdAlmAlmModeNv3(ref int value)
        {
            value = m_bNv3REx4CmdAlmAlmMode;
            return (0);
        }

        protected virtual int GetValREx4CmdAlmToukeiModeNv3(ref int value)
        {
            value = m_bNv3REx4CmdAlmToukeiMode;
            return (0);
        }

        protected virtual int GetValREx4CmdAlmLogWriteNv3(ref int value)
        {
            value = m_bNv3REx4CmdAlmLog;
            return (0);
        }

        /// <summary>
        /// The index may reach 127 here because the command arrays hold 128 entries.
        /// </summary>
        protected virtual int GetValREx4CmdAlmAlmNoAlmOutNv3(int index, ref int value)
        {
            value = m_bNv3REx4CmdAlmAlmNoAlmOut[index];
            return (0);
        }

        protected virtual int GetValREx4CmdAlmAlmNoAlmInNv3(int index, ref int value)
        {
            value = m_bNv3REx4CmdAlmAlmNoAlmIn[index];
            return (0);
        }

        /// <summary>
        /// The first index ranges over 128 rows of the command camera table.
        /// </summary>
        protected virtual int GetValREx4CmdAlmAlmNoCamRecNv3(int index, int index2, ref int value)
        {
            value = m_sNv3REx4CmdAlmAlmNoCam[index, index2].RecOnOff;
            return (0);
        }

        protected virtual int GetValREx4CmdAlmAlmNoCamPresetNv3(int index, int index2, ref int value)
        {
            value = m_sNv3REx4CmdAlmAlmNoCam[index, index2].Preset;
            return (0);
        }

        /// <summary>
        /// This getter is registered under both key 826 and key 827, so both return the same byte.
        /// </summary>
        protected virtual int GetValREx4FaceAlmAlmModeNv3(ref int value)
        {
            value = m_bNv3REx4FaceAlmAlmMode;
            return (0);
        }

        protected virtual int GetValREx4FaceAlmToukeiModeNv3(ref int value)
        {
            value = m_bNv3REx4FaceAlmToukeiMode;
            return (0);
        }

        protected virtual int GetValREx4FaceAlmLogWriteNv3(ref int value)
        {
            value = m_bNv3REx4FaceAlmLog;
            return (0);
        }

        protected virtual int GetValREx4FaceAlmAlmNoAlmOutNv3(int index, ref int value)
        {
            value = m_bNv3REx4FaceAlmAlmNoAlmOut[index];
            return (0);
        }

        protected virtual int GetValREx4FaceAlmAlmNoAlmInNv3(int index, ref int value)
        {
            value = m_bNv3REx4FaceAlmAlmNoAlmIn[index];
            return (0);
        }

        protected virtual int GetValREx4FaceAlmAlmNoCamRecNv3(int index, int index2, ref int value)
        {
            value = m_sNv3REx4FaceAlmAlmNoCam[index, index2].RecOnOff;
            return (0);
        }

        protected virtual int GetValREx4FaceAlmAlmNoCamPresetNv3(int index, int index2, ref int value)
        {
            value = m_sNv3REx4FaceAlmAlmNoCam[index, index2].Preset;
            return (0);
        }

        /// <summary>
        /// The event-common getters return the record mode and hold as bytes.
        /// </summary>
        protected virtual int GetValREx4EvntCommRecModeNv3(ref int value)
        {
            value = m_bNv3REx4EvtCommRecMode;
            return (0);
        }

        protected virtual int GetValREx4EvntCommAlmHoldNv3(ref int value)
        {
            value = m_bNv3REx4EvtCommAlmHold;
            return (0);
        }

        /// <summary>
        /// Returns the stored ushort port, 0 to 65535.
        /// </summary>
        protected virtual int GetValREx4EvntCommSiteAlmPortNv3(ref int value)
        {
            value = m_bNv3REx4EvtCommSiteAlmPort;
            return (0);
        }

        /// <summary>
        /// The getters for keys 837 and 838 return the two bytes written by their setters.
        /// </summary>
        protected virtual int GetValDSP4K4kHdmiNv3(ref int value)
        {
            value = m_bNv3DSP4K4KHDMI;
            return (0);
        }

        protected virtual int GetValDSP4KHiTransNv3(ref int value)
        {
            value = m_bNv3DSP4KHiTrans;
            return (0);
        }
        #endregion

        #region GetOption

        /// <summary>
        /// ｶﾒﾗ単位の詳細設定（ｽｹｼﾞｭｰﾙ）
        /// </summary>
        /// <param name="propOptions">[out] 選択肢</param>
        /// <returns>0：成功、0以外：失敗</returns>
        protected override int GetOptRECEvtSchAdvRecCamScheduleNv3(ref int[] propOptions)
        {
            // Replaces the caller's array reference with a new four-element array on every call,
            // ignoring what was passed in. Changes a caller makes to the returned array are
            // therefore not seen by the next call. The values 0 to 3 are the keys of the string
            // table registered under 799.
            propOptions = new int[] { 0, 1, 2, 3 };

            // Always 0, the success code under this method's documented contract.
            return 0;
        }
        #endregion

        #endregion
    }
}
