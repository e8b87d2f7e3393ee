/*
 * Extends the HD600 v1.0x property data with a per-program maximum recording rate under key 131.
 * It also makes the option lists and checks for the manual, schedule, event-pre and event-post
 * rates (keys 135, 137, 138 and 141) depend on both resolution and that maximum rate. Key 1
 * selects the NTSC (value 1) or PAL lists. Setting key 1 through SetValCmnTelevisionEncodingType
 * also rebuilds the key 131 labels. Setting an 8ch maximum rate zeroes the manual, schedule and
 * event-pre rates from channel 8 up. RecPropertiesHd700v22x adds nothing.
 */
using System.Collections;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>  
    /// Hybrid DVRのプロパティデータ(HD700v1.0x用)
    /// </summary>
    public class RecPropertiesHd700v10x : RecPropertiesHd600v10x
    {
        #region 追加定義Enum定義
		/// <summary>
		/// Even values are NTSC and odd values are PAL. Each standard has a 16ch full-rate, a 16ch
		/// half-rate and an 8ch full-rate mode.
		/// </summary>
		public enum RecMaxRate
		{
			SetupNTSC16ch_30ips  = 0,	//!< NTSC 16ch 30fpsの設定値
			SetupNTSC16ch_15ips  = 2,	//!< NTSC 16ch 15fpsの設定値
			SetupNTSC8ch_30ips	= 4,	//!< NTSC 8ch 30fpsの設定値

			SetupPAL16ch_25ips	= 1,	//!< PAL 16ch 25fpsの設定値
			SetupPAL16ch_12_5ips	= 3,	//!< PAL 16ch 12.5fpsの設定値
			SetupPAL8ch_25ips	= 5,	//!< PAL 8ch 25fpsの設定値
		}	/*enum*/
		#endregion	// 定数Enum定義	

        #region メンバ変数
        /// <summary>
        /// One RecMaxRate value per program index.
        /// </summary>
        protected byte[] m_SchCamMaxRecRate;
        #endregion

        #region 関数

        /// <summary>
        /// The fixed length of 4 limits the program index to the range 0 to 3 for the key 131 get
        /// and set.
        /// </summary>
        public RecPropertiesHd700v10x()
        {
			// スケジュールカメラ最大記録レートのバッファ作成
            m_SchCamMaxRecRate = new byte[4];
        }

		/// <summary>指定したオブジェクトのフィールドデータをコピーする（最大記録レートを加える）</summary>
		protected override void Copy(RecProperties copyTargetObject)
		{
			// The base fields are copied first. Clone then gives the target its own array, so
			// later writes through either object do not change the other. The target must be a
			// RecPropertiesHd700v10x, or the cast throws InvalidCastException.
			base.Copy(copyTargetObject);
			((RecPropertiesHd700v10x)copyTargetObject).m_SchCamMaxRecRate = (byte[])this.m_SchCamMaxRecRate.Clone();
		}

		// ***** ここから[RecPropertiesData.Initialize]でコールされる関数 *****
		/// <summary>
		/// 各プロパティの[EISUAdmin.GetValueForSetValueList]コールバック関数初期化
		///  各プロパティのコールバック関数設定
		/// </summary>
		protected override void CreateGetValueTable()
		{
			base.CreateGetValueTable();
			// ↓プロパティ追加
			m_fGetValue.Add( 131, new RecProperties.GetValInt_Idx(GetValSchCamMaxRecRate) );
		}
		/// <summary>
		/// 各プロパティの[EISUAdmin.SetValueForGetValueList]コールバック関数初期化
		/// 各プロパティのコールバック関数設定
		/// </summary>
		protected override void CreateSetValueTable()
		{
			base.CreateSetValueTable();
			// ↓プロパティ追加
			m_fSetValue.Add( 131, new RecProperties.SetValInt_Idx(SetValSchCamMaxRecRate) );
		}
		/// <summary>
		/// 各プロパティの[EISUAdmin.GetOptionList]コールバック関数初期化
		/// 各プロパティのコールバック関数設定
		/// </summary>
		protected override void CreateGetOptionTable()
		{
			// Each test below replaces a key the base class already set and adds it otherwise, so
			// neither case throws.
			// 基底クラスと同じ内容 プロパティ追加・更新あり

			base.CreateGetOptionTable();
			// ↓プロパティ追加
			m_fGetOption.Add( 131, new RecProperties.GetOpt_Cond(GetOptSchCamMaxRecRate) );
			// ↓プロパティ追加・更新
			if (m_fGetOption.ContainsKey( 135 ))
			{
				// GetOpt_dCond callbacks receive both resolution and maximum rate. Key 131 above
				// uses GetOpt_Cond, which receives resolution only, and is added with Add, so the
				// base table must not already hold it.
				m_fGetOption[135] = new RecProperties.GetOpt_dCond(GetOptSchCamManualRate);
			}
			else
			{
				m_fGetOption.Add( 135, new RecProperties.GetOpt_dCond(GetOptSchCamManualRate) );
			}
			// ↓プロパティ追加・更新
			if (m_fGetOption.ContainsKey( 137 ))
			{
				m_fGetOption[137] = new RecProperties.GetOpt_dCond(GetOptSchCamScheduleRate);
			}
			else
			{
				m_fGetOption.Add( 137, new RecProperties.GetOpt_dCond(GetOptSchCamScheduleRate) );
			}
			// ↓プロパティ追加・更新
			if (m_fGetOption.ContainsKey( 138 ))
			{
				m_fGetOption[138] = new RecProperties.GetOpt_dCond(GetOptSchCamEvtPreRate);
			}
			else
			{
				m_fGetOption.Add( 138, new RecProperties.GetOpt_dCond(GetOptSchCamEvtPreRate) );
			}
			// ↓プロパティ追加・更新
			if (m_fGetOption.ContainsKey( 141 ))
			{
				m_fGetOption[141] = new RecProperties.GetOpt_dCond(GetOptSchCamEvtPostRate);
			}
			else
			{
				m_fGetOption.Add( 141, new RecProperties.GetOpt_dCond(GetOptSchCamEvtPostRate) );
			}
        }	/*CreateGetOptionTable*/


		/// <summary>
		/// 各プロパティの[EISUAdmin.CheckValueList]コールバック関数初期化
		///  各プロパティのコールバック関数設定
		/// </summary>
		protected override void CreateCheckValueTable()
		{
			// Keys 135 to 141 get the two-condition check, which takes resolution and max rate, to
			// match the two-condition option getters that CheckOption uses.
			// 基底クラスと同じ内容 プロパティ追加・更新あり

			base.CreateCheckValueTable();
			// ↓プロパティ追加
			if (m_fChkValue.ContainsKey( 131 ))
			{
				// Key 131 gets a single-condition check on resolution, which matches its
				// GetOpt_Cond option callback.
				m_fChkValue[131] = new RecProperties.ChkValInt_Cond(ChkValSchCamMaxRecRate);
			}
			else
			{
				m_fChkValue.Add( 131, new RecProperties.ChkValInt_Cond(ChkValSchCamMaxRecRate) );
			}
			// ↓プロパティ追加・更新
			if (m_fChkValue.ContainsKey( 135 ))
			{
				m_fChkValue[135] = new RecProperties.ChkValInt_dCond(ChkValSchCamManualRate);
			}
			else
			{
				m_fChkValue.Add( 135, new RecProperties.ChkValInt_dCond(ChkValSchCamManualRate) );
			}
			// ↓プロパティ追加・更新
			if (m_fChkValue.ContainsKey( 137 ))
			{
				m_fChkValue[137] = new RecProperties.ChkValInt_dCond(ChkValSchCamScheduleRate);
			}
			else
			{
				m_fChkValue.Add( 137, new RecProperties.ChkValInt_dCond(ChkValSchCamScheduleRate) );
			}
			// ↓プロパティ追加・更新
			if (m_fChkValue.ContainsKey( 138 ))
			{
				m_fChkValue[138] = new RecProperties.ChkValInt_dCond(ChkValSchCamEvtPreRate);
			}
			else
			{
				m_fChkValue.Add( 138, new RecProperties.ChkValInt_dCond(ChkValSchCamEvtPreRate) );
			}
			// ↓プロパティ追加・更新
			if (m_fChkValue.ContainsKey( 141 ))
			{
				m_fChkValue[141] = new RecProperties.ChkValInt_dCond(ChkValSchCamEvtPostRate);
			}
			else
			{
				m_fChkValue.Add( 141, new RecProperties.ChkValInt_dCond(ChkValSchCamEvtPostRate) );
			}
		}	/*CreateCheckValueTable*/

		/// <summary>
		/// 各プロパティの文字列リスト(Hash Table)初期化
		/// 各プロパティの文字リストを設定/追加
		/// </summary>
		protected override void CreateGetStringTable()
		{
			// The key 131 labels are not built here. SetValCmnTelevisionEncodingType builds them
			// once the video standard is known.
			base.CreateGetStringTable();
		}
		// ***** ここまで[RecPropertiesHd600.Initialize]でコールされる関数 *****

		// ***** ここから ハッシュのKey値の [EISUAdmin.GetValueForSetValueList]コールバック関数 *****
		/// <summary>
		/// チャンネル別最大記録レートのコールバック関数
		/// (実際の値はm_SchCamMaxRecRate[]に格納)
		/// </summary>
		protected virtual int GetValSchCamMaxRecRate(int programIdex, ref int value)
		{
			value = m_SchCamMaxRecRate[programIdex];

			return (int)ErrorCode.CMPLTS_RSULT;
		}
		// ***** ここまで ハッシュのKey値の [EISUAdmin.GetValueForSetValueList]コールバック関数 *****

		// ***** ここから ハッシュのKey値の [EISUAdmin.SetValueForGetValueList]コールバック関数 *****
		/// <summary>
		/// 映像方式のコールバック関数
		/// 映像方式に応じて最大記録レートの文字列リストを設定する
		/// </summary>
		protected override int SetValCmnTelevisionEncodingType(int value)
		{

			// 個別のデータのセット
			base.SetValCmnTelevisionEncodingType(value);

			// When the string table does not exist yet, the labels are skipped, but the base call
			// above has already stored the value.
			if (null != m_tblStrings)
			{
				Hashtable tbl = new Hashtable();

				// The keys in each table equal the RecMaxRate values for that standard: 0, 2 and 4
				// for NTSC, and 1, 3 and 5 for PAL.
				if (1 == value)
				{
					// NTSC
					tbl.Add( 0, m_wordCtrl.GetWord(2241525) );
					tbl.Add( 2, m_wordCtrl.GetWord(2241521) );
					tbl.Add( 4, m_wordCtrl.GetWord(2241522) );
				}
				else
				{
					// PAL
					tbl.Add( 1, m_wordCtrl.GetWord(2241526) );
					tbl.Add( 3, m_wordCtrl.GetWord(2241523) );
					tbl.Add( 5, m_wordCtrl.GetWord(2241524) );
				}	/*if (1 == value)*/

				// Replacing an existing entry, instead of only adding one, lets the standard
				// switch back and forth without a duplicate-key error. The previous standard's
				// labels are dropped as a whole.
				if (m_tblStrings.ContainsKey( 131 ))
				{
					m_tblStrings[131] = tbl;
				}
				else
				{
					m_tblStrings.Add( 131, tbl );
				}
			}	/*if (null != m_tblStrings)*/

			return (int)ErrorCode.CMPLTS_RSULT;
		}	/*SetValCmnTelevisionEncodingType*/

		/// <summary>
		/// チャンネル別最大記録レートのコールバック関数
		/// (実際の値はm_SchCamMaxRecRateに格納)
		/// </summary>
		protected virtual int SetValSchCamMaxRecRate(int programIdex, int value)
		{
			int i;
			int temp = 0;
			int nLen = 0;

			m_SchCamMaxRecRate[programIdex] = (byte) value;

			SetValue( 2, 2 );

			// 8chモードのときは、インデックス8以降の手動・スケジュール・イベント前の記録レートを0にしておく
			if (((int) RecMaxRate.SetupPAL8ch_25ips  == value) ||
				((int) RecMaxRate.SetupNTSC8ch_30ips == value)
			   )
			{
				GetValue( 1, ref temp );

				// The channel count comes from the array length of key 148. With 16 channels,
				// channels 8 to 15 of this program get manual, schedule and event-pre rates of 0.
				// Event-post (141) is left as it is.
				GetArrayLength( 148, ref nLen );

				// Does nothing when the length is 8 or less.
				for (i = 8; i < nLen; i ++)
				{
					SetValue( 135, programIdex, i, 0 );
					SetValue( 137, programIdex, i, 0 );
					SetValue( 138, programIdex, i, 0 );
				}	/*for (i = 8; i < nLen; i ++)*/
			}

			return (int)ErrorCode.CMPLTS_RSULT;
		}	/*SetValSchCamMaxRecRate*/
		/// <summary>
		/// 記録レートの選択肢
		/// NTSC/PALと解像度によって選択肢を判定する
		/// </summary>
		protected override int GetOptEmeCamRecRate(int resolution, ref int[] propOptions)
		{
			int ret;	// プロパティ関数の戻り値格納用
			int verVal = 0;	// NTSC/PAL値

			// A nonzero result from reading key 1 is passed back as is, and propOptions is left
			// untouched.
			ret = GetValue (1, ref verVal);
			if (0 != ret)
			{
				return ret;
			}

			// The NTSC lists contain 7 and the PAL lists contain 9. Only resolution 2 adds 14.
			if (1 == verVal)
			{
				if (2 == resolution)
				{
					//NTSC:FULL
					propOptions
						= new int[]{ 0, 6, 7, 8, 11, 13, 14 };
				}
				else
				{
					//NTSC:QCIF
					propOptions
						= new int[]{ 0, 6, 7, 8, 11, 13 };
				}	/*if (2 == resolution)*/
			}
			else 
			{
				if (2 == resolution)
				{
					//PAL:FULL
					propOptions
						= new int[]{ 0, 6, 8, 9, 11, 13, 14 };
				}
				else
				{
					//PAL:QCIF
					propOptions
						= new int[]{ 0, 6, 8, 9, 11, 13 };
				}	/*if (2 == resolution)*/
			}
			return (int)ErrorCode.CMPLTS_RSULT;
		}	/*GetOptEmeCamRecRate*/

		/// <summary>
		/// ライブ映像指令送信レートの選択肢
		/// NTSC/PALによって選択肢を判定する
		/// </summary>
		protected override int GetOptNetTrnsLiveVideoRateRecResolution(ref int[] propOptions)
		{
			int ret;	// プロパティ関数の戻り値格納用
			int verVal = 0;	// NTSC/PAL値

			ret = GetValue (1, ref verVal);
			if (0 != ret)
			{
				return ret;
			}

			if (1 == verVal)
			{
				//NTSCの画質
				propOptions
					= new int[]{ 6, 7, 8, 11, 13 };
			}
			else 
			{
				//PALの画質
				propOptions
					= new int[]{ 6, 8, 9, 11, 13 };
			}
			return (int)ErrorCode.CMPLTS_RSULT;
		}	/*GetOptNetTrnsLiveVideoRateRecResolution*/

		/// <summary>
		/// ライブ映像指令送信レート QVGAの選択肢
		/// </summary>
		protected override int GetOptNetTrnsLiveVideoRateQVGA(ref int[] propOptions)
		{
			// The same five options are returned whatever the standard or resolution.
			propOptions
				= new int[]{ 1, 2, 3, 4, 5 };
			return (int)ErrorCode.CMPLTS_RSULT;
		}	/*GetOptNetTrnsLiveVideoRateQVGA*/
    
		/// <summary>
		/// 手動記録の記録レートの選択肢
		/// </summary>
		protected virtual int GetOptSchCamManualRate(int resolution, int maxRecRate, ref int[] propOptions)
		{
			int ret;	// プロパティ関数の戻り値格納用
			int verVal = 0;	// NTSC/PAL値

			ret = GetValue (1, ref verVal);
			if (0 != ret)
			{
				return ret;
			}

			// For example, NTSC with resolution 1 and maxRecRate 2 (16ch 15ips) gives
			// {0,6,7,8,11,13}. With maxRecRate 4 (8ch 30ips) the result also includes 14.
			// Resolution 2 always includes 14, whatever the maximum rate. PAL does the same with
			// maxRecRate 3 (16ch 12.5ips).
			if (1 == verVal)//NTSC?
			{
				if (2 == resolution)
				{
					propOptions
						= new int[]{ 0, 6, 7, 8, 11, 13, 14 };
				}
				else if (2 == maxRecRate)
				{
					propOptions
						= new int[]{ 0, 6, 7, 8, 11, 13 };
				}
				else
				{
					propOptions
						= new int[]{ 0, 6, 7, 8, 11, 13, 14 };
				}	//if (2 == resolution)
			}
			else 
			{
				if (2 == resolution)
				{
					propOptions
						= new int[]{ 0, 6, 8, 9, 11, 13, 14 };
				}
				else if (3 == maxRecRate)
				{
					propOptions
						= new int[]{ 0, 6, 8, 9, 11, 13 };
				}
				else
				{
					propOptions
						= new int[]{ 0, 6, 8, 9, 11, 13, 14 };
				}	//if (2 == resolution)
			}

			return (int)ErrorCode.CMPLTS_RSULT;
		}	/*GetOptSchCamManualRate*/

		/// <summary>
		/// スケジュール記録の記録レートの選択肢
		/// </summary>
		protected virtual int GetOptSchCamScheduleRate(int resolution, int maxRecRate, ref int[] propOptions)
		{
			// Schedule, event-pre and event-post all share the manual-rate lists, so a change to
			// GetOptSchCamManualRate changes all four.
			return GetOptSchCamManualRate (resolution, maxRecRate, ref propOptions);
		}	/*GetOptSchCamScheduleRate*/

		/// <summary>
		/// イベント前記録の記録レートの選択肢
		/// </summary>
		protected virtual int GetOptSchCamEvtPreRate(int resolution, int maxRecRate, ref int[] propOptions)
		{
			return GetOptSchCamManualRate (resolution, maxRecRate, ref propOptions);
		}	/*GetOptSchCamEvtPreRate*/

		/// <summary>
		/// イベント後記録の記録レートの選択肢
		/// </summary>
		protected virtual int GetOptSchCamEvtPostRate(int resolution, int maxRecRate, ref int[] propOptions)
		{
			return GetOptSchCamManualRate (resolution, maxRecRate, ref propOptions);
		}	/*GetOptSchCamEvtPostRate*/

		/// <summary>
		/// チャンネル別最大記録レートの選択肢
		/// </summary>
		protected virtual int GetOptSchCamMaxRecRate(int resolution, ref int[] propOptions)
		{
			int ret;	// プロパティ関数の戻り値格納用
			int verVal = 0;	// NTSC/PAL値

			ret = GetValue (1, ref verVal);
			if (0 != ret)
			{
				return ret;
			}

			// Resolution 2 allows only the 16ch full-rate mode. Any other resolution allows the
			// 16ch half-rate mode and the 8ch full-rate mode.
			if (1 == verVal)//NTSC?
			{
				if (2 == resolution) 
				{
					propOptions
						= new int[]{
							(int) RecMaxRate.SetupNTSC16ch_30ips,
						};	//propOptions = new int[] など
				}
				else 
				{
					propOptions
						= new int[]{
							(int) RecMaxRate.SetupNTSC16ch_15ips,
							(int) RecMaxRate.SetupNTSC8ch_30ips,
						};	//propOptions = new int[] など
				}
			}
			else 
			{
				if (2 == resolution) 
				{
					propOptions
						= new int[]{
							(int) RecMaxRate.SetupPAL16ch_25ips,
						};	//propOptions = new int[] など
				}
				else
				{
					propOptions
						= new int[]{
							(int) RecMaxRate.SetupPAL16ch_12_5ips,
							(int) RecMaxRate.SetupPAL8ch_25ips,
						};	//propOptions = new int[] など
				}
			}

			return (int)ErrorCode.CMPLTS_RSULT;
		}	/*GetOptSchCamMaxRecRate*/

		/// <summary>カメラ制御方式の選択肢</summary>
		protected override int GetOptNetCamCtrlComp(int chNo, ref int[] propOptions)
		{
			propOptions = new int[]{ 0, 1, 2 };
			return (int)ErrorCode.CMPLTS_RSULT;
		}	/*GetOptNetCamCtrlComp*/
		
		/// <summary>カメラ制御-接続種類の選択肢</summary>
		protected override int GetOptNetCamCtrlType(int chNo, ref int[] propOptions)
		{
			propOptions = new int[]{ 0, 1, 2, 3 };
			return (int)ErrorCode.CMPLTS_RSULT;
		}	/*GetOptNetCamCtrlType*/

		/// <summary>手動記録の記録レートのチェック</summary>
		protected virtual int ChkValSchCamManualRate(int resolution, int maxRecRate, int value)
		{
			// Passes key 135, whose option callback is GetOptSchCamManualRate, to CheckOption
			// together with both conditions. The three checks below follow the same pattern for
			// their own keys.
			return CheckOption(135, resolution, maxRecRate, value);
		}

		/// <summary>スケジュール記録の記録レートのチェック</summary>
		protected virtual int ChkValSchCamScheduleRate(int resolution, int maxRecRate, int value)
		{
			return CheckOption(137, resolution, maxRecRate, value);
		}

		/// <summary>イベント前記録の記録レートのチェック</summary>
		protected virtual int ChkValSchCamEvtPreRate(int resolution, int maxRecRate, int value)
		{
			return CheckOption(138, resolution, maxRecRate, value);
		}

		/// <summary>イベント後記録の記録レートのチェック</summary>
		protected virtual int ChkValSchCamEvtPostRate(int resolution, int maxRecRate, int value)
		{
			return CheckOption(141, resolution, maxRecRate, value);
		}

		/// <summary>チャンネル別最大記録レートのチェック</summary>
		protected virtual int ChkValSchCamMaxRecRate(int resolution, int value)
		{
			// Passes only resolution, which matches the single-condition GetOptSchCamMaxRecRate
			// registered under key 131.
			return CheckOption(131, resolution, value);
		}

		#endregion //関数
    }

    /// <summary>  
    /// Hybrid DVRのプロパティデータ(HD700v2.2x用)
    /// </summary>
    public class RecPropertiesHd700v22x : RecPropertiesHd700v10x
    {
        #region 関数

        /// <summary>
        /// Adds nothing to RecPropertiesHd700v10x.
        /// </summary>
        public RecPropertiesHd700v22x()
        {
        }

		#endregion //関数
    }
}
