/*
 * Adds four stored settings to the RecPropertiesNv3V10x rules: two single-byte spot values, a
 * four-entry spot-event array and a 32-entry pairing-camera array. Each Create…Table override
 * first runs the base version and then registers delegates keyed by Resm ids, so lookups through
 * m_fSetValue and m_fGetValue reach the setters and getters in this class. Only the two
 * single-byte items get option lists and the shared ChkValCommons check. Values are kept as bytes,
 * and the getters widen them back to int or bool.
 */
using System.Collections;
using Lorvolin.Bus.AdminConsole.AcCommon;

//
//	RecPropertiesNv3V11x.cs
//

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	//
	//	soraNVRのインターフェイスを実装したクラスオブジェクトベースクラス (vs1.1x用)
	//	このクラスは、"RecPropertiesNv3V10x"クラスを継承しています。

	public class	RecPropertiesNv3V11x : RecPropertiesNv3V10x
	{
		/// <summary>
		/// Both byte fields start at 0, which equals RecOnOffNv3.SetupOff, until a setter runs.
		/// </summary>
		protected byte	m_bNv3MNSPTMainMoniSpot;											//	モニター-スポット-メインモニタースポット
		protected byte	m_bNv3MNSPTSpotView;												//	モニター-スポット-スポットビュー
		protected byte[]	m_bNv3MNSPTSpotEvent;											//	モニター-スポット-スポットイベント
		protected byte[]	m_bNv3NWMICPairingCam;												//	ネットワーク-MIC-ペアリングカメラ

		//
		//	コンストラクタ
		//
		public	RecPropertiesNv3V11x()
		{
			// The array sizes fix the valid indices: 0 to 3 for spot events and 0 to 31 for
			// pairing cameras. An index outside those ranges makes the indexed setters and getters
			// throw IndexOutOfRangeException.
			m_bNv3MNSPTSpotEvent = new byte[4];
			m_bNv3NWMICPairingCam = new byte[32];
		}

		//---------------------------------------------------------------------
		//	表示文字列作成テーブル
		//---------------------------------------------------------------------
		//	表示文字列を作成するメソッドのHashTableを作成する
		protected override void CreateGetStringTable()
		{
			//	基底クラスの処理
			base.CreateGetStringTable();

			// HashTable作成
			Hashtable enumTable;

		
			//	モニター-スポット-メインモニタースポット
			enumTable = new Hashtable();
			// enumTable is a Hashtable, so adding the same RecOnOffNv3 key twice would throw
			// ArgumentException. Its three entries match the three options returned by
			// GetOptMONISpotMainMoniSpotNv3.
			enumTable.Add((int)RecPropertiesNv3V10x.RecOnOffNv3.SetupOn,		m_wordCtrl.GetWord(2000001));			//	"入"
			enumTable.Add((int)RecPropertiesNv3V10x.RecOnOffNv3.SetupOff,		m_wordCtrl.GetWord(2000002));			//	"切"
			enumTable.Add((int)RecPropertiesNv3V10x.RecOnOffNv3.SetupOnAlarm,	m_wordCtrl.GetWord(4200084));			//	"アラーム"
			m_tblStrings.Add((int)Resm.STR_MON_SPT_MAIN_SPOT, enumTable);

			//	モニター-スポット-スポットビュー
			l_CopyStringTable((int)Resm.STR_MON_SPT_SPOT_VIEW, (int)Resm.STR_SEQ_SPOT_VIEW);
		}

		//	値設定メソッドのHashTableを作成する
		protected override void CreateSetValueTable()
		{
			//	基底クラスの処理
			base.CreateSetValueTable();

			//	アドレスポイント登録
			this.m_fSetValue.Add((int)Resm.STR_MON_SPT_MAIN_SPOT,			new SetValInt(SetValMONISpotMainMoniSpotNv3));				//	モニター-スポット-メインモニタースポット
			this.m_fSetValue.Add((int)Resm.STR_MON_SPT_SPOT_VIEW,			new SetValInt(SetValMONISpotSpotViewNv3));					//	モニター-スポット-スポットビュー
			this.m_fSetValue.Add((int)Resm.STR_MON_SPT_SPOT_EVENT,			new SetValBool_Idx(SetValMONISpotSpotEventNv3));			//	モニター-スポット-スポットイベント
			this.m_fSetValue.Add((int)Resm.STR_NET_MIC_PAIRING_CAM,			new SetValInt_Idx(SetValNWMicPairingCamNv3));				//	ネットワーク-MIC-ペアリングカメラ
		}

		//	値取得メソッドのHashTableを作成する
		protected override void CreateGetValueTable()
		{
			//	基底クラスの処理
			base.CreateGetValueTable();

			//	アドレスポイント登録
			this.m_fGetValue.Add((int)Resm.STR_MON_SPT_MAIN_SPOT,			new GetValInt(GetValMONISpotMainMoniSpotNv3));				//	モニター-スポット-メインモニタースポット
			this.m_fGetValue.Add((int)Resm.STR_MON_SPT_SPOT_VIEW,			new GetValInt(GetValMONISpotSpotViewNv3));					//	モニター-スポット-スポットビュー
			this.m_fGetValue.Add((int)Resm.STR_MON_SPT_SPOT_EVENT,			new GetValBool_Idx(GetValMONISpotSpotEventNv3));			//	モニター-スポット-スポットイベント
			this.m_fGetValue.Add((int)Resm.STR_NET_MIC_PAIRING_CAM,			new GetValInt_Idx(GetValNWMicPairingCamNv3));				//	ネットワーク-MIC-ペアリングカメラ
		}

		//	Option取得メソッドのHashTableを作成する
		protected override void CreateGetOptionTable()
		{
			//	基底クラスの処理
			base.CreateGetOptionTable();

			//	アドレスポイント登録
			this.m_fGetOption.Add((int)Resm.STR_MON_SPT_MAIN_SPOT,			new GetOptNone(GetOptMONISpotMainMoniSpotNv3));				//	モニター-スポット-メインモニタースポット
			this.m_fGetOption.Add((int)Resm.STR_MON_SPT_SPOT_VIEW,			new GetOptNone(GetOptMONISpotSpotViewNv3));					//	モニター-スポット-スポットビュー
		}

		//	入力値チェックメソッドのHashTableを作成する
		protected override void CreateCheckValueTable()
		{
			//	基底クラスの処理
			base.CreateCheckValueTable();

			//	アドレスポイント登録
			this.m_fChkValue.Add((int)Resm.STR_MON_SPT_MAIN_SPOT,			new ChkValIntEx(ChkValCommons));
			this.m_fChkValue.Add((int)Resm.STR_MON_SPT_SPOT_VIEW,			new ChkValIntEx(ChkValCommons));
		}

		//---------------------------------------------------------------------
		//	内部パラメータ設定
		//---------------------------------------------------------------------
		//	モニター-スポット-メインモニタースポット
		protected virtual int	SetValMONISpotMainMoniSpotNv3(int value)
		{
			// The cast keeps the low eight bits in the default unchecked context, so 300 would be
			// stored as 44. The return value is always 0.
			m_bNv3MNSPTMainMoniSpot = (byte)value;
			return	0;
		}

		//	モニター-スポット-スポットビュー
		protected virtual int	SetValMONISpotSpotViewNv3(int value)
		{
			m_bNv3MNSPTSpotView = (byte)value;
			return	0;
		}

		//	モニター-スポット-スポットイベント
		protected virtual int	SetValMONISpotSpotEventNv3(int index, bool value)
		{
			byte	swap = (byte)(value ? 1 : 0);
			// True is stored as 1 and false as 0, which is the only encoding the getter maps back
			// to true.
			m_bNv3MNSPTSpotEvent[index] = swap;
			return	0;
		}

		//	ネットワーク-MIC-ペアリングカメラ
		protected virtual int	SetValNWMicPairingCamNv3(int index, int value)
		{
			// As with the scalar setters, values above 255 wrap when cast to byte.
			m_bNv3NWMICPairingCam[index] = (byte)value;
			return	0;
		}


		//---------------------------------------------------------------------
		//	パラメータ取得
		//---------------------------------------------------------------------
		//	モニター-スポット-メインモニタースポット
		protected virtual int	GetValMONISpotMainMoniSpotNv3(ref int value)
		{
			value = m_bNv3MNSPTMainMoniSpot;
			return	0;
		}

		//	モニター-スポット-スポットビュー
		protected virtual int	GetValMONISpotSpotViewNv3(ref int value)
		{
			value = m_bNv3MNSPTSpotView;
			return	0;
		}

		//	モニター-スポット-スポットイベント
		protected virtual int	GetValMONISpotSpotEventNv3(int index, ref bool value)
		{
			const int	True = 1;
			// Only a stored 1 reads as true; any other byte value, such as 2, reads as false.
			bool	swap = (m_bNv3MNSPTSpotEvent[index] == True) ? true : false;
			value = swap;
			return	0;
		}

		//	ネットワーク-MIC-ペアリングカメラ
		protected virtual int	GetValNWMicPairingCamNv3(int index, ref int value)
		{
			value = m_bNv3NWMICPairingCam[index];
			return	0;
		}

		//---------------------------------------------------------------------
		//	取り得る値一覧取得
		//---------------------------------------------------------------------
		protected virtual int	GetOptMONISpotMainMoniSpotNv3(ref int[] propOptions)
		{
			int[]	options = {(int)RecPropertiesNv3V10x.RecOnOffNv3.SetupOff,
							   (int)RecPropertiesNv3V10x.RecOnOffNv3.SetupOn,
							   (int)RecPropertiesNv3V10x.RecOnOffNv3.SetupOnAlarm,
							  };
			propOptions = options;
			return	0;
		}

		protected virtual int	GetOptMONISpotSpotViewNv3(ref int[] propOptions)
		{
			// Spot view offers only off and on, leaving out SetupOnAlarm, which the main-spot
			// option list includes.
			int[]	options = {(int)RecPropertiesNv3V10x.RecOnOffNv3.SetupOff,
							   (int)RecPropertiesNv3V10x.RecOnOffNv3.SetupOn,
							  };
			propOptions = options;
			return	0;
		}
	}
}
