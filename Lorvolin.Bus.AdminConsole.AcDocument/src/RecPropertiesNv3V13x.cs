using System;
using System.Collections;
using System.Runtime.InteropServices;

/// <summary>
/// RecPropertiesNv3V13x の概要の説明です。
/// </summary>
/// 

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// 録画装置1.30 1.31対応版クラス
	///		録画装置プロパティクラス
	/// </summary>
	public class RecPropertiesNv3V13x : RecPropertiesNv3V12x
	{
		#region メンバ変数定義

		/// <summary>
		/// Holds the raw setting byte for index 839. It is stored as it is given, and the only
		/// check is the 839 entry in the check table.
		/// </summary>
		protected byte m_bNv3EVTFaceAlmAlmMode;										// EVTパネルアラームモード
		/// <summary>
		/// Read and written through index 841. Index 840 is bound to the alarm-mode accessors
		/// instead, so a write to 840 never reaches this field.
		/// </summary>
		protected byte m_bNv3EVTFaceAlmToukeiMode;										// EVTパネル統計モード

		protected byte m_bNv3EVTFaceAlmLogWrite;										// EVTパネルログ記録
		/// <summary>
		/// Four entries. Index 843, 844 and 845 address them by a zero-based index, so an index
		/// outside 0 to 3 throws IndexOutOfRangeException.
		/// </summary>
		protected FaceAlarmSetNv3[] m_sNv3EVTFaceAlmAlmNo = new FaceAlarmSetNv3[4];		// EVTパネルアラーム入力
		/// <summary>
		/// Four entries, addressed by index 846 and 847 in the same way as the alarm inputs.
		/// </summary>
		protected FaceAlarmSetNv3[] m_sNv3EVTFaceAlmTokNo = new FaceAlarmSetNv3[4];		// EVTパネル統計入力

		protected byte m_bNv3MainMoniSeqMode;											// 動作設定モード
		protected byte m_bNv3MainMoniSeqDuration;										// 切換え表示時間

		/// <summary>
		/// One byte per camera slot, addressed zero-based by index 850. Its 32 slots match the
		/// largest camera count handled below.
		/// </summary>
		protected byte[] m_bNv3MainMoniSeqLiveSeq = new byte[32];						// カメラ画面表示

		protected byte m_bNv3DspAspNoFitModeMSeq;										// TVI/TVO トリミング設定（MAIN／SEQ）
		protected byte m_bNv3DspAspNoFitModeSub;										// TVI/TVO トリミング設定（SUB）

		#endregion

		/// <summary>
		/// Creating the array does not create its elements, so each one is filled here. Without
		/// this, the first AlmOut, AlmIn or UseForm access through 843 to 847 would throw
		/// NullReferenceException.
		/// </summary>
		public RecPropertiesNv3V13x():
			base()
		{
			// アラーム構造体の初期化(注) 
			// (参考）ただ配列確保してもたらインスタンスが作られない。
			//　他はデフォルトコンストラクタでメンバ初期化してるので問題なし
			for (int i = 0; i < m_sNv3EVTFaceAlmAlmNo.GetLength(0); i++)
			{
				m_sNv3EVTFaceAlmAlmNo[i] = new FaceAlarmSetNv3();
			}
			for (int i = 0; i < m_sNv3EVTFaceAlmTokNo.GetLength(0); i++)
			{
				m_sNv3EVTFaceAlmTokNo[i] = new FaceAlarmSetNv3();
			}
			// Gives a fresh zeroed array, so every camera slot starts at 0.
			m_bNv3MainMoniSeqLiveSeq	= new byte[32];
		}
		/// <summary>
		/// Adds the display texts for the settings this version adds. The base runs first, and
		/// Hashtable.Add throws ArgumentException if a base table already uses one of these
		/// indexes.
		/// </summary>
		protected override void CreateGetStringTable()
		{
			// 基底クラスの処理
			base.CreateGetStringTable();

			{
				//!< Index:839	EVTパネル アラームモード

				Hashtable hashtable = new Hashtable();
				// The keys 0, 3 and 4 must match the option list in GetOptFACEAlmAlmModeNv3.
				hashtable.Add(0, m_wordCtrl.GetWord(2000002));	// "OFF"
				hashtable.Add(3, m_wordCtrl.GetWord(4000207));	// "録画-"
				hashtable.Add(4, m_wordCtrl.GetWord(880100010));	// "端末手動オペレーション"
				m_tblStrings.Add(839, hashtable);
				
			}

			//!< Index:840	EVTパネル 統計モード
			{
				Hashtable hashtable = new Hashtable();

				hashtable.Add(0, m_wordCtrl.GetWord(2000002));		// "OFF"
				// The keys 0 and 3 must match the option list in GetOptFACEAlmAlmModeNv25, which
				// is bound to 840.
				hashtable.Add(3, m_wordCtrl.GetWord(4000207));		// "録画-"
			
				m_tblStrings.Add(840, hashtable);
			}

			//!< Index:842	EVTパネル アラームログ
			l_CopyStringTable(842,  469); // システム基本[800]のアラームログ記録と同じ文字列を使用

			// システム基本のアラームNo3と同じ文字列を使用
			//!< Index: 843:EVTパネル 活性化
			l_CopyStringTable(843,  9);	// "外部出力A_<Typeアラーム>_<入力部№:(1~60)>"

			//!< Index:845	EVTパネル アラーム入力 利用形態
			{
				Hashtable hashtable = new Hashtable();

				hashtable.Add(0, m_wordCtrl.GetWord(6040213));	// "常時"
				hashtable.Add(1, m_wordCtrl.GetWord(6040214));	// "録画中"

				m_tblStrings.Add(845, hashtable);
			}

			//!< Index:848	動作設定 モード
			{
				Hashtable hashtable = new Hashtable();

				hashtable.Add(0, m_wordCtrl.GetWord(6050034));	// "固定"
				hashtable.Add(1, m_wordCtrl.GetWord(6050035));	// "切換え"
				// Key 5 is offered only when the camera count is 9 or more; see
				// GetOptMAINMoniSeqModeNv3.
				hashtable.Add(5, m_wordCtrl.GetWord(6050044));	// "LIVE"

				m_tblStrings.Add(848, hashtable);
			}

			//!< Index:849	動作設定 切換え表示時間
			{
				Hashtable hashtable = new Hashtable();

				// The key is the number of seconds, and it is stored as the duration byte.
				hashtable.Add(3, m_wordCtrl.GetWord(6000002));	// "3秒"
				hashtable.Add(5, m_wordCtrl.GetWord(6000004));	// "5秒"
				hashtable.Add(10, m_wordCtrl.GetWord(6000009));	// "10秒"

				m_tblStrings.Add(849, hashtable);
			}
		}

		/// <summary>
		/// Binds each setting index to its writer. Index 840 and 839 share one writer, so both
		/// write the alarm-mode byte, and only 841 writes the statistics-mode byte.
		/// </summary>
		protected override void CreateSetValueTable()
		{
			// 基底クラスの処理
			base.CreateSetValueTable();

			//<! Index: 839:EVTパネル アラームモード
			m_fSetValue.Add(839,
				new RecProperties.SetValInt(SetValFACEAlmAlmModeNv3));
		
			//<! Index: 840:EVTパネル 統計モード
			m_fSetValue.Add(840,
				new RecProperties.SetValInt(SetValFACEAlmAlmModeNv3));
			// Index 841 has no string, option or check entry in this class.
			m_fSetValue.Add(841,
				new RecProperties.SetValInt(SetValFACEAlmToukeiModeNv3));

			//<! Index: 842:EVTパネル アラームログ
			m_fSetValue.Add(842,
				new RecProperties.SetValInt(SetValFACEAlmLogWriteNv3));

				//<! Index: 843:EVTパネル 外部出力A アラームNo(1~16)
			m_fSetValue.Add(843,
				new RecProperties.SetValBool_Idx(SetValFACEAlmAlmNoAlmOutNv3));
				//<! Index: 844:EVTパネル 遠隔入力 アラームNo(1~16)
			m_fSetValue.Add(844,
				new RecProperties.SetValBool_Idx(SetValFACEAlmAlmNoAlmInNv3));
				//<! Index: 845:EVTパネル アラーム入力 利用形態 アラームNo(1~16) 
			m_fSetValue.Add(845,
				new RecProperties.SetValInt_Idx(SetValFACEAlmAlmNoUseFormNv3));
				//<! Index: 846:EVTパネル 外部出力A 統計No(1~16)
			m_fSetValue.Add(846,
				new RecProperties.SetValBool_Idx(SetValFACEAlmTokNoAlmOutNv3));
				//<! Index: 847:EVTパネル 遠隔入力 統計No(1~16)
			m_fSetValue.Add(847,
				new RecProperties.SetValBool_Idx(SetValFACEAlmTokNoAlmInNv3));


			//<! Index: 848:動作設定 モード
			m_fSetValue.Add(848,
				new RecProperties.SetValInt(SetValMAINMoniSeqModeNv3));
				//<! Index: 849:動作設定 切換え表示時間
			m_fSetValue.Add(849,
				new RecProperties.SetValInt(SetValMAINMoniSeqDurationNv3));
				//<! Index: 850:カメラ画面　表示カメラ指定[1～32]]
			m_fSetValue.Add(850,
				new RecProperties.SetValInt_Idx(SetValMAINMoniSeqLiveSeqNv3));


			//<! Index: 851:TVI/TVO トリミング設定 MAIN／SEQ
			m_fSetValue.Add(851, new RecProperties.SetValInt(SetValDISPAspectNoFitModeMSeqNv3));
			//<! Index: 852:TVI/TVO トリミング設定 SUB
			m_fSetValue.Add(852, new RecProperties.SetValInt(SetValDISPAspectNoFitModeSubNv3));
		}

		/// <summary>
		/// Binds the readers and mirrors the writer table, so 840 reads the alarm-mode byte.
		/// </summary>
		protected override void CreateGetValueTable()
		{
			//基底クラスの処理
			base.CreateGetValueTable();

			//<! Index: 839:EVTパネル アラームモード
			m_fGetValue.Add(839,
				new RecProperties.GetValInt(GetValFACEAlmAlmModeNv3));

			//<! Index: 840:EVTパネル 統計モード
			m_fGetValue.Add(840,
				new RecProperties.GetValInt(GetValFACEAlmAlmModeNv3));
			m_fGetValue.Add(841,
				new RecProperties.GetValInt(GetValFACEAlmToukeiModeNv3));

			//<! Index: 842:EVTパネル アラームログ
			m_fGetValue.Add(842,
				new RecProperties.GetValInt(GetValFACEAlmLogWriteNv3));

			//<! Index: 843:EVTパネル 外部出力A アラームNo(1~16)
			m_fGetValue.Add(843,
				new RecProperties.GetValBool_Idx(GetValFACEAlmAlmNoAlmOutNv3));
			//<! Index: 844:EVTパネル 遠隔入力 アラームNo(1~16)
			m_fGetValue.Add(844,
				new RecProperties.GetValBool_Idx(GetValFACEAlmAlmNoAlmInNv3));
			//<! Index: 845:EVTパネル アラーム入力 利用形態 アラームNo(1~16) 
			m_fGetValue.Add(845,
				new RecProperties.GetValInt_Idx(GetValFACEAlmAlmNoUseFormNv3));
			//<! Index: 846:EVTパネル 外部出力A 統計No(1~16)
			m_fGetValue.Add(846,
				new RecProperties.GetValBool_Idx(GetValFACEAlmTokNoAlmOutNv3));
			//<! Index: 847:EVTパネル 遠隔入力 統計No(1~16)
			m_fGetValue.Add(847,
				new RecProperties.GetValBool_Idx(GetValFACEAlmTokNoAlmInNv3));


			//<! Index: 848:動作設定 モード
			m_fGetValue.Add(848,
				new RecProperties.GetValInt(GetValMAINMoniSeqModeNv3));
			//<! Index: 849:動作設定 切換え表示時間
			m_fGetValue.Add(849,
				new RecProperties.GetValInt(GetValMAINMoniSeqDurationNv3));
			//<! Index: 850:カメラ画面　表示カメラ指定[1～32]]
			m_fGetValue.Add(850,
				new RecProperties.GetValInt_Idx(GetValMAINMoniSeqLiveSeqNv3));


			//<! Index: 851:TVI/TVO トリミング設定 MAIN／SEQ
			m_fGetValue.Add(851, new RecProperties.GetValInt(GetValDISPAspectNoFitModeMSeqNv3));
			//<! Index: 852:TVI/TVO トリミング設定 SUB
			m_fGetValue.Add(852, new RecProperties.GetValInt(GetValDISPAspectNoFitModeSubNv3));
		}

		/// <summary>
		/// Only some indexes get an option list. Indexes 841, 844, 846, 847 and 850 to 852 have
		/// none here.
		/// </summary>
		protected override void CreateGetOptionTable()
		{
			//基底クラスの処理
			base.CreateGetOptionTable();

			//<! Index: 839:EVTパネル アラームモード
			m_fGetOption.Add(839, new RecProperties.GetOptNone(GetOptFACEAlmAlmModeNv3));

			// 840:EVTパネル 統計モード
			m_fGetOption.Add(840, new RecProperties.GetOptNone(GetOptFACEAlmAlmModeNv25));			// 840

			//<! Index: 842:EVTパネル アラームログ
			m_fGetOption.Add(842, new RecProperties.GetOptNone(GetOptFACEAlmLogWriteNv3));

			//<! Index: 843:EVTパネル 外部出力A アラームNo(1~16)
			m_fGetOption.Add(843, new RecProperties.GetOptNone(GetOptFACEAlmAlmNoAlmOutNv3));
			//<! Index: 845:EVTパネル アラーム入力 利用形態 アラームNo(1~16) 
			m_fGetOption.Add(845, new RecProperties.GetOptNone(GetOptFACEAlmAlmNoUseFormNv3));

			//<! Index: 848:動作設定 モード
			m_fGetOption.Add(848, new RecProperties.GetOptNone(GetOptMAINMoniSeqModeNv3));
			//<! Index: 849:動作設定 切換え表示時間
			m_fGetOption.Add(849, new RecProperties.GetOptNone(GetOptMAINMoniSeqDurationNv3));
		}
		/// <summary>
		/// Only 839, 840, 842, 843 and 845 are checked here. The others are stored with only the
		/// truncation of the byte cast.
		/// </summary>
		protected override void CreateCheckValueTable()
		{
			// 基底クラスの処理
			base.CreateCheckValueTable();

			//<! Index: 839:EVTパネル アラームモード
			m_fChkValue.Add(839,
				new RecProperties.ChkValIntEx(ChkValCommons));

			//<! Index: 840:EVTパネル 統計モード
			m_fChkValue.Add(840, new RecProperties.ChkValIntEx(ChkValCommons));

			//<! Index: 842:EVTパネル アラームログ
			m_fChkValue.Add(842, new RecProperties.ChkValIntEx(ChkValCommons));

			//<! Index: 843:EVTパネル 外部出力A アラームNo(1~16)
			m_fChkValue.Add(843, new RecProperties.ChkValIntEx(ChkValCommons));
			//<! Index: 845:EVTパネル アラーム入力 利用形態 アラームNo(1~16) 
			m_fChkValue.Add(845, new RecProperties.ChkValIntEx(ChkValCommons));
		}

		//!< Index:839 EVTパネル アラームモード
		/**
		 * @brief	Set Func
		 * @param	value	設定データ
		 */
		protected virtual int SetValFACEAlmAlmModeNv3(int value)
		{
			// The cast keeps the low 8 bits, so a value of 260 is stored as 4.
			m_bNv3EVTFaceAlmAlmMode = (byte)value;

			return 0;
		}

		//!< Index:841 EVTパネル 統計モード
		/**
		 * @brief	Set Func
		 * @param	value	設定データ
		 */
		protected virtual int SetValFACEAlmToukeiModeNv3(int value)
		{
			m_bNv3EVTFaceAlmToukeiMode = (byte)value;

			return 0;
		}

		//!< Index:842 EVTパネル アラームログ
		/**
		 * @brief	Set Func
		 * @param	value	設定データ
		 */
		protected virtual int SetValFACEAlmLogWriteNv3(int value)
		{
			m_bNv3EVTFaceAlmLogWrite = (byte)value;

			return 0;
		}
	
		//!< Index:843 EVTパネル 外部出力A アラームNo(1~16)
		/**
		 * @brief	Set Func
		 * @param	value	設定データ
		 */
		protected virtual int SetValFACEAlmAlmNoAlmOutNv3(int index, [MarshalAs(UnmanagedType.U1)]bool value)
		{
			// A true value is stored as 1 and a false value as 0. The getter treats only 1 as
			// true.
			m_sNv3EVTFaceAlmAlmNo[index].AlmOut = (value == true) ? (byte)1 : (byte)0;

			return 0;
		}

		//!< Index:844 EVTパネル 遠隔入力 アラームNo(1~16)
		/**
		 * @brief	Set Func
		 * @param	value	設定データ
		 */
		protected virtual int SetValFACEAlmAlmNoAlmInNv3(int index, [MarshalAs(UnmanagedType.U1)]bool value)
		{
			m_sNv3EVTFaceAlmAlmNo[index].AlmIn = (value == true) ? (byte)1 : (byte)0;

			return 0;
		}

		//!< Index:845 EVTパネル アラーム入力 利用形態 アラームNo(1~16) 
		/**
		 * @brief	Set Func
		 * @param	value	設定データ
		 */
		protected virtual int SetValFACEAlmAlmNoUseFormNv3(int index, int value)
		{
			m_sNv3EVTFaceAlmAlmNo[index].UseForm = (byte)value;

			return 0;
		}


		//!< Index:846 EVTパネル 外部出力A 統計No(1~16)
		/**
		 * @brief	Set Func
		 * @param	value	設定データ
		 */
		protected virtual int SetValFACEAlmTokNoAlmOutNv3(int index, [MarshalAs(UnmanagedType.U1)]bool value)
		{
			m_sNv3EVTFaceAlmTokNo[index].AlmOut = (value == true) ? (byte)1 : (byte)0;

			return 0;
		}

		//!< Index:847 EVTパネル 遠隔入力 統計No(1~16)
		/**
		 * @brief	Set Func
		 * @param	value	設定データ
		 */
		protected virtual int SetValFACEAlmTokNoAlmInNv3(int index, [MarshalAs(UnmanagedType.U1)]bool value)
		{
			m_sNv3EVTFaceAlmTokNo[index].AlmIn = (value == true) ? (byte)1 : (byte)0;

			return 0;
		}
		

		//!< Index:848 動作設定 モード
		/**
		 * @brief	Set Func
		 * @param	value	設定データ
		 */
		protected virtual int SetValMAINMoniSeqModeNv3(int value)
		{
			m_bNv3MainMoniSeqMode = (byte)value;

			return 0;
		}

		//!< Index:849 動作設定 切換え表示時間
		/**
		 * @brief	Set Func
		 * @param	value	設定データ
		 */
		protected virtual int SetValMAINMoniSeqDurationNv3(int value)
		{
			m_bNv3MainMoniSeqDuration = (byte)value;

			return 0;
		}

		// 850	カメラ画面　表示カメラ指定[1～32]
		/**
		 * @brief	Set Func
		 * @param	value	設定データ
		 */
		protected virtual int SetValMAINMoniSeqLiveSeqNv3(int index, int value)
		{
			// The cast truncates to a byte, so camera numbers above 255 wrap around.
			m_bNv3MainMoniSeqLiveSeq[index]= (byte)value;
			return 0;
		}
		

		//!< Index:851 TVI/TVO トリミング設定 MAIN／SEQ
		/**
		 * @brief	Set Func
		 * @param	value	設定データ
		 */
		protected virtual int SetValDISPAspectNoFitModeMSeqNv3(int value)
		{
			m_bNv3DspAspNoFitModeMSeq = (byte)value;

			return 0;
		}

		//!< Index:852 TVI/TVO トリミング設定 SUB
		/**
		 * @brief	Set Func
		 * @param	value	設定データ
		 */
		protected virtual int SetValDISPAspectNoFitModeSubNv3(int value)
		{
			m_bNv3DspAspNoFitModeSub = (byte)value;

			return 0;
		}



	
		//!< Index:839 EVTパネル アラームモード
		/**
		 * @brief	Get Func
		 * @param	value	設定データ
		 */
		protected virtual int GetValFACEAlmAlmModeNv3(ref int value)
		{
			value = m_bNv3EVTFaceAlmAlmMode;

			return 0;
		}

		//!< Index:841 EVTパネル 統計モード
		/**
		 * @brief	Get Func
		 * @param	value	設定データ
		 */
		protected virtual int GetValFACEAlmToukeiModeNv3(ref int value)
		{
			value = m_bNv3EVTFaceAlmToukeiMode;

			return 0;
		}

		//!< Index:842 EVTパネル アラームログ
		/**
		 * @brief	Get Func
		 * @param	value	設定データ
		 */
		protected virtual int GetValFACEAlmLogWriteNv3(ref int value)
		{
			value = m_bNv3EVTFaceAlmLogWrite;

			return 0;
		}
	
		//!< Index:843 EVTパネル 外部出力A アラームNo(1~16)
		/**
		 * @brief	Get Func
		 * @param	value	設定データ
		 */
		protected virtual int GetValFACEAlmAlmNoAlmOutNv3(int index, ref bool value)
		{
			// Any byte other than 1, for example 2, reads back as false.
			value = (0x01 == m_sNv3EVTFaceAlmAlmNo[index].AlmOut) ? true : false;

			return 0;
		}

		//!< Index:844 EVTパネル 遠隔入力 アラームNo(1~16)
		/**
		 * @brief	Get Func
		 * @param	value	設定データ
		 */
		protected virtual int GetValFACEAlmAlmNoAlmInNv3(int index, ref bool value)
		{
			value = (0x01 == m_sNv3EVTFaceAlmAlmNo[index].AlmIn) ? true : false;

			return 0;
		}

		//!< Index:845 EVTパネル アラーム入力 利用形態 アラームNo(1~16) 
		/**
		 * @brief	Get Func
		 * @param	value	設定データ
		 */
		protected virtual int GetValFACEAlmAlmNoUseFormNv3(int index, ref int value)
		{
			value = m_sNv3EVTFaceAlmAlmNo[index].UseForm;

			return 0;
		}


		//!< Index:846 EVTパネル 外部出力A 統計No(1~16)
		/**
		 * @brief	Get Func
		 * @param	value	設定データ
		 */
		protected virtual int GetValFACEAlmTokNoAlmOutNv3(int index, ref bool value)
		{
			value = (0x01 == m_sNv3EVTFaceAlmTokNo[index].AlmOut) ? true : false;

			return 0;
		}

		//!< Index:847 EVTパネル 遠隔入力 統計No(1~16)
		/**
		 * @brief	Get Func
		 * @param	value	設定データ
		 */
		protected virtual int GetValFACEAlmTokNoAlmInNv3(int index, ref bool value)
		{
			value = (0x01 == m_sNv3EVTFaceAlmTokNo[index].AlmIn) ? true : false;

			return 0;
		}
		

		//!< Index:848 動作設定 モード
		/**
		 * @brief	Get Func
		 * @param	value	設定データ
		 */
		protected virtual int GetValMAINMoniSeqModeNv3(ref int value)
		{
			value = m_bNv3MainMoniSeqMode;

			return 0;
		}

		//!< Index:849 動作設定 切換え表示時間
		/**
		 * @brief	Get Func
		 * @param	value	設定データ
		 */
		protected virtual int GetValMAINMoniSeqDurationNv3(ref int value)
		{
			value = m_bNv3MainMoniSeqDuration;

			return 0;
		}

		/// 850	カメラ画面　表示カメラ指定[1～32]
		/**
		 * @brief	Get Func
		 * @param	value	設定データ
		 */
		protected virtual int GetValMAINMoniSeqLiveSeqNv3(int index, ref int value)
		{
			value =m_bNv3MainMoniSeqLiveSeq[index];
			return 0;
		}
		

		//!< Index:851 TVI/TVO トリミング設定 MAIN／SEQ
		/**
		 * @brief	Get Func
		 * @param	value	設定データ
		 */
		protected virtual int GetValDISPAspectNoFitModeMSeqNv3(ref int value)
		{
			value = m_bNv3DspAspNoFitModeMSeq;

			return 0;
		}

		//!< Index:852 TVI/TVO トリミング設定 SUB
		protected virtual int GetValDISPAspectNoFitModeSubNv3(ref int value)
		{
			value = m_bNv3DspAspNoFitModeSub;

			return 0;
		}

	
		//!< Index:839 EVTパネル アラームモード
		/**
		 * @brief	Get Func
		 * @param	propOptions 戻りを格納するオプションの配列
		 */
		protected virtual int GetOptFACEAlmAlmModeNv3(ref int[] propOptions)
		{
			// "OFF"、"録画-"、"端末手動オペレーション"
			int[] opt = { 0, 3, 4 };
			// A new array on each call, so a caller that changes it does not affect later calls.
			propOptions = opt;

			return 0;
		}

		//!< Index:840 EVTパネル 統計モード
		/**
		 * @brief	Get Func
		 * @param	propOptions 戻りを格納するオプションの配列
		 */
		protected virtual int GetOptFACEAlmAlmModeNv25(ref int[] propOptions)
		{
			int[] opt = { 0, 3 };
			propOptions = opt;

			return 0;
		}

		//!< Index:842 EVTパネル アラームログ
		/**
		 * @brief	Get Func
		 * @param	propOptions 戻りを格納するオプションの配列
		 */
		protected virtual int GetOptFACEAlmLogWriteNv3(ref int[] propOptions)
		{
			// オプションはOFF|ONの2択(　OFF | ON　)
			propOptions = m_optOnOff;

			return 0;
		}

		//!< Index:843 EVTパネル 外部出力A アラームNo(1~16)
		/**
		 * @brief	Get Func
		 * @param	propOptions 戻りを格納するオプションの配列
		 */
		protected virtual int GetOptFACEAlmAlmNoAlmOutNv3(ref int[] propOptions)
		{
			// オプションはオンオフ(　OFF | ON　)
			propOptions = m_optOnOff;

			return 0;
		}

		//!< Index:845 EVTパネル アラーム入力 利用形態 アラームNo(1~16) 
		/**
		 * @brief	Get Func
		 * @param	propOptions 戻りを格納するオプションの配列
		 */
		protected virtual int GetOptFACEAlmAlmNoUseFormNv3(ref int[] propOptions)
		{
			int[] opt = { 0, 1 };
			propOptions = opt;

			return 0;
		}

		
		/**
		 * @brief	Get Func
		 * @param	propOptions 戻りを格納するオプションの配列
		 */
		protected override int GetOptUSRAddAdminStartMoniNv3(ref int[] propOptions)
		{
			// Builds the list of start-monitor choices from the camera count. Cameras 1 to N come
			// first, then extra codes from 33 upward, then the codes 42 to 48. The list is used as
			// it is built, so the order of adding is the order shown.
			System.Collections.Generic.List<int> values = new System.Collections.Generic.List<int>();

			if (m_bCamMaxNumber == 4)
			{
				for (int i = 1; i <= 4; i++)
					values.Add(i);
				// With 4 cameras, the list is 1 to 4 followed by 48, 33, 44 and 45, which is 8
				// entries.
				values.Add(48); 
				values.Add(33);
				values.Add(44); 
				values.Add(45);
			}
			if (m_bCamMaxNumber == 9)
			{
				for (int i = 1; i <= 9; i++)
					values.Add(i);
				for (int i = 33; i <= 35; i++)
					values.Add(i);
				values.Add(48);
				values.Add(44);
				values.Add(45);
				values.Add(46);
			}
			if (m_bCamMaxNumber == 12)
			{
				for (int i = 1; i <= 12; i++)
					values.Add(i);
				for (int i = 33; i <= 35; i++)
					values.Add(i);
				values.Add(42);
				values.Add(48);
				values.Add(44);
				values.Add(45);
				values.Add(46);
				values.Add(47);
			}
			if (m_bCamMaxNumber == 16)
			{
				for (int i = 1; i <= 16; i++)
					values.Add(i);
				for (int i = 33; i <= 36; i++)
					values.Add(i);
				values.Add(42);
				values.Add(48);
				values.Add(44);
				values.Add(45);
				values.Add(46);
				values.Add(47);
			}
			if (m_bCamMaxNumber == 24)
			{
				for (int i = 1; i <= 24; i++)
					values.Add(i);
				// With 24 cameras, 33 to 38 gives 6 entries, so there are 24 + 6 + 7 = 37 entries
				// in all.
				for (int i = 33; i <= 38; i++)
					values.Add(i);
				values.Add(42);
				values.Add(43);
				values.Add(48);
				values.Add(44);
				values.Add(45);
				values.Add(46);
				values.Add(47);
			}
			if (m_bCamMaxNumber == 32)
			{
				for (int i = 1; i <= 32; i++)
					values.Add(i);
				for (int i = 33; i <= 40; i++)
					values.Add(i);
				values.Add(42);
				values.Add(43);
				values.Add(48);
				values.Add(44);
				values.Add(45);
				values.Add(46);
				values.Add(47);
			}
			// For any camera count other than 4, 9, 12, 16, 24 or 32, the result is an empty
			// array.
			propOptions = values.ToArray();
			return 0;
		}

		/**
		 * @brief	Get Func
		 * @param	propOptions 戻りを格納するオプションの配列
		 */
		protected override int GetOptUSRAddUserStartMoniNv3(ref int[] propOptions)
		{
			// This gives the same lists as the admin variant for each camera count, so a change to
			// one must be made in both.
			System.Collections.Generic.List<int> values = new System.Collections.Generic.List<int>();

			if (m_bCamMaxNumber == 4)
			{
				for (int i = 1; i <= 4; i++)
					values.Add(i);
				values.Add(48); 
				values.Add(33);
				values.Add(44); 
				values.Add(45);
			}
			if (m_bCamMaxNumber == 9)
			{
				for (int i = 1; i <= 9; i++)
					values.Add(i);
				for (int i = 33; i <= 35; i++)
					values.Add(i);
				values.Add(48);
				values.Add(44);
				values.Add(45);
				values.Add(46);
			}
			if (m_bCamMaxNumber == 12)
			{
				for (int i = 1; i <= 12; i++)
					values.Add(i);
				for (int i = 33; i <= 35; i++)
					values.Add(i);
				values.Add(42);
				values.Add(48);
				values.Add(44);
				values.Add(45);
				values.Add(46);
				values.Add(47);
			}
			if (m_bCamMaxNumber == 16)
			{
				for (int i = 1; i <= 16; i++)
					values.Add(i);
				for (int i = 33; i <= 36; i++)
					values.Add(i);
				values.Add(42);
				values.Add(48);
				values.Add(44);
				values.Add(45);
				values.Add(46);
				values.Add(47);
			}
			if (m_bCamMaxNumber == 24)
			{
				for (int i = 1; i <= 24; i++)
					values.Add(i);
				for (int i = 33; i <= 38; i++)
					values.Add(i);
				values.Add(42);
				values.Add(43);
				values.Add(48);
				values.Add(44);
				values.Add(45);
				values.Add(46);
				values.Add(47);
			}
			if (m_bCamMaxNumber == 32)
			{
				for (int i = 1; i <= 32; i++)
					values.Add(i);
				for (int i = 33; i <= 40; i++)
					values.Add(i);
				values.Add(42);
				values.Add(43);
				values.Add(48);
				values.Add(44);
				values.Add(45);
				values.Add(46);
				values.Add(47);
			}
			propOptions = values.ToArray();
			return 0;
		}

		//!< Index:848 動作設定 モード
		/**
		 * @brief	Get Func
		 * @param	propOptions 戻りを格納するオプションの配列
		 */
		protected virtual int GetOptMAINMoniSeqModeNv3(ref int[] propOptions)
		{
			// Below 9 cameras, the mode 5 "LIVE" option is left out.
			if (m_bCamMaxNumber < 9)
			{
				int[] opt = { 0, 1 };
				propOptions = opt;
			}
			else
			{
				int[] opt = { 0, 1, 5 };
				propOptions = opt;
			}

			return 0;
		}

		//!< Index:849 動作設定 切換え表示時間
		/**
		 * @brief	Get Func
		 * @param	propOptions 戻りを格納するオプションの配列
		 */
		protected virtual int GetOptMAINMoniSeqDurationNv3(ref int[] propOptions)
		{
			int[] opt = { 3, 5, 10 };
			propOptions = opt;

			return 0;
		}
	}
}
