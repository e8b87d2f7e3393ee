/*
 * Defines the per-field input rules for this settings document. The GetTxtProp builders each hand
 * back, through their ref argument, a new TextProperty whose length bounds come from the MaxLen
 * and MinLen enums, together with three flags, a small integer and, for many fields, a symbol
 * string. The ChkVal checkers take the entered string and return ChkError.CHK_OK or a Resm message
 * id. They rely on the inherited helpers ChkStrings, ChkDevAddress and ChkPortNum, and every
 * checker here that calls ChkStrings turns its EMPTY result into success before adding its own
 * format rules. Several builders read the same enum entry, so editing one MaxLen or MinLen value
 * changes every field that shares it.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using Lorvolin.Bus.AdminConsole.AcCommon;

//
//	RecPropertiesNv3V10x.cs
//

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	//
	//	soraNVRのインターフェイスを実装したクラスオブジェクトベースクラス (vs1.0x用)
	//	このクラスは、"RecPropertiesNv2V21x"クラスを継承しています。

	public partial class	RecPropertiesNv3V10x : RecPropertiesNv2V21x
	{
		//---------------------------------------------------------------------
		//	プロパティ入力値取得
		//---------------------------------------------------------------------
		#region GetTxtProp methodes

		//	カメラアドレス
		protected virtual int	GetTxtPropCamNetAddressNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			// The minimum is the literal 0 rather than MinLen.CamAddress (also 0), so editing that
			// enum entry does not reach this field. The maximum is MaxLen.CamAddress (255), and
			// the symbol string is just "-.".
			properties = new TextProperty(
				0,
				(int)RecPropertiesNv3V10x.MaxLen.CamAddress,
				false,
				true,
				true,
				3,
				"-.");

			// Always RESULT_SUCCESS; the rules reach the caller only through the ref argument, as
			// in every builder in this region.
			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	カメラポート番号
		protected virtual int	GetTxtPropCamNetPortNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			// Port fields use the overload with two extra integers, here MinLen.PortNum (1) and
			// ushort.MaxValue (65535). Together with MaxLen.PortNum (5) this fits a five-digit
			// entry such as "65535". The P&P, SMTP and alarm-forwarding port builders below pass
			// identical arguments.
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.PortNum,
				(int)RecPropertiesNv3V10x.MaxLen.PortNum,
				(int)RecPropertiesNv3V10x.MinLen.PortNum,
				ushort.MaxValue,
				false,
				true,
				true,
				2);

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ユーザー名
		protected virtual int	GetTxtPropCamNetUserNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			// Uses the same bounds (0 to 32) and symbol set as the password builder below; only
			// the first two boolean arguments differ. The symbol set leaves out the double quote,
			// '&' and the space.
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.UserName,
				(int)RecPropertiesNv3V10x.MaxLen.UserName,
				false,
				true,
				true,
				3,
				"!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	パスワード
		protected virtual int	GetTxtPropCamNetPasswordNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.Password,
				(int)RecPropertiesNv3V10x.MaxLen.Password,
				true,
				false,
				true,
				3,
				"!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	モニター-画面-カメラ名称-カメラ表示タイトル
		protected virtual int	GetTxtPropDISPMainMoniCamTitleCamDispTitleNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			// Unlike the other text builders, this one passes -1 as the integer argument. Its
			// symbol set is the widest in this file, adding the double quote, '&' and a trailing
			// space; lengths run from 0 to MaxLen.MontorCamTitle (14).
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.MontorCamTitle,
				(int)RecPropertiesNv3V10x.MaxLen.MontorCamTitle,
				false,
				true,
				true,
				-1,
				"!\"#$%&'()*+,-./:;<=>?@[\\]^_`{|}~ ");

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ネットワーク-Ｐ＆Ｐ-ＰＯＩＮＴ ＴＯ ＰＯＩＮＴ-送信先-ＩＰＶ４アドレス
		protected virtual int	GetTxtPropNWNwPanpToPanpAdrPanpAdrNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			// Reads the DstAddress bounds (0 to 255), the same bounds the destination mail address
			// uses.
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.DstAddress,
				(int)RecPropertiesNv3V10x.MaxLen.DstAddress,
				false,
				true,
				true,
				3,
				"-.");

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ネットワーク-Ｐ＆Ｐ-Ｐ＆Ｐ-ポート番号
		protected virtual int	GetTxtPropNWNwPanpPanpProtNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.PortNum,
				(int)RecPropertiesNv3V10x.MaxLen.PortNum,
				(int)RecPropertiesNv3V10x.MinLen.PortNum,
				ushort.MaxValue,
				false,
				true,
				true,
				2);

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ネットワーク-ＤＤＮＳ-ホスト名
		protected virtual int GetTxtPropNWNwDdnsUpdateHostNameNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			// Host names use MaxLen.HostName (250), which is shorter than the 255 used by the
			// server-address fields.
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.HostName,
				(int)RecPropertiesNv3V10x.MaxLen.HostName,
				false,
				true,
				true,
				3,
				"-.");

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ネットワーク-メール-ＳＭＴＰ-ポート番号
		protected virtual int GetTxtPropNWNwMailSmtpPortNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.PortNum,
				(int)RecPropertiesNv3V10x.MaxLen.PortNum,
				(int)RecPropertiesNv3V10x.MinLen.PortNum,
				ushort.MaxValue,
				false,
				true,
				true,
				2);

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ネットワーク-メール-ＳＭＴＰ-サーバーアドレス
		protected virtual int	GetTxtPropNWNwMailSmtpSvrAdrNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			// The SMTP, POP and both NTP server builders pass identical SrvAddress bounds (0 to
			// 255) and the "-." symbol set.
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.SrvAddress,
				(int)RecPropertiesNv3V10x.MaxLen.SrvAddress,
				false,
				true,
				true,
				3,
				"-.");

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ネットワーク-メール-ＰＯＰ-サーバーアドレス
		protected virtual int GetTxtPropNWNwMailPopSvrAdrNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.SrvAddress,
				(int)RecPropertiesNv3V10x.MaxLen.SrvAddress,
				false,
				true,
				true,
				3,
				"-.");

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ネットワーク-メール-ＰＯＰ-ユーザー名
		protected virtual int GetTxtPropNWNwMailUserNameNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			// This differs from the camera user-name builder only in its second boolean argument
			// (false instead of true).
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.UserName,
				(int)RecPropertiesNv3V10x.MaxLen.UserName,
				false,
				false,
				true,
				3,
				"!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ネットワーク-メール-ＰＯＰ-パスワード
		protected virtual int GetTxtPropNWNwMailPasswordNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.Password,
				(int)RecPropertiesNv3V10x.MaxLen.Password,
				true,
				false,
				true,
				3,
				"!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ネットワーク-メール-送信元メールアドレス
		protected virtual int GetTxtPropNWNwMailFromMailAdrNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			// MinLen.SrcAddress is 1, unlike most entries here, and the maximum is 127. The symbol
			// set "-.@_" adds '@' and '_' to the address characters.
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.SrcAddress,
				(int)RecPropertiesNv3V10x.MaxLen.SrcAddress,
				false,
				true,
				true,
				3,
				"-.@_");

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ネットワーク-メール-送信先-送信先メールアドレス
		protected virtual int GetTxtPropNWNwMailToMailAdrMailAdrNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			// The builder allows up to 255 characters. ChkValNWNwMailToMailAdrMailAdrNv3 further
			// limits the part before '@' to 127 and the part after it to 128.
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.DstAddress,
				(int)RecPropertiesNv3V10x.MaxLen.DstAddress,
				false,
				true,
				true,
				3,
				"-.@_");

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ネットワーク-ＮＴＰ-NTPサーバーアドレス-アドレス1
		protected virtual int	GetTxtPropNWNwNtpSvrAdrNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.SrvAddress,
				(int)RecPropertiesNv3V10x.MaxLen.SrvAddress,
				false,
				true,
				true,
				3,
				"-.");

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ネットワーク-ＮＴＰ-NTPサーバーアドレス-アドレス2
		protected virtual int	GetTxtPropNWNwNtpSvrAdr2Nv3(
			ref TextProperty		properties)										//	結果格納用
		{
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.SrvAddress,
				(int)RecPropertiesNv3V10x.MaxLen.SrvAddress,
				false,
				true,
				true,
				3,
				"-.");

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ネットワーク-ＳＮＭＰ-コミュニティ
		protected virtual int GetTxtPropNWNwSnmpCommunityNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			// The community and the three SNMP system fields share this symbol set, which includes
			// '&' but omits the double quote and the space. Community names are capped at 32
			// characters, the system fields at 255.
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.SnmpCommunity,
				(int)RecPropertiesNv3V10x.MaxLen.SnmpCommunity,
				false,
				true,
				true,
				3,
				"!#$%&'()*+,-./:;<=>?@[\\]^_`{|}~");

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ネットワーク-ＳＮＭＰ-組織名、管理者名、エリア
		protected virtual int GetTxtPropNWNwSnmpContactNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.SnmpSystem,
				(int)RecPropertiesNv3V10x.MaxLen.SnmpSystem,
				false,
				true,
				true,
				3,
				"!#$%&'()*+,-./:;<=>?@[\\]^_`{|}~");

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ネットワーク-ＳＮＭＰ-装置名
		protected virtual int GetTxtPropNWNwSnmpSystemNameNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.SnmpSystem,
				(int)RecPropertiesNv3V10x.MaxLen.SnmpSystem,
				false,
				true,
				true,
				3,
				"!#$%&'()*+,-./:;<=>?@[\\]^_`{|}~");

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ネットワーク-ＳＮＭＰ-設置場所・url
		protected virtual int	GetTxtPropNWNwSnmpLocationNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.SnmpSystem,
				(int)RecPropertiesNv3V10x.MaxLen.SnmpSystem,
				false,
				true,
				true,
				3,
				"!#$%&'()*+,-./:;<=>?@[\\]^_`{|}~");

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ユーザー-ユーザー定義-追加ユーザーＩＤ・ユーザー名
		protected virtual int	GetTxtPropUSRAddAdminUserNameNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			// The admin and user account builders call the six-argument overload without a symbol
			// string. Names run from 5 to 14 characters; the matching password builders use 5 to
			// 8.
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.AdminName,
				(int)RecPropertiesNv3V10x.MaxLen.AdminName,
				false,
				false,
				true,
				3);

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ユーザー-ユーザー定義-追加ユーザーＩＤ・パスワード
		protected virtual int	GetTxtPropUSRAddAdminPasswordNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.AdminPass,
				(int)RecPropertiesNv3V10x.MaxLen.AdminPass,
				true,
				false,
				true,
				3);

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ユーザー-ユーザー定義-追加ユーザー１・ユーザー名
		protected virtual int	GetTxtPropUSRAddUserUserNameNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.AdminName,
				(int)RecPropertiesNv3V10x.MaxLen.AdminName,
				false,
				false,
				true,
				3);

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	ユーザー-ユーザー定義-追加ユーザー１・パスワード
		protected virtual int	GetTxtPropUSRAddUserPasswordNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.AdminPass,
				(int)RecPropertiesNv3V10x.MaxLen.AdminPass,
				true,
				false,
				true,
				3);

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	イベント-各イベント-共通設定-アラーム転送ポート番号
		protected virtual int	GetTxtPropRECEvtEvntCommSiteAlmPortNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.PortNum,
				(int)RecPropertiesNv3V10x.MaxLen.PortNum,
				(int)RecPropertiesNv3V10x.MinLen.PortNum,
				ushort.MaxValue,
				false,
				true,
				true,
				2);

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	イベント-端子アラーム-アラーム番号・ｶﾒﾗﾌﾟﾘｾｯﾄ・表示・Preset Disp
		protected virtual int GetTxtPropRECEvtTrmAlmAlmNoCamPresetDispNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			// The three alarm-preset builders pass a length of 0 to 3 and the integers 0x001 and
			// 0x100 (1 and 256). The largest of these, "256", still fits in three characters.
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.AlmPreset,
				(int)RecPropertiesNv3V10x.MaxLen.AlmPreset,
				0x001,
				0x100,
				false,
				true,
				true,
				2);

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	イベント-サイトアラーム-アラーム番号・ｶﾒﾗﾌﾟﾘｾｯﾄ・表示・Preset Disp
		protected virtual int GetTxtPropRECEvtSiteAlmAlmNoCamPresetDispNv3(
			ref TextProperty		properties)										//	結果格納用
		{
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.AlmPreset,
				(int)RecPropertiesNv3V10x.MaxLen.AlmPreset,
				0x001,
				0x100,
				false,
				true,
				true,
				2);

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		//	イベント-コマンドアラーム-アラーム番号・ｶﾒﾗﾌﾟﾘｾｯﾄ・表示・Preset Disp
		protected virtual int GetTxtPropRECEvtCmdAlmAlmNoCamPresetNv3Disp(
			ref TextProperty		properties)										//	結果格納用
		{
			properties = new TextProperty(
				(int)RecPropertiesNv3V10x.MinLen.AlmPreset,
				(int)RecPropertiesNv3V10x.MaxLen.AlmPreset,
				0x001,
				0x100,
				false,
				true,
				true,
				2);

			return	RecProperties.Result.RESULT_SUCCESS;
		}

		#endregion	//	GetTxtProp methodes

		//---------------------------------------------------------------------
		//	プロパティ入力値チェック
		//---------------------------------------------------------------------
		#region	Check value methodes

		//	ネットワーク-接続-カメラリスト-設定入力値-カメラアドレス
		protected virtual int	ChkValNWCamSetCamAdrNv3(
			string	value)															/// 入力値
		{
			// The camera address accepts IPv4 only, with the link-local flag added; host names are
			// not among the accepted forms.
			return	this.ChkDevAddress(
				(int)Resm.STR_NV3_CAM_NET_ADDRESS,
				CheckParam.ChkIpFlags.CHK_LINK_LOCAL_ACCEPT |
				CheckParam.ChkIpFlags.CHK_IPV4_ADD_ONLY,
				value);
		}

		//	ネットワーク-接続-カメラリスト-設定入力値-カメラポート番号
		protected virtual int	ChkValNWCamSetCamPortNumNv3(
			string	value)															/// 入力値
		{
			// Passing an empty list gives ChkPortNum no extra port numbers for this field, unlike
			// the alarm-port checker below.
			int[]	candidate = new int[]{};

			return	this.ChkPortNum(
				(int)Resm.STR_NV3_CAM_NET_PORT,
				candidate,
				value);
		}

		//	ネットワーク-接続-カメラリスト-設定入力値-ユーザー名
		protected virtual int	ChkValNWCamSetUserNameNv3(
			string	value)															/// 入力値
		{
			// An EMPTY result from ChkStrings counts as valid, so the user name may be left blank;
			// every other result is returned unchanged.
			int	ret = ChkStrings((int)Resm.STR_NV3_CAM_NET_USER, value);

			if((int)Def.STRING_CHECK.EMPTY == ret)
				return	ChkError.CHK_OK;
			else
				return	ret;
		}

		//	ネットワーク-接続-カメラリスト-設定入力値-パスワード
		protected virtual int	ChkValNWCamSetPasswordNv3(
			string	value)															/// 入力値
		{
			int	ret = ChkStrings((int)Resm.STR_NV3_CAM_NET_PASSWARD, value);

			if((int)Def.STRING_CHECK.EMPTY == ret)
				return	ChkError.CHK_OK;
			else
				return	ret;
		}

		//	イベント-各イベント-共通設定-アラーム転送ポート番号
		protected virtual int	ChkValRECEvtEvntCommSiteAlmPortNv3(
			string	value)															/// 入力値
		{
			// This is a fixed list of 26 port numbers handed to ChkPortNum; the two HTTP and HTTPS
			// ports read below are appended to it.
			int[]	candidate = {
								20,
								21,
								23,
								25,
								42,
								53,
								67,
								68,
								69,
								79,
								80,
								105,
								110,
								123,
								161,
								162,
								546,
								547,
								995,
								10001,
								10002,
								10003,
								10004,
								10005,
								10006,
								10007,
							};

			// The array is copied into an ArrayList so the two current port values can be appended
			// before it is turned back into an int array.
			ArrayList	addList = new ArrayList(candidate);
			int	value_second = 0;

			// value_second is reused for both reads, and GetValue's return value is not examined
			// before each result is added.
			GetValue((int)Resm.STR_RECEVT_EVT_CMEVT_SV_HTTP, ref value_second);
			addList.Add(value_second);

			GetValue((int)Resm.STR_RECEVT_EVT_CMEVT_SV_HTTPS, ref value_second);
			addList.Add(value_second);

			// The array is rebuilt at the list's final size: 26 fixed entries plus 2 read values
			// gives 28.
			candidate = new int[addList.Count];

			int	count = 0;

			// The guard keeps the do-while from running once and indexing into an empty list; with
			// 28 entries it copies indices 0 through 27.
			if(0 < addList.Count)
			{
				do
				{
					candidate[count] = (int)addList[count];
				}
				while(++count < addList.Count);
			}

			return	this.ChkPortNum(
				(int)Resm.STR_RECEVT_EVT_CMEVT_COM_ALM_PT,
				candidate,
				value);
		}

		//	ネットワーク-Ｐ＆Ｐ-ＰＯＩＮＴ ＴＯ ＰＯＩＮＴ-送信先-ＩＰＶ４アドレス
		protected virtual int	ChkValNWNwPanpToPanpAdrPanpAdrNv3(
			string	value)															/// 入力値
		{
			// Unlike the camera address, this accepts IPv4 only, without the link-local flag.
			return	this.ChkDevAddress(
				(int)Resm.STR_NET_NW_PANP_PAN_ADR,
				CheckParam.ChkIpFlags.CHK_IPV4_ADD_ONLY,			//	IPAddressはIPV4のみ
				value);
		}
	
		//	ネットワーク-ＤＤＮＳ-ホスト名
		protected virtual int	ChkValNWNwDdnsUpdateHostNameNv3(
			string	value)															/// 入力値
		{

			int	ret = ChkStrings((int)Resm.STR_NET_NW_DNAR_HOST, value);

			if
			(
				(int)Def.STRING_CHECK.EMPTY == ret
			)
			{
				return	ChkError.CHK_OK;
			}
			else
			{
				// This runs only when ChkStrings did not report EMPTY. A value whose first
				// character is a digit, '.' or '-' returns STR_FORMAT_FIRST_CHAR, even if
				// ChkStrings reported another error. For example, "1host" fails here while "host1"
				// falls through to ret.
				if(Regex.IsMatch(value, "^[0-9.-]"))
				{
					return	(int)Resm.STR_FORMAT_FIRST_CHAR;
				}
				else
				{
					return	ret;
				}
			}
		}
	
		//	ネットワーク-メール-ＳＭＴＰ-サーバーアドレス
		protected virtual int	ChkValNWNwMailSmtpSvrAdrNv3(
			string	value)															/// 入力値
		{
			// The SMTP, POP and both NTP checkers pass the same four flags, accepting IPv4, IPv6,
			// DNS names and mDNS names.
			return	this.ChkDevAddress(
				(int)Resm.STR_NET_NW_MAIL_SMTP_SVR_ADR,
				CheckParam.ChkIpFlags.CHK_IPV4_ADD_ONLY |
				CheckParam.ChkIpFlags.CHK_IPV6_ADD_ONLY |
				CheckParam.ChkIpFlags.CHK_DNS_NAME_ACCEPT |
				CheckParam.ChkIpFlags.CHK_MDNS_NAME_ACCEPT,
				value);
		}
	
		//	ネットワーク-メール-ＰＯＰ-サーバーアドレス
		protected virtual int	ChkValNWNwMailPopSvrAdrNv3(
			string	value)															/// 入力値
		{
			return	this.ChkDevAddress(
				(int)Resm.STR_NET_NW_MAIL_POP_SVR_ADR,
				CheckParam.ChkIpFlags.CHK_IPV4_ADD_ONLY |
				CheckParam.ChkIpFlags.CHK_IPV6_ADD_ONLY |
				CheckParam.ChkIpFlags.CHK_DNS_NAME_ACCEPT |
				CheckParam.ChkIpFlags.CHK_MDNS_NAME_ACCEPT,
				value);
		}
	
		//	ネットワーク-メール-送信元メールアドレス
		protected virtual int	ChkValNWNwMailFromMailAdrNv3(
			string	value)															/// 入力値
		{
			int	ret = ChkStrings((int)Resm.STR_NET_NW_MAIL_SENDADR, value);

			// An empty value is accepted and any other non-OK result is returned as is; only a
			// value that ChkStrings rates OK reaches the mail-format test.
			if((int)Def.STRING_CHECK.EMPTY == ret)
				return	ChkError.CHK_OK;
			else if((int)Def.STRING_CHECK.OK != ret)
				return	ret;

			if(Def.MAIL_ADD_VALID == CheckParam.MailAddrFormat(value))
				return	ChkError.CHK_OK;
			else
				return	(int)Resm.STR_FORMAT;
		}
	
		//	ネットワーク-メール-送信先-送信先メールアドレス
		protected virtual int	ChkValNWNwMailToMailAdrMailAdrNv3(
			string	value)															/// 入力値
		{
			int	ret = ChkStrings((int)Resm.STR_NET_NW_MAIL_TOADR, value);

			if((int)Def.STRING_CHECK.EMPTY == ret)
				return	ChkError.CHK_OK;
			else if((int)Def.STRING_CHECK.OK != ret)
				return	ret;

			if(Def.MAIL_ADD_VALID == CheckParam.MailAddrFormat(value))
			{
				int	at_position = value.IndexOf("@");
				// A local part longer than MaxLen.SrcAddress (127) is rejected, even though the
				// field itself allows 255 characters.
				if(at_position > (int)RecPropertiesNv3V10x.MaxLen.SrcAddress)
				{
					return	(int)Resm.STR_FORMAT;
				}

				if((value.Length - at_position - 1) <= (int)RecPropertiesNv3V10x.MaxLen.ProxyExceptAdr)
				{
					return	ChkError.CHK_OK;
				}
				else
				{
					return	(int)Resm.STR_FORMAT;
				}
			}
			else
				return	(int)Resm.STR_FORMAT;
		}

		//	ネットワーク-ＮＴＰ-NTPサーバーアドレス-アドレス1
		protected virtual int	ChkValNWNwNtpSvrAdrNv3(
			string	value)															/// 入力値
		{
			return	this.ChkDevAddress(
				(int)Resm.STR_NET_NW_NTP_SVR_ADR,
				CheckParam.ChkIpFlags.CHK_IPV4_ADD_ONLY |
				CheckParam.ChkIpFlags.CHK_IPV6_ADD_ONLY |
				CheckParam.ChkIpFlags.CHK_DNS_NAME_ACCEPT |
				CheckParam.ChkIpFlags.CHK_MDNS_NAME_ACCEPT,
				value);
		}

		//	ネットワーク-ＮＴＰ-NTPサーバーアドレス-アドレス2
		protected virtual int	ChkValNWNwNtpSvrAdr2Nv3(
			string	value)															/// 入力値
		{
			return	this.ChkDevAddress(
				(int)Resm.STR_NET_NW_NTP_SVR_ADR2,
				CheckParam.ChkIpFlags.CHK_IPV4_ADD_ONLY |
				CheckParam.ChkIpFlags.CHK_IPV6_ADD_ONLY |
				CheckParam.ChkIpFlags.CHK_DNS_NAME_ACCEPT |
				CheckParam.ChkIpFlags.CHK_MDNS_NAME_ACCEPT,
				value);
		}


		//	ユーザー-ターミナル-アクセスを許可するホストＩＤ
		protected override int	ChkValUsrHostIpAdr(
			string			value)														/// 入力値
		{
			// Validates a dotted host pattern in which later parts may be "*" wildcards. Any part
			// for which ChkStrings reports EMPTY ends the check early with CHK_OK.
			string[]	splitString;
			int	ret;

			// The value must not be null, or Split throws before any check runs.
			splitString = value.Split(new Char[] { '.' });
			// Split keeps empty parts, so "1..2.3" still yields four parts and reaches the
			// per-part checks.
			if(Def.IP_ADR_BASE != splitString.Length)
				return	(int)Resm.STR_FORMAT;

			// The first part goes through ChkStrings only; a '*' in it is not rejected by the
			// wildcard rule below.
			ret = ChkStrings((int)Resm.STR_NET_TMN_HOST, splitString[0]);
			if((int)Def.STRING_CHECK.EMPTY == ret)
			{
				return	ChkError.CHK_OK;
			}
			else if((int)Def.STRING_CHECK.OK != ret)
			{
				return	ret;
			}

			// The loop covers indices 1 up to the second-to-last part; index 3 is handled
			// separately after it.
			for(int count = 1; count < splitString.Length - 1; count++)		//	１～３
			{
				ret = ChkStrings((int)Resm.STR_NET_TMN_HOST, splitString[count]);
				if((int)Def.STRING_CHECK.EMPTY == ret)
				{
					return	ChkError.CHK_OK;
				}
				else if((int)Def.STRING_CHECK.OK != ret)
				{
					return	ret;
				}
				// A part that contains '*' must be exactly "*": "1*" returns STR_FORMAT, while "*"
				// passes.
				if(0 <= splitString[count].IndexOf('*') && "*" != splitString[count])
				{
					return	(int)Resm.STR_FORMAT;
				}
			}

			ret = ChkStrings((int)Resm.STR_NET_TMN_HOST, splitString[3]);	//	４
			if((int)Def.STRING_CHECK.EMPTY == ret)
			{
				return	ChkError.CHK_OK;
			}
			else if((int)Def.STRING_CHECK.OK != ret)
			{
				return	ret;
			}
			if(0 <= splitString[3].IndexOf('*') && "*" != splitString[3])
			{
				return	(int)Resm.STR_FORMAT;
			}


			// A wildcard may only run through to the end. "192.*.*.*" and "192.168.*.*" pass, but
			// "192.*.1.*" fails here and "192.168.*.1" fails at the next test.
			if("*" == splitString[1])
			{
				if("*" != splitString[2])
				{
					return	(int)Resm.STR_FORMAT;
				}
			}

			if("*" == splitString[2])
			{
				if("*" != splitString[3])
				{
					return	(int)Resm.STR_FORMAT;
				}
			}

			return	ChkError.CHK_OK;
		}

		#endregion	//	Check value methodes

		//---------------------------------------------------------------------
		//	定義
		//---------------------------------------------------------------------
		#region Definitions

		//	ネットワーク:接続:カメラリスト:設定入力値
		public enum FACEUseFormNv3 : int
		{
			SETUP_USE_PRIVATE				= 0,
			SETUP_USE_SHARED				= 1,
		}

		/// <summary>
		/// These are the upper length limits read by the builders above. Entries such as
		/// CamAddress, SrvAddress and DstAddress share 255 but are separate names, so each can be
		/// changed without touching the others.
		/// </summary>
		public enum MaxLen : int
		{
			Dummy					= 0,
			AutoLockPass			= 5,		//	自動的なロック解除を行う為のパスワードの桁数
			AlmPreset				= 3,		//	録画：環境設定：アラーム
			PortNum					= 5,		//	ポート番号
			CamAddress				= 255,		//	カメラアドレス
			CamTitle				= 16,		//	カメラタイトル最大文字数
			UserName				= 32,		//	ユーザー名
			Password				= 32,		//	パスワード
			GroupTitle				= 16,		//	グループタイトル
			SrvAddress				= 255,		//	サーバアドレス
			SrvDirectory			= 255,		//	サーバディレクトリ
			SeqPreset				= 3,		//	動体検知画面表示のプリセット数
			FtpSendInterval			= 4,		//	定周期送信の周期時間
			DstAddress				= 255,		//	送信先(ネットワーク 参照)
			SrcAddress				= 127,		//	送信元
			ProxyExceptAdr			= 128,		//	プロキシ例外アドレス
			Ipv4Address				= 4,		//	IPv4アドレス
			Ipv4Octet				= 3,		//	IPv4アドレスオクテット
			DomainName				= 255,		//	ドメイン名
			HostName				= 250,		//	ホスト名
			SnmpCommunity			= 32,		//	コミュニティー名
			SnmpSystem				= 255,		//	組織名、管理者名、エリア
			AdminName				= 14,		//	管理者ユーザー名
			AdminPass				= 8,		//	管理者ユーザーパスワード

			MontorCamTitle			= 14,		//	モニター画面用カメラ表示タイトル
		}

		/// <summary>
		/// These minimums pair with MaxLen by name. An entry of 0 lets the builder accept an empty
		/// length, and AutoLockPass and Ipv4Address have equal minimum and maximum, which fixes
		/// their length.
		/// </summary>
		public enum MinLen : int
		{
			AutoLockPass			= 5,		//	自動的なロック解除を行う為のパスワードの桁数
			AlmPreset				= 0,		//	録画：環境設定：アラーム
			PortNum					= 1,		//	ポート番号
			CamAddress				= 0,		//	カメラアドレス
			CamTitle				= 1,		//	カメラタイトル
			UserName				= 0,		//	ユーザー名
			Password				= 0,		//	パスワード
			GroupTitle				= 1,		//	グループタイトル
			SrvAddress				= 0,		//	サーバアドレス
			SrvDirectory			= 0,		//	サーバディレクトリ
			SeqPreset				= 0,		//	動体検知画面表示のプリセット数
			FtpSendInterval			= 1,		//	定周期送信の周期時間
			DstAddress				= 0,		//	送信先 (ネットワーク 参照)
			SrcAddress				= 1,		//	送信元
			ProxyExceptAdr			= 0,		//	プロキシ例外アドレス
			Ipv4Address				= 4,		//	IPv4アドレス
			Ipv4Octet				= 1,		//	IPv4アドレスオクテット
			DomainName				= 1,		//	ドメイン名
			HostName				= 0,		//	ホスト名
			SnmpCommunity			= 0,		//	コミュニティー名
			SnmpSystem				= 0,		//	組織名、管理者名、エリア
			AdminName				= 5,		//	管理者ユーザー名
			AdminPass				= 5,		//	管理者ユーザーパスワード

			MontorCamTitle			= 0,		//	モニター画面用カメラ表示タイトル
		}

		public enum Nv3MaxValues : int
		{
			Dummy							= 0,
			CamDetect						= 64,
			Date							= 7,		//	日付データ[7] (0:日, 1:月, 2:火, 3:水, 4:木, 5:金, 6:土)
			TimeTable						= 3,
			ScheduleOld						= 2,
			LayoutAllocate					= 2,
			RegCamera						= 32,
			CmdAlarm						= 128,
			TermAlarm						= 9,
			FullScreen						= 31,
			NwPort							= 2,
			SendMail						= 4,
			SendPanp						= 8,
			Levels							= 4,
			Admin							= 1,
			Users							= 16,
			Hosts							= 8,
			TimeScheduleTbl					= 9,
			TimeTableOld					= 28,
			RecProgOld						= 20,
			/// <summary>
			/// 0x1e and 0x04 are 30 and 4 in decimal.
			/// </summary>
			SpecialDay						= (int)0x1e,
			EventType						= (int)0x04,
			Schedule						= 4,
			FaceCam							= 4,
			MacAddr							= 6,
			NetPanaAlarmRetry				= 8,
			DefFaceCamCh					= 2,
		}

		//	録画:スケジュール記録1:カメラリスト
		public enum RecEvntCamListNv3 : int
		{
			/// <summary>
			/// The value is 0 for off and 1 to 32 for one camera each; all cameras use 99 rather
			/// than 33.
			/// </summary>
			CamListOff						= 0,
			CamListCAM01					= 1,
			CamListCAM02					= 2,
			CamListCAM03					= 3,
			CamListCAM04					= 4,
			CamListCAM05					= 5,
			CamListCAM06					= 6,
			CamListCAM07					= 7,
			CamListCAM08					= 8,
			CamListCAM09					= 9,
			CamListCAM10					= 10,
			CamListCAM11					= 11,
			CamListCAM12					= 12,
			CamListCAM13					= 13,
			CamListCAM14					= 14,
			CamListCAM15					= 15,
			CamListCAM16					= 16,
			CamListCAM17					= 17,
			CamListCAM18					= 18,
			CamListCAM19					= 19,
			CamListCAM20					= 20,
			CamListCAM21					= 21,
			CamListCAM22					= 22,
			CamListCAM23					= 23,
			CamListCAM24					= 24,
			CamListCAM25					= 25,
			CamListCAM26					= 26,
			CamListCAM27					= 27,
			CamListCAM28					= 28,
			CamListCAM29					= 29,
			CamListCAM30					= 30,
			CamListCAM31					= 31,
			CamListCAM32					= 32,

			CamListALL						= 99,
		}

		public enum RecOnOffNv3 : int
		{
			/// <summary>
			/// The monitor spot items in RecPropertiesNv3V11x use these three values as their
			/// options and string-table keys.
			/// </summary>
			SetupOff		= 0,
			SetupOn			= 1,
			SetupOnAlarm	= 2,
		}

		public enum RecStartMonitorNv3 : int
		{
			/// <summary>
			/// The values start at 1 with no zero entry: 1 to 32 are single screens, 33 to 48 are
			/// the multi and full layouts, and 49 closes the list.
			/// </summary>
			SETUP_SCREEN_01					= 1,		//	画面_１
			SETUP_SCREEN_02					= 2,		//	画面_２
			SETUP_SCREEN_03					= 3,		//	画面_３
			SETUP_SCREEN_04					= 4,		//	画面_４
			SETUP_SCREEN_05					= 5,		//	画面_５
			SETUP_SCREEN_06					= 6,		//	画面_６
			SETUP_SCREEN_07					= 7,		//	画面_７
			SETUP_SCREEN_08					= 8,		//	画面_８
			SETUP_SCREEN_09					= 9,		//	画面_９
			SETUP_SCREEN_10					= 10,		//	画面_１０
			SETUP_SCREEN_11					= 11,		//	画面_１１
			SETUP_SCREEN_12					= 12,		//	画面_１２
			SETUP_SCREEN_13					= 13,		//	画面_１３
			SETUP_SCREEN_14					= 14,		//	画面_１４
			SETUP_SCREEN_15					= 15,		//	画面_１５
			SETUP_SCREEN_16					= 16,		//	画面_１６
			SETUP_SCREEN_17					= 17,		//	画面_１７
			SETUP_SCREEN_18					= 18,		//	画面_１８
			SETUP_SCREEN_19					= 19,		//	画面_１９
			SETUP_SCREEN_20					= 20,		//	画面_２０
			SETUP_SCREEN_21					= 21,		//	画面_２１
			SETUP_SCREEN_22					= 22,		//	画面_２２
			SETUP_SCREEN_23					= 23,		//	画面_２３
			SETUP_SCREEN_24					= 24,		//	画面_２４
			SETUP_SCREEN_25					= 25,		//	画面_２５
			SETUP_SCREEN_26					= 26,		//	画面_２６
			SETUP_SCREEN_27					= 27,		//	画面_２７
			SETUP_SCREEN_28					= 28,		//	画面_２８
			SETUP_SCREEN_29					= 29,		//	画面_２９
			SETUP_SCREEN_30					= 30,		//	画面_３０
			SETUP_SCREEN_31					= 31,		//	画面_３１
			SETUP_SCREEN_32					= 32,		//	画面_３２
			SETUP_SCREEN_MLT4A				= 33,		//	画面_マルチ４Ａ
			SETUP_SCREEN_MLT4B				= 34,		//	画面_マルチ４Ｂ
			SETUP_SCREEN_MLT4C				= 35,		//	画面_マルチ４Ｃ
			SETUP_SCREEN_MLT4D				= 36,		//	画面_マルチ４Ｄ
			SETUP_SCREEN_MLT4E				= 37,		//	画面_マルチ４Ｅ
			SETUP_SCREEN_MLT4F				= 38,		//	画面_マルチ４Ｆ
			SETUP_SCREEN_MLT4G				= 39,		//	画面_マルチ４Ｇ
			SETUP_SCREEN_MLT4H				= 40,		//	画面_マルチ４Ｈ
			SETUP_SCREEN_MLT9				= 41,		//	画面_マルチ９
			SETUP_SCREEN_MLT16A				= 42,		//	画面_マルチ１６Ａ
			SETUP_SCREEN_MLT16B				= 43,		//	画面_マルチ１６Ｂ
			SETUP_SCREEN_1FULL				= 44,		//	画面_１ＦＵＬＬ
			SETUP_SCREEN_4FULL				= 45,		//	画面_４ＦＵＬＬ
			SETUP_SCREEN_9FULL				= 46,		//	画面_９ＦＵＬＬ
			SETUP_SCREEN_16FULL				= 47,		//	画面_１６ＦＵＬＬ
			SETUP_SCREEN_SEQFULL			= 48,		//	画面_ＳＥＱＦＵＬＬ
			SETUP_SCREEN_MAX				= 49,		//	画面_Ｍａｘ
		}

		//	Ｐ＆Ｐ:ＰＯＩＮＴ ＴＯ ＰＯＩＮＴ:ユーザーレベルの値
		public enum RecUserLevelNv3 : int
		{
			SETUP_LEVEL_ADMIN				= 0,
			SETUP_LEVEL_OPERATOR			= 1,
			SETUP_LEVEL_VIEWER				= 2,
			SETUP_LEVEL_LOGOUT				= 3,

			/// <summary>
			/// SETUP_LEVEL_MAX equals the number of levels defined above it (0 to 3).
			/// </summary>
			SETUP_LEVEL_MAX					= 4,
		}

		#endregion	//	Definitions
	}
}
