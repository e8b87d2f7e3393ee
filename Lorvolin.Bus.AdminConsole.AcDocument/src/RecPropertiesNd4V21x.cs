/*
 * Extends the RecPropertiesNd4V20x recording-property tables with thirteen more camera models, and
 * adjusts a camera slot's recording settings when that slot is registered, replaced or removed.
 * Nine models offer five picture qualities and four offer three. The static arrays give each
 * (model, quality) pair a model-and-quality code, an IF number and a lookup key of the form (model
 * << 16) + quality. Each Create… override calls its base first and then adds entries with Add, so
 * a key that already exists would make Add fail. AdjustRegCamSetting finds the model and quality
 * behind each code through m_tblCamModel and m_tblCamCompress, which CreateConvCamModel and
 * CreateConvCamCompress fill, and the two GetOpt… overrides append codes and IF numbers in the
 * same order.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// Imager Recording Properties クラス
    /// </summary>
    /// <remarks>
    /// ND4V-21x機 Imager用記録設定情報クラスです。
    /// </remarks>
    public class RecPropertiesNd4V21x : RecPropertiesNd4V20x
    {
        /// <summary>
        /// 画質5種類に対応するカメラモデル
        /// </summary>
        private static readonly int[] s_fiveCompModels = new int[] { 0x2F, 0x30, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37 };

        /// <summary>
        /// 画質5種類
        /// </summary>
        private static readonly int[] s_fiveComps = new int[] { 1, 3, 4, 6, 7 };

        /// <summary>
        /// 画質5種類に対応するカメラのモデル＆画質コード先頭値（カメラモデル順）
        /// </summary>
        private static readonly int[] s_fiveCompCodeBase = new int[] { 70, 75, 80, 85, 140, 145, 150, 155, 209 };

        /// <summary>
        /// 画質5種類に対応するカメラのIF番号（画質順）
        /// </summary>
        private static readonly int[] s_fiveCompIfNo = new int[] { 17, 33, 34, 35, 36 };

        /// <summary>
        /// 画質3種類に対応するカメラモデル
        /// </summary>
        private static readonly int[] s_threeCompModels = new int[] { 0x38, 0x39, 0x3A, 0x3B };

        /// <summary>
        /// 画質3種類
        /// </summary>
        private static readonly int[] s_threeComps = new int[] { 1, 2, 5 };

        /// <summary>
        /// 画質3種類に対応するカメラのモデル＆画質コード（カメラモデル×画質）
        /// </summary>
        private static readonly int[,] s_threeCompCodes = new int[,]
        {
            { 50, 51, 53 },
            { 55, 56, 58 },
            { 60, 61, 63 },
            { 65, 66, 68 },
        };

        /// <summary>
        /// 画質3種類に対応するカメラのIF番号（カメラモデル×画質）
        /// </summary>
        private static readonly int[,] s_threeCompIfNo = new int[,]
        {
            { 21, 47, 49 },
            { 23, 51, 53 },
            { 25, 55, 57 },
            { 27, 59, 61 },
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecPropertiesNd4V21x()
            : base()
        {
        }


        #region メソッド
        /// <summary>
        /// 記録関連設定の補正　登録カメラ設定
        /// </summary>
        /// <param name="index">
        /// : int : 取得 : 登録カメラのインデックス
        /// </param>
        /// <param name="newModelComp">
        /// : int : 取得 : 新カメラのモデル＆画質コード
        /// </param>
        /// <param name="newAddr">
        /// : string : 取得 : 新カメラの登録アドレス
        /// </param>
        /// <param name="oldModelComp">
        /// : int : 取得 : 旧カメラのモデル＆画質コード
        /// </param>
        /// <param name="oldAddr">
        /// : string : 取得 : 旧カメラの登録アドレス
        /// </param>
        /// <returns>常に0を返す</returns>
        /// <remarks>
        /// カメラ登録・置換・削除により撮影レート、音声、SDメモリカード設定を補正する。
        /// 具体的な補正内容は以下の通り。
        /// <list type="bullet">
        /// <item><description>新規登録はLiveレート、手動レートを画質に応じて初期設定する</description></item>
        /// <item><description>置換で画質が変わった場合は、新画質で使用できる撮影レートに補正する</description></item>
        /// <item><description>置換で画質が同じでカメラ機種が変わった場合は、非対応の音声、SDメモリカード設定をクリアする</description></item>
        /// <item><description>削除は全ての記録設定をクリアする</description></item>
        /// </list>
        /// </remarks>
        public override int AdjustRegCamSetting(int index, int newModelComp, string newAddr, int oldModelComp, string oldAddr)
        {
            int i;
            int comp;
            int oldComp;
            int cam;
            int oldCam;
            bool fIpSet;
            bool fIpReset;
            bool fRate100;
            // Both lists stay null unless GetOption fills them; the tests below check GetOption's
            // return first, so Length is read only after a zero return.
            int[] optAudio = null;
            int[] optTrans = null;


            // 置換しない場合は何もしない
            if (oldModelComp == newModelComp)
            {
                // With an unchanged code, equal addresses (including both null) mean nothing
                // changed; a move from one non-empty address to another also keeps every rate.
                if (newAddr == oldAddr)
                {
                    return 0;
                }
                else
                {
                    // What falls through with an unchanged code is an address going from empty to
                    // set, handled below as a new registration, or from set to empty, handled as a
                    // deletion.
                    if (newAddr != oldAddr
                        && !String.IsNullOrEmpty(newAddr)
                        && !String.IsNullOrEmpty(oldAddr))
                    {
                        return 0;
                    }
                }
            }

            // A slot counts as set only when it has both a nonzero code and a non-empty address;
            // for example code 71 with an empty address is treated as unset.
            if (0 != newModelComp && !String.IsNullOrEmpty(newAddr))
            {
                fIpSet = true;
            }
            else
            {
                fIpSet = false;
            }
            // Together the two flags choose the branch: set only is a new registration, both set
            // is a replacement, old only is a deletion, and neither changes nothing.
            if (0 != oldModelComp && !String.IsNullOrEmpty(oldAddr))
            {
                fIpReset = true;
            }
            else
            {
                fIpReset = false;
            }

            // The new code is looked up without a check, so it must be a key in both tables; for
            // example code 142 gives model 0x33 and quality 4 from CreateConvCamModel and
            // CreateConvCamCompress.
            cam = (int)m_tblCamModel[newModelComp];
            comp = (int)m_tblCamCompress[newModelComp];

            // The old code may be absent, for example 0 for an empty slot, and then model and
            // quality stay -1, which no table entry in this class holds.
            oldCam = -1;
            if (m_tblCamModel.ContainsKey(oldModelComp))
            {
                oldCam = (int)m_tblCamModel[oldModelComp];
            }

            oldComp = -1;
            if (m_tblCamCompress.ContainsKey(oldModelComp))
            {
                oldComp = (int)m_tblCamCompress[oldModelComp];
            }


            // IPアドレスの設定、更新の場合
            if (fIpSet)
            {
                // New registration: only the Live and manual rates are seeded, in every time-table
                // row. m_schRecCam is indexed [row, camera], and the row count comes from
                // m_schTimeTable's first dimension.
                if (!fIpReset)
                {
                    // 新規登録の場合、画質に応じてLiveレート、手動レートを設定する
                    if (1 != comp && 8 != comp)
                    {
                        // Qualities 2 to 7 start at Live 30000 and manual 40000; any quality
                        // outside 1 to 8 leaves the existing values untouched.
                        if (3 == comp || 4 == comp || 6 == comp || 7 == comp
                            || 2 == comp || 5 == comp)
                        {
                            for (i = 0; i < m_schTimeTable.GetLength(0); i++)
                            {
                                m_schRecCam[i, index].LiveRate = 30000;
                                m_schRecCam[i, index].ManualRate = 40000;
                            }
                        }
                    }
                    else
                    {
                        // Qualities 1 and 8 start both rates at 100.
                        for (i = 0; i < m_schTimeTable.GetLength(0); i++)
                        {
                            m_schRecCam[i, index].LiveRate = 100;
                            m_schRecCam[i, index].ManualRate = 100;
                        }
                    }
                }
                else if (comp != oldComp)
                {
                    // 置換で画質が変更された場合
                    fRate100 = false;

                    // Replacement away from quality 1 or 8. A zero rate here and below means the
                    // setting is off, so only nonzero rates are rewritten, and an off setting
                    // stays off.
                    if (1 == oldComp || 8 == oldComp)
                    {
                        if (2 == comp || 3 == comp || 4 == comp || 5 == comp || 6 == comp || 7 == comp)
                        {
                            // Example: replacing code 70 (model 0x2F, quality 1) with code 71
                            // (same model, quality 3) takes a nonzero emergency rate to 40000.
                            if (0 != m_emeRecCam[index].RecRate)
                            {
                                m_emeRecCam[index].RecRate = 40000;
                            }
                            if (0 != m_emeRecCam[index].SDMemRate)
                            {
                                // SD memory rates are turned off when moving from quality 1 or 8
                                // to quality 2 to 7, both here and in every row below.
                                m_emeRecCam[index].SDMemRate = 0;
                            }
                            for (i = 0; i < m_schTimeTable.GetLength(0); i++)
                            {
                                if (0 != m_schRecCam[i, index].LiveRate)
                                {
                                    // Qualities 5 to 7 take Live 30000 and the others 40000, which
                                    // matches the values a new registration would seed.
                                    if (5 != comp && 6 != comp && 7 != comp)
                                    {
                                        m_schRecCam[i, index].LiveRate = 40000;
                                    }
                                    else
                                    {
                                        m_schRecCam[i, index].LiveRate = 30000;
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
                            } // for
                        }
                        else if (1 == oldComp && 8 == comp)
                        {
                            // Quality 1 to 8 maps only rates that are exactly 30000 to 1000 and
                            // leaves other values and SD rates alone; a move from 8 to 1 matches
                            // neither branch and changes nothing.
                            if (30000 == m_emeRecCam[index].RecRate)
                            {
                                m_emeRecCam[index].RecRate = 1000;
                            }
                            for (i = 0; i < m_schTimeTable.GetLength(0); i++)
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
                            } // for
                        }
                    }
                    else if (2 == oldComp || 3 == oldComp || 4 == oldComp)
                    {
                        // A move from quality 2–4 to 5–7 resets only nonzero Live rates to 30000;
                        // a move among 2 to 4 changes nothing.
                        if (5 == comp || 6 == comp || 7 == comp)
                        {
                            for (i = 0; i < m_schTimeTable.GetLength(0); i++)
                            {
                                if (0 != m_schRecCam[i, index].LiveRate)
                                {
                                    m_schRecCam[i, index].LiveRate = 30000;
                                }
                            }
                        }
                        else if (1 == comp || 8 == comp)
                        {
                            // Moving from quality 2–4 to quality 1 or 8 uses the shared rate-100
                            // step below.
                            fRate100 = true;
                        }
                    }
                    else if (5 == oldComp || 6 == oldComp || 7 == oldComp)
                    {
                        if (1 == comp || 8 == comp)
                        {
                            // Quality 5–7 to 1 or 8 also drops rates to 100; moves among 2 to 7
                            // from this group keep every rate.
                            fRate100 = true;
                        }
                    }

                    // Example: replacing code 51 (model 0x38, quality 2) with code 50 (same model,
                    // quality 1) sets every nonzero emergency and row rate to 100, and SD rates
                    // are left as they are.
                    if (fRate100)
                    {
                        if (0 != m_emeRecCam[index].RecRate)
                        {
                            m_emeRecCam[index].RecRate = 100;
                        }
                        for (i = 0; i < m_schTimeTable.GetLength(0); i++)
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
                } // if: comp != oldComp
                else if (cam != oldCam)
                {
                    // 画質が同じでカメラ機種が変更された場合
                    // [AUDIO]補正
                    if (0 != GetOption(144, cam, ref optAudio) || 1 == optAudio.Length)
                    {
                        // Same quality but a different model: audio is cleared in the emergency
                        // and all row settings when the new model's option lookup fails or yields
                        // a single-entry list, which leaves no choice to keep.
                        m_emeRecCam[index].Audio = 0;
                        for (i = 0; i < m_schTimeTable.GetLength(0); i++)
                        {
                            m_schRecCam[i, index].LiveAudio = 0;
                            m_schRecCam[i, index].Audio = 0;
                        }
                    }
                    // [SDメモリカード]補正
                    if (0 != GetOption(145, cam, comp, ref optTrans) || 1 == optTrans.Length)
                    {
                        // SD memory rates are cleared on the same rule, but this lookup also takes
                        // the quality, since the available SD options depend on model and quality
                        // together.
                        m_emeRecCam[index].SDMemRate = 0;
                        for (i = 0; i < m_schTimeTable.GetLength(0); i++)
                        {
                            m_schRecCam[i, index].SDMemRate = 0;
                        }
                    }
                }
            }
            // IPアドレスが削除された場合
            else if (fIpReset)
            {
                // Deletion turns every rate, audio and SD setting for this slot off, in the
                // emergency entry and in every time-table row.
                m_emeRecCam[index].RecRate = 0;
                m_emeRecCam[index].Audio = 0;
                m_emeRecCam[index].SDMemRate = 0;
                for (i = 0; i < m_schTimeTable.GetLength(0); i++)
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

            // Always 0, including the no-change and unknown-quality paths.
            return 0;

        }



        /// <summary>
        /// 設定一覧参照テーブルにカメラ情報を登録
        /// </summary>
        protected override void CreateGetOptionTable()
        {
            // The base runs first because the entries copied below (rate keys 0x02 and 0x06 and
            // rate key 0x130001) must already exist.
            base.CreateGetOptionTable();

            // Single-element lists shared by every key that offers no audio or no rate choice.
            int[] audioNone = new int[] { 0 };
            int[] rateNone = new int[] { 0 };
            object rateComp1;
            int i;
            int j;
            int model;

            // [AUDIO]カメラモデル＆音声
            m_tblCamAudio.Add(0x2F, m_optOnOff);
            m_tblCamAudio.Add(0x30, m_optOnOff);
            m_tblCamAudio.Add(0x31, m_optOnOff);
            m_tblCamAudio.Add(0x32, m_optOnOff);
            m_tblCamAudio.Add(0x33, m_optOnOff);
            m_tblCamAudio.Add(0x34, m_optOnOff);
            m_tblCamAudio.Add(0x35, m_optOnOff);
            m_tblCamAudio.Add(0x36, m_optOnOff);

            m_tblCamAudio.Add(0x38, m_optOnOff);
            // Model 0x38 keeps on/off audio while 0x39 to 0x3B get the single-entry list, even
            // though all four share the three-quality layout.
            m_tblCamAudio.Add(0x39, audioNone);
            m_tblCamAudio.Add(0x3A, audioNone);
            m_tblCamAudio.Add(0x3B, audioNone);

            m_tblCamAudio.Add(0x37, m_optOnOff);


            // カメラモデル＆撮影レート１
            m_tblRateType1.Add(0x05, m_tblRateType1[0x02]);

            // カメラモデル＆撮影レート２
            m_tblRateType2.Add(0x05, m_tblRateType2[0x02]);

            // カメラモデル＆撮影レート３
            // 画質1のみ既存の撮影レートを使用し、それ以外は撮影レートなし
            rateComp1 = m_tblRateType3[0x130001];
            // Rate type 3 is keyed by (model << 16) + quality, the same scheme as the base key
            // 0x130001 whose entry is reused for quality 1.
            for (i = 0; i < s_threeCompModels.Length; i++)
            {
                // For example, model 0x39 shifts to 0x390000, so its quality 5 key is 0x390005.
                model = s_threeCompModels[i] << 16;
                for (j = 0; j < s_threeComps.Length; j++)
                {
                    // Only the first quality (1) reuses the existing rate list; qualities 2 and 5
                    // get rateNone.
                    m_tblRateType3.Add(model + s_threeComps[j], (0 == j) ? rateComp1 : rateNone);
                }
            }
            // カメラモデル0x30、0x34、0x37は画質1も撮影レートなし
            for (i = 0; i < s_fiveCompModels.Length; i++)
            {
                model = s_fiveCompModels[i];
                for (j = 0; j < s_fiveComps.Length; j++)
                {
                    // The first quality is again quality 1; models 0x30, 0x34 and 0x37 get
                    // rateNone even there, as do qualities 3, 4, 6 and 7 for all nine models.
                    if (0 == j && 0x30 != model && 0x34 != model && 0x37 != model)
                    {
                        m_tblRateType3.Add((model << 16) + s_fiveComps[j], rateComp1);
                    }
                    else
                    {
                        m_tblRateType3.Add((model << 16) + s_fiveComps[j], rateNone);
                    }
                }
            }


            // カメラモデル＆撮影レート４
            m_tblRateType4.Add(0x05, m_tblRateType4[0x02]);

            // カメラモデル＆Liveレート
            m_tblRateTypeLive.Add(0x05, m_tblRateTypeLive[0x06]);

            // 機器登録用の登録可能カメラ一覧
            int[] regCams00 = new int[]
            {
                0, 56, 57, 58, 59, 1, 17, 21, 22, 3, 2, 18, 23, 19, 4, 5, 24, 6, 9, 10,
                11, 12, 13, 14, 15, 16, 25, 7, 20, 8, 52, 53, 48, 49, 26, 27, 28, 29, 55,
            };
            int[] regCams01 = new int[]
            {
                0, 30, 37, 38, 31, 32, 33, 34, 39, 40, 41, 42, 43, 44, 45, 46,
            };
            int[] regCams10 = new int[]
            {
                0, 56, 57, 58, 59, 1, 17, 21, 3, 2, 18, 23, 19, 4, 5, 24, 6, 9, 10, 11,
                12, 13, 14, 15, 16, 25, 7, 20, 8, 51, 53, 54, 47, 49, 50, 26, 27, 28, 29, 55,
            };
            int[] regCams11 = new int[]
            {
                0, 35, 36, 30, 37, 38, 31, 32, 33, 34, 39, 40, 41, 42, 43, 44, 45, 46,
            };
            // The table is rebuilt from scratch here, so any entries the base placed in
            // m_tblRegCameras are dropped and only these four lists remain.
            m_tblRegCameras = new Hashtable();
            m_tblRegCameras.Add(0x00000, regCams00);
            m_tblRegCameras.Add(0x00001, regCams01);
            m_tblRegCameras.Add(0x10000, regCams10);
            m_tblRegCameras.Add(0x10001, regCams11);

            // 機器登録用のカメラモデル＆登録可能画質
            int[] regCompFive = new int[] { 1, 3, 4, 6, 7 };
            int[] regCompThree = new int[] { 1, 2, 5 };
            // Each model maps to a fresh array with the same quality values as its static list;
            // the three-quality models are added after the five-quality ones.
            for (i = 0; i < s_fiveCompModels.Length; i++)
            {
                m_tblRegCamComp.Add(s_fiveCompModels[i], regCompFive);
            }
            for (i = 0; i < s_threeCompModels.Length; i++)
            {
                m_tblRegCamComp.Add(s_threeCompModels[i], regCompThree);
            }

        }

        /// <summary>
        /// カメラモデルコンボボックス作成用カメラモデル＆画質テーブル作成
        /// </summary>
        protected override void CreateConvCamModelComp()
        {
            // Base entries come first, and the added codes (50 to 68, 70 to 89, 140 to 159, 209 to
            // 213) must not repeat any base key.
            base.CreateConvCamModelComp();

            int i;
            int j;

            for (i = 0; i < s_fiveCompModels.Length; i++)
            {
                for (j = 0; j < s_fiveComps.Length; j++)
                {
                    // Five-quality codes are the model's base plus the quality's position. For
                    // example, model 0x33 (base 140) with quality 4 (position 2) gives key
                    // 0x330004 and code 142.
                    m_tblCamModelComp.Add((s_fiveCompModels[i] << 16) + s_fiveComps[j], s_fiveCompCodeBase[i] + j);
                }
            }

            for (i = 0; i < s_threeCompModels.Length; i++)
            {
                for (j = 0; j < s_threeComps.Length; j++)
                {
                    // Three-quality codes come from the table row for the model; for example,
                    // model 0x39 with quality 5 gives key 0x390005 and code 58.
                    m_tblCamModelComp.Add((s_threeCompModels[i] << 16) + s_threeComps[j], s_threeCompCodes[i, j]);
                }
            }

        }

        /// <summary>
        /// カメラモデルコンボボックス作成用カメラモデル＆IFテーブル作成
        /// </summary>
        protected override void CreateConvCamIfNo()
        {
            // Maps each added code to its IF number, with the base's entries kept.
            base.CreateConvCamIfNo();

            int i;
            int j;

            for (i = 0; i < s_fiveCompModels.Length; i++)
            {
                for (j = 0; j < s_fiveComps.Length; j++)
                {
                    // For five-quality models the IF number depends only on the quality position,
                    // so code 142 (position 2) and code 72 both map to 34.
                    m_tblCamIfNo.Add(s_fiveCompCodeBase[i] + j, s_fiveCompIfNo[j]);
                }
            }

            for (i = 0; i < s_threeCompModels.Length; i++)
            {
                for (j = 0; j < s_threeComps.Length; j++)
                {
                    // For three-quality models the number depends on both model and quality, so
                    // code 58 maps to 53.
                    m_tblCamIfNo.Add(s_threeCompCodes[i, j], s_threeCompIfNo[i, j]);
                }
            }
        }

        /// <summary>
        /// カメラモデルコンボボックス作成用カメラモデル＆担当メーカーテーブル作成
        /// </summary>
        protected override void CreateConvCamMaker()
        {
            base.CreateConvCamMaker();

            int i;
            int j;

            for (i = 0; i < s_fiveCompModels.Length; i++)
            {
                for (j = 0; j < s_fiveComps.Length; j++)
                {
                    // Every added code maps to the value 0.
                    m_tblCamMaker.Add(s_fiveCompCodeBase[i] + j, 0);
                }
            }

            for (i = 0; i < s_threeCompModels.Length; i++)
            {
                for (j = 0; j < s_threeComps.Length; j++)
                {
                    m_tblCamMaker.Add(s_threeCompCodes[i, j], 0);
                }
            }
        }

        /// <summary>
        /// カメラモデルコンボボックス作成用カメラモデル＆機種テーブル作成
        /// </summary>
        protected override void CreateConvCamModel()
        {
            base.CreateConvCamModel();

            int i;
            int j;

            for (i = 0; i < s_fiveCompModels.Length; i++)
            {
                for (j = 0; j < s_fiveComps.Length; j++)
                {
                    // Maps a code back to its model; code 142 gives 0x33. AdjustRegCamSetting
                    // compares these values to detect a model change.
                    m_tblCamModel.Add(s_fiveCompCodeBase[i] + j, s_fiveCompModels[i]);
                }
            }

            for (i = 0; i < s_threeCompModels.Length; i++)
            {
                for (j = 0; j < s_threeComps.Length; j++)
                {
                    m_tblCamModel.Add(s_threeCompCodes[i, j], s_threeCompModels[i]);
                }
            }
        }

        /// <summary>
        /// カメラモデルコンボボックス作成用カメラモデル＆画質テーブル作成
        /// </summary>
        protected override void CreateConvCamCompress()
        {
            base.CreateConvCamCompress();

            int i;
            int j;

            for (i = 0; i < s_fiveCompModels.Length; i++)
            {
                for (j = 0; j < s_fiveComps.Length; j++)
                {
                    // Maps a code back to its quality; code 142 gives 4 and code 58 gives 5. These
                    // are the values AdjustRegCamSetting branches on.
                    m_tblCamCompress.Add(s_fiveCompCodeBase[i] + j, s_fiveComps[j]);
                }
            }

            for (i = 0; i < s_threeCompModels.Length; i++)
            {
                for (j = 0; j < s_threeComps.Length; j++)
                {
                    m_tblCamCompress.Add(s_threeCompCodes[i, j], s_threeComps[j]);
                }
            }

        } // CreateConvCamCompress()


        /// <summary>
        /// 機器登録用カメラの登録可能ネットワークポート番号定義テーブル作成
        /// </summary>
        protected override void CreateSettableCamNetPort()
        {
            // Adds nothing, so the port definitions are exactly those the base builds.
            base.CreateSettableCamNetPort();
        } // CreateSettableCamNetPort()

        #endregion

		#region DLL内部関数

        /// <summary>
        /// カメラ対応IF番号を設定一覧に取得
        /// </summary>
        /// <param name="propOptions">
        /// : int[] : 格納先: 取得したIF番号の設定一覧
        /// </param>
        /// <returns>
        /// : int : 0 : 正常終了
        /// : int : 0以外 : 基底クラスでの取得に失敗した場合
        /// </returns>
        /// <remarks>
        /// 機器登録で登録対象になるカメラのIF番号を設定一覧に取得する処理です。
        /// </remarks>
        protected override int GetOptCamIfNo(ref int[] propOptions)
        {
            int ret;

            // A nonzero base result is returned unchanged, with propOptions left as the base set
            // it.
            ret = base.GetOptCamIfNo(ref propOptions);
            if (0 != ret)
            {
                return ret;
            }

            // オブジェクトの作成
            List<int> work = new List<int>();
            // オブジェクト内容を初期化
            work.Clear();

            int cnt = propOptions.Length;
            int j = 0;
            // The guard is needed because a do-while body runs once before testing, so an empty
            // array would otherwise read index 0.
            if (0 < cnt)
            {
                do
                {
                    work.Add(propOptions[j]);
                    j = j + 1;
                } while (j < cnt);
            }

            // 追加部分
            for (int i = 0; i < s_fiveCompModels.Length; i++)
            {
                // The five IF numbers are appended once per five-quality model, nine times in all,
                // repeats kept, so each entry matches the code at the same position in
                // GetOptCamNetModelCompress.
                work.AddRange(s_fiveCompIfNo);
            }
            for (int i = 0; i < s_threeCompModels.Length; i++)
            {
                for (int k = 0; k < s_threeComps.Length; k++)
                {
                    // Twelve more numbers follow in model-then-quality order, again matching the
                    // code order used in GetOptCamNetModelCompress.
                    work.Add(s_threeCompIfNo[i, k]);
                }
            }

            // The result holds the base entries followed by 57 added entries.
            propOptions = work.ToArray();

            return 0;
        }

        /// <summary>
        /// カメラのモデル＆画質コードを設定一覧に取得
        /// </summary>
        /// <param name="propOptions">
        /// : int[] : 格納先: 取得したモデル＆画質コードの設定一覧
        /// </param>
        /// <returns>
        /// : int : 0 : 正常終了
        /// : int : 0以外 : 基底クラスでの取得に失敗した場合
        /// </returns>
        /// <remarks>
        /// 機器登録で登録対象になるカメラのコードを設定一覧に取得する処理です。
        /// </remarks>
        protected override int GetOptCamNetModelCompress(ref int[] propOptions)
        {
            int ret;

            // As in GetOptCamIfNo, a base failure returns at once without the added codes.
            ret = base.GetOptCamNetModelCompress(ref propOptions);
            if (0 != ret)
            {
                return ret;
            }

            // オブジェクトの作成
            List<int> work = new List<int>();
            // オブジェクト内容を初期化
            work.Clear();

            int cnt = propOptions.Length;
            int j = 0;
            // Copies the base list in its original order before anything is appended; the count
            // check keeps an empty list from reading index 0.
            if (0 < cnt)
            {
                do
                {
                    work.Add(propOptions[j]);
                    j = j + 1;
                } while (j < cnt);
            }

            // 追加部分
            for (int i = 0; i < s_fiveCompModels.Length; i++)
            {
                for (int k = 0; k < s_fiveComps.Length; k++)
                {
                    // Appends each model's five consecutive codes, for example 70 to 74 for model
                    // 0x2F, nine models in array order.
                    work.Add(s_fiveCompCodeBase[i] + k);
                }
            }
            for (int i = 0; i < s_threeCompModels.Length; i++)
            {
                for (int k = 0; k < s_threeComps.Length; k++)
                {
                    // Then appends 50, 51, 53 and the other three-quality codes in row order, for
                    // 57 added codes in all.
                    work.Add(s_threeCompCodes[i, k]);
                }
            }

            propOptions = work.ToArray();

            return 0;
        }


        #endregion
    }
}
