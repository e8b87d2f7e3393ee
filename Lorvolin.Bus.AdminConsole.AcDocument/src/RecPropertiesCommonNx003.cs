/*
 * Extends the NX002 property data with a per-camera authentication mode and a static routing
 * table. Initialize sizes both buffers from RecModel. The Create*Table overrides then register
 * callbacks under keys 1003 to 1007 in the base lookup tables, so the generic get, set, option,
 * check and string paths reach these fields by key and index. Key 1003 holds one auth mode byte
 * per camera, 1004 an on/off flag per route entry, and 1005 to 1007 the address, subnet and
 * gateway byte arrays of that entry. Three enums list maximum counts, and Initialize reads only
 * Nx3MaxValues.
 */
using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// NetworkCamera_010のプロパティ用データ
	/// </summary>
	public class RecPropertiesCommonNx003 : RecPropertiesCommonNx002

	{
		#region 定数Enum定義

		/// <summary>
		/// RecPropertiesCommonNx002の各プロパティに設定されている最大値リスト 
		/// </summary>
		public enum Nx2MaxValues
		{
			/// <summary>
			/// Several members share a value, for example SendMail, Levels and EventType are all 4,
			/// so turning a number back into a member name does not give a unique answer.
			/// </summary>
			Dummy			=	0,	//!< ダミー値 

			CamDetect		= 192,	//!< カメラ
			Date			=   7,	//!< 日付/アラーム

			TimeTable		=	6,	//!< 時間テーブル

			LayoutAllocate	=	2,	//!< マルチ画面割付部数
			RegCamera		=  32,	//!< カメラ登録部数
			CmdAlarm		= 128,	//!< 指令アラーム
			TermAlarm		=	9,	//!< 端末アラーム
			FullScreen		=  40,	//!< フルスクリーンモード

			NwPort	= 3,			//!< ポート設定
			SendMail		=	4,	//!< メール連動送信
			SendPanp		=	8,	//!< パナポート連動送信
			Levels			=	4,	//!< 認証レベル
			Admin			=	1,	//!< 管理者設定
			Users			=  32,	//!< グループ登録部数
			Hosts			=  32,	//!< 登録ユーザ部数

			TimeScheduleTbl =	9,	//!< 時間テーブル

			SpecialDay		=  30,	//!< 特別日設定部数
			EventType		=	4,	//!< イベントの種類

			Schedule		=  16,	//!< スケジュール
			FaceCam			=	4,	//!< 状態表示カメラ

			MacAddr			=	6,	//!< MACアドレス
			NetPanaAlarmRetry = 8,	//!< NetPanaAlarmRetry
			DefFaceCamCh	=   2,	//!< デフォルト状態表示カメラch

			CamGroup		=	8,	//!< カメラグループ
			CamSummerTime	=	2,	//!< サマータイム

			CamAudioHold	=  64, //!< カメラ音声一時保留時間

			NasDst	= 2,			//!< デスティネーション数
			NasScheduleNum = 2,		//!< スケジュール数

			FailDst = 5,			//!< 失敗記録先

			/// <summary>静的ルーティングテーブルの最大テーブル数</summary>
			StaticRotes		=  20,	/* NX3に追加 */
		}	/*enum*/

		/// <summary>
		/// RecPropertiesCommonNx003の各プロパティに設定されている最大値リスト
		/// </summary>
		public enum Nx3MaxValues
		{
			/// <summary>
			/// Matches Nx2MaxValues member for member. CamDetect (192) sizes the auth mode array
			/// and StaticRotes (20) sizes the route table in Initialize.
			/// </summary>
			Dummy			=	0,	//!< ダミー値 

			CamDetect		= 192,	//!< カメラ
			Date			=   7,	//!< 日付/アラーム

			TimeTable		=	6,	//!< 時間テーブル

			LayoutAllocate	=	2,	//!< マルチ画面割付部数
			RegCamera		=  32,	//!< カメラ登録部数
			CmdAlarm		= 128,	//!< 指令アラーム
			TermAlarm		=	9,	//!< 端末アラーム
			FullScreen		=  40,	//!< フルスクリーンモード

			NwPort	= 3,			//!< ポート設定
			SendMail		=	4,	//!< メール連動送信
			SendPanp		=	8,	//!< パナポート連動送信
			Levels			=	4,	//!< 認証レベル
			Admin			=	1,	//!< 管理者設定
			Users			=  32,	//!< グループ登録部数
			Hosts			=  32,	//!< 登録ユーザ部数

			TimeScheduleTbl =	9,	//!< 時間テーブル

			SpecialDay		=  30,	//!< 特別日設定部数
			EventType		=	4,	//!< イベントの種類

			Schedule		=  16,	//!< スケジュール
			FaceCam			=	4,	//!< 状態表示カメラ

			MacAddr			=	6,	//!< MACアドレス
			NetPanaAlarmRetry = 8,	//!< NetPanaAlarmRetry
			DefFaceCamCh	=   2,	//!< デフォルト状態表示カメラch

			CamGroup		=	8,	//!< カメラグループ
			CamSummerTime	=	2,	//!< サマータイム

			CamAudioHold	=  64, //!< カメラ音声一時保留時間

			NasDst	= 2,			//!< デスティネーション数
			NasScheduleNum = 2,		//!< スケジュール数

			FailDst = 5,			//!< 失敗記録先

			/// <summary>静的ルーティングテーブルの最大テーブル数</summary>
			StaticRotes		=  20,	/* NX3に追加 */
		}	/*enum*/

		/// <summary>
		/// RecPropertiesCommonNx004の各プロパティに設定されている最大値リスト
		/// </summary>
		public enum Nx4MaxValues
		{
			Dummy			=	0,	//!< ダミー値

			CamDetect		= 192,	//!< カメラ
			Date			=   7,	//!< 日付/アラーム

			TimeTable		=	6,	//!< 時間テーブル

			LayoutAllocate	=	2,	//!< マルチ画面割付部数
			/// <summary>
			/// Nx4MaxValues differs from the two enums above only here (128 against 32) and in
			/// TermAlarm (32 against 9).
			/// </summary>
			RegCamera		= 128,	//!< カメラ登録部数
			CmdAlarm		= 128,	//!< 指令アラーム
			TermAlarm		=  32,	//!< 端末アラーム
			FullScreen		=  40,	//!< フルスクリーンモード

			NwPort	= 3,			//!< ポート設定
			SendMail		=	4,	//!< メール連動送信
			SendPanp		=	8,	//!< パナポート連動送信
			Levels			=	4,	//!< 認証レベル
			Admin			=	1,	//!< 管理者設定
			Users			=  32,	//!< グループ登録部数
			Hosts			=  32,	//!< 登録ユーザ部数

			TimeScheduleTbl =	9,	//!< 時間テーブル

			SpecialDay		=  30,	//!< 特別日設定部数
			EventType		=	4,	//!< イベントの種類

			Schedule		=  16,	//!< スケジュール
			FaceCam			=	4,	//!< 状態表示カメラ

			MacAddr			=	6,	//!< MACアドレス
			NetPanaAlarmRetry = 8,	//!< NetPanaAlarmRetry
			DefFaceCamCh	=   2,	//!< デフォルト状態表示カメラch

			CamGroup		=	8,	//!< カメラグループ
			CamSummerTime	=	2,	//!< サマータイム

			CamAudioHold	=  64, //!< カメラ音声一時保留時間

			NasDst	= 2,			//!< デスティネーション数
			NasScheduleNum = 2,		//!< スケジュール数

			FailDst = 5,			//!< 失敗記録先

			/// <summary>静的ルーティングテーブルの最大テーブル数</summary>
			StaticRotes		=  20,	/* NX3に追加 */
		}	/*enum*/
		#endregion

		#region メンバ変数
		
		/// <summary>カメラ毎の認証モード</summary>
		protected byte[]			m_bNWCamSetAuthMode;
		/// <summary>静的ルーティングテーブルの設定値</summary>
		protected StaticRouteInfo[] m_bNwSetUpStaticRoute;
		/// <summary>静的ルーティングテーブルの登録数</summary>
		protected byte				m_bNwSetUpStaticRouteNum;
		#endregion

		#region 関数

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RecPropertiesCommonNx003() 
		{
			// 静的ルーティングテーブルの登録数をクリアする
			m_bNwSetUpStaticRouteNum = 0;
		}

		/// <summary>
		/// プロパティオブジェクト初期化
		/// <para>・プロパティオブジェクト(配列変数)を作成する</para>
		/// </summary>
		protected override void Initialize()
		{
			int i;

			// 機種別種類定義
			base.Initialize();

			// ネットワーク-詳細設定
			switch (RecModel)
			{
				// Models 200, 300 and 400 each get 20 route slots and a 192-byte auth mode array.
				// Any other RecModel value skips both, so the auth mode array is not allocated
				// here and the route count keeps its earlier value, which is zero straight after
				// the constructor.
				case 400:
					m_bNwSetUpStaticRouteNum = (byte)Nx3MaxValues.StaticRotes;
					m_bNWCamSetAuthMode = new byte[(int)Nx3MaxValues.CamDetect];
					break;
				case 300:
					m_bNwSetUpStaticRouteNum = (byte)Nx3MaxValues.StaticRotes;
					m_bNWCamSetAuthMode = new byte[(int)Nx3MaxValues.CamDetect];
					break;
				case 200:
					m_bNwSetUpStaticRouteNum = (byte)Nx3MaxValues.StaticRotes;
					m_bNWCamSetAuthMode = new byte[(int)Nx3MaxValues.CamDetect];
					break;
				default:
					break;
			}

			// 静的ルーティングテーブル情報の値格納バッファ
			StaticRouteInfo[] tStaticRouteInfo = new StaticRouteInfo[m_bNwSetUpStaticRouteNum];
			// The length of this array fixes the valid index range for the 1004 to 1007 callbacks,
			// for example 0 to 19 for the three listed models and none at all when the count is
			// zero.
			m_bNwSetUpStaticRoute		= tStaticRouteInfo;

			// Puts an instance in every slot before the setters write to its members, so
			// SetValStaticRoute*Nx4 can assign IpAdr and the others on any index in range.
			for( i=0 ; i<m_bNwSetUpStaticRoute.GetLength(0) ; ++i )
			{
				// 静的ルーティングテーブル情報の値格納バッファ作成
				m_bNwSetUpStaticRoute[i] = new StaticRouteInfo() ;
			}



		}	/*Initialize*/

		/// <summary>
		/// 各プロパティの文字列リスト(Hash Table)オブジェクト初期化
		/// <para>・基底クラスの文字列リスト初期化メソッドをコールし、派生クラス固有の要素を追加する</para>
		/// <para>・全ての派生クラスでオーバーライドする</para>
		/// </summary>
		protected override void CreateGetStringTable()
		{
			base.CreateGetStringTable();

			// The keys 0, 1 and 2 match the option values that GetOptCamAuthModeNx4 returns, so
			// each selectable mode has a label.
			Hashtable t_tblAuthMode = new Hashtable();
			t_tblAuthMode.Add(0,  m_wordCtrl.GetWord(6030157));		// OFF
			t_tblAuthMode.Add(1,  m_wordCtrl.GetWord(6030155));		// Digest
			t_tblAuthMode.Add(2,  m_wordCtrl.GetWord(6030156));		// Basic
			m_tblStrings.Add(1003, t_tblAuthMode);
			// Key 1004 reuses the base on/off labels, which pairs with m_optOnOff in
			// GetOptStaticRouteNx4. Both keys are added with Add, so the base table must not
			// already hold them.
			m_tblStrings.Add(1004, m_tblStrOnOff);
		}
	
		/// <summary>
		/// 全ての[EISUAdmin.GetValueForSetValueList]コールバック関数をハッシュテーブルに設定する
		/// <para>・基底クラスの[EISUAdmin.GetValueForSetValueList]コールバック関数初期化 メソッドをコールし、派生クラス固有の要素を追加する</para>
		/// <para>・全ての派生クラスでオーバーライドする</para>
		/// </summary>
        protected override void CreateSetValueTable()
		{
			base.CreateSetValueTable();

			// Key 1003 indexes the camera array, while 1004 to 1007 index route entries. Each
			// setter returns CMPLTS_RSULT whatever it is given.
			m_fSetValue.Add( 1003,	new RecProperties.SetValInt_Idx(SetValCamAuthModeNx4) );
			m_fSetValue.Add( 1004,	new RecProperties.SetValInt_Idx(SetValStaticRouteNx4) );
			m_fSetValue.Add( 1005,	new RecProperties.SetValArrayByte_Idx (SetValStaticRouteIpAdrNx4) );
			m_fSetValue.Add( 1006,	new RecProperties.SetValArrayByte_Idx (SetValStaticRouteSubnetNx4) );
			m_fSetValue.Add( 1007,	new RecProperties.SetValArrayByte_Idx (SetValStaticRouteGatewayNx4) );
	}

		/// <summary>
		/// 全ての[EISUAdmin.SetValueForGetValueList]コールバック関数をハッシュテーブルに設定する
		/// <para>・基底クラスの[EISUAdmin.SetValueForGetValueList]コールバック関数初期化 メソッドをコールし、派生クラス固有の要素を追加する</para>
		/// <para>・全ての派生クラスでオーバーライドする</para>
		/// </summary>
        protected override void CreateGetValueTable()
		{
			base.CreateGetValueTable();

			// Each getter reads the same field and index that its setter under the same key
			// writes.
			m_fGetValue.Add( 1003, new RecProperties.GetValInt_Idx(GetValCamAuthModeNx4) );
			m_fGetValue.Add( 1004, new RecProperties.GetValInt_Idx(GetValStaticRouteNx4) );
			m_fGetValue.Add( 1005, new RecProperties.GetValArrayByte_Idx (GetValStaticRouteIpAdrNx4) );
			m_fGetValue.Add( 1006, new RecProperties.GetValArrayByte_Idx (GetValStaticRouteSubnetNx4) );
			m_fGetValue.Add( 1007, new RecProperties.GetValArrayByte_Idx (GetValStaticRouteGatewayNx4) );
	}

		/// <summary>
		/// 全ての[EISUAdmin.GetOptionList]コールバック関数をハッシュテーブルに設定する
		/// <para>・基底クラスの[EISUAdmin.GetOptionList]コールバック関数初期化メソッドをコールし、派生クラス固有の要素を追加する</para>
		/// <para>・全ての派生クラスでオーバーライドする</para>
		/// </summary>
		protected override void CreateGetOptionTable()
		{
			base.CreateGetOptionTable();

			// Only 1003 and 1004 get option lists. The byte-array keys 1005 to 1007 have none.
			m_fGetOption.Add( 1003,	new RecProperties.GetOptNone (GetOptCamAuthModeNx4) );
			m_fGetOption.Add( 1004,	new RecProperties.GetOptNone (GetOptStaticRouteNx4) );
	}

		/// <summary>
		/// 全ての[EISUAdmin.CheckValueList]コールバック関数をハッシュテーブルに設定する
		/// <para>・基底クラスの[EISUAdmin.CheckValueList]コールバック関数初期化メソッドをコールし、派生クラス固有の要素を追加する</para>
		/// <para>・全ての派生クラスでオーバーライドする</para>
		/// </summary>
        protected override void CreateCheckValueTable()
		{
			base.CreateCheckValueTable();

			// Of the new keys, only auth mode gets a check entry, through the base ChkValCommons
			// callback.
			m_fChkValue.Add( 1003,	new RecProperties.ChkValIntEx(ChkValCommons) );
		}
		/// <summary>
		/// Adds no text-property entries of its own, so the base table is used unchanged.
		/// </summary>
		protected override void CreateGetTextPropTable()
		{
			base.CreateGetTextPropTable ();
		}
		/// <summary>
		/// Stores the mode for one camera as a byte. The index runs from 0 to 191 for models 200,
		/// 300 and 400. In an unchecked context a value above 255 keeps only its low byte, so 258
		/// is stored as 2.
		/// </summary>
		protected virtual int SetValCamAuthModeNx4(int index, int value)
		{
			m_bNWCamSetAuthMode[index] = (byte) value;
			return (int)ErrorCode.CMPLTS_RSULT;
		}
		/// <summary>
		/// Writes the on/off flag of one route entry. The index must fall inside the array that
		/// Initialize built.
		/// </summary>
		protected virtual int SetValStaticRouteNx4(int index, int value)
		{
			m_bNwSetUpStaticRoute[index].StaticRoute = (byte) value;
			return (int)ErrorCode.CMPLTS_RSULT;
		}
		/// <summary>
		/// Passes the caller's array to the entry's IpAdr member. This method does not check its
		/// length.
		/// </summary>
		protected virtual int SetValStaticRouteIpAdrNx4(int index, byte[] value)
		{
			m_bNwSetUpStaticRoute[index].IpAdr = value;
			return (int)ErrorCode.CMPLTS_RSULT;
		}
		protected virtual int SetValStaticRouteSubnetNx4(int index, byte[] value)
		{
			m_bNwSetUpStaticRoute[index].Subnet = value;
			return (int)ErrorCode.CMPLTS_RSULT;
		}
		protected virtual int SetValStaticRouteGatewayNx4(int index, byte[] value)
		{
			m_bNwSetUpStaticRoute[index].Gateway = value;
			return (int)ErrorCode.CMPLTS_RSULT;
		}
		/// <summary>
		/// Widens the stored byte back to int, so results lie between 0 and 255.
		/// </summary>
		protected virtual int GetValCamAuthModeNx4(int index, ref int value)
		{
			value = m_bNWCamSetAuthMode[index];
			return (int)ErrorCode.CMPLTS_RSULT;
		}
		protected virtual int GetValStaticRouteNx4(int index, ref int value)
		{
			value = m_bNwSetUpStaticRoute[index].StaticRoute;
			return (int)ErrorCode.CMPLTS_RSULT;
		}
		protected virtual int GetValStaticRouteIpAdrNx4(int index, ref byte[] value)
		{
			value = m_bNwSetUpStaticRoute[index].IpAdr;
			return (int)ErrorCode.CMPLTS_RSULT;
		}
		protected virtual int GetValStaticRouteSubnetNx4(int index, ref byte[] value)
		{
			value = m_bNwSetUpStaticRoute[index].Subnet;
			return (int)ErrorCode.CMPLTS_RSULT;
		}
		protected virtual int GetValStaticRouteGatewayNx4(int index, ref byte[] value)
		{
			value = m_bNwSetUpStaticRoute[index].Gateway;
			return (int)ErrorCode.CMPLTS_RSULT;
		}
		/// <summary>
		/// Builds a new array on each call, so a caller can change the array it gets without
		/// affecting later calls.
		/// </summary>
		protected virtual int GetOptCamAuthModeNx4(ref int[] propOptions)
		{
			int[] t_propOption = new int[3];
			t_propOption[0] = 0; //無し
			t_propOption[1] = 1; //Digest認証
			t_propOption[2] = 2; // Basic認証

			propOptions = t_propOption;
			return (int)ErrorCode.CMPLTS_RSULT;
		}
		/// <summary>
		/// Hands out the shared m_optOnOff array itself rather than a copy, so a caller that edits
		/// it changes every later option query that returns it.
		/// </summary>
		protected virtual int GetOptStaticRouteNx4(ref int[] propOptions)
		{
			propOptions = m_optOnOff;
			return (int)ErrorCode.CMPLTS_RSULT;
		}

		#endregion	//関数

	}	/*class*/
}	/*namespace*/
