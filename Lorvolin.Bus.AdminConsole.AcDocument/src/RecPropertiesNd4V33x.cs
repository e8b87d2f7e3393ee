/*
 * Adds three settings to the parent recording-settings class: a secondary NTP address, an SD H264
 * rate for emergency recording, and an SD H264 rate for scheduled recording. It also adds camera
 * IDs 256–265 and 273–279, which belong to models 92, 93 and 94. Each Create* override first runs
 * the base version and then adds entries under property IDs 438, 439 and 440, so the get, set,
 * check, text and option tables stay keyed alike. Conversion tables link each camera ID to its
 * model, compression, maker and interface number, and m_tblRateType3 keys its options as
 * model<<16|compression. AdjustRegCamSetting reads the model and compression tables to rewrite one
 * camera's emergency rates and each schedule row's rates when that camera's registration changes.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// NP-D4Vシリーズ用の録画設定クラス
    /// </summary>
    public class RecPropertiesNd4V33x : RecPropertiesNd4V32x
    {
        /// <summary order="100">セカンダリNTPアドレス</summary>
        protected String m_srvNtpAddressSecondary;

        /// <summary>
        ///   コンストラクタです。
        /// </summary>
        public RecPropertiesNd4V33x() { }

        /// <summary>
        /// カメラ登録情報の値補正をおこないます。
        /// 録画レートなどの値を補正します。
        /// また、プロパティ同士の依存関係を整合させます。
        /// </summary>
        /// <param name="index">カメラ登録情報のインデックス値</param>
        /// <param name="newModelComp">新しく設定するモデル/圧縮</param>
        /// <param name="newAddr">新しく設定するIPアドレス</param>
        /// <param name="oldModelComp">以前に設定されているモデル/圧縮</param>
        /// <param name="oldAddr">以前に設定されているIPアドレス</param>
        /// <returns>0:成功</returns>
        public override int AdjustRegCamSetting(int index, 
            int newModelComp, string newAddr, int oldModelComp, string oldAddr)
        {
            // The method sorts the change into one of three kinds: unset to set, set to unset, or
            // set to set. A registration counts as set only when both its model/compression ID is
            // non-zero and its address is non-empty. The -1 defaults remain for an old ID that is
            // missing from the tables, so such an ID matches no compression code below. Every path
            // returns 0.
            int _newModel = -1;
            int _newComp = -1;
            int _oldModel = -1;
            int _oldComp = -1;
            bool _bIsNewValid = false;
            bool _bIsOldValid = false;

            // These are output buffers for GetOption. They stay null when the lookup fails, which
            // is why the checks further down short-circuit before reading Length.
            int[] temp = null;
            int[] tempComp = null;

            // 値の補正が必要なケースではないので関数コール前の値をそのまま返すようにしています
            if( newModelComp == oldModelComp )
            {
                // With the model and compression unchanged, an identical address needs no
                // adjustment.
                if( newAddr == oldAddr )
                {
                    return 0;
                }

                // With the model and compression unchanged, moving between two non-empty addresses
                // is only a readdress, so the rates are kept. Only a change where one of the
                // addresses is empty falls through, since that changes whether the camera is set.
                if( (newAddr != oldAddr) &&
                    !string.IsNullOrEmpty( newAddr ) && !string.IsNullOrEmpty( oldAddr ) )
                {
                    return 0;
                }
            }

            // 新しい値について、設定済みか未設定かの確認
            if( 0 != newModelComp && false == string.IsNullOrEmpty( newAddr ) )
            {
                _bIsNewValid = true;
            }
            else
            {
                _bIsNewValid = false;
            }

            // 過去の値について、設定済みか未設定かの確認
            if( 0 != oldModelComp && false == string.IsNullOrEmpty( oldAddr ) )
            {
                _bIsOldValid = true;
            }
            else
            {
                _bIsOldValid = false;
            }

            // The new ID is read without a ContainsKey check, so this lookup assumes newModelComp
            // is a key of both tables. For example, 257 gives model 92 and compression 6.
            _newModel = (int)m_tblCamModel[newModelComp];
            _newComp = (int)m_tblCamCompress[newModelComp];

            // 更新前の値がモデルとして定義されているかチェック
            if( true == m_tblCamModel.ContainsKey( oldModelComp ) )
            {
                _oldModel = (int)m_tblCamModel[oldModelComp];
            }

            // 更新前の値が圧縮/ストリーミング方式として定義されているかチェック
            if( true == m_tblCamCompress.ContainsKey( oldModelComp ) )
            {
                _oldComp = (int)m_tblCamCompress[oldModelComp];
            }

            // These flags group compression codes by the rates they allow. Codes 1 and 8 take rate
            // 100. Codes 5–7 and 9–12 take a live rate of 30000. Codes 2–4 plus that live group
            // take 40000. Traced: compression 6 sets both _bNewLive30000 and _bNewRate40000, and
            // _bNewRate100 stays false.
            bool _bNewRate100 = ( 1 == _newComp || 8 == _newComp );
            bool _bNewLive30000 = ( 5 == _newComp || 6 == _newComp || 7 == _newComp ||
                                    9 == _newComp || 10 == _newComp || 11 == _newComp || 12 == _newComp );
            bool _bNewRate40000 = ( 2 == _newComp || 3 == _newComp || 4 == _newComp || _bNewLive30000 );
            // Only the live group is tested for the old compression, because the branches below
            // test the old codes 1, 2, 3, 4 and 8 directly.
            bool _bOldLive30000 = ( 5 == _oldComp || 6 == _oldComp || 7 == _oldComp ||
                                    9 == _oldComp || 10 == _oldComp || 11 == _oldComp || 12 == _oldComp );

            // When a camera becomes set, the live and manual rates on every schedule row get
            // defaults for the compression group, and the SD H264 rate is cleared. A compression
            // outside both groups leaves the rows unchanged.
            if( _bIsNewValid && false == _bIsOldValid )
            {
                //未設定->設定
                if( _bNewRate100 )
                {
                    // The row count comes from dimension 0 of m_schTimeTable, and the same count
                    // indexes dimension 0 of m_schRecCam. The two arrays must therefore have the
                    // same number of rows.
                    for( int d = 0; d < m_schTimeTable.GetLength( 0 ); d++ )
                    {
                        m_schRecCam[d, index].LiveRate = 100;
                        m_schRecCam[d, index].ManualRate = 100;
                        m_schRecCam[d, index].SDRateH264 = 0;
                    }
                }
                else if( _bNewRate40000 )
                {
                    for( int d = 0; d < m_schTimeTable.GetLength( 0 ); d++ )
                    {
                        m_schRecCam[d, index].LiveRate = 30000;
                        m_schRecCam[d, index].ManualRate = 40000;
                        m_schRecCam[d, index].SDRateH264 = 0;
                    }
                }
            }
            else if( false == _bIsNewValid && _bIsOldValid )
            {
                //設定->未設定
                m_emeRecCam[index].RecRate = 0;
                // When a camera becomes unset, every rate and audio value is zeroed, both the
                // emergency values and those on each schedule row. A later re-registration then
                // starts from the defaults above.
                m_emeRecCam[index].Audio = 0;
                m_emeRecCam[index].SDMemRate = 0;
                m_emeRecCam[index].SDMemRecH264 = 0;
                for( int d = 0; d < m_schTimeTable.GetLength( 0 ); d++ )
                {
                    m_schRecCam[d, index].LiveRate = 0;
                    m_schRecCam[d, index].LiveAudio = 0;
                    m_schRecCam[d, index].ManualRate = 0;
                    m_schRecCam[d, index].ScheduleRate = 0;
                    m_schRecCam[d, index].EventPreRate = 0;
                    m_schRecCam[d, index].EventPostRate = 0;
                    m_schRecCam[d, index].Audio = 0;
                    m_schRecCam[d, index].SDMemRate = 0;
                    m_schRecCam[d, index].SDRateH264 = 0;
                }
            }
            else if( _bIsNewValid && _bIsOldValid )
            {
                //設定->設定
                if( _newComp != _oldComp )
                {
                    // When the old codes 1 or 8 move to a 40000-group code, rates that are
                    // switched on (non-zero) are raised. A live rate becomes 30000 or 40000
                    // depending on the group. All SD settings are cleared. Rates that were off
                    // stay at 0.
                    if( ( 1 == _oldComp || 8 == _oldComp ) && _bNewRate40000 )
                    {
                        if( 0 != m_emeRecCam[index].RecRate )
                        {
                            m_emeRecCam[index].RecRate = 40000;
                        }
                        if( 0 != m_emeRecCam[index].SDMemRate )
                        {
                            m_emeRecCam[index].SDMemRate = 0;
                        }
                        if( 0 != m_emeRecCam[index].SDMemRecH264 )
                        {
                            m_emeRecCam[index].SDMemRecH264 = 0;
                        }
                        // The loop uses c rather than d as its row index, but it covers the same
                        // rows as the other loops.
                        for( int c = 0; c < m_schTimeTable.GetLength( 0 ); c++ )
                        {
                            if( 0 != m_schRecCam[c, index].LiveRate )
                            {
                                if( _bNewLive30000 )
                                {
                                    m_schRecCam[c, index].LiveRate = 30000;
                                }
                                else
                                {
                                    m_schRecCam[c, index].LiveRate = 40000;
                                }
                            }
                            if( 0 != m_schRecCam[c, index].ManualRate )
                            {
                                m_schRecCam[c, index].ManualRate = 40000;
                            }
                            if( 0 != m_schRecCam[c, index].ScheduleRate )
                            {
                                m_schRecCam[c, index].ScheduleRate = 40000;
                            }
                            if( 0 != m_schRecCam[c, index].EventPreRate )
                            {
                                m_schRecCam[c, index].EventPreRate = 40000;
                            }
                            if( 0 != m_schRecCam[c, index].EventPostRate )
                            {
                                m_schRecCam[c, index].EventPostRate = 40000;
                            }
                            if( 0 != m_schRecCam[c, index].SDMemRate )
                            {
                                m_schRecCam[c, index].SDMemRate = 0;
                            }
                            if( 0 != m_schRecCam[c, index].SDRateH264 )
                            {
                                m_schRecCam[c, index].SDRateH264 = 0;
                            }
                        }
                    }
                    else if( 1 == _oldComp && 8 == _newComp )
                    {
                        // Going from compression 1 to 8 only rewrites rates equal to exactly
                        // 30000, turning them into 1000. Any other value, 0 included, is kept.
                        if( 30000 == m_emeRecCam[index].RecRate )
                        {
                            m_emeRecCam[index].RecRate = 1000;
                        }
                        for( int d = 0; d < m_schTimeTable.GetLength( 0 ); d++ )
                        {
                            if( 30000 == m_schRecCam[d, index].LiveRate )
                            {
                                m_schRecCam[d, index].LiveRate = 1000;
                            }
                            if( 30000 == m_schRecCam[d, index].ManualRate )
                            {
                                m_schRecCam[d, index].ManualRate = 1000;
                            }
                            if( 30000 == m_schRecCam[d, index].ScheduleRate )
                            {
                                m_schRecCam[d, index].ScheduleRate = 1000;
                            }
                            if( 30000 == m_schRecCam[d, index].EventPreRate )
                            {
                                m_schRecCam[d, index].EventPreRate = 1000;
                            }
                            if( 30000 == m_schRecCam[d, index].EventPostRate )
                            {
                                m_schRecCam[d, index].EventPostRate = 1000;
                            }
                        }
                    }
                    else if( ( 2 == _oldComp || 3 == _oldComp || 4 == _oldComp ) && _bNewLive30000 )
                    {
                        // Going from codes 2–4 to a live-group code only changes the live rate,
                        // and only where it is on, setting it to 30000. The manual, schedule and
                        // event rates keep their values.
                        for( int d = 0; d < m_schTimeTable.GetLength( 0 ); d++ )
                        {
                            if( 0 != m_schRecCam[d, index].LiveRate )
                            {
                                m_schRecCam[d, index].LiveRate = 30000;
                            }
                        }
                    }
                    else if( ( 2 == _oldComp || 3 == _oldComp || 4 == _oldComp || _bOldLive30000 ) && _bNewRate100 )
                    {
                        // Going from a 40000-group code to 1 or 8 lowers every rate that is on to
                        // 100. The SD settings are not touched on this path. Any other pair of
                        // codes, such as 8 to 1 or 2 to 3, falls through every branch and changes
                        // nothing.
                        if( 0 != m_emeRecCam[index].RecRate )
                        {
                            m_emeRecCam[index].RecRate = 100;
                        }
                        for( int d = 0; d < m_schTimeTable.GetLength( 0 ); d++ )
                        {
                            if( 0 != m_schRecCam[d, index].LiveRate )
                            {
                                m_schRecCam[d, index].LiveRate = 100;
                            }
                            if( 0 != m_schRecCam[d, index].ManualRate )
                            {
                                m_schRecCam[d, index].ManualRate = 100;
                            }
                            if( 0 != m_schRecCam[d, index].ScheduleRate )
                            {
                                m_schRecCam[d, index].ScheduleRate = 100;
                            }
                            if( 0 != m_schRecCam[d, index].EventPreRate )
                            {
                                m_schRecCam[d, index].EventPreRate = 100;
                            }
                            if( 0 != m_schRecCam[d, index].EventPostRate )
                            {
                                m_schRecCam[d, index].EventPostRate = 100;
                            }
                        }
                    }
                }
                else if( _newModel != _oldModel )
                {
                    // 音声の選択肢が無い場合は音声を切にする
                    if( 0 != this.GetOption( 144, _newModel, ref temp ) ||
                        1 == temp.Length )
                    {
                        m_emeRecCam[index].Audio = 0;
                        for( int d = 0; d < m_schTimeTable.GetLength( 0 ); d++ )
                        {
                            m_schRecCam[d, index].LiveAudio = 0;
                            m_schRecCam[d, index].Audio = 0;
                        }
                    }
                    // SD録画の選択肢が無い場合はSD録画を切にする
                    if( 0 != this.GetOption( 145, _newModel, _newComp, ref tempComp ) ||
                        1 == tempComp.Length )
                    {
                        m_emeRecCam[index].SDMemRate = 0;
                        m_emeRecCam[index].SDMemRecH264 = 0;
                        for( int d = 0; d < m_schTimeTable.GetLength( 0 ); d++ )
                        {
                            m_schRecCam[d, index].SDMemRate = 0;
                            m_schRecCam[d, index].SDRateH264 = 0;
                        }
                    }
                }
            }

            // Every branch, including the early returns, reports success.
            return 0;
        }

        /// <summary>
        /// 値の取得表。
        /// </summary>
        /// <returns>無し</returns>
        protected override void CreateGetValueTable()
        {
            // 親クラスの処理をします。
            base.CreateGetValueTable();

            // These three getters are registered under the same IDs that the set, check and text
            // tables use below. The base tables are filled first, so these entries extend the
            // parent's entries rather than replace them.
            m_fGetValue.Add( 438, new RecProperties.GetValString( GetValSrvNtpServerAddressSecondary ) );     // セカンダリNTPアドレス
            m_fGetValue.Add( 439, new RecProperties.GetValInt_Idx( GetValEmeCamRecSdH264 ) );                 // 緊急録画(SD)H264
            m_fGetValue.Add( 440, new RecProperties.GetValInt_dIdx( GetValSchCamSdH264 ) );                   // スケジュール録画(SD)H264
        }

        /// <summary>
        /// 値の設定表。
        /// </summary>
        /// <returns>無し</returns>
        protected override void CreateSetValueTable()
        {
            // 親クラスの処理をします。
            base.CreateSetValueTable();

            // The setters keep the same delegate shapes as the getters: string, index, and row
            // plus index. Property 439 addresses one camera, and property 440 addresses one
            // schedule row of one camera.
            m_fSetValue.Add( 438, new RecProperties.SetValString( SetValSrvNtpServerAddressSecondary ) );
            m_fSetValue.Add( 439, new RecProperties.SetValInt_Idx( SetValEmeCamRecSdH264 ) );
            m_fSetValue.Add( 440, new RecProperties.SetValInt_dIdx( SetValSchCamSdH264 ) );
        }

        /// <summary>
        /// チェックロジック表。
        /// </summary>
        /// <returns>無し</returns>
        protected override void CreateCheckValueTable()
        {
            // 親クラスの処理をします。
            base.CreateCheckValueTable();

            // The check delegates for 439 and 440 take the whole EmeRecIO or SchRecIO value. This
            // lets them inspect the other rate and audio fields of the same camera.
            m_fChkValue.Add( 438, new RecProperties.ChkValString( ChkValSrvNtpServerAddressSecondary ) );
            m_fChkValue.Add( 439, new RecProperties.ChkValEmeRec_Idx( ChkValEmeCamRecSdH264 ) );
            m_fChkValue.Add( 440, new RecProperties.ChkValSchRec_Idx( ChkValSchCamSdH264 ) );
        }

        /// <summary>
        /// プロパティ/テキスト変換テーブルです。
        /// </summary>
        /// <returns>無し</returns>
        protected override void CreateGetTextPropTable()
        {
            // 親クラスの処理をします。
            base.CreateGetTextPropTable();

            // Only the NTP address gets a text property. The two H264 rates are numeric choices,
            // served by the option and string tables.
            m_fGetTxtProp.Add( 438, new RecProperties.GetTextProp( GetTxtPropSrvNtpServerAddressSecondary ) );
        }

        /// <summary>
        /// オプション変換テーブルです。
        /// </summary>
        /// <returns>無し</returns>
        protected override void CreateGetOptionTable()
        {
            // 親クラスの処理をします。
            base.CreateGetOptionTable();

            // オプション/値変換テーブルに追加定義
            int[] _zeroOnly = new int[1] { 0 };         // 0固定
            // Model 92 can only choose 0 for audio. Models 93 and 94 get the on/off choice.
            // AdjustRegCamSetting reads this table to decide whether to clear audio on a model
            // change.
            m_tblCamAudio.Add(92, _zeroOnly);
            m_tblCamAudio.Add(93, m_optOnOff);
            m_tblCamAudio.Add(94, m_optOnOff);

            // Compression codes 9–12 reuse the option array of code 2. This is the same array
            // object, not a copy, so changing it through any one key changes it for all five keys.
            m_tblRateType1.Add(9, m_tblRateType1[2]);
            m_tblRateType1.Add(10, m_tblRateType1[2]);
            m_tblRateType1.Add(11, m_tblRateType1[2]);
            m_tblRateType1.Add(12, m_tblRateType1[2]);

            m_tblRateType2.Add(9, m_tblRateType2[2]);
            m_tblRateType2.Add(10, m_tblRateType2[2]);
            m_tblRateType2.Add(11, m_tblRateType2[2]);
            m_tblRateType2.Add(12, m_tblRateType2[2]);

            m_tblRateType4.Add(9, m_tblRateType4[2]);
            m_tblRateType4.Add(10, m_tblRateType4[2]);
            m_tblRateType4.Add(11, m_tblRateType4[2]);
            m_tblRateType4.Add(12, m_tblRateType4[2]);
            
            // For codes 9–12 the live-rate choice is 0 or 30000. This matches the 30000 that
            // AdjustRegCamSetting writes for that compression group.
            int[] _tblRateLive0 = new int[2];
            _tblRateLive0[0] = 0;
            _tblRateLive0[1] = 30000;
            m_tblRateTypeLive.Add(9, _tblRateLive0);
            m_tblRateTypeLive.Add(10, _tblRateLive0);
            m_tblRateTypeLive.Add(11, _tblRateLive0);
            m_tblRateTypeLive.Add(12, _tblRateLive0);

            // オプション/値/機種/圧縮変換テーブルに追加定義
            int[] _zeroOnly1 = new int[1] { 0 };
            // The keys are model<<16|compression, the same packing used by the loop below and by
            // GetOptEmeCamRecSdH264. For example, 6029313 is 92<<16|1 and 6160396 is 94<<16|12.
            m_tblRateType3.Add(6029313, _zeroOnly1);
            m_tblRateType3.Add(6029318, _zeroOnly1);
            m_tblRateType3.Add(6029319, _zeroOnly1);
            // 6094849 is 93<<16|1, and it shares the array stored under 1245185, which is
            // 19<<16|1. That array must already be present in the base table at this point.
            m_tblRateType3.Add(6094849, m_tblRateType3[1245185]);
            m_tblRateType3.Add(6094854, _zeroOnly1);
            m_tblRateType3.Add(6094855, _zeroOnly1);
            m_tblRateType3.Add(6094857, _zeroOnly1);
            m_tblRateType3.Add(6094858, _zeroOnly1);
            m_tblRateType3.Add(6094859, _zeroOnly1);
            m_tblRateType3.Add(6094860, _zeroOnly1);
            m_tblRateType3.Add(6160385, m_tblRateType3[1245185]);
            m_tblRateType3.Add(6160390, _zeroOnly1);
            m_tblRateType3.Add(6160391, _zeroOnly1);
            m_tblRateType3.Add(6160393, _zeroOnly1);
            m_tblRateType3.Add(6160394, _zeroOnly1);
            m_tblRateType3.Add(6160395, _zeroOnly1);
            m_tblRateType3.Add(6160396, _zeroOnly1);

            // 圧縮6/7の選択肢を入/切に置き換える機種
            int[] _onOffModels = new int[28] {
                19, 20, 51, 53, 54, 47, 49, 50, 62, 63, 64, 65, 66, 67,
                68, 71, 72, 73, 74, 75, 77, 78, 82, 83, 84, 85, 87, 89,
            };
            // For each listed model, compression 6 and 7 change from their previous choices to
            // on/off. Remove comes before Add so the replacement works whether or not the key
            // already exists. For model 19 the keys are 1245190 and 1245191. Models 92–94 are not
            // in the list, so their keys for 6 and 7 keep _zeroOnly1.
            foreach( int _model in _onOffModels )
            {
                int _keyComp6 = _model << 16 | 6;
                int _keyComp7 = _model << 16 | 7;
                m_tblRateType3.Remove(_keyComp6);
                m_tblRateType3.Remove(_keyComp7);
                m_tblRateType3.Add(_keyComp6, m_optOnOff);
                m_tblRateType3.Add(_keyComp7, m_optOnOff);
            }

            // オプション/Conditionテーブルに追加定義
            int[] cam = new int[62]{
                0, 92, 56, 57, 58, 59, 1, 17, 21, 22,
                3, 2, 18, 23, 19, 4, 5, 24, 6, 9,
                10, 11, 12, 13, 14, 15, 16, 25, 7, 20,
                8, 63, 62, 74, 69, 70, 52, 53, 93, 87,
                60, 48, 49, 77, 85, 84, 72, 83, 81, 82,
                76, 75, 67, 68, 73, 94, 78, 26, 27, 28,
                29, 55,
            };
            // The smm lists use the same layout as the cam lists, beginning with 0 and holding 18
            // and 20 entries. Compared with smm, smm2 adds the values 35 and 36.
            int[] smm = new int[18]{
                0, 90, 30, 37, 38, 31, 32, 33, 34, 39,
                40, 41, 42, 43, 44, 45, 46, 91,
            };
            // Compared with cam, the 73-entry cam2 adds 51, 54, 64, 65, 86, 88, 89, 61, 47, 50,
            // 79, 71, 66 and 80, and drops 22 and 52. Models 92, 93 and 94 appear in both lists.
            int[] cam2 = new int[73]{
                0, 92, 56, 57, 58, 59, 1, 17, 21, 3,
                2, 18, 23, 19, 4, 5, 24, 6, 9, 10,
                11, 12, 13, 14, 15, 16, 25, 7, 20, 8,
                63, 62, 74, 69, 70, 51, 53, 54, 64, 65,
                93, 86, 87, 88, 89, 60, 61, 47, 49, 50,
                79, 77, 85, 84, 71, 72, 83, 81, 82, 76,
                75, 66, 67, 68, 73, 94, 80, 78, 26, 27,
                28, 29, 55,
            };

            int[] smm2 = new int[20]{
                0, 90, 35, 36, 30, 37, 38, 31, 32, 33,
                34, 39, 40, 41, 42, 43, 44, 45, 46, 91,
            };

            // A fresh Hashtable replaces whatever the base method stored here, so only these four
            // lists remain. The keys are 0, 1, 1<<16 and 1<<16|1.
            m_tblRegCameras = new Hashtable();
            m_tblRegCameras.Add(0, cam);
            m_tblRegCameras.Add(1, smm);
            m_tblRegCameras.Add(65536, cam2);
            m_tblRegCameras.Add(65537, smm2);

            // These allowed compression lists match CreateConvCamCompress. Model 92 uses IDs
            // 256–258 with compression 1, 6 and 7. Models 93 and 94 also use 9–12, through IDs
            // 262–265 and 276–279.
            int[] tmpCam = new int[3] { 1, 6, 7 };
            int[] tmpCam_xgaq = new int[7] { 1, 6, 7, 9, 10, 11, 12 };
            m_tblRegCamComp.Add(92, tmpCam);
            m_tblRegCamComp.Add(94, tmpCam_xgaq);
            m_tblRegCamComp.Add(93, tmpCam_xgaq);

            // Both H264 properties receive two conditions, which their handlers pack into one
            // m_tblRateType3 key.
            m_fGetOption.Add(439, new RecProperties.GetOpt_dCond(GetOptEmeCamRecSdH264));
            m_fGetOption.Add(440, new RecProperties.GetOpt_dCond(GetOptSchCamSdH264));
        }

        /// <summary>
        /// 文字列テーブルの作成です。
        /// </summary>
        /// <returns>無し</returns>
        protected override void CreateGetStringTable()
        {
            // 親クラスの処理をします。
            base.CreateGetStringTable();

            // 文字列テーブルに追加定義
            m_tblStrings.Add(439, m_tblStrOnOff);
            // Properties 439 and 440 share the on/off string table, which matches the m_optOnOff
            // choices installed for compression 6 and 7 in CreateGetOptionTable.
            m_tblStrings.Add(440, m_tblStrOnOff);

        }

        /// <summary>
        /// 機種/圧縮コード変換テーブルを作成します。
        /// </summary>
        /// <returns>無し</returns>
        protected override void CreateConvCamModelComp()
        {
            // 親クラスの処理をします。
            base.CreateConvCamModelComp();

            // 機種/圧縮コード変換テーブルに追加定義
            m_tblCamModelComp.Add(6029313, 256);
            // This is the reverse map from a packed model<<16|compression key to a camera ID. For
            // example, 6029313 (92<<16|1) gives 256, and the model and compression tables map 256
            // back to 92 and 1. Model 93 uses IDs 256 to 265, continuing after model 92's three
            // IDs.
            m_tblCamModelComp.Add(6029318, 257);
            m_tblCamModelComp.Add(6029319, 258);
            m_tblCamModelComp.Add(6094849, 259);
            m_tblCamModelComp.Add(6094854, 260);
            m_tblCamModelComp.Add(6094855, 261);
            m_tblCamModelComp.Add(6094857, 262);
            m_tblCamModelComp.Add(6094858, 263);
            m_tblCamModelComp.Add(6094859, 264);
            m_tblCamModelComp.Add(6094860, 265);

            // Model 94 begins at 273, so no ID from 266 to 272 is assigned by this class.
            m_tblCamModelComp.Add(6160385, 273);
            m_tblCamModelComp.Add(6160390, 274);
            m_tblCamModelComp.Add(6160391, 275);
            m_tblCamModelComp.Add(6160393, 276);
            m_tblCamModelComp.Add(6160394, 277);
            m_tblCamModelComp.Add(6160395, 278);
            m_tblCamModelComp.Add(6160396, 279);

        }

        /// <summary>
        /// カメラID/インターフェース番号 変換テーブルを作成します。
        /// </summary>
        /// <returns>無し</returns>
        protected override void CreateConvCamIfNo()
        {
            // 親クラスの処理をします。
            base.CreateConvCamIfNo();

            // カメラID/インターフェース番号 変換テーブルに追加定義
            m_tblCamIfNo.Add(256, 17);
            // In this table the interface number depends only on compression: 1→17, 6→35, 7→36,
            // 9→49, 10→53, 11→57 and 12→61. That holds for all three added models. GetOptCamIfNo
            // appends the same sequence.
            m_tblCamIfNo.Add(257, 35);
            m_tblCamIfNo.Add(258, 36);
            m_tblCamIfNo.Add(259, 17);
            m_tblCamIfNo.Add(260, 35);
            m_tblCamIfNo.Add(261, 36);
            m_tblCamIfNo.Add(262, 49);
            m_tblCamIfNo.Add(263, 53);
            m_tblCamIfNo.Add(264, 57);
            m_tblCamIfNo.Add(265, 61);

            m_tblCamIfNo.Add(273, 17);
            m_tblCamIfNo.Add(274, 35);
            m_tblCamIfNo.Add(275, 36);
            m_tblCamIfNo.Add(276, 49);
            m_tblCamIfNo.Add(277, 53);
            m_tblCamIfNo.Add(278, 57);
            m_tblCamIfNo.Add(279, 61);

        }

        /// <summary>
        /// カメラID/メーカー 変換テーブルを作成します。
        /// </summary>
        /// <returns>無し</returns>
        protected override void CreateConvCamMaker()
        {
            // 親クラスの処理をします。
            base.CreateConvCamMaker();

            // カメラID/メーカー 変換テーブルに追加定義
            m_tblCamMaker.Add(256, 0);
            // Every added camera ID gets maker code 0.
            m_tblCamMaker.Add(257, 0);
            m_tblCamMaker.Add(258, 0);
            m_tblCamMaker.Add(259, 0);
            m_tblCamMaker.Add(260, 0);
            m_tblCamMaker.Add(261, 0);
            m_tblCamMaker.Add(262, 0);
            m_tblCamMaker.Add(263, 0);
            m_tblCamMaker.Add(264, 0);
            m_tblCamMaker.Add(265, 0);

            m_tblCamMaker.Add(273, 0);
            m_tblCamMaker.Add(274, 0);
            m_tblCamMaker.Add(275, 0);
            m_tblCamMaker.Add(276, 0);
            m_tblCamMaker.Add(277, 0);
            m_tblCamMaker.Add(278, 0);
            m_tblCamMaker.Add(279, 0);

        }

        /// <summary>
        /// カメラID/機種 変換テーブルを作成します。
        /// </summary>
        /// <returns>無し</returns>
        protected override void CreateConvCamModel()
        {
            // 親クラスの処理をします。
            base.CreateConvCamModel();

            // カメラID/機種 変換テーブルに追加定義
            m_tblCamModel.Add(256, 92);
            // IDs 256–258 belong to model 92, 259–265 to model 93, and 273–279 to model 94. These
            // are the values AdjustRegCamSetting reads into _newModel and _oldModel.
            m_tblCamModel.Add(257, 92);
            m_tblCamModel.Add(258, 92);
            m_tblCamModel.Add(259, 93);
            m_tblCamModel.Add(260, 93);
            m_tblCamModel.Add(261, 93);
            m_tblCamModel.Add(262, 93);
            m_tblCamModel.Add(263, 93);
            m_tblCamModel.Add(264, 93);
            m_tblCamModel.Add(265, 93);

            m_tblCamModel.Add(273, 94);
            m_tblCamModel.Add(274, 94);
            m_tblCamModel.Add(275, 94);
            m_tblCamModel.Add(276, 94);
            m_tblCamModel.Add(277, 94);
            m_tblCamModel.Add(278, 94);
            m_tblCamModel.Add(279, 94);

        }

        /// <summary>
        /// カメラID/圧縮方式 変換テーブルを作成します。
        /// </summary>
        /// <returns>無し</returns>
        protected override void CreateConvCamCompress()
        {
            // 親クラスの処理をします。
            base.CreateConvCamCompress();

            // カメラID/圧縮方式 変換テーブルに追加定義
            m_tblCamCompress.Add(256, 1);
            // Each model group repeats the compression sequence 1, 6, 7 and, for models 93 and 94,
            // also 9–12. So AdjustRegCamSetting sees a model-only change when, for example, an ID
            // moves from 257 to 274.
            m_tblCamCompress.Add(257, 6);
            m_tblCamCompress.Add(258, 7);
            m_tblCamCompress.Add(259, 1);
            m_tblCamCompress.Add(260, 6);
            m_tblCamCompress.Add(261, 7);
            m_tblCamCompress.Add(262, 9);
            m_tblCamCompress.Add(263, 10);
            m_tblCamCompress.Add(264, 11);
            m_tblCamCompress.Add(265, 12);

            m_tblCamCompress.Add(273, 1);
            m_tblCamCompress.Add(274, 6);
            m_tblCamCompress.Add(275, 7);
            m_tblCamCompress.Add(276, 9);
            m_tblCamCompress.Add(277, 10);
            m_tblCamCompress.Add(278, 11);
            m_tblCamCompress.Add(279, 12);

        }

        /// <summary>
        /// 接続カメラ設定可能機種管理テーブルを作成します。
        /// </summary>
        /// <returns>無し</returns>
        protected override void CreateSettableCamNetPort()
        {
            // 親クラスの処理をします。
            base.CreateSettableCamNetPort();

            // 親クラスのテーブルを使用する

        }

        /// <summary>
        /// ネットワークカメラで使用される インターフェイス番号の一覧を取得します
        /// </summary>
        /// <param name="propOptions">取得したインターフェイス番号リスト</param>
        /// <returns>0:正常終了/6:接続先のカメラがネットワーク非対応機種です</returns>
        protected override int GetOptCamIfNo(ref int[] propOptions)
        {
            // 親クラスの機種/圧縮オプションを呼び出してpropOptionsに設定する
            int _result = base.GetOptCamIfNo(ref propOptions);
            // A base error is returned as is, leaving propOptions however the base call left it.
            if (0 != _result)
            {
                return _result;
            }

            // The base array is copied into a list so that entries can be appended. The array is
            // then rebuilt, because arrays cannot grow in place.
            List<int> _camIfNo = new List<int>();
            int _size = propOptions.Length;
            for (int _i = 0; _i < _size; _i++)
            {
                _camIfNo.Add(propOptions[_i]);
            }
            // カメラID/インターフェース番号 変換テーブルに追加定義
            _camIfNo.Add(17);
            // There is one value per added camera ID, in the same order that
            // GetOptCamNetModelCompress appends those IDs, so an interface number repeats once per
            // camera that uses it.
            _camIfNo.Add(35);
            _camIfNo.Add(36);
            _camIfNo.Add(17);
            _camIfNo.Add(35);
            _camIfNo.Add(36);
            _camIfNo.Add(49);
            _camIfNo.Add(53);
            _camIfNo.Add(57);
            _camIfNo.Add(61);

            _camIfNo.Add(17);
            _camIfNo.Add(35);
            _camIfNo.Add(36);
            _camIfNo.Add(49);
            _camIfNo.Add(53);
            _camIfNo.Add(57);
            _camIfNo.Add(61);

            // The caller's reference is replaced with a new, longer array.
            propOptions = _camIfNo.ToArray();
            return 0;
        }

        /// <summary>
        /// ネットワークカメラで使用される 機種/圧縮方式の一覧を取得します
        /// </summary>
        /// <param name="propOptions">取得した機種/圧縮方式リスト（値は最小～最大昇順で設定される）</param>
        /// <returns>0:正常終了/6:接続先のカメラがネットワーク非対応機種です</returns>
        protected override int GetOptCamNetModelCompress(ref int[] propOptions)
        {
            // 親クラスの機種/圧縮オプションを呼び出してpropOptionsに設定する
            int _result = base.GetOptCamNetModelCompress(ref propOptions);
            // A base error is returned as is, before any IDs are appended.
            if (0 != _result)
            {
                return _result;
            }

            List<int> _camGroup = new List<int>();
            int _size = propOptions.Length;
            for (int _i = 0; _i < _size; _i++)
            {
                _camGroup.Add(propOptions[_i]);
            }
            // 追加したカメラIDを定義
            _camGroup.Add(256);
            // The added IDs follow the base entries in ascending order, 256–265 and then 273–279,
            // which keeps them in step with the list built by GetOptCamIfNo.
            _camGroup.Add(257);
            _camGroup.Add(258);
            _camGroup.Add(259);
            _camGroup.Add(260);
            _camGroup.Add(261);
            _camGroup.Add(262);
            _camGroup.Add(263);
            _camGroup.Add(264);
            _camGroup.Add(265);

            _camGroup.Add(273);
            _camGroup.Add(274);
            _camGroup.Add(275);
            _camGroup.Add(276);
            _camGroup.Add(277);
            _camGroup.Add(278);
            _camGroup.Add(279);

            propOptions = _camGroup.ToArray();
            return 0;
        }

        /// <summary>
        /// セカンダリNTPアドレスの設定をします。
        /// </summary>
        /// <param name="value">セカンダリNTPアドレス</param>
        /// <returns>成功の場合は0、失敗の場合はエラーコードを返します</returns>
        protected int SetValSrvNtpServerAddressSecondary(string value)
        {
            // Any string is stored, including null or empty. Checking the address is left to
            // ChkValSrvNtpServerAddressSecondary.
            m_srvNtpAddressSecondary = value;

            return 0;
        }

        /// <summary>
        /// 緊急録画時のカメラ録画（SD）H264レートの設定をします。
        /// </summary>
        /// <param name="index">カメラ登録情報のインデックス値</param>
        /// <param name="value">緊急録画カメラ録画（SD）H264レート</param>
        /// <returns>成功の場合は0、失敗の場合はエラーコードを返します</returns>
        protected int SetValEmeCamRecSdH264(int index, int value)
        {
            // The narrowing cast keeps only the low 8 bits, so in the default unchecked context a
            // value of 256 would be stored as 0.
            m_emeRecCam[index].SDMemRecH264 = (byte)value;

            return 0;
        }

        /// <summary>
        /// スケジュール時のカメラ.N.録画（SD）H264レート時間割の設定をします。
        /// </summary>
        /// <param name="index">1番目のインデックス値</param>
        /// <param name="index2">2番目のインデックス値</param>
        /// <param name="value">スケジュール時のカメラ.N.録画（SD）H264レート時間割</param>
        /// <returns>成功の場合は0、失敗の場合はエラーコードを返します</returns>
        protected int SetValSchCamSdH264(int index, int index2, int value)
        {
            // index selects the schedule row and index2 selects the camera, which is the same
            // [row, camera] order that AdjustRegCamSetting uses.
            m_schRecCam[index, index2].SDRateH264 = (byte)value;

            return 0;
        }

        /// <summary>
        /// セカンダリNTPアドレスの取得をします。
        /// </summary>
        /// <param name="value">セカンダリNTPアドレス</param>
        /// <returns>0:成功 以外エラーコード</returns>
        protected int GetValSrvNtpServerAddressSecondary(ref string value)
        {
            // This returns null until a value has been set, because the field starts unassigned.
            value = m_srvNtpAddressSecondary;

            return 0;
        }

        /// <summary>
        /// 緊急録画時のカメラ録画（SD）H264レートの取得をします。
        /// </summary>
        /// <param name="index">カメラ登録情報のインデックス値</param>
        /// <param name="value">緊急録画カメラ録画（SD）H264レート</param>
        /// <returns>0:成功 以外エラーコード</returns>
        protected int GetValEmeCamRecSdH264(int index, ref int value)
        {
            // The stored byte is widened back to int.
            value = m_emeRecCam[index].SDMemRecH264;

            return 0;
        }

        /// <summary>
        /// スケジュール時のカメラ.N.録画（SD）H264レート時間割の取得をします。
        /// </summary>
        /// <param name="index">1番目のインデックス値</param>
        /// <param name="index2">2番目のインデックス値</param>
        /// <param name="value">スケジュール時のカメラ.N.録画（SD）H264レート時間割</param>
        /// <returns>0:成功 以外エラーコード</returns>
        protected int GetValSchCamSdH264(int index, int index2, ref int value)
        {
            // The index order is the same [row, camera] as in the setter.
            value = m_schRecCam[index, index2].SDRateH264;

            return 0;
        }

        /// <summary>
        /// セカンダリNTPアドレスの入力値チェック処理
        /// </summary>
        /// <param name="value">セカンダリNTPアドレス</param>
        /// <returns>0:成功 以外エラーコード</returns>
        protected int ChkValSrvNtpServerAddressSecondary(string value)
        {
            // The address passes if it is an IPv4 unicast address or is empty. The property ID 438
            // is passed along with it.
            int _result = ChkDevAddress(438, CheckParam.ChkIpFlags.MASK_IPV4 | CheckParam.ChkIpFlags.MASK_UNICAST_ONLY | CheckParam.ChkIpFlags.MASK_ALLOW_EMPTY, value);

            return _result;
        }

        /// <summary>
        /// 緊急録画時のカメラ録画（SD）H264レートの入力値チェック処理
        /// </summary>
        /// <param name="index">カメラ登録情報のインデックス値</param>
        /// <param name="value">緊急録画カメラ録画（SD）レートの値</param>
        /// <returns>0:成功 以外エラーコード</returns>
        protected int ChkValEmeCamRecSdH264(int index, EmeRecIO value)
        {
            // The camera's model (property 192) and compression (property 193) are read through
            // the get table, so this check depends on those values already being registered.
            int _model = 0;
            GetValue(192, index, ref _model);
            int _comp = 0;
            GetValue(193, index, ref _comp);
            int _result = IsSettableEmeSd(
                _model,
                _comp,
                value.RecRate,
                value.Audio);

            // The SD settability result counts only when the H264 SD value is 1. Any other value
            // passes, so the check can only reject turning the setting on.
            if( 1 != value.SDMemRateH264 )
            {
                _result = 0;
            }

            return _result;
        }

        /// <summary>
        /// スケジュール時のカメラ.N.録画（SD）H264レート時間割の入力値チェック処理
        /// </summary>
        /// <param name="index">カメラ登録情報のインデックス値</param>
        /// <param name="value">スケジュール収録カメラ録画（SD）レートの値</param>
        /// <returns>0:成功 以外エラーコード</returns>
        protected int ChkValSchCamSdH264(int index, SchRecIO value)
        {
            int _model = 0;
            GetValue(192, index, ref _model);
            int _comp = 0;
            GetValue(193, index, ref _comp);
            // This uses the schedule form of the settability check, fed with both audio fields of
            // the row.
            int _result = IsSettableProgramSd(
                _model,
                _comp,
                value.Audio,
                value.LiveAudio);
            if (0 == _result)
            {
                // The live rate must be at least the H264 SD value, otherwise the result is 17.
                // For example, a value of 1 with LiveRate 0 gives 17, while LiveRate 30000 passes.
                _result = value.LiveRate >= value.SDMemRateH264 ? _result : 17;
            }

            // As in the emergency check, every error is dropped unless the H264 SD value is 1.
            if( 1 != value.SDMemRateH264 )
            {
                _result = 0;
            }

            return _result;
        }

        /// <summary>
        /// 引数で指定されたプロパティ情報に対するテキストプロパティを取得します。
        /// </summary>
        /// <param name="properties">プロパティ情報</param>
        /// <returns>0:正常取得</returns>
        protected int GetTxtPropSrvNtpServerAddressSecondary(ref TextProperty properties)
        {
            // A new TextProperty is created on each call, replacing whatever the caller passed in.
            properties = new TextProperty(
                0, 255, false, true, true, 3,
                "-.");

            return 0;
        }

        /// <summary>
        /// 緊急録画カメラ毎録画設定(SD)/H264のオプション(所有する値)を取得します。
        /// </summary>
        /// <param name="condition">資源依存条件1</param>
        /// <param name="condition2">資源依存条件2</param>
        /// <param name="propOptions">（出力）オプション配列</param>
        /// <returns>0:正常終了/その他:エラーコード</returns>
        protected int GetOptEmeCamRecSdH264(int condition, int condition2, ref int[] propOptions)
        {
            // Packs the two conditions the same way as in CreateGetOptionTable. For example, 92
            // and 6 give 6029318, which returns {0}, while 19 and 6 give 1245190, which returns
            // the on/off choices.
            int _tmpKey = condition << 16 | condition2;

            // An unknown pair returns 51 and leaves propOptions unchanged.
            if (false == m_tblRateType3.Contains(_tmpKey))
            {
                return 51;
            }

            // The stored array itself is returned, not a copy, so a caller that modifies it also
            // changes the table.
            propOptions = (int[])m_tblRateType3[_tmpKey];

            return 0;
        }

        /// <summary>
        /// スケジュール収録のカメラ1/H264用録画設定(SD）時間割のオプション(所有する値)を取得します。
        /// </summary>
        /// <param name="condition">資源依存条件1</param>
        /// <param name="condition2">資源依存条件2</param>
        /// <param name="propOptions">（出力）オプション配列</param>
        /// <returns>0:正常終了/その他:エラーコード</returns>
        protected int GetOptSchCamSdH264(int condition, int condition2, ref int[] propOptions)
        {
            // Uses the same key and table as the emergency variant, so both H264 properties always
            // offer the same choices for a given model and compression.
            int _tmpKey = condition << 16 | condition2;

            if (false == m_tblRateType3.Contains(_tmpKey))
            {
                return 51;
            }

            // As above, the table's own array is returned.
            propOptions = (int[])m_tblRateType3[_tmpKey];

            return 0;
        }
    }
}
