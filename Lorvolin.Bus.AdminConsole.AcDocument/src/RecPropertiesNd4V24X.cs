/*
 * Adds six further camera models, 63 to 68, to the recorder property tables inherited from
 * RecPropertiesNd4V22x, and adjusts one camera's recording rates when its registration changes.
 * Every Create override calls its base version first and then adds entries, so one id from 165 to
 * 174 or 181 to 200 resolves to a model, compression, interface number and maker.
 * CreateGetOptionTable adds audio, rate and compression options for those models and rebuilds
 * m_tblRegCameras. GetOptCamNetModelCompress and GetOptCamIfNo append the same ids and interface
 * numbers to the base lists, in matching order. AdjustRegCamSetting reads m_tblCamModel and
 * m_tblCamCompress to decide how the rates in m_emeRecCam and m_schRecCam are reset, cleared or
 * rescaled for one camera column.
 */
using System.Collections;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// ND4V2.4D∞ ------> OMD∞ レコーダプロパティ
    /// </summary>
    public class RecPropertiesNd4V24x : RecPropertiesNd4V22x
    {
        #region コンストラクタ

        /// <summary>
        /// Adds no state of its own; everything this class contributes is put into the inherited
        /// tables by the overrides below.
        /// </summary>
        public RecPropertiesNd4V24x()
        {
            
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Adjusts the stored rates of camera column index after its combination id or address
        /// changes, and returns 0 on every path. A camera counts as registered when its id is
        /// non-zero and its address is non-empty. The old and new registration states pick one of
        /// three branches: newly registered, unregistered, or still registered. Nothing changes
        /// when neither side is registered. Emergency settings live in m_emeRecCam[index], and
        /// schedule settings live in m_schRecCam[row, index] for each row of m_schTimeTable.
        /// </summary>
        public override int AdjustRegCamSetting(int  index, int newModelComp, string newAddr, 
                                                int oldModelComp, string oldAddr)
        {
            bool newDegOverFlg;         // 新_登録対象判定
            bool oldDegOverFlg;         // 旧_登録対象判定
            int  newCompress;           // 新_カメラ圧縮方式
            int  oldCompress;           // 旧_カメラ圧縮方式
            int  newModel;              // 新_カメラ機種
            int  oldModel;              // 旧_カメラ機種
            // Each loop below has its own counter and walks every row of m_schTimeTable, so
            // m_schRecCam must have at least that many rows and index must lie within its second
            // dimension.
            int  index2, index3, index4, index5, index6, index7, index8, index9, index10, index11;
            // Both option arrays start as null because they are passed by ref to GetOption, which
            // needs them definitely assigned; they are only filled in the model-change branch.
            int[] soundOptions = null;
            int[] propOptions;


            propOptions = null;

            // *-------------------------------------         
            // カメラ自動登録を「行わない」場合
            // *-------------------------------------         
            if(newModelComp == oldModelComp)
            {
                // The same id with the same address, both null or both empty included, leaves
                // nothing to adjust.
                if(newAddr == oldAddr)     // アドレスが変更なし
                { 
                    return 0;
                }
                else if(newAddr != oldAddr && !string.IsNullOrEmpty(newAddr) && !string.IsNullOrEmpty(oldAddr))
                { 
                    // The same id with both addresses set means only the address moved and the
                    // camera stays registered, so the rates are kept. To get past this block with
                    // an unchanged id, exactly one address must be empty, so the camera goes from
                    // registered to unregistered or back.
                    return 0;
                }
            }


            // *-------------------------------------         
            // 機種とアドレスが設定されているかの判定
            // *-------------------------------------         
            #region 登録判定
            if(0 != newModelComp && !string.IsNullOrEmpty(newAddr))
            {           
                // Example: id 172 with an address set gives true; id 0 or an empty address gives
                // false.
                newDegOverFlg = true;
            }
            else
            {
                newDegOverFlg = false;
            }

            if(0 != oldModelComp && !string.IsNullOrEmpty(oldAddr))
            {           
                oldDegOverFlg = true;
            }
            else
            {
                oldDegOverFlg = false;
            }
            #endregion
            
            // The new id is unboxed without a ContainsKey check, so every value passed as
            // newModelComp, 0 included, must be a key of both m_tblCamModel and m_tblCamCompress.
            // Example: id 172 gives model 63 and compression 4.
            newModel    = (int)m_tblCamModel[newModelComp];
            newCompress = (int)m_tblCamCompress[newModelComp];
            
            // コンボボックスで選択されてい機種の取出し
            oldModel    = -1; 
            // When the old id is not in the tables, the old model and compression stay -1. A
            // compression change then enters the block below, where -1 matches none of the
            // old-compression cases 1 to 8, so nothing is rescaled.
            if(true == m_tblCamModel.ContainsKey(oldModelComp))
            {   
                oldModel = (int)m_tblCamModel[oldModelComp];
            }

            // コンボボックスで選択されている圧縮方式の取出し
            oldCompress = -1; 
            if(true == m_tblCamCompress.ContainsKey(oldModelComp))
            {   
                oldCompress = (int)m_tblCamCompress[oldModelComp];
            }


            // When both flags are false, none of the three branches matches and all rates stay as
            // they are.
            if(newDegOverFlg == true && oldDegOverFlg != true)
            {
                // **************************************
                // 未登録 ------> 登録
                // **************************************
                if(1 == newCompress || 8 == newCompress)
                {
                    // Only the schedule rows get starting values; m_emeRecCam[index] is left
                    // alone. Example: compression 3 sets LiveRate 30000 and ManualRate 40000 in
                    // every row, and compression 8 sets both to 100. A compression outside 1 to 8
                    // sets nothing.
                    for(index10=0; index10 < m_schTimeTable.GetLength(0); index10++)
                    {
                        m_schRecCam[index10, index].LiveRate = 100;      // ライブレコードレート
                        m_schRecCam[index10, index].ManualRate = 100;    // 手動録画レート
                    }
                }
                else if(2 == newCompress || 3 == newCompress || 4 == newCompress ||
                        5 == newCompress || 6 == newCompress || 7 == newCompress)
                {
                    for(index11=0; index11 < m_schTimeTable.GetLength(0); index11++)
                    {
                        m_schRecCam[index11, index].LiveRate = 30000;    // ライブレコードレート
                        m_schRecCam[index11, index].ManualRate = 40000;  // 手動録画レート
                    }
                }
            }
            else if(newDegOverFlg != true && oldDegOverFlg == true)
            {           
                // **************************************
                // 登録 ------> 未登録
                // **************************************
                // *-------------------------------------         
                // 初期化                   常設録画       予約録画
                // *-------------------------------------           
                m_emeRecCam[index].RecRate = 0; // 録画レート
                m_emeRecCam[index].Audio   = 0; // 音声
                m_emeRecCam[index].SDMemRate = 0;
            

                // Unregistering zeroes every rate, audio flag and SDMemRate in all schedule rows,
                // so a later registration starts again from the values set in the branch above.
                for(index2=0; index2 < m_schTimeTable.GetLength(0); index2++)
                {
                    m_schRecCam[index2, index].LiveRate = 0;        // ライブレコードレート
                    m_schRecCam[index2, index].LiveAudio = 0;       // ライブレコード音声
                    m_schRecCam[index2, index].ManualRate = 0;      // 手動録画レート
                    m_schRecCam[index2, index].ScheduleRate = 0;    // 予約録画レート
                    m_schRecCam[index2, index].EventPreRate = 0;    // 事前録画レート
                    m_schRecCam[index2, index].EventPostRate = 0;   // 事後録画レート
                    m_schRecCam[index2, index].Audio = 0;           // 音声有り

                    m_schRecCam[index2, index].SDMemRate = 0;
                }

            }
            else if(newDegOverFlg == true && oldDegOverFlg == true)
            {
                // **************************************
                // 登録 ------> 登録
                // **************************************
                #region 登録 ------> 登録
                if(newCompress != oldCompress)
                {
                    // Compression changes are handled first and exclude the model-change checks
                    // below, so a switch that changes both model and compression never
                    // re-evaluates the audio or separate-file options. Old 1 or 8 to new 2 to 7
                    // rescales to 40000 or 30000. Old 1 to 8 maps 30000 to 1000. Old 2 to 7 to new
                    // 1 or 8 sets 100. Old 2 to 4 to new 5 to 7 resets only LiveRate. Any other
                    // pair, such as 8 to 1 or 5 to 2, keeps the rates.
                    if(1 == oldCompress)
                    {
                        if(2 == newCompress || 3 == newCompress || 4 == newCompress ||
                           5 == newCompress || 6 == newCompress || 7 == newCompress)
                        {
                            #region 圧縮方式1 ------> 圧縮方式2～7
                            // *-------------------------------------         
                            // 常設録画
                            // *-------------------------------------         
                            if(0 != m_emeRecCam[index].RecRate)
                            {
                                // Only non-zero rates are rewritten, so a rate the user switched
                                // off stays 0.
                                m_emeRecCam[index].RecRate = 40000;
                            }
                            if(0 != m_emeRecCam[index].SDMemRate)
                            {
                                m_emeRecCam[index].SDMemRate = 0;
                            }

                            // Every schedule row gets the same treatment. Each non-zero rate
                            // becomes 40000, except LiveRate, which becomes 30000 when the new
                            // compression is 5, 6 or 7, and SDMemRate is cleared. Audio values are
                            // not touched.
                            for(index3=0; index3 < m_schTimeTable.GetLength(0); index3++)
                            {
                                // *-------------------------------------         
                                // ライブレコードレート
                                // *-------------------------------------         
                                if(0 != m_schRecCam[index3, index].LiveRate)
                                {
                                    // Example: a change from compression 1 to 6 turns LiveRate 100
                                    // into 30000 and ManualRate 100 into 40000; a change to 3
                                    // would give LiveRate 40000 instead.
                                    if(5 != newCompress && 6 != newCompress && 7 != newCompress)
                                    {
                                        m_schRecCam[index3, index].LiveRate = 40000;
                                    }
                                    else
                                    {
                                        m_schRecCam[index3, index].LiveRate = 30000;
                                    }
                                }
                            
                                // *-------------------------------------         
                                // 手動録画レート
                                // *-------------------------------------         
                                if(0 != m_schRecCam[index3, index].ManualRate)
                                {
                                    m_schRecCam[index3, index].ManualRate = 40000;
                                }
                            
                                // *-------------------------------------         
                                // 予約録画レート
                                // *-------------------------------------         
                                if(0 != m_schRecCam[index3, index].ScheduleRate)
                                {
                                    m_schRecCam[index3, index].ScheduleRate = 40000;
                                }

                                // *-------------------------------------         
                                // 事前録画レート
                                // *-------------------------------------         
                                if(0 != m_schRecCam[index3, index].EventPreRate)
                                {
                                    m_schRecCam[index3, index].EventPreRate = 40000;
                                }
                            
                                // *-------------------------------------         
                                // 事後録画レート
                                // *-------------------------------------         
                                if(0 != m_schRecCam[index3, index].EventPostRate)
                                {
                                    m_schRecCam[index3, index].EventPostRate = 40000;
                                }

                                // *-------------------------------------         
                                // SDMEM別ファイル
                                // *-------------------------------------         
                                if(0 != m_schRecCam[index3, index].SDMemRate)
                                {
                                    m_schRecCam[index3, index].SDMemRate = 0;
                                }
                            }
                            #endregion
                        }
                        else if(8 == newCompress)
                        {
                            #region 圧縮方式1 ------> 圧縮方式8
                            // *-------------------------------------         
                            // 常設録画
                            // *-------------------------------------         
                            if(30000 == m_emeRecCam[index].RecRate)
                            {
                                // Only a rate of exactly 30000 is converted to 1000; every other
                                // value, 0 and 40000 included, is kept, and SDMemRate is left
                                // alone. Example: LiveRate 30000 becomes 1000, while ManualRate
                                // 40000 stays 40000.
                                m_emeRecCam[index].RecRate = 1000;
                            }

                            for(index4=0; index4 < m_schTimeTable.GetLength(0); index4++)
                            {
                                // *-------------------------------------         
                                // ライブレコードレート
                                // *-------------------------------------         
                                if(30000 == m_schRecCam[index4, index].LiveRate)
                                {
                                    m_schRecCam[index4, index].LiveRate = 1000; 
                                }
                            
                                // *-------------------------------------         
                                // 手動録画レート
                                // *-------------------------------------         
                                if(30000 == m_schRecCam[index4, index].ManualRate)
                                {
                                    m_schRecCam[index4, index].ManualRate = 1000; 
                                }
                            
                                // *-------------------------------------         
                                // 予約録画レート
                                // *-------------------------------------         
                                if(30000 == m_schRecCam[index4, index].ScheduleRate)
                                {
                                    m_schRecCam[index4, index].ScheduleRate = 1000;   
                                }

                                // *-------------------------------------         
                                // 事前録画レート
                                // *-------------------------------------         
                                if(30000 == m_schRecCam[index4, index].EventPreRate)
                                {
                                    m_schRecCam[index4, index].EventPreRate = 1000;
                                }
                            
                                // *-------------------------------------         
                                // 事後録画レート
                                // *-------------------------------------         
                                if(30000 == m_schRecCam[index4, index].EventPostRate)
                                {
                                    m_schRecCam[index4, index].EventPostRate = 1000;  
                                }
                            }
                            #endregion
                        }
                    }
                    else if (2 == oldCompress || 3 == oldCompress || 4 == oldCompress || 
                             5 == oldCompress || 6 == oldCompress || 7 == oldCompress)
                    {
                        // A move from compression 2 to 4 into 5 to 7 only sets a non-zero LiveRate
                        // to 30000; the other rates and m_emeRecCam are kept. The reverse move, or
                        // a move inside either group, changes nothing.
                        if((2 == oldCompress || 3 == oldCompress || 4 == oldCompress) &&
                           (5 == newCompress || 6 == newCompress || 7 == newCompress))
                        {
                            for(index5=0; index5 < m_schTimeTable.GetLength(0); index5++)
                            {
                                // *-------------------------------------         
                                // ライブレコードレート
                                // *-------------------------------------         
                                if(0 != m_schRecCam[index5, index].LiveRate)
                                {
                                    m_schRecCam[index5, index].LiveRate = 30000;
                                }
                            }  
                        }
                        else if(1 == newCompress || 8 == newCompress)
                        {                      
                            // *-------------------------------------         
                            // 常設録画
                            // *-------------------------------------         
                            if(0 != m_emeRecCam[index].RecRate)
                            {
                                // A move to compression 1 or 8 sets every non-zero emergency and
                                // schedule rate to 100; zero rates and SDMemRate are left
                                // unchanged.
                                m_emeRecCam[index].RecRate = 100;
                            }

                            for(index6=0; index6 < m_schTimeTable.GetLength(0); index6++)
                            {
                                // *-------------------------------------         
                                // ライブレコードレート
                                // *-------------------------------------         
                                if(0 != m_schRecCam[index6, index].LiveRate)
                                {
                                    m_schRecCam[index6, index].LiveRate = 100;
                                }

                                // *-------------------------------------         
                                // 手動録画レート
                                // *-------------------------------------         
                                if(0 != m_schRecCam[index6, index].ManualRate)
                                {
                                    m_schRecCam[index6, index].ManualRate = 100;
                                }

                                // *-------------------------------------         
                                // 予約録画レート
                                // *-------------------------------------         
                                if(0 != m_schRecCam[index6, index].ScheduleRate)
                                {
                                    m_schRecCam[index6, index].ScheduleRate = 100;
                                }

                                // *-------------------------------------         
                                // 事前録画レート
                                // *-------------------------------------         
                                if(0 != m_schRecCam[index6, index].EventPreRate)
                                {
                                    m_schRecCam[index6, index].EventPreRate = 100;
                                }

                                // *-------------------------------------         
                                // 事後録画レート
                                // *-------------------------------------         
                                if(0 != m_schRecCam[index6, index].EventPostRate)
                                {
                                    m_schRecCam[index6, index].EventPostRate = 100;
                                }
                            }
                        }
                    }
                    else if(8 == oldCompress)
                    {
                        // This is the same rewrite as the move from compression 1 to 2 to 7 above.
                        // A move from 8 to 1 has no branch and keeps all rates.
                        if(2 == newCompress || 3 == newCompress || 4 == newCompress ||
                           5 == newCompress || 6 == newCompress || 7 == newCompress)
                        {
                            #region 圧縮方式8 ------> 圧縮方式2～7
                            // *-------------------------------------         
                            // 常設録画
                            // *-------------------------------------         
                            if(0 != m_emeRecCam[index].RecRate)
                            {
                                m_emeRecCam[index].RecRate = 40000;
                            }
                            if(0 != m_emeRecCam[index].SDMemRate)
                            {
                                m_emeRecCam[index].SDMemRate = 0;
                            }

                            for(index7=0; index7 < m_schTimeTable.GetLength(0); index7++)
                            {
                                // *-------------------------------------         
                                // ライブレコードレート
                                // *-------------------------------------        
                                if(0 != m_schRecCam[index7, index].LiveRate)
                                {
                                    if(5 != newCompress && 6 != newCompress && 7 != newCompress)
                                    {
                                        m_schRecCam[index7, index].LiveRate = 40000;
                                    }
                                    else
                                    {
                                        m_schRecCam[index7, index].LiveRate = 30000;
                                    }
                                }

                                // *-------------------------------------         
                                // 手動録画レート
                                // *-------------------------------------          
                                if(0 != m_schRecCam[index7, index].ManualRate)
                                {
                                    m_schRecCam[index7, index].ManualRate = 40000;
                                }

                                // *-------------------------------------         
                                // 予約録画レート
                                // *-------------------------------------          
                                if(0 != m_schRecCam[index7, index].ScheduleRate)
                                {
                                    m_schRecCam[index7, index].ScheduleRate = 40000;
                                }

                                // *-------------------------------------         
                                // 事前録画レート
                                // *-------------------------------------          
                                if(0 != m_schRecCam[index7, index].EventPreRate)
                                {
                                    m_schRecCam[index7, index].EventPreRate = 40000;
                                }

                                // *-------------------------------------         
                                // 事後録画レート
                                // *-------------------------------------          
                                if(0 != m_schRecCam[index7, index].EventPostRate)
                                {
                                    m_schRecCam[index7, index].EventPostRate = 40000;
                                }

                                // *-------------------------------------         
                                // SDMEM別ファイル
                                // *-------------------------------------          
                                if(0 != m_schRecCam[index7, index].SDMemRate)
                                {
                                    m_schRecCam[index7, index].SDMemRate = 0;
                                }
                            }
                            #endregion
                        }
                    }
                }

                // **************************************
                // 機種が ------> 機種
                // **************************************
                else if(newModel != oldModel)
                {
                    // **************************************
                    // 機種変更で(音声部分)
                    // **************************************
                    if(0 != GetOption(144, newModel, ref soundOptions) ||
                       1 == soundOptions.Length)
                    {
                        // Reached only when the compression is unchanged but the model differs. A
                        // non-zero GetOption result for option 144 of the new model, or a
                        // one-element array, switches audio off for the emergency setting and for
                        // every schedule row. Length is only read when GetOption returned 0,
                        // because || stops at its first true operand.
                        m_emeRecCam[index].Audio = 0;   // 音声無し

                        for(index8=0; index8 < m_schTimeTable.GetLength(0); index8++)
                        {
                            m_schRecCam[index8, index].LiveAudio = 0;
                            m_schRecCam[index8, index].Audio = 0;
                        }
                    }

                    // **************************************
                    // 機種変更で(別ファイル記録部分)
                    // **************************************
                    if(0 != GetOption(145, newModel, newCompress, ref propOptions) ||
                       1 == propOptions.Length)
                    {
                        // The same test with option 145, keyed by the new model and compression,
                        // clears SDMemRate everywhere for this camera. Example: a change from id
                        // 185 to 190 keeps compression 7 but changes model 64 to 65, so both
                        // checks run for model 65.
                        m_emeRecCam[index].SDMemRate = 0;
                    
                        for(index9=0; index9 < m_schTimeTable.GetLength(0); index9++)
                        {
                            m_schRecCam[index9, index].SDMemRate = 0;
                        }
                    }
                }
                #endregion
            }

            // No path returns anything but 0, so callers cannot tell from the result which branch
            // ran.
            return 0;
        }

        protected override void CreateGetOptionTable()
        {
            // The base tables are built first and then extended for models 63 to 68. Hashtable.Add
            // throws on a key that is already present, so none of the keys below may already be
            // registered by the base setup.
            base.CreateGetOptionTable();

            // ----------------------------------------------
            // 録画音声
            // キー：カメラ機種
            // 戻り値[0]=>Disable -- [1]=>Enable
            // ----------------------------------------------
            m_tblCamAudio.Add(63, m_optOnOff);
            // All six models share one m_optOnOff array object rather than copies of it.
            m_tblCamAudio.Add(64, m_optOnOff);
            m_tblCamAudio.Add(65, m_optOnOff);
            m_tblCamAudio.Add(66, m_optOnOff);
            m_tblCamAudio.Add(67, m_optOnOff);
            m_tblCamAudio.Add(68, m_optOnOff);

            // One array object holding the single element 0 is stored under 24 keys below, so a
            // write through any key changes it for all of them.
            int[] propOptions = {0};

            // Keys follow model times 65536 plus compression, matching the keys in
            // CreateConvCamModelComp: 4128769 is 63 × 65536 + 1. Compression 1 reuses the array
            // the table already holds under 1245185, while compressions 3, 4, 6 and 7 get the
            // one-element array.
            m_tblRateType3.Add(4128769,  m_tblRateType3[1245185]);
            m_tblRateType3.Add(4128771,  propOptions);
            m_tblRateType3.Add(4128772,  propOptions);
            m_tblRateType3.Add(4128774,  propOptions);
            m_tblRateType3.Add(4128775,  propOptions);

            // The same pattern follows for model 64 (4194304 is 64 × 65536) and then for models 65
            // to 68.
            m_tblRateType3.Add(4194305,  m_tblRateType3[1245185]);
            m_tblRateType3.Add(4194307,  propOptions);
            m_tblRateType3.Add(4194308,  propOptions);
            m_tblRateType3.Add(4194310,  propOptions);
            m_tblRateType3.Add(4194311,  propOptions);

            m_tblRateType3.Add(4259841,  m_tblRateType3[1245185]);
            m_tblRateType3.Add(4259843,  propOptions);
            m_tblRateType3.Add(4259844,  propOptions);
            m_tblRateType3.Add(4259846,  propOptions);
            m_tblRateType3.Add(4259847,  propOptions);

            m_tblRateType3.Add(4325377,  m_tblRateType3[1245185]);
            m_tblRateType3.Add(4325379,  propOptions);
            m_tblRateType3.Add(4325380,  propOptions);
            m_tblRateType3.Add(4325382,  propOptions);
            m_tblRateType3.Add(4325383,  propOptions);

            m_tblRateType3.Add(4390913,  m_tblRateType3[1245185]);
            m_tblRateType3.Add(4390915,  propOptions);
            m_tblRateType3.Add(4390916,  propOptions);
            m_tblRateType3.Add(4390918,  propOptions);
            m_tblRateType3.Add(4390919,  propOptions);

            m_tblRateType3.Add(4456449,  m_tblRateType3[1245185]);
            m_tblRateType3.Add(4456451,  propOptions);
            m_tblRateType3.Add(4456452,  propOptions);
            m_tblRateType3.Add(4456454,  propOptions);
            m_tblRateType3.Add(4456455,  propOptions);

            // カメラPCSR動作モード変更に使用
            int[] RegCamNet660 = {0, 56, 57, 58, 59, 1, 17, 21, 22, 3,
                                  2, 18, 23, 19, 4, 5, 24, 6, 9, 10,
                                  11, 12, 13, 14, 15, 16, 25, 7, 20, 8,
                                  63, 62, 52, 53, 60, 48, 49, 67, 68, 26,
                                  27, 28, 29, 55};

            // RegCamNet660 has 44 values and starts with 0; of the new models it includes 63, 67
            // and 68 but not 64, 65 or 66. This list has 16 values, none of them 63 to 68.
            int[] RegCamNet661SME = {0, 30, 37, 38, 31, 32, 33, 34, 39, 40,
                                     41, 42, 43, 44, 45, 46};

            // This list has 49 values and includes all six new models, 63 to 68.
            int[] RegCamNet1660 = {0, 56, 57, 58, 59, 1, 17, 21, 3, 2,
                                   18, 23, 19, 4, 5, 24, 6, 9, 10, 11,
                                   12, 13, 14, 15, 16, 25, 7, 20, 8, 63,
                                   62, 51, 53, 54, 64, 65, 60, 61, 47, 49,
                                   50, 66, 67, 68, 26, 27, 28, 29, 55};

            // This list has 18 values, again none of 63 to 68.
            int[] RegCamNet1661SME = {0, 35, 36, 30, 37, 38, 31, 32, 33, 34,
                                      39, 40, 41, 42, 43, 44, 45, 46};

            // A new Hashtable replaces any table the base setup stored in this field, so
            // afterwards only the four keys added here exist.
            m_tblRegCameras = new Hashtable();
            m_tblRegCameras.Add(0, RegCamNet660);
            m_tblRegCameras.Add(1, RegCamNet661SME);

            m_tblRegCameras.Add(65536, RegCamNet1660);
            m_tblRegCameras.Add(65537, RegCamNet1661SME);

            // ----------------------------------------------
            // 動作タイプとカメラ圧縮方式の関係
            // ----------------------------------------------
            int[] PropReOpt = {1, 3, 4, 6, 7};

            // Each of models 63 to 68 offers compressions 1, 3, 4, 6 and 7, the same five values
            // CreateConvCamCompress gives its five ids; one array is shared by all six keys.
            m_tblRegCamComp.Add(63, PropReOpt);
            m_tblRegCamComp.Add(64, PropReOpt);
            m_tblRegCamComp.Add(65, PropReOpt);
            m_tblRegCamComp.Add(66, PropReOpt);
            m_tblRegCamComp.Add(67, PropReOpt);
            m_tblRegCamComp.Add(68, PropReOpt);
        }

        protected override void CreateConvCamModelComp()
        {
            // Maps each combined key to an id in six groups of five, each group in compression
            // order 1, 3, 4, 6, 7. Ids 175 to 180 are not used here, and model 68 takes 165 to
            // 169. Example: 4259844 is 65 × 65536 + 4 and maps to 188.
            base.CreateConvCamModelComp();

            // カメラ部
            m_tblCamModelComp.Add(4128769, 170);
            m_tblCamModelComp.Add(4128771, 171);
            m_tblCamModelComp.Add(4128772, 172);
            m_tblCamModelComp.Add(4128774, 173);
            m_tblCamModelComp.Add(4128775, 174);

            m_tblCamModelComp.Add(4194305, 181);
            m_tblCamModelComp.Add(4194307, 182);
            m_tblCamModelComp.Add(4194308, 183);
            m_tblCamModelComp.Add(4194310, 184);
            m_tblCamModelComp.Add(4194311, 185);

            m_tblCamModelComp.Add(4259841, 186);
            m_tblCamModelComp.Add(4259843, 187);
            m_tblCamModelComp.Add(4259844, 188);
            m_tblCamModelComp.Add(4259846, 189);
            m_tblCamModelComp.Add(4259847, 190);

            m_tblCamModelComp.Add(4325377, 191);
            m_tblCamModelComp.Add(4325379, 192);
            m_tblCamModelComp.Add(4325380, 193);
            m_tblCamModelComp.Add(4325382, 194);
            m_tblCamModelComp.Add(4325383, 195);

            m_tblCamModelComp.Add(4390913, 196);
            m_tblCamModelComp.Add(4390915, 197);
            m_tblCamModelComp.Add(4390916, 198);
            m_tblCamModelComp.Add(4390918, 199);
            m_tblCamModelComp.Add(4390919, 200);

            m_tblCamModelComp.Add(4456449, 165);
            m_tblCamModelComp.Add(4456451, 166);
            m_tblCamModelComp.Add(4456452, 167);
            m_tblCamModelComp.Add(4456454, 168);
            m_tblCamModelComp.Add(4456455, 169);
        }

        protected override void CreateConvCamIfNo()
        {
            // Gives each id an interface number that depends only on its compression: 1 gives 17,
            // 3 gives 33, 4 gives 34, 6 gives 35 and 7 gives 36, the same for all six models.
            // These are also the values GetOptCamIfNo appends.
            base.CreateConvCamIfNo();

            // カメラ部
            m_tblCamIfNo.Add(170, 17);
            m_tblCamIfNo.Add(171, 33);
            m_tblCamIfNo.Add(172, 34);
            m_tblCamIfNo.Add(173, 35);
            m_tblCamIfNo.Add(174, 36);

            m_tblCamIfNo.Add(181, 17);
            m_tblCamIfNo.Add(182, 33);
            m_tblCamIfNo.Add(183, 34);
            m_tblCamIfNo.Add(184, 35);
            m_tblCamIfNo.Add(185, 36);

            m_tblCamIfNo.Add(186, 17);
            m_tblCamIfNo.Add(187, 33);
            m_tblCamIfNo.Add(188, 34);
            m_tblCamIfNo.Add(189, 35);
            m_tblCamIfNo.Add(190, 36);

            m_tblCamIfNo.Add(191, 17);
            m_tblCamIfNo.Add(192, 33);
            m_tblCamIfNo.Add(193, 34);
            m_tblCamIfNo.Add(194, 35);
            m_tblCamIfNo.Add(195, 36);

            m_tblCamIfNo.Add(196, 17);
            m_tblCamIfNo.Add(197, 33);
            m_tblCamIfNo.Add(198, 34);
            m_tblCamIfNo.Add(199, 35);
            m_tblCamIfNo.Add(200, 36);

            m_tblCamIfNo.Add(165, 17);
            m_tblCamIfNo.Add(166, 33);
            m_tblCamIfNo.Add(167, 34);
            m_tblCamIfNo.Add(168, 35);
            m_tblCamIfNo.Add(169, 36);
        }

        protected override void CreateConvCamMaker()
        {
            // Every new id gets maker 0.
            base.CreateConvCamMaker();

            // カメラ部
            m_tblCamMaker.Add(170, 0);
            m_tblCamMaker.Add(171, 0);
            m_tblCamMaker.Add(172, 0);
            m_tblCamMaker.Add(173, 0);
            m_tblCamMaker.Add(174, 0);

            m_tblCamMaker.Add(181, 0);
            m_tblCamMaker.Add(182, 0);
            m_tblCamMaker.Add(183, 0);
            m_tblCamMaker.Add(184, 0);
            m_tblCamMaker.Add(185, 0);

            m_tblCamMaker.Add(186, 0);
            m_tblCamMaker.Add(187, 0);
            m_tblCamMaker.Add(188, 0);
            m_tblCamMaker.Add(189, 0);
            m_tblCamMaker.Add(190, 0);

            m_tblCamMaker.Add(191, 0);
            m_tblCamMaker.Add(192, 0);
            m_tblCamMaker.Add(193, 0);
            m_tblCamMaker.Add(194, 0);
            m_tblCamMaker.Add(195, 0);

            m_tblCamMaker.Add(196, 0);
            m_tblCamMaker.Add(197, 0);
            m_tblCamMaker.Add(198, 0);
            m_tblCamMaker.Add(199, 0);
            m_tblCamMaker.Add(200, 0);

            m_tblCamMaker.Add(165, 0);
            m_tblCamMaker.Add(166, 0);
            m_tblCamMaker.Add(167, 0);
            m_tblCamMaker.Add(168, 0);
            m_tblCamMaker.Add(169, 0);
        }

        protected override void CreateConvCamModel()
        {
            // Maps each id to its model, five consecutive ids per model: 170 to 174 are model 63,
            // 181 to 185 are model 64, and so on up to 196 to 200 as model 67, with 165 to 169 as
            // model 68.
            base.CreateConvCamModel();

            // カメラ部
            m_tblCamModel.Add(170, 63);
            m_tblCamModel.Add(171, 63);
            m_tblCamModel.Add(172, 63);
            m_tblCamModel.Add(173, 63);
            m_tblCamModel.Add(174, 63);

            m_tblCamModel.Add(181, 64);
            m_tblCamModel.Add(182, 64);
            m_tblCamModel.Add(183, 64);
            m_tblCamModel.Add(184, 64);
            m_tblCamModel.Add(185, 64);

            m_tblCamModel.Add(186, 65);
            m_tblCamModel.Add(187, 65);
            m_tblCamModel.Add(188, 65);
            m_tblCamModel.Add(189, 65);
            m_tblCamModel.Add(190, 65);

            m_tblCamModel.Add(191, 66);
            m_tblCamModel.Add(192, 66);
            m_tblCamModel.Add(193, 66);
            m_tblCamModel.Add(194, 66);
            m_tblCamModel.Add(195, 66);

            m_tblCamModel.Add(196, 67);
            m_tblCamModel.Add(197, 67);
            m_tblCamModel.Add(198, 67);
            m_tblCamModel.Add(199, 67);
            m_tblCamModel.Add(200, 67);

            m_tblCamModel.Add(165, 68);
            m_tblCamModel.Add(166, 68);
            m_tblCamModel.Add(167, 68);
            m_tblCamModel.Add(168, 68);
            m_tblCamModel.Add(169, 68);
        }

        protected override void CreateConvCamCompress()
        {
            // Assigns each id a compression, repeating 1, 3, 4, 6, 7 across each group of five.
            // With the tables above, id 188 resolves to model 65, compression 4, interface number
            // 34 and maker 0, and key 4259844 leads back to it.
            base.CreateConvCamCompress();

            // カメラ部
            m_tblCamCompress.Add(170, 1);
            m_tblCamCompress.Add(171, 3);
            m_tblCamCompress.Add(172, 4);
            m_tblCamCompress.Add(173, 6);
            m_tblCamCompress.Add(174, 7);

            m_tblCamCompress.Add(181, 1);
            m_tblCamCompress.Add(182, 3);
            m_tblCamCompress.Add(183, 4);
            m_tblCamCompress.Add(184, 6);
            m_tblCamCompress.Add(185, 7);

            m_tblCamCompress.Add(186, 1);
            m_tblCamCompress.Add(187, 3);
            m_tblCamCompress.Add(188, 4);
            m_tblCamCompress.Add(189, 6);
            m_tblCamCompress.Add(190, 7);

            m_tblCamCompress.Add(191, 1);
            m_tblCamCompress.Add(192, 3);
            m_tblCamCompress.Add(193, 4);
            m_tblCamCompress.Add(194, 6);
            m_tblCamCompress.Add(195, 7);

            m_tblCamCompress.Add(196, 1);
            m_tblCamCompress.Add(197, 3);
            m_tblCamCompress.Add(198, 4);
            m_tblCamCompress.Add(199, 6);
            m_tblCamCompress.Add(200, 7);

            m_tblCamCompress.Add(165, 1);
            m_tblCamCompress.Add(166, 3);
            m_tblCamCompress.Add(167, 4);
            m_tblCamCompress.Add(168, 6);
            m_tblCamCompress.Add(169, 7);
        }

        /// <summary>
        /// 設定可能カメラネットワークポート数
        /// </summary>
        protected override void CreateSettableCamNetPort()
        {
            // Adds nothing; the settable port count comes from the base class unchanged.
            base.CreateSettableCamNetPort();
        }

        protected override int GetOptCamIfNo(ref int[] propOptions)
        {
            int err;  
            // A non-zero base result is returned at once, with propOptions left as the base call
            // left it.
            err = base.GetOptCamIfNo(ref propOptions);
            if(0 != err)
            {
                return err;
            }

            // Copies the base entries into a new list so the 30 values can be appended; the base
            // array itself is not written to.
            System.Collections.Generic.List<int> ret;
            int i, length = propOptions.Length;
            ret = new System.Collections.Generic.List<int>();
            for (i = 0; i < length; ++i)
            {
                ret.Add(propOptions[i]);
            }
            // Six groups of 17, 33, 34, 35, 36 are appended, giving 30 entries. These sit next to
            // the 30 values appended by GetOptCamNetModelCompress in this order, with the last
            // group for 165 to 169.
            ret.Add(17); ret.Add(33); ret.Add(34); ret.Add(35); ret.Add(36);
            ret.Add(17); ret.Add(33); ret.Add(34); ret.Add(35); ret.Add(36);
            ret.Add(17); ret.Add(33); ret.Add(34); ret.Add(35); ret.Add(36);
            ret.Add(17); ret.Add(33); ret.Add(34); ret.Add(35); ret.Add(36);
            ret.Add(17); ret.Add(33); ret.Add(34); ret.Add(35); ret.Add(36);
            ret.Add(17); ret.Add(33); ret.Add(34); ret.Add(35); ret.Add(36);

            // Example: a base list of n entries comes back with n + 30 entries, and the caller's
            // variable now refers to the new array.
            propOptions = ret.ToArray();

            return 0;
        }
        
        protected override int GetOptCamNetModelCompress(ref int[] propOptions)
        {
            int err;  
            // Error handling is the same as in GetOptCamIfNo: a non-zero base result is returned
            // unchanged.
            err = base.GetOptCamNetModelCompress(ref propOptions);
            if(0 != err)
            {
                return err;
            }
            
            System.Collections.Generic.List<int> ret;
            int i, length = propOptions.Length;
            ret = new System.Collections.Generic.List<int>();
            for (i = 0; i < length; ++i)
            {
                ret.Add(propOptions[i]);
            }
            // The 30 ids are appended in the order of CreateConvCamModelComp, not in numeric
            // order. Entry k of this tail therefore describes the same camera as entry k of the
            // tail from GetOptCamIfNo: 170 pairs with 17, 171 with 33, and 174 with 36.
            ret.Add(170);
            ret.Add(171);
            ret.Add(172);
            ret.Add(173);
            ret.Add(174);
            ret.Add(181);
            ret.Add(182);
            ret.Add(183);
            ret.Add(184);
            ret.Add(185);
            ret.Add(186);
            ret.Add(187);
            ret.Add(188);
            ret.Add(189);
            ret.Add(190);
            ret.Add(191);
            ret.Add(192);
            ret.Add(193);
            ret.Add(194);
            ret.Add(195);
            ret.Add(196);
            ret.Add(197);
            ret.Add(198);
            ret.Add(199);
            ret.Add(200);
            // Model 68's ids, 165 to 169, come last even though they are the lowest numbers.
            ret.Add(165);
            ret.Add(166);
            ret.Add(167);
            ret.Add(168);
            ret.Add(169);

            // The result is a new array whose length is the base length plus 30.
            propOptions = ret.ToArray();

            return 0;
        }

        #endregion
    }
}
