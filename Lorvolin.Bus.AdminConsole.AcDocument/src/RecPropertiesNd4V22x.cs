/*
 * Extends the V21x recording-property document with camera models 175–180 and 160–164, and adjusts
 * a camera's recording rates when its connected device changes. Each Create* override calls its
 * base first and then adds entries, so the base tables must already hold any key that is reused or
 * removed here. The tables are linked by key: m_tblCamModelComp maps a vendor code to a model
 * code. m_tblCamModel, m_tblCamCompress, m_tblCamIfNo and m_tblCamMaker map that model code to its
 * camera type, compression, interface number and maker. AdjustRegCamSetting reads the type and
 * compression tables to choose how to rewrite the emergency row and each schedule row.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// Adds eleven model codes on top of the base class. The camera types are 60 and 61 for codes
    /// 175–180, and 62 for codes 160–164.
    /// </summary>
    public class RecPropertiesNd4V22x : RecPropertiesNd4V21x
    {
        /// <summary>
        /// RecPropertiesNd4V22xクラスのコンストラクタ
        /// </summary>
        public RecPropertiesNd4V22x()
            : base()
        { }

        /// <summary>
        /// 録画機能_カメラ情報_カメラ録画の調整機能
        /// </summary>
        /// <param name="index">インデックス</param>
        /// <param name="newModelComp">新 接続機器名</param>
        /// <param name="newAddr">新 接続機器アドレス</param>
        /// <param name="oldModelComp">旧 接続機器名</param>
        /// <param name="oldAddr">旧 接続機器アドレス</param>
        /// <returns></returns>
        public override int AdjustRegCamSetting(int index, int newModelComp, string newAddr, int oldModelComp, string oldAddr)
        {
            // Index 0 holds true and index 1 holds false; the tests below compare against these
            // two values rather than the literals.
            bool[] isNewAddr = { true, false };
            int newCameraType;
            int newCompress;
            int oldCameraType;
            int oldCompress;
            bool newConnect;
            bool oldConnect;
            // Both stay null unless GetOption fills them. They are only read after GetOption
            // returns 0, because a nonzero return short-circuits the `||` before Length is
            // evaluated.
            int[] propOptions = null;
            int[] propMaxOptions = null;

            // 接続機器を変更しないときにADRはPGが処理するるのでこっそりリターン
            if (newModelComp == oldModelComp)
            {
                // With the model unchanged, the method leaves the rates alone and returns when the
                // address is unchanged or when both addresses are non-empty. Only a change between
                // empty and non-empty with the same model falls through to the connection logic
                // below.
                if (newAddr == oldAddr)
                {
                    return 0;
                }
                if ((newAddr != oldAddr) && !String.IsNullOrEmpty(newAddr) && !String.IsNullOrEmpty(oldAddr))
                {
                    return 0;
                }
            }

            // アドレスのハンドリング
            newConnect = false;
            // A side counts as connected only when its model code is nonzero and its address is
            // non-empty. For example, model 175 with address "" gives false, and model 0 with any
            // address also gives false.
            if ((newModelComp != 0) && (isNewAddr[0] != String.IsNullOrEmpty(newAddr)))
            {
                newConnect = true;
            }
            oldConnect = false;
            if ((oldModelComp != 0) && (isNewAddr[0] != String.IsNullOrEmpty(oldAddr)))
            {
                oldConnect = true;
            }

            // The new model code is expected to have entries in both the model and compression
            // tables. An old code that has no entry yields -1 for its type and compression, which
            // never equals a real value below.
            newCameraType = (int)this.m_tblCamModel[newModelComp];
            newCompress = (int)this.m_tblCamCompress[newModelComp];
            oldCameraType = -1;
            if (this.m_tblCamModel.ContainsKey(oldModelComp))
            {
                oldCameraType = (int)this.m_tblCamModel[oldModelComp];
            }
            oldCompress = -1;
            if (this.m_tblCamCompress.ContainsKey(oldModelComp))
            {
                oldCompress = (int)this.m_tblCamCompress[oldModelComp];
            }

            // Connected to not connected. The emergency recording row and every schedule row for
            // this camera have all rates and audio set to 0.
            if (isNewAddr[1] == newConnect && oldConnect == isNewAddr[0])
            {
                //  接続機器→非接続機器
                m_emeRecCam[index].RecRate = 0;
                m_emeRecCam[index].Audio = 0;
                m_emeRecCam[index].SDMemRate = 0;

                // The schedule loops run over the first dimension of m_schTimeTable and use it as
                // the row count of m_schRecCam for the column index.
                for (int i = 0; i < this.m_schTimeTable.GetLength(0); i++)
                {
                    this.m_schRecCam[i, index].LiveRate = 0;
                    this.m_schRecCam[i, index].LiveAudio = 0;
                    this.m_schRecCam[i, index].ManualRate = 0;
                    this.m_schRecCam[i, index].ScheduleRate = 0;
                    this.m_schRecCam[i, index].EventPreRate = 0;
                    this.m_schRecCam[i, index].EventPostRate = 0;
                    this.m_schRecCam[i, index].Audio = 0;
                    this.m_schRecCam[i, index].SDMemRate = 0;
                }
            }
            else if (isNewAddr[0] == newConnect && oldConnect == isNewAddr[1])
            {
                // 非接続機器→接続機器
                if ((1 == newCompress) || (8 == newCompress))
                {
                    // Not connected to connected with compression 1 or 8 sets Live and Manual to
                    // 100 in every schedule row. Compression 2–7 sets 30000 and 40000 instead. Any
                    // other compression leaves the rows untouched, and the emergency row is not
                    // touched in this branch.
                    for (int i = 0; i < this.m_schTimeTable.GetLength(0); i++)
                    {
                        this.m_schRecCam[i, index].LiveRate = 100;
                        this.m_schRecCam[i, index].ManualRate = 100;
                    }
                }
                else if ((2 == newCompress)
                    || (3 == newCompress)
                    || (4 == newCompress)
                    || (5 == newCompress)
                    || (6 == newCompress)
                    || (7 == newCompress))
                {
                    for (int i = 0; i < this.m_schTimeTable.GetLength(0); i++)
                    {
                        this.m_schRecCam[i, index].LiveRate = 30000;
                        this.m_schRecCam[i, index].ManualRate = 40000;
                    }
                }
            }
            else if (isNewAddr[0] == newConnect && isNewAddr[0] == oldConnect)
            {
                //  再接続
                //  コンプレッション方式が違う場合
                if (oldCompress != newCompress)
                {
                    // Both connected with a change from compression 1 or 8 to 2–7. Each nonzero
                    // rate becomes 40000, except LiveRate, which becomes 30000 for targets 5–7. SD
                    // memory rates are cleared. Example: model 175 (compression 1) to 176
                    // (compression 6) turns a LiveRate of 100 into 30000 and a ScheduleRate of 100
                    // into 40000.
                    if (((1 == oldCompress) || (8 == oldCompress))
                        && ((2 == newCompress)
                        || (3 == newCompress)
                        || (4 == newCompress)
                        || (5 == newCompress)
                        || (6 == newCompress)
                        || (7 == newCompress)))
                    {
                        // Only nonzero rates are rewritten, so a mode that was off stays off after
                        // the compression change.
                        if (0 != m_emeRecCam[index].RecRate)
                        {
                            //非常時録画フレーム数
                            m_emeRecCam[index].RecRate = 40000;
                        }

                        if (0 != m_emeRecCam[index].SDMemRate)
                        {
                            m_emeRecCam[index].SDMemRate = 0;
                        }

                        for (int i = 0; i < this.m_schTimeTable.GetLength(0); i++)
                        {
                            if (0 != this.m_schRecCam[i, index].LiveRate)
                            {
                                if ((5 == newCompress)
                                    || (6 == newCompress)
                                    || (7 == newCompress))
                                {
                                    this.m_schRecCam[i, index].LiveRate = 30000;
                                }
                                else
                                {
                                    this.m_schRecCam[i, index].LiveRate = 40000;
                                }
                            }
                            if (0 != this.m_schRecCam[i, index].ManualRate)
                            {
                                this.m_schRecCam[i, index].ManualRate = 40000;
                            }
                            if (0 != this.m_schRecCam[i, index].ScheduleRate)
                            {
                                this.m_schRecCam[i, index].ScheduleRate = 40000;
                            }
                            if (0 != this.m_schRecCam[i, index].EventPreRate)
                            {
                                this.m_schRecCam[i, index].EventPreRate = 40000;
                            }
                            if (0 != this.m_schRecCam[i, index].EventPostRate)
                            {
                                this.m_schRecCam[i, index].EventPostRate = 40000;
                            }
                            if (0 != this.m_schRecCam[i, index].SDMemRate)
                            {
                                this.m_schRecCam[i, index].SDMemRate = 0;
                            }
                        }
                    }
                    else if ((1 == oldCompress) && (8 == newCompress))
                    {
                        // Compression 1 to 8 rewrites only values that are exactly 30000, turning
                        // them into 1000. All other values, including the SD memory rate, keep
                        // their current setting.
                        if (30000 == m_emeRecCam[index].RecRate)
                        {
                            //非常時録画フレーム数
                            m_emeRecCam[index].RecRate = 1000;
                        }

                        for (int i = 0; i < this.m_schTimeTable.GetLength(0); i++)
                        {
                            if (30000 == this.m_schRecCam[i, index].LiveRate)
                            {
                                this.m_schRecCam[i, index].LiveRate = 1000;
                            }
                            if (30000 == this.m_schRecCam[i, index].ManualRate)
                            {
                                this.m_schRecCam[i, index].ManualRate = 1000;
                            }
                            if (30000 == this.m_schRecCam[i, index].ScheduleRate)
                            {
                                this.m_schRecCam[i, index].ScheduleRate = 1000;
                            }
                            if (30000 == this.m_schRecCam[i, index].EventPreRate)
                            {
                                this.m_schRecCam[i, index].EventPreRate = 1000;
                            }
                            if (30000 == this.m_schRecCam[i, index].EventPostRate)
                            {
                                this.m_schRecCam[i, index].EventPostRate = 1000;
                            }
                        }
                    }
                    else if (((2 == oldCompress)
                        || (3 == oldCompress)
                        || (4 == oldCompress))
                        && ((5 == newCompress)
                        || (6 == newCompress)
                        || (7 == newCompress)))
                    {
                        // Compression 2–4 to 5–7 changes only nonzero LiveRate values, setting
                        // them to 30000. The other rates and the emergency row stay as they are.
                        for (int i = 0; i < this.m_schTimeTable.GetLength(0); i++)
                        {
                            if (0 != this.m_schRecCam[i, index].LiveRate)
                            {
                                this.m_schRecCam[i, index].LiveRate = 30000;
                            }
                        }
                    }
                    else if (((2 == oldCompress)
                        || (3 == oldCompress)
                        || (4 == oldCompress)
                        || (5 == oldCompress)
                        || (6 == oldCompress)
                        || (7 == oldCompress))
                        && ((1 == newCompress) || (8 == newCompress)))
                    {
                        // Compression 2–7 to 1 or 8 sets each nonzero rate to 100. Other
                        // compression pairs, such as 8 to 1, 5–7 to 2–4 or two values within 2–4,
                        // match no branch and leave the settings unchanged.
                        if (0 != m_emeRecCam[index].RecRate)
                        {
                            //非常時録画フレーム数
                            m_emeRecCam[index].RecRate = 100;
                        }

                        for (int i = 0; i < this.m_schTimeTable.GetLength(0); i++)
                        {
                            if (0 != this.m_schRecCam[i, index].LiveRate)
                            {
                                this.m_schRecCam[i, index].LiveRate = 100;
                            }
                            if (0 != this.m_schRecCam[i, index].ManualRate)
                            {
                                this.m_schRecCam[i, index].ManualRate = 100;
                            }
                            if (0 != this.m_schRecCam[i, index].ScheduleRate)
                            {
                                this.m_schRecCam[i, index].ScheduleRate = 100;
                            }
                            if (0 != this.m_schRecCam[i, index].EventPreRate)
                            {
                                this.m_schRecCam[i, index].EventPreRate = 100;
                            }
                            if (0 != this.m_schRecCam[i, index].EventPostRate)
                            {
                                this.m_schRecCam[i, index].EventPostRate = 100;
                            }
                        }
                    }
                }
                //  機種の変更があった場合
                else if (newCameraType != oldCameraType)
                {
                    // Reached only when compression is equal but the camera type differs. Audio
                    // settings are cleared when the audio option lookup for the new type fails or
                    // offers a single choice. For types 60 and 61, CreateGetOptionTable registers
                    // only {0}.
                    if (0 != GetOption((int)PropOption.CAM_NC4_CAMERA_AUDIO, newCameraType, ref propOptions)
                         || 1 == propOptions.Length)
                    {
                        // 音声の初期化
                        m_emeRecCam[index].Audio = 0;
                        for (int j = 0; j < this.m_schTimeTable.GetLength(0); j++)
                        {
                            this.m_schRecCam[j, index].LiveAudio = 0;
                            this.m_schRecCam[j, index].Audio = 0;
                        }
                    }

                    // SD memory rates are cleared in the same way, based on the SD memory options
                    // for the new type and compression pair.
                    if (0 != GetOption((int)PropOption.CAM_NC4_SD_MEMORY, newCameraType, newCompress, ref propMaxOptions)
                         || 1 == propMaxOptions.Length)
                    {
                        // SDメモリ記録の初期化
                        m_emeRecCam[index].SDMemRate = 0;
                        for (int j = 0; j < this.m_schTimeTable.GetLength(0); j++)
                        {
                            this.m_schRecCam[j, index].SDMemRate = 0;
                        }
                    }
                }
            }

            // Every path returns 0, including the early returns and the case where both sides are
            // unconnected.
            return 0;
        }

        #region 抽象メソッド実体化
        /// <summary>
        /// GetOptionのハッシュテーブルを生成する
        /// </summary>   
        protected override void CreateGetOptionTable()
        {
            // The base table must already contain key 0x130001, which is reused below. Adding a
            // key the base already added would throw, because Add rejects duplicates.
            base.CreateGetOptionTable();

            //  カメラ音声設定
            int[] optNoSound = { 0 };
            // Camera types 60 and 61 get the single no-sound option. Type 62 shares the base's
            // on/off option array.
            this.m_tblCamAudio.Add(60, optNoSound);
            this.m_tblCamAudio.Add(61, optNoSound);
            this.m_tblCamAudio.Add(62, this.m_optOnOff);

            //  カメラのレートハッシュ
            int[] stateOff = { 0 };
            // In these keys the upper half (0x3C, 0x3D, 0x3E) matches the camera type (60, 61, 62)
            // that the model tables give the vendor code. The lower half matches its compression.
            // One array instance is shared by every entry that uses stateOff.
            this.m_tblRateType3.Add(0x3C0001, stateOff);
            this.m_tblRateType3.Add(0x3C0006, stateOff);
            this.m_tblRateType3.Add(0x3C0007, stateOff);

            this.m_tblRateType3.Add(0x3D0001, stateOff);
            this.m_tblRateType3.Add(0x3D0006, stateOff);
            this.m_tblRateType3.Add(0x3D0007, stateOff);

            // For 0x3E0001 this entry reuses the rate list that the base stored for 0x130001
            // instead of the single off state.
            this.m_tblRateType3.Add(0x3E0001, this.m_tblRateType3[0x130001]);

            this.m_tblRateType3.Add(0x3E0003, stateOff);
            this.m_tblRateType3.Add(0x3E0004, stateOff);
            this.m_tblRateType3.Add(0x3E0006, stateOff);
            this.m_tblRateType3.Add(0x3E0007, stateOff);

            // This replaces the table that the base built, so only the four item lists below
            // remain registered.
            this.m_tblRegCameras = new Hashtable();
            // Item lists are ordered property indices for each registration layout. The two 1024
            // variants, keyed 0x10000 and 0x10001, differ in length and order from the N4 lists
            // and are kept separately.
            int[] propItemRegCam = { 0, 56, 57, 58, 59, 1, 17, 21, 22, 3
                                    , 2, 18, 23, 19, 4, 5, 24, 6, 9, 10
                                    , 11, 12, 13, 14, 15, 16, 25, 7, 20, 8
                                    , 62, 52, 53, 60, 48, 49, 26, 27, 28, 29
                                    , 55 };
            this.m_tblRegCameras.Add((int)PropIndex.CAM_REC_N4_1, propItemRegCam);
            int[] propItemRegCamMp = { 0, 30, 37, 38, 31, 32, 33, 34, 39, 40
                                , 41, 42, 43, 44, 45, 46 };
            this.m_tblRegCameras.Add((int)PropIndex.CAM_REC_N4_MP_1, propItemRegCamMp);
            int[] propItemRegCam1024 = { 0, 56, 57, 58, 59, 1, 17, 21, 3, 2,
                                        18, 23, 19, 4, 5, 24, 6, 9, 10, 11,
                                        12, 13, 14, 15, 16, 25, 7, 20, 8, 62,
                                        51, 53, 54, 60, 61, 47, 49, 50, 26, 27,
                                        28, 29, 55 };
            this.m_tblRegCameras.Add(0x10000, propItemRegCam1024);
            int[] propItemRegCam1024Mp = { 0, 35, 36, 30, 37, 38, 31, 32, 33, 34,
                                        39, 40, 41, 42, 43, 44, 45, 46 };
            this.m_tblRegCameras.Add(0x10001, propItemRegCam1024Mp);

            // カメラ機種コンプレッション対応表
            int[] cameraComp = { 1, 3, 4, 6, 7 };
            int[] cameraCompLimited = { 1, 6, 7 };
            // The compressions allowed per camera type agree with m_tblCamCompress. Models of
            // types 60 and 61 map to 1, 6 and 7, and type 62 models map to 1, 3, 4, 6 and 7.
            this.m_tblRegCamComp.Add(60, cameraCompLimited);
            this.m_tblRegCamComp.Add(61, cameraCompLimited);
            this.m_tblRegCamComp.Add(62, cameraComp);
        }

        /// <summary>
        /// カメラ接続機器変換（TruEye接続 メーカー値　→　ＰＧ定数値）テーブルを作成する
        /// </summary>
        protected override void CreateConvCamModelComp()
        {
            // Vendor codes map to the model codes used as keys by every other table in this class.
            base.CreateConvCamModelComp();
            this.m_tblCamModelComp.Add(0x3C0001, 175);
            this.m_tblCamModelComp.Add(0x3C0006, 176);
            this.m_tblCamModelComp.Add(0x3C0007, 177);

            this.m_tblCamModelComp.Add(0x3D0001, 178);
            this.m_tblCamModelComp.Add(0x3D0006, 179);
            this.m_tblCamModelComp.Add(0x3D0007, 180);

            this.m_tblCamModelComp.Add(0x3E0001, 160);
            this.m_tblCamModelComp.Add(0x3E0003, 161);
            this.m_tblCamModelComp.Add(0x3E0004, 162);
            this.m_tblCamModelComp.Add(0x3E0006, 163);
            this.m_tblCamModelComp.Add(0x3E0007, 164);
        }

        /// <summary>
        /// カメラ装置形態変換（TruEye接続 メーカー値　→　ＰＧ定数値）テーブルを作成する
        /// </summary>
        protected override void CreateConvCamIfNo()
        {
            base.CreateConvCamIfNo();

            // The interface number follows the compression in the shown entries: compression 1
            // gives 17, 3 gives 33, 4 gives 34, 6 gives 35 and 7 gives 36.
            this.m_tblCamIfNo.Add(175, 17);
            this.m_tblCamIfNo.Add(176, 35);
            this.m_tblCamIfNo.Add(177, 36);
            this.m_tblCamIfNo.Add(178, 17);
            this.m_tblCamIfNo.Add(179, 35);
            this.m_tblCamIfNo.Add(180, 36);

            this.m_tblCamIfNo.Add(160, 17);
            this.m_tblCamIfNo.Add(161, 33);
            this.m_tblCamIfNo.Add(162, 34);
            this.m_tblCamIfNo.Add(163, 35);
            this.m_tblCamIfNo.Add(164, 36);

            // Keys 208 and 207 are removed before being added again with value 63, because Add
            // would throw on a key the base already added. Remove does nothing if the key is
            // missing.
            this.m_tblCamIfNo.Remove(208);
            this.m_tblCamIfNo.Remove(207);
            this.m_tblCamIfNo.Add(208, 63);
            this.m_tblCamIfNo.Add(207, 63);
        }

        /// <summary>
        /// カメラ機種のメーカーIDテーブルを作成する
        /// </summary>
        protected override void CreateConvCamMaker()
        {
            base.CreateConvCamMaker();
            // All eleven added model codes get maker ID 0.
            this.m_tblCamMaker.Add(175, 0);
            this.m_tblCamMaker.Add(176, 0);
            this.m_tblCamMaker.Add(177, 0);
            this.m_tblCamMaker.Add(178, 0);
            this.m_tblCamMaker.Add(179, 0);
            this.m_tblCamMaker.Add(180, 0);
            this.m_tblCamMaker.Add(160, 0);
            this.m_tblCamMaker.Add(161, 0);
            this.m_tblCamMaker.Add(162, 0);
            this.m_tblCamMaker.Add(163, 0);
            this.m_tblCamMaker.Add(164, 0);
        }

        /// <summary>
        /// カメラ機種変換（TruEye接続 メーカー値　→　ＰＧ定数値）テーブルを作成する
        /// </summary>
        protected override void CreateConvCamModel()
        {
            base.CreateConvCamModel();
            // Codes 175–177 map to type 60, 178–180 to type 61, and 160–164 to type 62.
            // AdjustRegCamSetting uses these types to detect a model change within one
            // compression.
            this.m_tblCamModel.Add(175, 60);
            this.m_tblCamModel.Add(176, 60);
            this.m_tblCamModel.Add(177, 60);
            this.m_tblCamModel.Add(178, 61);
            this.m_tblCamModel.Add(179, 61);
            this.m_tblCamModel.Add(180, 61);
            this.m_tblCamModel.Add(160, 62);
            this.m_tblCamModel.Add(161, 62);
            this.m_tblCamModel.Add(162, 62);
            this.m_tblCamModel.Add(163, 62);
            this.m_tblCamModel.Add(164, 62);
        }

        /// <summary>
        /// カメラ機種コンプレッション変換（TruEye接続 メーカー値　→　ＰＧ定数値）テーブルを作成する
        /// </summary>
        protected override void CreateConvCamCompress()
        {
            base.CreateConvCamCompress();
            // AdjustRegCamSetting reads these compression values to choose its branch. The values
            // also decide the interface numbers in CreateConvCamIfNo.
            this.m_tblCamCompress.Add(175, 1);
            this.m_tblCamCompress.Add(176, 6);
            this.m_tblCamCompress.Add(177, 7);
            this.m_tblCamCompress.Add(178, 1);
            this.m_tblCamCompress.Add(179, 6);
            this.m_tblCamCompress.Add(180, 7);
            this.m_tblCamCompress.Add(160, 1);
            this.m_tblCamCompress.Add(161, 3);
            this.m_tblCamCompress.Add(162, 4);
            this.m_tblCamCompress.Add(163, 6);
            this.m_tblCamCompress.Add(164, 7);
        }

        /// <summary>
        /// ネットワークカメラ自動設定可否テーブルを作成する
        /// </summary>
        protected override void CreateSettableCamNetPort()
        {
            // Adds no entries of its own, so the table stays exactly as the base builds it.
            base.CreateSettableCamNetPort();
        }

        /// <summary>
        /// 接続機器の装置形態取得 機器情報取得処理
        /// </summary>
        /// <param name="propOptions">接続機器名リスト</param>
        /// <returns>0:正常終了 0以外：エラー</returns>
        protected override int GetOptCamIfNo(ref int[] propOptions)
        {
            // 親クラスのメソッド呼び出し
            int result = base.GetOptCamIfNo(ref propOptions);

            // A base error is passed through unchanged, and propOptions is then left as the base
            // set it.
            if (0 != result)
            {
                return result;
            }

            // The base options are copied first so that the added values come after them in the
            // same order.
            List<int> lstOption = new List<int>();
            int count = propOptions.Length;
            // 親クラスで取得したオプションを格納
            for (int i = 0; i < count; i++)
            {
                lstOption.Add(propOptions[i]);
            }

            // These eleven values follow the same order as the model codes that
            // GetOptCamNetModelCompress appends, and each equals m_tblCamIfNo for that code. For
            // example, the second value 35 belongs to 176. Duplicates such as 17 appearing three
            // times are kept on purpose, so that positions stay aligned.
            lstOption.Add(17);
            lstOption.Add(35);
            lstOption.Add(36);

            lstOption.Add(17);
            lstOption.Add(35);
            lstOption.Add(36);

            lstOption.Add(17);
            lstOption.Add(33);
            lstOption.Add(34);
            lstOption.Add(35);
            lstOption.Add(36);

            // The caller's array is replaced, so a base list of n entries comes back with n + 11
            // entries.
            propOptions = lstOption.ToArray();
            return 0;
        }

        /// <summary>
        /// 本体カメラ　コンプレッション（ネットカメラ/16:9カメラ共通）
        /// </summary>
        /// <param name="propOptions">接続機器名リスト</param>
        /// <returns>0:正常終了 0以外：エラー</returns>
        protected override int GetOptCamNetModelCompress(ref int[] propOptions)
        {
            // 親クラスのメソッド呼び出し
            int result = base.GetOptCamNetModelCompress(ref propOptions);

            // A base error is returned as is, without appending the new model codes.
            if (0 != result)
            {
                return result;
            }

            List<int> lstOption = new List<int>();
            int count = propOptions.Length;
            // 親クラスで取得したオプションを格納
            for (int i = 0; i < count; i++)
            {
                lstOption.Add(propOptions[i]);
            }
            // The model codes are appended in the order of the interface numbers added by
            // GetOptCamIfNo, grouped as type 60, then 61, then 62.
            lstOption.Add(175);
            lstOption.Add(176);
            lstOption.Add(177);
            lstOption.Add(178);
            lstOption.Add(179);
            lstOption.Add(180);
            lstOption.Add(160);
            lstOption.Add(161);
            lstOption.Add(162);
            lstOption.Add(163);
            lstOption.Add(164);

            // A successful call always returns 0 with the base codes followed by the eleven new
            // ones.
            propOptions = lstOption.ToArray();
            return 0;
        }

        #endregion 抽象メソッド実体化
    }
}
