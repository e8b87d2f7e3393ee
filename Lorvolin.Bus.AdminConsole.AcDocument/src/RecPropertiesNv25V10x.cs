/*
 * Extends RecPropertiesNv3V10x with three monitor-spot settings held in this class's fields: a
 * main monitor spot value, a spot view value and four spot-event flags. Each Create override lets
 * the base build its table first, then registers this class's delegates under the property names.
 * A lookup in m_fSetValue, m_fGetValue, m_fGetOption or m_fChkValue therefore reaches the methods
 * below. The spot-event flags get setter and getter entries but no option or check entry.
 */
using System;
using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// V25(Ver.1.0.x)用録画録音プロパティクラス
    /// </summary>
    public class RecPropertiesNv25V10x : RecPropertiesNv3V10x
    {
        // メインモニター出力スポット
        protected byte m_bNv3MNSPTMainMoniSpot;               

        // スポットビュー
        protected byte m_bNv3MNSPTSpotView;              

        // スポットイベント
        protected byte[] m_bNv3MNSPTSpotEvent;                
        
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public RecPropertiesNv25V10x()
        {
            // The array has four slots, so spot-event indexes 0 to 3 are valid. Any other index
            // makes the spot-event set and get methods throw IndexOutOfRangeException.
            m_bNv3MNSPTSpotEvent = new byte[4];
        }
        /// <summary>
        /// プロパティ ID_文字列テーブルを初期化する。
        /// </summary>
        protected override void CreateGetStringTable()
        {
            // 親クラスの処理
            base.CreateGetStringTable();

            // プロパティ ID_文字列テーブルに追加（メインモニター出力スポット(録画))
            {
                // In the main-monitor spot strings, SPOT_OFF shows the OFF word, SPOT_1 the ON
                // word and SPOT_2 its own word. That is one entry per option
                // GetOptMONISpotMainMoniSpotNv3 offers.
                Hashtable tbl = new Hashtable();
                tbl.Add( (int)SaCamStdafx4.SpotNo.SPOT_OFF,           m_wordCtrl.GetWord( (Int32)WordId.OFF ) );
                tbl.Add( (int)SaCamStdafx4.SpotNo.SPOT_1,             m_wordCtrl.GetWord( (Int32)WordId.ON ) );
                tbl.Add( (int)SaCamStdafx4.SpotNo.SPOT_2,             m_wordCtrl.GetWord( (Int32)WordId.SPOT_2 ) );
                // The inner table is stored under the main-monitor spot property ID, so the string
                // lookup goes from property to option value to word.
                m_tblStrings.Add( (Int32)RecPropertyName.NetAuEnablePTZMMonitorSpot,              tbl );
            }

            // プロパティ ID_文字列テーブルに追加（スポットビュー(録音)）
            {
                // The spot-view strings are not built here. They come from l_CopyStringTable,
                // which is called with the spot-view ID and NetAuEnablePlaybackMakerrName.
                l_CopyStringTable((int)RecPropertyName.NetAuEnablePTZMSpotView, (int)RecPropertyName.NetAuEnablePlaybackMakerrName);
            }
        }

        /// <summary>
        /// プロパティ ID-値を設定する関数のテーブルを初期化する。
        /// </summary>
        protected override void CreateSetValueTable()
        {
            // 親クラスの処理
            base.CreateSetValueTable();
        
            // プロパティ ID-値を設定する関数テーブルに追加（メインモニター出力スポット(録画）
            m_fSetValue.Add( (Int32)RecPropertyName.NetAuEnablePTZMMonitorSpot        , new RecProperties.SetValInt(SetValMONISpotMainMoniSpotNv3));
        
            // プロパティ ID-値を設定する関数テーブルに追加（スポットビュー(録音)）
            m_fSetValue.Add( (Int32)RecPropertyName.NetAuEnablePTZMSpotView                , new RecProperties.SetValInt(SetValMONISpotSpotViewNv3));
        
            // プロパティ ID-値を設定する関数テーブルに追加（スポットイベント(録音)）
            m_fSetValue.Add( (Int32)RecPropertyName.NetAuEnablePTZMSpotEvent                   , new RecProperties.SetValBool_Idx(SetValMONISpotSpotEventNv3));
        }

        /// <summary>
        /// プロパティ ID-値を取得する関数のテーブルを初期化する。
        /// </summary>
        protected override void CreateGetValueTable()
        {
            // 親クラスの処理
            base.CreateGetValueTable();
        
            // プロパティ ID-値を取得する関数テーブルに追加（メインモニター出力スポット(録画）
            m_fGetValue.Add( (Int32)RecPropertyName.NetAuEnablePTZMMonitorSpot        , new RecProperties.GetValInt(GetValMONISpotMainMoniSpotNv3));
        
            // プロパティ ID-値を取得する関数テーブルに追加（スポットビュー(録音)）
            m_fGetValue.Add( (Int32)RecPropertyName.NetAuEnablePTZMSpotView                , new RecProperties.GetValInt(GetValMONISpotSpotViewNv3));
        
            // プロパティ ID-値を取得する関数テーブルに追加（スポットイベント(録音)）
            m_fGetValue.Add( (Int32)RecPropertyName.NetAuEnablePTZMSpotEvent                   , new RecProperties.GetValBool_Idx(GetValMONISpotSpotEventNv3));
        }

        /// <summary>
        /// プロパティ ID-設定可能な値を取得する関数のテーブルを初期化する。
        /// </summary>
        protected override void CreateGetOptionTable()
        {
            // 親クラスの処理
            base.CreateGetOptionTable();
        
            // プロパティ ID-設定可能な値を取得する関数テーブルに追加（メインモニター出力スポット(録画）
            m_fGetOption.Add( (Int32)RecPropertyName.NetAuEnablePTZMMonitorSpot        , new RecProperties.GetOptNone(GetOptMONISpotMainMoniSpotNv3));
        
            // プロパティ ID-設定可能な値を取得する関数テーブルに追加（スポットビュー(録音)）
            m_fGetOption.Add( (Int32)RecPropertyName.NetAuEnablePTZMSpotView                , new RecProperties.GetOptNone(GetOptMONISpotSpotViewNv3));
        }
        
        /// <summary>
        /// プロパティ ID-値のチェックを行う関数のテーブルを初期化する
        /// </summary>
        protected override void CreateCheckValueTable()
        {
            // 親クラスの処理
            base.CreateCheckValueTable();

            // プロパティ ID-値のチェックを行う関数テーブルに追加（メインモニター出力スポット）
            m_fChkValue.Add( (Int32)RecPropertyName.NetAuEnablePTZMMonitorSpot, new RecProperties.ChkValIntEx( ChkValCommons ) );
            // Spot view shares ChkValCommons with the main-monitor spot. NetAuEnablePTZMSpotEvent
            // gets no check entry.
            m_fChkValue.Add( (Int32)RecPropertyName.NetAuEnablePTZMSpotView, new RecProperties.ChkValIntEx( ChkValCommons ) );
        }

        /// <summary>
        /// メインモニター出力スポット値の設定値を設定する関数
        /// </summary>
        /// <param name="value">設定する値</param>
        /// <returns>エラーコード</returns>
        protected virtual Int32 SetValMONISpotMainMoniSpotNv3(Int32 value)
        {
            // The cast keeps only the low eight bits, so 257 is stored as 1 and -1 as 255. No
            // range check is done here.
            m_bNv3MNSPTMainMoniSpot = (byte)value;
            return SaCamCmnCom.cERR_OK;
        }

        /// <summary>
        /// スポットビュー値の設定値を設定する関数
        /// </summary>
        /// <param name="value">設定する値</param>
        /// <returns>エラーコード</returns>
        protected virtual Int32 SetValMONISpotSpotViewNv3(Int32 value)
        {
            // This applies the same byte truncation as the main-monitor spot, so 256 is stored as
            // 0.
            m_bNv3MNSPTSpotView = (byte)value;
            return SaCamCmnCom.cERR_OK;
        }

        /// <summary>
        /// スポットイベント値の設定値を設定する関数
        /// </summary>
        /// <param name="index">スポットイベント</param>
        /// <param name="value">設定する値</param>
        /// <returns>エラーコード</returns>
        protected virtual Int32 SetValMONISpotSpotEventNv3(Int32 index, bool value)
        {
            // True is stored as 1 and false as 0, the encoding that GetValMONISpotSpotEventNv3
            // reads back.
            m_bNv3MNSPTSpotEvent[index] = (value ? (byte)1 : (byte)0);
            return SaCamCmnCom.cERR_OK;
        }

        /// <summary>
        /// メインモニター出力スポット値を取得する関数
        /// </summary>
        /// <param name="value">取得した値</param>
        /// <returns>エラーコード</returns>
        protected virtual Int32 GetValMONISpotMainMoniSpotNv3(ref Int32 value)
        {
            // The stored byte is widened, so the value read back is always 0 to 255, even if a
            // negative number was set.
            value = (Int32)m_bNv3MNSPTMainMoniSpot;
            return SaCamCmnCom.cERR_OK;
        }

        /// <summary>
        /// スポットビュー値を取得する関数
        /// </summary>
        /// <param name="value">取得した値</param>
        /// <returns>エラーコード</returns>
        protected virtual Int32 GetValMONISpotSpotViewNv3(ref Int32 value)
        {
            // This reads back the truncated byte that SetValMONISpotSpotViewNv3 stored.
            value = (Int32)m_bNv3MNSPTSpotView;
            return SaCamCmnCom.cERR_OK;
        }

        /// <summary>
        /// スポットイベント値を取得する関数
        /// </summary>
        /// <param name="index">スポットイベント</param>
        /// <param name="value">取得した値</param>
        /// <returns>エラーコード</returns>
        protected virtual Int32 GetValMONISpotSpotEventNv3(Int32 index, ref bool value)
        {
            // Only a byte equal to 1 reads as true. Since the setter writes only 0 or 1, a slot
            // that was never set reads false.
            value = ((byte)1 == m_bNv3MNSPTSpotEvent[index]);
            return SaCamCmnCom.cERR_OK;
        }

        /// <summary>
        /// メインモニター出力スポット値の設定可否ビット取得関数
        /// </summary>
        /// <param name="propOptions">設定可否ビット取得</param>
        /// <returns>エラーコード</returns>
        protected virtual Int32 GetOptMONISpotMainMoniSpotNv3(ref Int32[] propOptions)
        {
            // These are three choices, matching the three entries of the main-monitor spot string
            // table.
            propOptions = new int[] {   (Int32)SaCamStdafx4.SpotNo.SPOT_OFF,
                                        (Int32)SaCamStdafx4.SpotNo.SPOT_1,
                                        (Int32)SaCamStdafx4.SpotNo.SPOT_2};
            return SaCamCmnCom.cERR_OK;
        }

        /// <summary>
        /// スポットビュー値の設定可否ビット取得関数
        /// </summary>
        /// <param name="propOptions">設定可否ビット取得</param>
        /// <returns>エラーコード</returns>
        protected virtual Int32 GetOptMONISpotSpotViewNv3(ref Int32[] propOptions)
        {
            // Spot view offers only SPOT_OFF and SPOT_1, one choice fewer than the main-monitor
            // spot.
            propOptions = new int[] {   (Int32)SaCamStdafx4.SpotNo.SPOT_OFF,
                                        (Int32)SaCamStdafx4.SpotNo.SPOT_1};

            return SaCamCmnCom.cERR_OK;
        }


    }
}
