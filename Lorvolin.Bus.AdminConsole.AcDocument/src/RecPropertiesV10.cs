/*
 * Holds recorder settings for 64 cameras, 16 schedules and their user and network tables, on top
 * of the RecPropertiesNd400 settings. The constructor sizes each array and fills the object arrays
 * with fresh elements, so later code can index any slot without a null check. AdjustRegCamSetting
 * keeps one camera channel's recording rates, audio and SD audio consistent after that channel's
 * registered camera is added, removed or changed. AdjustSpDaySetting drops special days that point
 * at a schedule left with no time periods. CreateCheckValueTable extends the base check tables
 * with a static port number list that is built once and shared by every instance.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    // クラス定義
    public partial class RecPropertiesV10 : RecPropertiesNd400
    {
        protected byte m_sysFrontLock;
        protected byte m_sysErrorTime;
        protected string m_sysFrontLockPass;
        /// <summary>
        /// One emergency recording setting per camera, 64 in all, indexed by the same channel
        /// number AdjustRegCamSetting receives.
        /// </summary>
        protected EmeRecordingExt2[] m_emeRecCam;
        protected AlarmSet[] m_eveCmdAlm;
        /// <summary>
        /// 16 by 16 table: the first index is the schedule number and the second is the slot passed
        /// to IsEmptySchTimePeriodTblDisp. AdjustRegCamSetting also uses its first dimension as the
        /// count of schedule rows in m_schRecCam.
        /// </summary>
        protected TimeTableEvt[,] m_schTimeTable;
        /// <summary>
        /// 16 schedule rows by 64 camera channels, so each schedule keeps its own rates and audio
        /// flags per camera.
        /// </summary>
        protected SchRecordingExt4[,] m_schRecCam;
        protected ushort m_srvMailSmtpPort;
        protected MailDestination[] m_srvMailToAddress;
        protected byte m_netPortFwMode;
        /// <summary>
        /// 64 entries, all zero after construction.
        /// </summary>
        protected ushort[] m_netPortFw;
        protected Nd4LevelPermitItem[] m_athLevel;
        protected byte m_mainEndNormalPartition;
        protected byte m_mainEndAlmPartition;
        protected byte m_mainEndCopyPartition;
        protected byte m_mainRestNormalPartition;
        protected byte m_mainRestAlmPartition;
        protected byte m_mainRestCopyPartition;
        protected byte m_mainHDDAutoDel;
        protected byte m_mainSafetyMode;
        /// <summary>
        /// The constructor leaves these four arrays and the hashtables below null.
        /// </summary>
        protected int[] m_optCamChannel;
        protected int[] m_optProgram;
        protected int[] m_optPriority;
        protected int[] m_optStartMoni;

        protected System.Collections.Hashtable m_tblCamAudio;
        protected System.Collections.Hashtable m_tblRateType1;
        protected System.Collections.Hashtable m_tblRateType2;
        protected System.Collections.Hashtable m_tblRateType3;
        protected System.Collections.Hashtable m_tblRateType4;
        protected System.Collections.Hashtable m_tblRateTypeLive;
        protected System.Collections.Hashtable m_tblRegCameras;     // <チャネル番号(0～), カメラ通信方式>
        protected System.Collections.Hashtable m_tblRegCamComp;     // <カメラ通信方式, <チャネル番号(0～), IPアドレス>>

        // ポート番号リスト（Mo :153341 CB-D561D対応）
        protected static System.Collections.ArrayList m_listPortNums = null;

        // コンストラクタ
        public RecPropertiesV10() : base()
        {
            // Each counter below drives exactly one of the allocation loops.
            int      k;
            int      l;
            int      m;
            int      n;
            int      o;
            int      p;
            int      q;
            int      r;
            int      s;
            int      u;
            int      w;
            int      y;
            int      z;
            int      ab;
            int      ac;
            int      ae;
            int      ag;
            int      ai;

            // Each element gets its own instance, so callers can set members on any of the 20
            // entries directly.
            m_sysSummerTimes = new SummerTime[20];
            for (k = 0; k < m_sysSummerTimes.Length; k++)
            {
                m_sysSummerTimes[k] = new SummerTime();
            }
            // 64 entries, one per camera channel 0 to 63, matching the second dimension of
            // m_schRecCam.
            m_emeRecCam = new EmeRecordingExt2[64];
            for (l = 0; l < m_emeRecCam.Length; l++)
            {
                m_emeRecCam[l] = new EmeRecordingExt2();
            }
            m_eveTrmAlm = new AlarmSet[32];
            for (m = 0; m < m_eveTrmAlm.Length; m++)
            {
                m_eveTrmAlm[m] = new AlarmSet();
            }
            m_eveSiteAlm = new AlarmSet[64];
            for (n = 0; n < m_eveSiteAlm.Length; n++)
            {
                m_eveSiteAlm[n] = new AlarmSet();
            }
            m_eveCmdAlm = new AlarmSet[64];
            for (o = 0; o < m_eveCmdAlm.Length; o++)
            {
                m_eveCmdAlm[o] = new AlarmSet();
            }
            // 256 separate TimeTableEvt objects; no element is shared between cells.
            m_schTimeTable = new TimeTableEvt[16, 16];
            for (p = 0;  p < m_schTimeTable.GetLength(0); p++)
            {
                for (q = 0; q < m_schTimeTable.GetLength(1); q++)
                {
                    m_schTimeTable[p, q] = new TimeTableEvt();
                }
            }
            // 16 rows to match the first dimension of m_schTimeTable, which the adjust methods use
            // as the row count when they walk this table.
            m_schRecCam = new SchRecordingExt4[16, 64];
            for (r = 0; r < m_schRecCam.GetLength(0); r++)
            {
                for (s = 0; s < m_schRecCam.GetLength(1); s++)
                {
                    m_schRecCam[r, s] = new SchRecordingExt4();
                }
            }
            // 30 special days; AdjustSpDaySetting scans all of them by their Date value.
            m_schSpDay = new SpecialDay[30];
            for (u = 0; u < m_schSpDay.Length; u++)
            {
                m_schSpDay[u] = new SpecialDay();
            }
            NetworkCameras = new NwCamera[64];
            for (w = 0; w < NetworkCameras.Length; w++)
            {
                NetworkCameras[w] = new NwCamera();
            }
            // Only the array is created, so its 16 titles stay null.
            m_camGroupTitle = new string[16];
            m_cam1Sequence = new Nw1Sequence[64];
            for (y = 0; y < m_cam1Sequence.Length; y++)
            {
                m_cam1Sequence[y] = new Nw1Sequence();
            }
            m_cam4Sequence = new Nw4Sequence[16];
            for (z = 0; z < m_cam4Sequence.Length; z++)
            {
                m_cam4Sequence[z] = new Nw4Sequence();
            }
            // Value array, so the 64 bytes start at zero with no per-element loop.
            m_srvFtpIntCam = new byte[64];
            m_srvMailToAddress = new MailDestination[4];
            for (ab = 0; ab < m_srvMailToAddress.Length; ab++)
            {
                m_srvMailToAddress[ab] = new MailDestination();
            }
            m_netV4Ip = new IPv4Address[3];
            for (ac = 0; ac < m_netV4Ip.Length; ac++)
            {
                m_netV4Ip[ac] = new IPv4Address();
            }
            m_netPanpAddress = new string[4];
            m_netPortFw = new ushort[64];
            m_athAdmin = new UserRegistUser();
            m_athAdmin.Init(64);    // 管理者の許可カメラ数は規定値で固定
            // 32 general users, each set up for 64 permitted cameras like the administrator above.
            m_athUser = new UserRegistUserExt[32];
            for (ae = 0; ae < m_athUser.Length; ae++)
            {
                m_athUser[ae] = new UserRegistUserExt();
                m_athUser[ae].Init(64); // 一般ユーザの許可カメラ数は規定値で固定
            }
            // 32 host users, likewise set up for 64 cameras each.
            m_athHost = new HostRegistUser[32];
            for (ag = 0; ag < m_athHost.Length; ag++)
            {
                m_athHost[ag] = new HostRegistUser();
                m_athHost[ag].Init(64); // ホストユーザの許可カメラ数は規定値で固定
            }
            // 4 permission levels, each a separate instance.
            m_athLevel = new Nd4LevelPermitItem[4];
            for (ai = 0; ai < m_athLevel.Length; ai++)
            {
                m_athLevel[ai] = new Nd4LevelPermitItem();
            }

            return;
        }
        /// <summary>
        /// index is the camera channel, 0 to 63, used as the column of m_schRecCam. The model codes
        /// are keys into m_tblCamModel and m_tblCamCompress; a code of 0 or an empty address means
        /// no camera is registered on that side. Every path returns 0.
        /// </summary>
        public override int AdjustRegCamSetting(int index, int newModelComp, string newAddr, int oldModelComp, string oldAddr)
        {
            bool isEnableNewAddr = true;
            bool isEnableOldAddr = true;
            int j;
            int k;
            int l;
            int m;
            int n;
            int o;
            int p;
            int q;
            int newModelType;
            int newCompType;
            int oldModelType;
            int oldCompType;
            int[] optComp = null;
            int[] optList = null;

            // 変更なければ抜ける
            if ((newModelComp == oldModelComp) && (newAddr == oldAddr))
            {
                // Same code and same address: nothing to adjust.
                return 0;
            }
            else if((newModelComp == oldModelComp) && (newAddr != oldAddr) &&
                (!String.IsNullOrEmpty(newAddr)) && (!String.IsNullOrEmpty(oldAddr)))
            {
                // Address-only change with the same code, e.g. code 5 on both sides with two
                // different non-empty addresses: the rates depend only on model and compression,
                // so nothing changes.
                return 0;
            }

            // 変更後/変更前の登録有無のフラグ設定
            if ((0 != newModelComp) && (!String.IsNullOrEmpty(newAddr)))
            {
                // A side counts as registered only with a non-zero code and a non-empty address;
                // code 5 with an empty address counts as unregistered.
                isEnableNewAddr = true;
            }
            else
            {
                isEnableNewAddr = false;
            }
            if ((0 != oldModelComp) && (!String.IsNullOrEmpty(oldAddr)))
            {
                isEnableOldAddr = true;
            }
            else
            {
                isEnableOldAddr = false;
            }

            // 型/圧縮方式情報取得
            newModelType = (int)(m_tblCamModel[newModelComp]);      // 必ず正常値で取得できる
            newCompType = (int)(m_tblCamCompress[newModelComp]);    // 必ず正常値で取得できる
            // The old code may be 0 or absent from the tables, so -1 marks "no previous type". It
            // never equals a real compression type, so the change branch below is skipped for it.
            oldModelType = -1;
            if (m_tblCamModel.ContainsKey(oldModelComp))
            {
                oldModelType = (int)(m_tblCamModel[oldModelComp]);
            }
            oldCompType = -1;
            if (m_tblCamCompress.ContainsKey(oldModelComp))
            {
                oldCompType = (int)(m_tblCamCompress[oldModelComp]);
            }

            // 機器の変更/削除/追加行い、変更前の情報を調整
            if (isEnableNewAddr && isEnableOldAddr)
            {
                // 変更：圧縮方式の変更がなければ機器型番の変更を確認
                if (newCompType != oldCompType)
                {
                    // Compression types appear here as 1, 8 and 2, named in the comments as MJPEG,
                    // H.264 and 3D. Pairs not listed, such as H.264 to MJPEG, leave the rates
                    // unchanged.
                    if ((1 == oldCompType) && (8 == newCompType))
                    {
                        // 圧縮方式：MJPEG→H.264（録画枚数が30～の場合は1に書き換え）
                        if (30000 == m_emeRecCam[index].RecRate)
                        {
                            // Only the exact value 30000 is rewritten; any other rate, e.g. 15000,
                            // is kept as it is.
                            m_emeRecCam[index].RecRate = 1000;
                        }
                        // The loop runs over the first dimension of m_schTimeTable, 16 rows, which
                        // matches the first dimension of m_schRecCam. index picks the camera
                        // column, 0 to 63.
                        for (j = 0; j < m_schTimeTable.GetLength(0); j++)
                        {
                            // Example: for schedule row 3 and channel 10, a LiveRate of 30000
                            // becomes 1000 and a LiveRate of 5000 stays 5000.
                            if (30000 == m_schRecCam[j, index].LiveRate)
                            {
                                m_schRecCam[j, index].LiveRate = 1000;
                            }
                            if (30000 == m_schRecCam[j, index].ManualRate)
                            {
                                m_schRecCam[j, index].ManualRate = 1000;
                            }
                            if (30000 == m_schRecCam[j, index].ScheduleRate)
                            {
                                m_schRecCam[j, index].ScheduleRate = 1000;
                            }
                            if (30000 == m_schRecCam[j, index].EventPreRate)
                            {
                                m_schRecCam[j, index].EventPreRate = 1000;
                            }
                            if (30000 == m_schRecCam[j, index].EventPostRate)
                            {
                                m_schRecCam[j, index].EventPostRate = 1000;
                            }
                        }
                    }
                    else if (((1 == oldCompType) && (2 == newCompType)) || ((8 == oldCompType) && (2 == newCompType)))
                    {
                        // 圧縮方式：MJPEG/H.264→3D（設定済みの録画枚数は書き換え、SD音声はクリアー）
                        if (0 != m_emeRecCam[index].RecRate)
                        {
                            // Only non-zero rates are rewritten, so a rate of 0 (not set) stays 0,
                            // while any set rate, e.g. 1000, becomes 40000.
                            m_emeRecCam[index].RecRate = 40000;
                        }
                        // SD memory audio is always cleared on a switch to 3D, in both the
                        // emergency setting and every schedule row.
                        if (0 != m_emeRecCam[index].SDMemRate)
                        {
                            m_emeRecCam[index].SDMemRate = 0;
                        }
                        for (k = 0; k < m_schTimeTable.GetLength(0); k++)
                        {
                            if (0 != m_schRecCam[k, index].LiveRate)
                            {
                                m_schRecCam[k, index].LiveRate = 40000;
                            }
                            if (0 != m_schRecCam[k, index].ManualRate)
                            {
                                m_schRecCam[k, index].ManualRate = 40000;
                            }
                            if (0 != m_schRecCam[k, index].ScheduleRate)
                            {
                                m_schRecCam[k, index].ScheduleRate = 40000;
                            }
                            if (0 != m_schRecCam[k, index].EventPreRate)
                            {
                                m_schRecCam[k, index].EventPreRate = 40000;
                            }
                            if (0 != m_schRecCam[k, index].EventPostRate)
                            {
                                m_schRecCam[k, index].EventPostRate = 40000;
                            }
                            if (0 != m_schRecCam[k, index].SDMemRate)
                            {
                                m_schRecCam[k, index].SDMemRate = 0;
                            }
                        }
                    }
                    else if ((2 == oldCompType) && ((1 == newCompType) || (8 == newCompType)))
                    {
                        // 圧縮方式：3D→MJPEG/H.264（設定済みの録画枚数は書き換え）
                        if (0 != m_emeRecCam[index].RecRate)
                        {
                            // Set rates, e.g. 40000, become 100 and zero rates stay 0. SD audio is
                            // left as it is in this direction, as are audio flags.
                            m_emeRecCam[index].RecRate = 100;
                        }
                        for (l = 0; l < m_schTimeTable.GetLength(0); l++)
                        {
                            if (0 != m_schRecCam[l, index].LiveRate)
                            {
                                m_schRecCam[l, index].LiveRate = 100;
                            }
                            if (0 != m_schRecCam[l, index].ManualRate)
                            {
                                m_schRecCam[l, index].ManualRate = 100;
                            }
                            if (0 != m_schRecCam[l, index].ScheduleRate)
                            {
                                m_schRecCam[l, index].ScheduleRate = 100;
                            }
                            if (0 != m_schRecCam[l, index].EventPreRate)
                            {
                                m_schRecCam[l, index].EventPreRate = 100;
                            }
                            if (0 != m_schRecCam[l, index].EventPostRate)
                            {
                                m_schRecCam[l, index].EventPostRate = 100;
                            }
                        }
                    }
                }
                else
                {
                    // 機器型番の変更がなければ何もしない
                    if (newModelType != oldModelType)
                    {
                        // 音声：クリアー
                        if ((0 != GetOption(144, newModelType, ref optComp)) || (1 == optComp.Length))
                        {
                            // The || short-circuits, so optComp is read only when GetOption
                            // returns 0. Audio is cleared when the call fails or returns a
                            // single-entry list for option 144.
                            m_emeRecCam[index].Audio = 0;
                            for (m = 0; m < m_schTimeTable.GetLength(0); m++)
                            {
                                m_schRecCam[m, index].LiveAudio = 0;
                                m_schRecCam[m, index].Audio = 0;
                            }
                        }
                        // SD音声：クリアー
                        if ((0 != GetOption(145, newModelType, newCompType, ref optList)) || (1 == optList.Length))
                        {
                            // Same test for option 145, with the compression type also passed; SD
                            // audio is cleared in the emergency setting and in every schedule row.
                            m_emeRecCam[index].SDMemRate = 0;
                            for (n = 0; n < m_schTimeTable.GetLength(0); n++)
                            {
                                m_schRecCam[n, index].SDMemRate = 0;
                            }
                        }
                    }
                }
            }
            else if(isEnableNewAddr && !isEnableOldAddr)
            {
                // 新規登録：ライブ/手動の録画枚数を圧縮方式に合わせて設定
                if ((1 == newCompType) || (8 == newCompType))
                {
                    // For a newly registered camera only the live and manual rates are set, in
                    // every schedule row. The emergency rate and the schedule and event rates stay
                    // as they were, and a compression type other than 1, 8 or 2 changes nothing.
                    for (p = 0; p < m_schTimeTable.GetLength(0); p++)
                    {
                        m_schRecCam[p, index].LiveRate = 100;
                        m_schRecCam[p, index].ManualRate = 100;
                    }
                }
                else if (2 == newCompType)
                {
                    for (q = 0; q < m_schTimeTable.GetLength(0); q++)
                    {
                        // 3D cameras start with different live and manual rates, 30000 and 40000,
                        // where MJPEG and H.264 both start at 100.
                        m_schRecCam[q, index].LiveRate = 30000;
                        m_schRecCam[q, index].ManualRate = 40000;
                    }
                }
            }
            else if(!isEnableNewAddr && isEnableOldAddr)
            {
                // 削除：録画枚数、音声、SD音声をクリアー
                m_emeRecCam[index].RecRate = 0;
                // Removal covers both ways of becoming unregistered: the code set to 0, or the
                // address cleared.
                m_emeRecCam[index].Audio = 0;
                m_emeRecCam[index].SDMemRate = 0;

                // スケジュールも音声、録画枚数、SD音声をクリアー
                for (o = 0; o < m_schTimeTable.GetLength(0); o++)
                {
                    m_schRecCam[o, index].LiveRate = 0;
                    m_schRecCam[o, index].LiveAudio = 0;
                    m_schRecCam[o, index].ManualRate = 0;
                    m_schRecCam[o, index].ScheduleRate = 0;
                    m_schRecCam[o, index].EventPreRate = 0;
                    m_schRecCam[o, index].EventPostRate = 0;
                    m_schRecCam[o, index].Audio = 0;
                    m_schRecCam[o, index].SDMemRate = 0;
                }
            }

            // Also reached when neither side is registered, in which case no setting is touched.
            return 0;
        }
        /// <summary>
        /// index is a schedule number from 0; special days store it as a Date value from 1, so
        /// schedule 0 matches Date 1.
        /// </summary>
        public override int AdjustSpDaySetting(int index)
        {
            // Always returns 0.
            int i;
            int j;
            SpecialDay[] sday;
            int setday;
            bool flgEmpty = false;

            // スケジュールの時間設定有無を取得
            for (j = 0; j < m_schTimeTable.GetLength(1); j++)
            {
                // flgEmpty holds whatever the last call wrote. The loop stops at the first slot
                // reported non-empty, so flgEmpty is true only if every one of the 16 slots for
                // this schedule was reported empty.
                IsEmptySchTimePeriodTblDisp(index, j, ref flgEmpty);
                if (!flgEmpty)
                {
                    break;
                }
            }

            // スケジュール時間設定なしの場合
            if (flgEmpty)
            {
                // 該当するスケジュールを指定した特別日（m_schSpDay）を削除する
                setday = index + 1;
                // sday is read again from m_schSpDay after each step, because EraseSchSpecialTbl
                // may replace or shift the array. The loop does not step back after an erase, so
                // an entry shifted into slot i is not checked on this pass.
                for (i = 0, sday = m_schSpDay; i < sday.Length; i++, sday = m_schSpDay)
                {
                    // Example: with index 2, any special day whose Date is 3 is erased.
                    if (setday == sday[i].Date)
                    {
                        EraseSchSpecialTbl(i);
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// The base tables are built first, then the port list is added.
        /// </summary>
        protected override void CreateCheckValueTable()
        {
            // The base tables are in place before the port list is added, and the port list does
            // not depend on them.
            base.CreateCheckValueTable();

            // ポート番号リスト（Mo :153341 CB-D561D対応）
            if (null == m_listPortNums)
            {
                // Entries are boxed ints in an ArrayList. A lookup must pass an int, because a
                // ushort port boxed for Contains will not equal a boxed int of the same value.
                m_listPortNums = new System.Collections.ArrayList();
                // The list is static, so it is filled on the first call only; later calls and
                // other instances reuse it unchanged.
                m_listPortNums.Add(20);
                m_listPortNums.Add(21);
                m_listPortNums.Add(23);
                m_listPortNums.Add(25);
                m_listPortNums.Add(42);
                m_listPortNums.Add(53);
                m_listPortNums.Add(67);
                m_listPortNums.Add(68);
                m_listPortNums.Add(69);
                m_listPortNums.Add(79);
                m_listPortNums.Add(80);
                m_listPortNums.Add(105);
                m_listPortNums.Add(110);
                m_listPortNums.Add(123);
                m_listPortNums.Add(161);
                m_listPortNums.Add(162);
                m_listPortNums.Add(546);
                m_listPortNums.Add(547);
                m_listPortNums.Add(995);
                m_listPortNums.Add(10001);
                m_listPortNums.Add(10002);
                m_listPortNums.Add(10003);
                m_listPortNums.Add(10004);
                m_listPortNums.Add(10005);
                m_listPortNums.Add(10006);
                m_listPortNums.Add(10007);
            }

            return;
        }
    }
}
