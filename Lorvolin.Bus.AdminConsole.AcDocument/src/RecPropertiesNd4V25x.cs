/*
 * Adds twelve camera model/compression codes (0xD6 through 0xE1) to the inherited
 * recording-property lookup tables, and adjusts one camera's emergency and scheduled recording
 * settings when its registered model, compression or address changes. Every Create* override calls
 * the base builder first and then appends entries, so the base tables must already exist and must
 * not hold the new keys. The two GetOpt* overrides likewise append to the lists the base produces.
 * AdjustRegCamSetting reads m_tblCamModel and m_tblCamCompress, so those tables must be built
 * before it runs; it writes m_emeRecCam and the m_schRecCam rows of a single camera column.
 */
using System;
using System.Collections;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
	/// <jp>
	/// ND4V2.5.x の動画記録設定プロパティを管理するクラスです。
	/// </jp>
	/// <en>
	/// This class manages property of the video recording setting for the ND4V2.5.x.
	/// </en>
	/// </summary>
	public class RecPropertiesNd4V25x : RecPropertiesNd4V24x
	{
        #region <Construction / Destruction>

		/// <summary>
        /// <jp><see cref="RecPropertiesNd4V25x"/>クラスのインスタンスを生成する時に使用可能な、パブリックなデフォルトコンストラクタです。</jp>
        /// <en>The public, disposable default constructor which it is used when generating the instance of the<see cref="RecPropertiesNd4V25x"/>class.</en>
		/// </summary>
        public RecPropertiesNd4V25x()
            : base()
		{}

		#endregion

        #region <Method declaration (common)>

        /// <summary>
        /// Reconciles the recording rates, audio and SD-memory settings of camera column index when
        /// its combined model/compression code and address change from oldModelComp/oldAddr to
        /// newModelComp/newAddr. It marks each side as set or unset, looks up each side's model and
        /// compression values, and then picks one rate rewrite. Rows are walked up to
        /// m_schTimeTable.GetLength(0), so m_schRecCam must have at least that many rows, and index
        /// must be a valid column in it and in m_emeRecCam.
        /// </summary>
        public override int AdjustRegCamSetting(int index, int newModelComp, string newAddr, int oldModelComp, string oldAddr)
        {
            // With the same code, only an address change can matter. Identical addresses, or a
            // move between two non-empty addresses (for example 0xD7 kept while the address
            // changes from one non-empty string to another), leave every rate untouched. A
            // same-code change where one address is empty falls through, so the set/unset logic
            // below can seed or clear the rates.
            if (newModelComp == oldModelComp)
            {
                if (newAddr == oldAddr)
                {
                    return (int)ReturnCode.Success;
                }
                else if ((newAddr != oldAddr)
                    && (!String.IsNullOrEmpty(newAddr))
                    && (!String.IsNullOrEmpty(oldAddr)))
                {
                    return (int)ReturnCode.Success;
                }
            }
            // A side counts as set only when its code is non-zero and its address is non-empty; a
            // zero code or an empty or null address means no camera is registered on that side.
            bool isNewSettingValue = false;
            if ((0 != newModelComp) && (false == (String.IsNullOrEmpty(newAddr))))
            {
                isNewSettingValue = true;
            }
            bool isOldSettingValue = false;
            if ((0 != oldModelComp) && (false == (String.IsNullOrEmpty(oldAddr))))
            {
                isOldSettingValue = true;
            }

            // The new code is looked up directly, so it must be a key of both tables. The old code
            // is checked with ContainsKey and falls back to 0xFF for the model and -1 for the
            // compression; -1 matches none of the compression branches below, so rates are then
            // left unchanged.
            int newCamModel = (int)m_tblCamModel[newModelComp];
            int newCompress = (int)m_tblCamCompress[newModelComp];
            int oldCamModel = 0xFF;
            if (true == (m_tblCamModel.ContainsKey(oldModelComp)))
            {
                oldCamModel = (int)m_tblCamModel[oldModelComp];
            }
            int oldCompress = -1;
            if (true == (m_tblCamCompress.ContainsKey(oldModelComp)))
            {
                oldCompress = (int)m_tblCamCompress[oldModelComp];
            }

            // When the new side is set, the code either seeds defaults for a freshly registered
            // camera or converts the existing rates to the new compression.
            if (true == isNewSettingValue)
            {
                if (false == isOldSettingValue)
                {
                    // For a freshly registered camera, compression 1 or 8 seeds live and manual
                    // rates of 100 in every schedule row, and compression 2 through 7 seeds live
                    // 30000 and manual 40000. Other compression values leave the rows as they are,
                    // and emergency settings and the other schedule rates are not touched. For
                    // example, registering 0xD7 (compression 6) gives live 30000 and manual 40000.
                    if (1 == newCompress || 8 == newCompress)
                    {
                        for (int i = 0; i < m_schTimeTable.GetLength(0); i++)
                        {
                            m_schRecCam[i, index].LiveRate = 100;
                            m_schRecCam[i, index].ManualRate = 100;
                        }
                    }
                    else if (3 == newCompress ||
                             4 == newCompress ||
                             6 == newCompress ||
                             7 == newCompress ||
                             2 == newCompress ||
                             5 == newCompress)
                    {
                        for (int i = 0; i < m_schTimeTable.GetLength(0); i++)
                        {
                            m_schRecCam[i, index].LiveRate = 30000;
                            m_schRecCam[i, index].ManualRate = 40000;
                        }
                    }
                }
                else
                {
                    // With both sides set, a compression change rewrites the rates, while a model
                    // change alone only re-checks audio and SD-memory support; if neither changes,
                    // nothing is done.
                    if (newCompress != oldCompress)
                    {
                        // isNewRateCompress includes the 5 to 7 group, so any move from 1 or 8
                        // into 2 to 7 takes the first branch below. isToLowRate collects the two
                        // cases that end in the shared rewrite to 100.
                        bool isNewLowCompress = (1 == newCompress || 8 == newCompress);
                        bool isNewLiveCompress = (5 == newCompress || 6 == newCompress || 7 == newCompress);
                        bool isNewRateCompress = (2 == newCompress || 3 == newCompress || 4 == newCompress || isNewLiveCompress);
                        bool isToLowRate = false;

                        // A move from 1 or 8 into 2 to 7 sets every non-zero rate to 40000 and
                        // zeroes the SD-memory rates. The exception is the live rate, which
                        // becomes 30000 when the new compression is 5, 6 or 7. Zero rates stay
                        // zero, so disabled slots remain disabled. Example: 0xD6 (compression 1)
                        // to 0xD8 (compression 7) turns a live rate of 100 into 30000 and a manual
                        // rate of 100 into 40000.
                        if (1 == oldCompress || 8 == oldCompress)
                        {
                            if (true == isNewRateCompress)
                            {
                                if (0 != m_emeRecCam[index].RecRate)
                                {
                                    m_emeRecCam[index].RecRate = 40000;
                                }
                                if (0 != m_emeRecCam[index].SDMemRate)
                                {
                                    m_emeRecCam[index].SDMemRate = 0;
                                }
                                for (int i = 0; i < m_schTimeTable.GetLength(0); i++)
                                {
                                    if (0 != m_schRecCam[i, index].LiveRate)
                                    {
                                        if (true == isNewLiveCompress)
                                        {
                                            m_schRecCam[i, index].LiveRate = 30000;
                                        }
                                        else
                                        {
                                            m_schRecCam[i, index].LiveRate = 40000;
                                        }
                                    }
                                    if (0 != m_schRecCam[i, index].ManualRate)
                                    {
                                        m_schRecCam[i, index].ManualRate = 40000;
                                    }
                                    if (0 != m_schRecCam[i, index].ScheduleRate)
                                    {
                                        m_schRecCam[i, index].ScheduleRate = 40000;
                                    }
                                    if (0 != m_schRecCam[i, index].EventPreRate)
                                    {
                                        m_schRecCam[i, index].EventPreRate = 40000;
                                    }
                                    if (0 != m_schRecCam[i, index].EventPostRate)
                                    {
                                        m_schRecCam[i, index].EventPostRate = 40000;
                                    }
                                    if (0 != m_schRecCam[i, index].SDMemRate)
                                    {
                                        m_schRecCam[i, index].SDMemRate = 0;
                                    }
                                }
                            }
                            else if (1 == oldCompress && 8 == newCompress)
                            {
                                if (30000 == m_emeRecCam[index].RecRate)
                                {
                                    m_emeRecCam[index].RecRate = 1000;
                                }
                                for (int i = 0; i < m_schTimeTable.GetLength(0); i++)
                                {
                                    if (30000 == m_schRecCam[i, index].LiveRate)
                                    {
                                        m_schRecCam[i, index].LiveRate = 1000;
                                    }
                                    if (30000 == m_schRecCam[i, index].ManualRate)
                                    {
                                        m_schRecCam[i, index].ManualRate = 1000;
                                    }
                                    if (30000 == m_schRecCam[i, index].ScheduleRate)
                                    {
                                        m_schRecCam[i, index].ScheduleRate = 1000;
                                    }
                                    if (30000 == m_schRecCam[i, index].EventPreRate)
                                    {
                                        m_schRecCam[i, index].EventPreRate = 1000;
                                    }
                                    if (30000 == m_schRecCam[i, index].EventPostRate)
                                    {
                                        m_schRecCam[i, index].EventPostRate = 1000;
                                    }
                                }
                            }
                        }
                        else if (2 == oldCompress || 3 == oldCompress || 4 == oldCompress)
                        {
                            if (true == isNewLiveCompress)
                            {
                                for (int i = 0; i < m_schTimeTable.GetLength(0); i++)
                                {
                                    if (0 != m_schRecCam[i, index].LiveRate)
                                    {
                                        m_schRecCam[i, index].LiveRate = 30000;
                                    }
                                }
                            }
                            else if (true == isNewLowCompress)
                            {
                                isToLowRate = true;
                            }
                        }
                        else if (5 == oldCompress || 6 == oldCompress || 7 == oldCompress)
                        {
                            if (true == isNewLowCompress)
                            {
                                isToLowRate = true;
                            }
                        }

                        // The low-rate rewrite sets every non-zero emergency RecRate and schedule
                        // rate to 100; zero rates stay zero, and audio and SD-memory settings are
                        // kept. Example: 0xD7 (compression 6) to 0xD6 (compression 1) turns live
                        // 30000 and manual 40000 into 100 each.
                        if (true == isToLowRate)
                        {
                            if (0 != m_emeRecCam[index].RecRate)
                            {
                                m_emeRecCam[index].RecRate = 100;
                            }
                            for (int i = 0; i < m_schTimeTable.GetLength(0); i++)
                            {
                                if (0 != m_schRecCam[i, index].LiveRate)
                                {
                                    m_schRecCam[i, index].LiveRate = 100;
                                }
                                if (0 != m_schRecCam[i, index].ManualRate)
                                {
                                    m_schRecCam[i, index].ManualRate = 100;
                                }
                                if (0 != m_schRecCam[i, index].ScheduleRate)
                                {
                                    m_schRecCam[i, index].ScheduleRate = 100;
                                }
                                if (0 != m_schRecCam[i, index].EventPreRate)
                                {
                                    m_schRecCam[i, index].EventPreRate = 100;
                                }
                                if (0 != m_schRecCam[i, index].EventPostRate)
                                {
                                    m_schRecCam[i, index].EventPostRate = 100;
                                }
                            }
                        }
                    }
                    else if (newCamModel != oldCamModel)
                    {
                        int[] audioOptions = null;
                        // If GetOption fails, the short-circuit || skips the Length check, so a
                        // null audioOptions is never read. A failure or a one-element list clears
                        // the emergency audio flag and both the live and scheduled audio in every
                        // row.
                        if (((int)ReturnCode.Success != GetOption(144, newCamModel, ref audioOptions))
                            || (1 == audioOptions.Length))
                        {
                            m_emeRecCam[index].Audio = 0;
                            for (int i = 0; i < m_schTimeTable.GetLength(0); i++)
                            {
                                m_schRecCam[i, index].LiveAudio = 0;
                                m_schRecCam[i, index].Audio = 0;
                            }
                        }
                        int[] sdMemOptions = null;
                        // The SD-memory lookup passes the new compression as well as the model. On
                        // failure, or on a one-element list, the emergency SD-memory rate and
                        // every scheduled one are set to 0.
                        if (((int)ReturnCode.Success != GetOption(145, newCamModel, newCompress, ref sdMemOptions))
                            || (1 == sdMemOptions.Length))
                        {
                            m_emeRecCam[index].SDMemRate = 0;
                            for (int i = 0; i < m_schTimeTable.GetLength(0); i++)
                            {
                                m_schRecCam[i, index].SDMemRate = 0;
                            }
                        }
                    }
                }
            }
            else
            {
                // When the new side is unset but a camera was registered before, every rate, audio
                // flag and SD-memory rate of the emergency entry and of each schedule row is
                // zeroed. When neither side is set, nothing changes.
                if (true == isOldSettingValue)
                {
                    m_emeRecCam[index].RecRate = 0;
                    m_emeRecCam[index].Audio = 0;
                    m_emeRecCam[index].SDMemRate = 0;
                    for (int i = 0; i < m_schTimeTable.GetLength(0); i++)
                    {
                        m_schRecCam[i, index].LiveRate = 0;
                        m_schRecCam[i, index].LiveAudio = 0;
                        m_schRecCam[i, index].ManualRate = 0;
                        m_schRecCam[i, index].ScheduleRate = 0;
                        m_schRecCam[i, index].EventPreRate = 0;
                        m_schRecCam[i, index].EventPostRate = 0;
                        m_schRecCam[i, index].Audio = 0;
                        m_schRecCam[i, index].SDMemRate = 0;
                    }
                }
            }
            // Every path that completes ends here, so this method never returns a failure code.
            return (int)ReturnCode.Success;
        }
        #endregion

        #region <Method declaration (non common)>
        /// <summary>
		/// <jp>
		/// ND4Vx専用のGetOption用ハッシュテーブルを作成します。
		/// </jp>
		/// <en>
		/// The GetOption hashtable is made first from this which plugs in only ND4Vx.
		/// This function is redefined in the inheritance class.
		/// </en>
		/// </summary>
		protected override void CreateGetOptionTable()
		{
            // The base tables must be built first because a later line reads
            // m_tblRateType3[0x130001] from them. Hashtable.Add throws ArgumentException if a key
            // added here is already present, so this override can only run once per instance.
            base.CreateGetOptionTable();

            // Camera Audio
            int[] no1 = 
                {0};
            // Each of the four model values 0x45 to 0x48 gets the same one-element audio list, all
            // sharing one array instance.
            m_tblCamAudio.Add(0x045, no1);	/* DG */
            m_tblCamAudio.Add(0x046, no1);	/* WV */
            m_tblCamAudio.Add(0x047, no1);	/* Infra */
            m_tblCamAudio.Add(0x048, no1);    /* Other */

            // Video Camera Setting(non zero check)
            int[] no2 = 
                { 0 };
            // Keys use the same form as m_tblCamModelComp, with the model value in the upper bits
            // and the compression value in the low bits; the compression 6 and 7 entries share the
            // one-element no2 array.
            m_tblRateType3.Add(0x450001, no2);	/* DG F */
            m_tblRateType3.Add(0x450006, no2);	/* DG I */
            m_tblRateType3.Add(0x450007, no2);	/* DG CF */
            m_tblRateType3.Add(0x460001, no2);	/* WV F */
            m_tblRateType3.Add(0x460006, no2);	/* WV I */
            m_tblRateType3.Add(0x460007, no2);	/* WV CF */
            // This entry, and the one under 0x480001, store the very array the base table holds
            // under 0x130001. All three keys share it by reference, so a change to that array
            // shows under each of them.
            m_tblRateType3.Add(0x470001, m_tblRateType3[0x130001]);	
            m_tblRateType3.Add(0x470006, no2);	/* Infra I */
            m_tblRateType3.Add(0x470007, no2);	/* Infra CF */
            m_tblRateType3.Add(0x480001, m_tblRateType3[0x130001]);
            m_tblRateType3.Add(0x480006, no2);	/* Other I */
            m_tblRateType3.Add(0x480007, no2);	/* Other CF */

            // Video Camera Setting PoESetting
            int[] no3 = 
                {0x00, 0x38, 0x39, 0x3a, 0x3b, 0x01, 0x11, 0x15, 0x16, 0x03, 0x02, 0x12, 
                 0x17, 0x13, 0x04, 0x05, 0x18, 0x06, 0x09, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 
                 0x0F, 0x10, 0x19, 0x07, 0x14, 0x08, 0x3f, 0x3e, 0x45, 0x46, 0x34, 0x35, 
                 0x3c, 0x30, 0x31, 0x48, 0x43, 0x44, 0x1a, 0x1b, 0x1c, 0x1d, 0x37};

            int[] no4 = 
                {0x00, 0x1e, 0x25, 0x26, 0x1f, 0x20, 0x21, 0x22, 0x27, 0x28, 0x29, 0x2a,
                 0x2b, 0x2c, 0x2d, 0x2e};

            int[] no5 = 
                {0x00, 0x38, 0x39, 0x3a, 0x3b, 0x01, 0x11, 0x15, 0x03, 0x02, 0x12, 0x17,
                 0x13, 0x04, 0x05, 0x18, 0x06, 0x09, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F, 
                 0x10, 0x19, 0x07, 0x14, 0x08, 0x3f, 0x3e, 0x45, 0x46, 0x33, 0x35, 0x36,
                 0x40, 0x41, 0x3c, 0x3d, 0x2f, 0x31, 0x32, 0x47, 0x48, 0x42, 0x43, 0x44,
                 0x1a, 0x1b, 0x1c, 0x1d, 0x37};

            int[] no6 = 
                {0x00, 0x23, 0x24, 0x1e, 0x25, 0x26, 0x1f, 0x20, 0x21, 0x22, 0x27, 0x28,
                 0x29, 0x2a, 0x2b, 0x2c, 0x2d, 0x2e};

            // Register camera model 
            m_tblRegCameras = new Hashtable();
            // m_tblRegCameras was replaced by a new Hashtable just above, so any entries the base
            // builder put in it are discarded and only these four lists remain.
            m_tblRegCameras.Add(0x00000, no3); // Type 1	
            m_tblRegCameras.Add(0x00001, no4); // Type 2	
            m_tblRegCameras.Add(0x10000, no5); // Type 3	
            m_tblRegCameras.Add(0x10001, no6); // Type 4	

            // Register camera Settable Compress
            int[] no7 = 
                { 1, 6, 7 };

            // The allowed compression list {1, 6, 7} for each of the four models matches exactly
            // the compression values CreateConvCamCompress assigns to this class's codes for those
            // models.
            m_tblRegCamComp.Add(0x045, no7);	/* DG */
            m_tblRegCamComp.Add(0x046, no7);	/* WV */
            m_tblRegCamComp.Add(0x047, no7);	/* Infra */
            m_tblRegCamComp.Add(0x048, no7);	/* Other */
        }

        /// <summary>
        /// <jp>
        /// ND4Vx専用のConvCamModelComp用ハッシュテーブルを作成します。
        /// </jp>
        /// <en>
        /// The ConvCamModelComp hashtable is made first from this which plugs in only ND4Vx.
        /// This function is redefined in the inheritance class.
        /// </en>
        /// </summary>
        protected override void CreateConvCamModelComp()
        {
            base.CreateConvCamModelComp();

            // Each key holds a model value above the low bits and a compression value in them. It
            // maps to a code whose entries in CreateConvCamModel and CreateConvCamCompress give
            // back those same two values; for example, 0x460007 maps to 0xDB, which has model 0x46
            // and compression 7.
            m_tblCamModelComp.Add(0x450001, 0xD6);	/* DG F */
            m_tblCamModelComp.Add(0x450006, 0xD7);	/* DG I */
            m_tblCamModelComp.Add(0x450007, 0xD8);	/* DG CF */
            m_tblCamModelComp.Add(0x460001, 0xD9);	/* WV F */
            m_tblCamModelComp.Add(0x460006, 0xDA);	/* WV I */
            m_tblCamModelComp.Add(0x460007, 0xDB);	/* WV CF */
            m_tblCamModelComp.Add(0x470001, 0xDC);	/* Infra F */
            m_tblCamModelComp.Add(0x470006, 0xDD);	/* Infra I */
            m_tblCamModelComp.Add(0x470007, 0xDE);	/* Infra CF */
            m_tblCamModelComp.Add(0x480001, 0xDF);	/* Other F */
            m_tblCamModelComp.Add(0x480006, 0xE0);	/* Other I */
            m_tblCamModelComp.Add(0x480007, 0xE1);	/* Other CF */
        }

        /// <summary>
        /// <jp>
        /// ND4Vx専用のConvCamIfNo用ハッシュテーブルを作成します。
        /// </jp>
        /// <en>
        /// The ConvCamIfNo hashtable is made first from this which plugs in only ND4Vx.
        /// This function is redefined in the inheritance class.
        /// </en>
        /// </summary>
        protected override void CreateConvCamIfNo()
        {
            base.CreateConvCamIfNo();

            // Codes with compression 1 map to 0x11, those with 6 to 0x23 and those with 7 to 0x24,
            // whatever the model. These are the same values, in the same order, that GetOptCamIfNo
            // appends.
            m_tblCamIfNo.Add(0xD6, 0x11);
            m_tblCamIfNo.Add(0xD7, 0x23);
            m_tblCamIfNo.Add(0xD8, 0x24);
            m_tblCamIfNo.Add(0xD9, 0x11);
            m_tblCamIfNo.Add(0xDA, 0x23);
            m_tblCamIfNo.Add(0xDB, 0x24);
            m_tblCamIfNo.Add(0xDC, 0x11);
            m_tblCamIfNo.Add(0xDD, 0x23);
            m_tblCamIfNo.Add(0xDE, 0x24);
            m_tblCamIfNo.Add(0xDF, 0x11);
            m_tblCamIfNo.Add(0xE0, 0x23);
            m_tblCamIfNo.Add(0xE1, 0x24);
        }

        /// <summary>
        /// <jp>
        /// ND4Vx専用のConvCamMaker用ハッシュテーブルを作成します。
        /// </jp>
        /// <en>
        /// The ConvCamMaker hashtable is made first from this which plugs in only ND4Vx.
        /// This function is redefined in the inheritance class.
        /// </en>
        /// </summary>
        protected override void CreateConvCamMaker()
        {
            base.CreateConvCamMaker();

            // All twelve new codes share maker value 0x00, and the base builder must not already
            // hold any of these keys or Add throws.
            m_tblCamMaker.Add(0xD6, 0x00);
            m_tblCamMaker.Add(0xD7, 0x00);
            m_tblCamMaker.Add(0xD8, 0x00);
            m_tblCamMaker.Add(0xD9, 0x00);
            m_tblCamMaker.Add(0xDA, 0x00);
            m_tblCamMaker.Add(0xDB, 0x00);
            m_tblCamMaker.Add(0xDC, 0x00);
            m_tblCamMaker.Add(0xDD, 0x00);
            m_tblCamMaker.Add(0xDE, 0x00);
            m_tblCamMaker.Add(0xDF, 0x00);
            m_tblCamMaker.Add(0xE0, 0x00);
            m_tblCamMaker.Add(0xE1, 0x00);
        }

        /// <summary>
        /// <jp>
        /// ND4Vx専用のConvCamModel用ハッシュテーブルを作成します。
        /// </jp>
        /// <en>
        /// The ConvCamModel hashtable is made first from this which plugs in only ND4Vx.
        /// This function is redefined in the inheritance class.
        /// </en>
        /// </summary>
        protected override void CreateConvCamModel()
        {
            base.CreateConvCamModel();

            // Each run of three consecutive codes shares one model value, which matches the upper
            // part of the key that CreateConvCamModelComp maps to it.
            m_tblCamModel.Add(0xD6, 0x45);
            m_tblCamModel.Add(0xD7, 0x45);
            m_tblCamModel.Add(0xD8, 0x45);
            m_tblCamModel.Add(0xD9, 0x46);
            m_tblCamModel.Add(0xDA, 0x46);
            m_tblCamModel.Add(0xDB, 0x46);
            m_tblCamModel.Add(0xDC, 0x47);
            m_tblCamModel.Add(0xDD, 0x47);
            m_tblCamModel.Add(0xDE, 0x47);
            m_tblCamModel.Add(0xDF, 0x48);
            m_tblCamModel.Add(0xE0, 0x48);
            m_tblCamModel.Add(0xE1, 0x48);
        }

        /// <summary>
        /// <jp>
        /// ND4Vx専用のConvCamCompress用ハッシュテーブルを作成します。
        /// </jp>
        /// <en>
        /// The ConvCamCompress hashtable is made first from this which plugs in only ND4Vx.
        /// This function is redefined in the inheritance class.
        /// </en>
        /// </summary>
        protected override void CreateConvCamCompress()
        {
            base.CreateConvCamCompress();

            // Compression values repeat 1, 6, 7 for each model. A camera moving between codes of
            // one model therefore takes the rate-rewrite path in AdjustRegCamSetting. Moving
            // between equal positions of two models, such as 0xD6 (model 0x45) to 0xD9 (model
            // 0x46), both compression 1, takes only the model-change path.
            m_tblCamCompress.Add(0xD6, 1);
            m_tblCamCompress.Add(0xD7, 6);
            m_tblCamCompress.Add(0xD8, 7);
            m_tblCamCompress.Add(0xD9, 1);
            m_tblCamCompress.Add(0xDA, 6);
            m_tblCamCompress.Add(0xDB, 7);
            m_tblCamCompress.Add(0xDC, 1);
            m_tblCamCompress.Add(0xDD, 6);
            m_tblCamCompress.Add(0xDE, 7);
            m_tblCamCompress.Add(0xDF, 1);
            m_tblCamCompress.Add(0xE0, 6);
            m_tblCamCompress.Add(0xE1, 7);
        }

        /// <summary>
        /// <jp>
        /// ND4Vx専用のHttpPort用ハッシュテーブルを作成します。
        /// </jp>
        /// <en>
        /// The HttpPort hashtable is made first from this which plugs in only ND4Vx.
        /// This function is redefined in the inheritance class.
        /// </en>
        /// </summary>
        protected override void CreateSettableCamNetPort()
        {
            // Adds no entries of its own, so the settable network port table is exactly what the
            // base builder produces.
            base.CreateSettableCamNetPort();
        }
        #endregion

        #region <Method declaration (private)>
        /// <summary>
		/// <jp>
		/// セッションプロトコルに応じたカメラ機種・圧縮率リストを取得します。
		/// </jp>
		/// <en>
		/// The camera device/compression rate list is acquired according to the session protocol.
		/// </en>
		/// </summary>
		/// <param name="propOptions">
		/// <jp>
		/// 処理対象の POR ファイルプロパティのパラメータが設定されます。
		/// </jp>
		/// <en>
		/// The parameter of POR file property of the processing object is set.
		/// </en>
		/// </param>
		/// <returns>
		/// <jp>
		/// 実行結果を返します。
		/// </jp>
		/// <en>
		/// The execution result is returned.
		/// </en>
		/// </returns>
		protected override int GetOptCamIfNo(ref int[] propOptions)
		{
			// A failing base result is returned at once, with propOptions left as the base set it.
			// On success the base array must be non-null, because its Length is read.
			int returnCode = base.GetOptCamIfNo(ref propOptions);
			if ((int)ReturnCode.Success != returnCode)
			{
				return returnCode;
			}

            // I/F番号リストの取得
            ArrayList optCamIfNo = new ArrayList();
            // Copies the base list first so the new entries come after it and every base entry
            // keeps its position.
            int len = propOptions.Length;
            for (int i = 0; i < len; ++i)
            {
                optCamIfNo.Add(propOptions[i]);
            }
            optCamIfNo.Add(0x11);	/* DG F */
            optCamIfNo.Add(0x23);	/* DG I */
            optCamIfNo.Add(0x24);	/* DG CF */
            optCamIfNo.Add(0x11);	/* WV F */
            optCamIfNo.Add(0x23);	/* WV I */
            optCamIfNo.Add(0x24);	/* WV CF */
            optCamIfNo.Add(0x11);	/* Infra F */
            optCamIfNo.Add(0x23);	/* Infra I */
            optCamIfNo.Add(0x24);	/* Infra CF */
            optCamIfNo.Add(0x11);	/* Other F */
            optCamIfNo.Add(0x23);	/* Other I */
            optCamIfNo.Add(0x24);	/* Other CF */

            // ToArray(typeof(int)) produces a new int[] that replaces the caller's reference
            // through ref; the array the base returned is only read, never modified.
            propOptions = (int[])optCamIfNo.ToArray(typeof(int));

            return returnCode;
        }

        /// <summary>
		/// <jp>
		/// カメラ機種・圧縮率リストを取得します。
		/// </jp>
		/// <en>
		/// The camera device/compression rate list is acquired.
		/// </en>
		/// </summary>
		/// <param name="propOptions">
		/// <jp>
		/// 処理対象の POR ファイルプロパティのパラメータが設定されます。
		/// </jp>
		/// <en>
		/// The parameter of POR file property of the processing object is set.
		/// </en>
		/// </param>
		/// <returns>
		/// <jp>
		/// 実行結果を返します。
		/// </jp>
		/// <en>
		/// The execution result is returned.
		/// </en>
		/// </returns>
		protected override int GetOptCamNetModelCompress(ref int[] propOptions)
		{
			// Follows the same append pattern as GetOptCamIfNo. On base success its list is copied
			// and the twelve codes 0xD6 to 0xE1 are appended in ascending order, so position k
			// among the entries appended here matches position k among the interface numbers
			// appended there.
			int returnCode = base.GetOptCamNetModelCompress(ref propOptions);
			if ((int)ReturnCode.Success != returnCode)
			{
				return returnCode;
			}

            // 圧縮率リストの取得
            ArrayList optCamNetModelCompress = new ArrayList();
            int len = propOptions.Length;
            for (int i = 0; i < len; ++i)
            {
                optCamNetModelCompress.Add(propOptions[i]);
            }
            optCamNetModelCompress.Add(0x0D6);	/* DG F */
            optCamNetModelCompress.Add(0x0D7);	/* DG I */
            optCamNetModelCompress.Add(0x0D8);	/* DG CF */
            optCamNetModelCompress.Add(0x0D9);	/* WV F */
            optCamNetModelCompress.Add(0x0DA);	/* WV I */
            optCamNetModelCompress.Add(0x0DB);	/* WV CF */
            optCamNetModelCompress.Add(0x0DC);	/* Infra F */
            optCamNetModelCompress.Add(0x0DD);	/* Infra I */
            optCamNetModelCompress.Add(0x0DE);	/* Infra CF */
            optCamNetModelCompress.Add(0x0DF);	/* Other F */
            optCamNetModelCompress.Add(0x0E0);	/* Other I */
            optCamNetModelCompress.Add(0x0E1);	/* Other CF */

            propOptions = (int[])optCamNetModelCompress.ToArray(typeof(int));

            return returnCode;
        }
        #endregion
    }

}
