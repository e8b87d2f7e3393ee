using System;
using System.Collections;

/// <summary>
/// RecPropertiesNv3V14x の概要の説明です。
/// </summary>
/// 

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// 録画装置 1.40対応版クラス
	///		録画装置プロパティクラス
	/// </summary>
	public class RecPropertiesNv3V14x : RecPropertiesNv3V13x
	{
		/// <summary>
		/// Holds the internet mode, which may only be 0, 1 or 2. Only the setter below enforces
		/// this.
		/// </summary>
		protected byte m_NetInternetMode;

		public RecPropertiesNv3V14x():
			base()
		{
		}

		/// <summary>
		/// CreateGetStringTable
		///		文字列のリストの生成
		/// </summary>
		protected override void CreateGetStringTable()
		{
			// 基底クラスの処理
			base.CreateGetStringTable();
			// ネットワーク構成のモード追加
			Hashtable hashtable = new Hashtable();

			hashtable.Add(0, m_wordCtrl.GetWord(2000002));	// "OFF"
			hashtable.Add(1, m_wordCtrl.GetWord(2000001));	// "ON"
			hashtable.Add(2, m_wordCtrl.GetWord(2000091));	// "プライベートのみ"

			// Hashtable.Add throws if a base class already uses key 280.
			m_tblStrings.Add(280, hashtable);

		}

		protected override void CreateGetOptionTable()
		{
			//基底クラスの処理
			base.CreateGetOptionTable();

			// The indexer replaces the base binding for 461, where Add would throw on the existing
			// key.
			m_fGetOption[461] = new RecProperties.GetOptNone(GetOptSysBasLanguageNv3);
		}

		protected override void CreateSetValueTable()
		{
			// 基底クラスの処理
			base.CreateSetValueTable();
		}

		protected override void CreateGetValueTable()
		{
			//基底クラスの処理
			base.CreateGetValueTable();
		}

	
		/*
		 * @brief	Get Func
		 * @param	value	設定データ
		 * @return	成否	0=成功、0以外=エラーコード
		 */
		protected override int GetValNetInternetMode(ref int value)
		{
			value = m_NetInternetMode;
			return 0;
		}

		/*
		 * @brief	Set Func
		 * @param	value	設定データ
		 * @return	成否	0=成功、0以外=エラーコード
		 */
		protected override int SetValNetInternetMode(int value)
		{
			// Only the On, Private and Off values are stored. Any other value leaves the field
			// unchanged and returns error code 51.
			switch(value)
			{
				// オプションチェックとの兼ね合い
				//    現状、システム基本CL仕様では、0x00,0x01,0x02 以外は受け付けないようになっているので
				case (int)RecProperties.NetInternetMode.On:
				case (int)RecProperties.NetInternetMode.Private:
				case (int)RecProperties.NetInternetMode.Off:
					m_NetInternetMode = (byte)value;
					 return 0;
				default:
					// エラー処理
					return 51;
			}
		}

		protected override int ChkValNetInternetMode(int value)
		{
			// Checks the value against the string table keys registered under 280.
			return (CheckOption(280, value));
		}

		/**
		 * @brief	Get Func
		 * @param	propOptions 戻りを格納するオプションの配列
		 */
		protected override int GetOptNetInternetMode(ref int[] propOptions)
		{
			// "OFF"、"ON"、"プライベートのみ"
			int[] opt = {(int)RecProperties.NetInternetMode.Off,
							(int)RecProperties.NetInternetMode.On,
							(int)RecProperties.NetInternetMode.Private};
			propOptions = opt;

			return 0;
		}

		//!< Index:461	システム情報 言語
		/**
		 * @brief	Get Func
		 * @param	propOptions 戻りを格納するオプションの配列
		 */
		protected override int GetOptSysBasLanguageNv3(ref int[] propOptions)
		{
			// "日本語"、"英語"、"中国語（簡体字）"、"中国語（繁体字）"、"ハンガリー語"
			// "ドイツ語"、"フランス語"、"ロシア語"、"スペイン語"、"チェコ語"
			int[] opt = { 1, 2, 3, 4, 5, 6, 7, 9, 11, 10 };
			propOptions = opt;

			return 0;
		}
	}
}
