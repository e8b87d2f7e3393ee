/*
 * Defines the length limits, count limits and ID enums used by the property tables, and validates
 * SSL port input. ChkValNWNwSecurityPcSslPortNx4 builds its exclusion list from fixed ports plus
 * values already stored in the document, and hands the list to ChkPortNum. The
 * RecPropertiesNx2V10x subclass fixes the camera count at 32 and keeps one byte of GOP data per
 * index in a 192-byte array. Each of its Create*Table overrides first calls base and then adds or
 * replaces entries keyed by FnNo in m_tblStrings, m_fSetValue, m_fGetValue and m_fGetOption, which
 * are the only paths to the GOP getter, setter, option list and display strings.
 */
using System;
using System.Collections;
using System.Windows.Forms;


namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	#region RecordingPropertiesNx4
	public partial class RecordingPropertiesNx4 : RecordingPropertiesNv3
	{
        #region Enums
        //列挙型の最大長
        public enum MaxLen
        {
            /// <summary>
            /// Maximum lengths per input item. MinLen below gives the matching lower bounds, and
            /// the two are paired by member name, not by numeric value.
            /// </summary>
            Dummy = 0,
            /// <summary>
            /// MinLen also sets this to 5, so the item must be exactly 5 characters long.
            /// </summary>
            AutoLockPass = 5,
            AlmPreset = 3, //カラム型の最大桁数
            PortNum = 5, //カラム型の最大桁数
            CamAddress = 255, //カラム型の最大桁数
            CamTitle = 16, //カラム型の最大桁数
            UserName = 32, //カラム型の最大桁数
            Password = 32, //カラム型の最大桁数
            GroupTitle = 16, //カラム型の最大桁数
            SrvAddress = 255, //カラム型の最大桁数
            SrvDirectory = 255, //カラム型の最大桁数
            SeqPreset = 3, //カラム型の最大桁数
            FtpSendInterval = 4, //カラム型の最大桁数
            DstAddress = 255, //カラム型の最大桁数
            SrcAddress = 127, //カラム型の最大桁数
            ProxyExceptAdr = 128, //カラム型の最大桁数
            /// <summary>
            /// Counts parts rather than characters: four octets, each up to Ipv4Octet (3) digits.
            /// MinLen requires all 4 octets and at least 1 digit in each.
            /// </summary>
            Ipv4Address = 4, //IP anddress maxsize
            Ipv4Octet = 3, //IP anddress singlemaxsize
            DomainName = 255, //カラム型の最大桁数
            HostName = 250, //カラム型の最大桁数
            SnmpCommunity = 32, //カラム型の最大桁数
            SnmpSystem = 255, //カラム型の最大桁数
            AdminName = 32, //カラム型の最大桁数
            AdminPass = 32, //カラム型の最大桁数
            /// <summary>
            /// MaxLen has this member but MinLen has none with the same name.
            /// </summary>
            StaticRootLen = 4, //カラム型の最大桁数
            HostAddress = 15, //カラム型の最大桁数(ユニキャストアドレスのみ対応）
            MontorCamTitle = 16, //監視画面カメラタイトル、カラム型の最大桁数
            MontorGrpTitle = 16, //監視画面グループタイトル、カラム型の最大桁数
            EncryptPass	   = 16,
        }
        //列挙型の最小長
        public enum MinLen
        {
            /// <summary>
            /// Every value is set explicitly. A minimum of 0 lets the item be left empty, while a
            /// minimum of 1 makes it required.
            /// </summary>
            AutoLockPass = 5,
            AlmPreset =  0, //カラム型の最小桁数
            PortNum = 1, //カラム型の最小桁数
            CamAddress = 0, //カラム型の最小桁数
            CamTitle = 1, //カラム型の最小桁数
            UserName = 0, //カラム型の最小桁数
            Password = 0, //カラム型の最小桁数
            GroupTitle = 1, //カラム型の最小桁数
            SrvAddress = 0, //カラム型の最小桁数
            SrvDirectory = 0, //カラム型の最小桁数
            SeqPreset = 0, //カラム型の最小桁数
            FtpSendInterval = 1, //カラム型の最小桁数
            DstAddress = 0, //カラム型の最小桁数
            SrcAddress = 1, //カラム型の最小桁数
            ProxyExceptAdr = 0, //カラム型の最小桁数
            Ipv4Address = 4, //IP anddress maxsize
            Ipv4Octet = 1, //IP anddress singlemaxsize
            DomainName = 1, //カラム型の最小桁数
            HostName = 0, //カラム型の最小桁数
            SnmpCommunity = 0, //カラム型の最小桁数
            SnmpSystem = 0, //カラム型の最小桁数
            AdminName = 1, //カラム型の最小桁数
            /// <summary>
            /// Together with MaxLen.AdminPass this allows 8 to 32 characters.
            /// </summary>
            AdminPass = 8, //カラム型の最小桁数
            HostAddress = 1, //カラム型の最小桁数(ユニキャストアドレスのみ対応（IPv6未対応))
            MontorCamTitle = 0, //監視画面カメラタイトル、カラム型の最小桁数
            MontorGrpTitle = 0, //監視画面グループタイトル、カラム型の最小桁数
            EncryptPass = 0,
        }

		#region NX4で変更した最大値
		/// <summary>
		/// Upper limits and table sizes for NX4. Nx2MaxValues in the subclass matches this except
		/// for RegCamera (32 against 128) and TermAlarm (9 against 32).
		/// </summary>
		public enum Nx4MaxValues
		{
			Dummy = 0,
			CamDetect = 192,      //変更
			Date = 7,       //変更
			TimeTable = 6,      //変更
			LayoutAllocate = 2,       //変更
			RegCamera = 128,      //変更
			CmdAlarm = 128,      //変更
			TermAlarm = 32,      //変更
			FullScreen = 40,      //変更
			NwPort = 3,      //変更
			SendMail = 4,      //変更
			SendPanp = 8,      //変更
			Levels = 4,
			Admin = 1,
			Users = 32,       //変更
			Hosts = 32,      //変更
			/// <summary>
			/// A size of 9 gives valid table indices 0 to 8.
			/// </summary>
			TimeScheduleTbl = 9,      //9に変更（0-8）
			SpecialDay = 30,       //変更
			EventType = 4,      //変更
			Schedule = 16,      //変更
			FaceCam = 4,      //変更
			MacAddr = 6,
			NetPanaAlarmRetry = 8,      //変更
			DefFaceCamCh = 2,      //変更
			CamGroup = 8,      //変更
			CamSummerTime = 2,	// VaSummerTimeOnly対応
			CamAudioHold = 64,   // 多言語対応対応
		}
		#endregion

        #region NX4拡張 起動監視画面の状態
        //NX4拡張 起動監視画面の状態
        public enum RecStartMonitorNx4		//列挙型の名前空間は重複しない
        {
		/////////////SETUP_SCREEN///////////////////
			SETUP_SCREEN_001=1			,
			/// <summary>
			/// The values are positional after SETUP_SCREEN_001 = 1, so SETUP_SCREEN_nnn equals nnn
			/// up to 128. No member has the value 0.
			/// </summary>
			SETUP_SCREEN_002		,
			SETUP_SCREEN_003		,
			SETUP_SCREEN_004		,
			SETUP_SCREEN_005		,
			SETUP_SCREEN_006		,
			SETUP_SCREEN_007		,
			SETUP_SCREEN_008		,
			SETUP_SCREEN_009		,
			SETUP_SCREEN_010		,
			SETUP_SCREEN_011		,
			SETUP_SCREEN_012		,
			SETUP_SCREEN_013		,
			SETUP_SCREEN_014		,
			SETUP_SCREEN_015		,
			SETUP_SCREEN_016		,
			SETUP_SCREEN_017		,
			SETUP_SCREEN_018		,
			SETUP_SCREEN_019		,
			SETUP_SCREEN_020		,
			SETUP_SCREEN_021		,
			SETUP_SCREEN_022		,
			SETUP_SCREEN_023		,
			SETUP_SCREEN_024		,
			SETUP_SCREEN_025		,
			SETUP_SCREEN_026		,
			SETUP_SCREEN_027		,
			SETUP_SCREEN_028		,
			SETUP_SCREEN_029		,
			SETUP_SCREEN_030		,
			SETUP_SCREEN_031		,
			SETUP_SCREEN_032		 ,
			SETUP_SCREEN_033			,
			SETUP_SCREEN_034			,
			SETUP_SCREEN_035			,
			SETUP_SCREEN_036			,
			SETUP_SCREEN_037			,
			SETUP_SCREEN_038			,
			SETUP_SCREEN_039			,
			SETUP_SCREEN_040			,
			SETUP_SCREEN_041			,
			SETUP_SCREEN_042			,
			SETUP_SCREEN_043			,
			SETUP_SCREEN_044			,
			SETUP_SCREEN_045			,
			SETUP_SCREEN_046			,
			SETUP_SCREEN_047			,
			SETUP_SCREEN_048			,
			SETUP_SCREEN_049			,
			SETUP_SCREEN_050			,
			SETUP_SCREEN_051			,
			SETUP_SCREEN_052			,
			SETUP_SCREEN_053			,
			SETUP_SCREEN_054			,
			SETUP_SCREEN_055			,
			SETUP_SCREEN_056			,
			SETUP_SCREEN_057			,
			SETUP_SCREEN_058			,
			SETUP_SCREEN_059			,
			SETUP_SCREEN_060			,
			SETUP_SCREEN_061			,
			SETUP_SCREEN_062			,
			SETUP_SCREEN_063			,
			SETUP_SCREEN_064			,
			SETUP_SCREEN_065			,
			SETUP_SCREEN_066			,
			SETUP_SCREEN_067			,
			SETUP_SCREEN_068			,
			SETUP_SCREEN_069			,
			SETUP_SCREEN_070			,
			SETUP_SCREEN_071			,
			SETUP_SCREEN_072			,
			SETUP_SCREEN_073			,
			SETUP_SCREEN_074			,
			SETUP_SCREEN_075			,
			SETUP_SCREEN_076			,
			SETUP_SCREEN_077			,
			SETUP_SCREEN_078			,
			SETUP_SCREEN_079			,
			SETUP_SCREEN_080			,
			SETUP_SCREEN_081			,
			SETUP_SCREEN_082			,
			SETUP_SCREEN_083			,
			SETUP_SCREEN_084			,
			SETUP_SCREEN_085			,
			SETUP_SCREEN_086			,
			SETUP_SCREEN_087			,
			SETUP_SCREEN_088			,
			SETUP_SCREEN_089			,
			SETUP_SCREEN_090			,
			SETUP_SCREEN_091			,
			SETUP_SCREEN_092			,
			SETUP_SCREEN_093			,
			SETUP_SCREEN_094			,
			SETUP_SCREEN_095			,
			SETUP_SCREEN_096			,
			SETUP_SCREEN_097			,
			SETUP_SCREEN_098			,
			SETUP_SCREEN_099			,
			SETUP_SCREEN_100			,
			SETUP_SCREEN_101			,
			SETUP_SCREEN_102			,
			SETUP_SCREEN_103			,
			SETUP_SCREEN_104			,
			SETUP_SCREEN_105			,
			SETUP_SCREEN_106			,
			SETUP_SCREEN_107			,
			SETUP_SCREEN_108			,
			SETUP_SCREEN_109			,
			SETUP_SCREEN_110			,
			SETUP_SCREEN_111			,
			SETUP_SCREEN_112			,
			SETUP_SCREEN_113			,
			SETUP_SCREEN_114			,
			SETUP_SCREEN_115			,
			SETUP_SCREEN_116			,
			SETUP_SCREEN_117			,
			SETUP_SCREEN_118			,
			SETUP_SCREEN_119			,
			SETUP_SCREEN_120			,
			SETUP_SCREEN_121			,
			SETUP_SCREEN_122			,
			SETUP_SCREEN_123			,
			SETUP_SCREEN_124			,
			SETUP_SCREEN_125			,
			SETUP_SCREEN_126			,
			SETUP_SCREEN_127			,
			SETUP_SCREEN_128			,
			/// <summary>
			/// The 32 MLT4 entries take values 129 to 160.
			/// </summary>
			SETUP_SCREEN_MLT4_01		,
			SETUP_SCREEN_MLT4_02		,
			SETUP_SCREEN_MLT4_03		,
			SETUP_SCREEN_MLT4_04		,
			SETUP_SCREEN_MLT4_05		,
			SETUP_SCREEN_MLT4_06		,
			SETUP_SCREEN_MLT4_07		,
			SETUP_SCREEN_MLT4_08		,
			SETUP_SCREEN_MLT4_09		,
			SETUP_SCREEN_MLT4_10		,
			SETUP_SCREEN_MLT4_11		,
			SETUP_SCREEN_MLT4_12		,
			SETUP_SCREEN_MLT4_13		,
			SETUP_SCREEN_MLT4_14		,
			SETUP_SCREEN_MLT4_15		,
			SETUP_SCREEN_MLT4_16		,
			SETUP_SCREEN_MLT4_17		,
			SETUP_SCREEN_MLT4_18		,
			SETUP_SCREEN_MLT4_19		,
			SETUP_SCREEN_MLT4_20		,
			SETUP_SCREEN_MLT4_21		,
			SETUP_SCREEN_MLT4_22		,
			SETUP_SCREEN_MLT4_23		,
			SETUP_SCREEN_MLT4_24		,
			SETUP_SCREEN_MLT4_25		,
			SETUP_SCREEN_MLT4_26		,
			SETUP_SCREEN_MLT4_27		,
			SETUP_SCREEN_MLT4_28		,
			SETUP_SCREEN_MLT4_29		,
			SETUP_SCREEN_MLT4_30		,
			SETUP_SCREEN_MLT4_31		,
			SETUP_SCREEN_MLT4_32		,
			/// <summary>
			/// The 15 MLT9 entries take values 161 to 175.
			/// </summary>
			SETUP_SCREEN_MLT9_01		,
			SETUP_SCREEN_MLT9_02		,
			SETUP_SCREEN_MLT9_03		,
			SETUP_SCREEN_MLT9_04		,
			SETUP_SCREEN_MLT9_05		,
			SETUP_SCREEN_MLT9_06		,
			SETUP_SCREEN_MLT9_07		,
			SETUP_SCREEN_MLT9_08		,
			SETUP_SCREEN_MLT9_09		,
			SETUP_SCREEN_MLT9_10		,
			SETUP_SCREEN_MLT9_11		,
			SETUP_SCREEN_MLT9_12		,
			SETUP_SCREEN_MLT9_13		,
			SETUP_SCREEN_MLT9_14		,
			SETUP_SCREEN_MLT9_15		,
			/// <summary>
			/// The 8 MLT16 entries take values 176 to 183.
			/// </summary>
			SETUP_SCREEN_MLT16_01		,
			SETUP_SCREEN_MLT16_02		,
			SETUP_SCREEN_MLT16_03		,
			SETUP_SCREEN_MLT16_04		,
			SETUP_SCREEN_MLT16_05		,
			SETUP_SCREEN_MLT16_06		,
			SETUP_SCREEN_MLT16_07		,
			SETUP_SCREEN_MLT16_08		,
			
			/// <summary>
			/// The FULL entries start at 184, so 1FULL = 184 and SEQFULL = 190.
			/// </summary>
			SETUP_SCREEN_1FULL		,
			SETUP_SCREEN_4FULL		,
			SETUP_SCREEN_9FULL		,
			SETUP_SCREEN_16FULL		,
			SETUP_SCREEN_32FULL		,
			SETUP_SCREEN_64FULL		,
			SETUP_SCREEN_SEQFULL	,
			/// <summary>
			/// SETUP_SCREEN_24FULL comes after SEQFULL and is 191. Adding a member anywhere above
			/// this point would renumber every later value, including this one.
			/// </summary>
			SETUP_SCREEN_24FULL		,  //NX4拡張 起動監視画面の状態
			/// <summary>
			/// Equals 192, one more than the last real screen, so it can serve as an exclusive
			/// upper bound.
			/// </summary>
			SETUP_SCREEN_MAX
        }
        #endregion

        #region NX4拡張 アラーム監視 タブ移動対象カメラ
        //NX4拡張 アラーム監視 タブ移動対象カメラ
        public enum RecEvntCamListNx4		//列挙型の名前空間は重複しない
        {
            /// <summary>
            /// CamListOff is 0, and CamListCAMnn equals nn for cameras 1 to 128.
            /// </summary>
            CamListOff,
            CamListCAM01,
            CamListCAM02,
            CamListCAM03,
            CamListCAM04,
            CamListCAM05,
            CamListCAM06,
            CamListCAM07,
            CamListCAM08,
            CamListCAM09,
            CamListCAM10,
            CamListCAM11,
            CamListCAM12,
            CamListCAM13,
            CamListCAM14,
            CamListCAM15,
            CamListCAM16,
            CamListCAM17,
            CamListCAM18,
            CamListCAM19,
            CamListCAM20,
            CamListCAM21,
            CamListCAM22,
            CamListCAM23,
            CamListCAM24,
            CamListCAM25,
            CamListCAM26,
            CamListCAM27,
            CamListCAM28,
            CamListCAM29,
            CamListCAM30,
            CamListCAM31,
            CamListCAM32,
            CamListCAM33,
            CamListCAM34,
            CamListCAM35,
            CamListCAM36,
            CamListCAM37,
            CamListCAM38,
            CamListCAM39,
            CamListCAM40,
            CamListCAM41,
            CamListCAM42,
            CamListCAM43,
            CamListCAM44,
            CamListCAM45,
            CamListCAM46,
            CamListCAM47,
            CamListCAM48,
            CamListCAM49,
            CamListCAM50,
            CamListCAM51,
            CamListCAM52,
            CamListCAM53,
            CamListCAM54,
            CamListCAM55,
            CamListCAM56,
            CamListCAM57,
            CamListCAM58,
            CamListCAM59,
            CamListCAM60,
            CamListCAM61,
            CamListCAM62,
            CamListCAM63,
            CamListCAM64,
            CamListCAM65,
            CamListCAM66,
            CamListCAM67,
            CamListCAM68,
            CamListCAM69,
            CamListCAM70,
            CamListCAM71,
            CamListCAM72,
            CamListCAM73,
            CamListCAM74,
            CamListCAM75,
            CamListCAM76,
            CamListCAM77,
            CamListCAM78,
            CamListCAM79,
            CamListCAM80,
            CamListCAM81,
            CamListCAM82,
            CamListCAM83,
            CamListCAM84,
            CamListCAM85,
            CamListCAM86,
            CamListCAM87,
            CamListCAM88,
            CamListCAM89,
            CamListCAM90,
            CamListCAM91,
            CamListCAM92,
            CamListCAM93,
            CamListCAM94,
            CamListCAM95,
            CamListCAM96,
            CamListCAM97,
            CamListCAM98,
            CamListCAM99,
            CamListCAM100,
            CamListCAM101,
            CamListCAM102,
            CamListCAM103,
            CamListCAM104,
            CamListCAM105,
            CamListCAM106,
            CamListCAM107,
            CamListCAM108,
            CamListCAM109,
            CamListCAM110,
            CamListCAM111,
            CamListCAM112,
            CamListCAM113,
            CamListCAM114,
            CamListCAM115,
            CamListCAM116,
            CamListCAM117,
            CamListCAM118,
            CamListCAM119,
            CamListCAM120,
            CamListCAM121,
            CamListCAM122,
            CamListCAM123,
            CamListCAM124,
            CamListCAM125,
            CamListCAM126,
            CamListCAM127,
            CamListCAM128,
            /// <summary>
            /// Set explicitly to 255, so values 129 to 254 have no member.
            /// </summary>
            CamListALL = 255
        }
        #endregion
		#endregion

        #region NX4 ネットワーク環境設定/PC間 通信SSLポート番号
        /// <summary>
        /// Builds a list of port numbers the SSL port may not take. The list holds 26 fixed ports,
        /// the stored NW_SEQ, NW_TRM_ALM_2 and NW_TRM_ALM values, and the NW_CAM_ADDRESS value for
        /// each camera index below m_bCamMaxNumber. The method returns whatever status ChkPortNum
        /// gives for value against that list. Example: with m_bCamMaxNumber = 32, as the subclass
        /// sets it, the list has 26 + 3 + 32 = 61 entries.
        /// </summary>
        protected virtual int ChkValNWNwSecurityPcSslPortNx4(string value)
		{
			// These are the fixed excluded ports. Entries added at run time go after them.
			int[] exception = new int[]
			{
				20					,
				21					,
				23					,
				25					,
				42					,
				53					,
				67					,
				68					,
				69					,

				79					,
				80					,
				105					,
				110					,
				123					,
				161					,
				162					,

				546					,
				547					,
				995					,

				10001				,
				10002				,
				10003				,
				10004				,
				10005				,
				10006				,
				10007

			};

			// The ArrayList starts with the 26 fixed ports, each boxed as an int, and grows as
			// stored values are added.
			ArrayList brothers = new ArrayList(exception);
			// propTrmAlm is reused for two different reads. This works because each Add stores a
			// boxed copy of the value at that moment.
			int camMax, propTrmAlm = 0;
            int propTrmAlm2 = 0;    //TermAlarm2

			// カメラ間接続 (PC-PC)
			GetValue(FnNo.NW_SEQ, ref propTrmAlm);
			// Boxing copies the NW_SEQ value, so overwriting propTrmAlm below does not change this
			// entry.
			brothers.Add(propTrmAlm);

			// 録画条件
            GetValue(FnNo.NW_TRM_ALM_2, ref propTrmAlm2);
            brothers.Add(propTrmAlm2);
			// 録画条件
			GetValue(FnNo.NW_TRM_ALM, ref propTrmAlm);
			brothers.Add(propTrmAlm);
			//他の管理サーバ
			for (camMax = 0; camMax < m_bCamMaxNumber; camMax++)
			{
				// Reset to 0 on each pass so a value from the previous camera index cannot be
				// added again for this one.
				int ipadd = 0;
                GetValue(FnNo.NW_CAM_ADDRESS, camMax, ref ipadd);
				brothers.Add(ipadd);
			}

			// The list is copied into an int array because ChkPortNum takes int[]. Each element is
			// unboxed back to int.
			int[] excChk = new int[brothers.Count];
			int count = 0;	// 引くカウンタ
			// This guard skips the copy loop when the list is empty. In practice the list always
			// holds at least the 26 fixed ports plus three stored values.
			if (count < brothers.Count)
			{
				do
				{
					// The unboxing cast needs each element to be a boxed int, and every Add in
					// this method supplies one.
					excChk[count] = (int)brothers[count];
					count++;
				} while (count < brothers.Count);
			}
			// The FnNo key tells ChkPortNum which item is being checked. Its status is returned
			// unchanged.
			return this.ChkPortNum(FnNo.NW_SEC_PC_SSL_PORT, excChk, value);
		}
		#endregion

		#region NX4拡張 NW NWカメラ設定 /SSL用 ポート番号
		/// <summary>
		/// The exclusion list is empty, so only ChkPortNum's own rules apply. The FnNo passed is
		/// CAM_FTP_PORTNO.
		/// </summary>
		protected virtual int ChkValNWCamSetSecuritySslPortNx4(string value)
		{
			int[] exception = new int[]
			{

			};     //省略

			return this.ChkPortNum(FnNo.CAM_FTP_PORTNO, exception, value);
		}
		#endregion
	}
	#endregion

    #region RecPropertiesNx2V10x
    /// <summary>
    /// RecProperties class for NX2V2.20 and higher
    /// </summary>
    public class RecPropertiesNx2V10x : RecordingPropertiesNx4
    {
        #region Enums
        //列挙型の最大長by Nx2専用
        public enum Nx2MaxValues
        {
            /// <summary>
            /// RegCamera (32) matches the m_bCamMaxNumber the constructor sets. TermAlarm is 9
            /// here, where Nx4MaxValues has 32.
            /// </summary>
            Dummy = 0,
            CamDetect = 192,      //変更
            Date = 7,       //変更
            TimeTable = 6,      //変更
            LayoutAllocate = 2,       //変更
            RegCamera = 32,      //変更
            CmdAlarm = 128,      //変更
            TermAlarm = 9,      //変更
            FullScreen = 40,      //変更
            NwPort = 3,      //変更
            SendMail = 4,      //変更
            SendPanp = 8,      //変更
            Levels = 4,
            Admin = 1,
            Users = 32,       //変更
            Hosts = 32,      //変更
            TimeScheduleTbl = 9,      //変更
            SpecialDay = 30,       //変更
            EventType = 4,      //変更
            Schedule = 16,      //変更
            FaceCam = 4,      //変更
            MacAddr = 6,
            NetPanaAlarmRetry = 8,      //変更
            DefFaceCamCh = 2,      //変更
            CamGroup = 8,      //変更
            CamSummerTime = 2,	// VaSummerTimeOnly対応
            CamAudioHold = 64,   // 多言語対応対応
        }
        #endregion

        #region Defines
        /// <summary>
        /// Holds one byte per index for FnNo.N2CAM_GOP. The constructor allocates 192 bytes, the
        /// same number as CamDetect. Valid indices are 0 to 191.
        /// </summary>
        protected byte[] m_bSmartCodeGop = null;
        #endregion
        #region Functions

        #region コンストラクタ
        public RecPropertiesNx2V10x()
        {
            // This value bounds the camera loop in the SSL port check, so 32 camera addresses go
            // into its exclusion list.
            m_bCamMaxNumber = 32;
            // The GOP array is allocated here, and the getter and setter below use it without a
            // null check.
            m_bSmartCodeGop = new byte[192];
        }
        #endregion

        #region 文字列取得用hashの生成
        /// <summary>
        /// 文字列取得用hashの生成
        /// </summary>
        protected override void CreateGetStringTable()
        {
            // Base is called first, so the indexer assignments below replace any strings base
            // stored under the same keys.
            base.CreateGetStringTable();

            // Maps the common false and true keys to display words. This single table instance is
            // shared by three FnNo keys, so a change through one key shows up under all three.
            Hashtable validity = new Hashtable();
            validity.Add(Bus.AdminConsole.AcCommon.Word.WD_DOC_CMN_FALSE, m_wordCtrl.GetWord(Bus.AdminConsole.AcCommon.Word.Id.DOC_NW_DEV_DHCP_INVALID));
            validity.Add(Bus.AdminConsole.AcCommon.Word.WD_DOC_CMN_TRUE, m_wordCtrl.GetWord(Bus.AdminConsole.AcCommon.Word.Id.DOC_NW_DEV_DHCP_ENABLE));
            m_tblStrings[FnNo.ALMOUT_EVRECORDING] = validity;          //RecProuperties/Alarm
            m_tblStrings[FnNo.EVRECORDING] = validity;   // VMD到着連動ビデオ記録
            m_tblStrings[FnNo.CMD_EVRECORDING] = validity;           //RecProuperties/Alarm

            // The keys 0 and 1 match the values returned by GetOptRECEvtSmartCodeGopNx4, so each
            // option has a display string.
            Hashtable gop = new Hashtable(); //疑似 SmartCode GOP

            gop.Add(0, m_wordCtrl.GetWord(Bus.AdminConsole.AcCommon.Word.Id.DOC_NW_FUNCTIONAL_INVALID));
            gop.Add(1, m_wordCtrl.GetWord(Bus.AdminConsole.AcCommon.Word.Id.DOC_SUBNETMASK_ALL));
            // Add throws ArgumentException if the key already exists, so N2CAM_GOP must not
            // already be in m_tblStrings when this runs.
            m_tblStrings.Add(FnNo.N2CAM_GOP, gop);
        }
        #endregion

        #region 値設定用の関数hashの生成
        /// <summary>
        /// 値設定用の関数hashの生成
        /// </summary>
        protected override void CreateSetValueTable()
        {
            base.CreateSetValueTable();
            // Registers the GOP setter under N2CAM_GOP. Add throws if this key is already
            // registered.
            m_fSetValue.Add(FnNo.N2CAM_GOP, new SetValInt_Idx(this.SetValRECEvtSmartCodeGopNx4));
        }
        #endregion

        #region 値取得用の関数hashの生成
        /// <summary>
        /// 値取得用の関数hashの生成
        /// </summary>
        protected override void CreateGetValueTable()
        {
            base.CreateGetValueTable();
            // Registers the GOP getter under N2CAM_GOP, the same key as the setter, so both read
            // and write m_bSmartCodeGop.
            m_fGetValue.Add(FnNo.N2CAM_GOP, new GetValInt_Idx(this.GetValRECEvtSmartCodeGopNx4));
        }
        #endregion

        #region オプション取得用hashの生成
        /// <summary>
        /// オプション取得用hashの生成
        /// </summary>
        protected override void CreateGetOptionTable()
        {
            // Base is called first so that the three indexer assignments below replace base's
            // option functions for those keys.
            base.CreateGetOptionTable();

            // All three recording keys get the same {0, 1} option list, which matches the two keys
            // of the shared validity string table.
            m_fGetOption[FnNo.ALMOUT_EVRECORDING] = new GetOptNone(this.GetOptRECEvtTrmAlmAlmNoAlmOutNx2);  //RecProuperties/Alarm
            m_fGetOption[FnNo.EVRECORDING] = new GetOptNone(this.GetOptRECEvtTrmAlmAlmNoAlmOutNx2);  //RecProuperties/Alarm
            m_fGetOption[FnNo.CMD_EVRECORDING] = new GetOptNone(this.GetOptRECEvtTrmAlmAlmNoAlmOutNx2);  //RecProuperties/Alarm
            // Add throws if an option function is already registered for N2CAM_GOP.
            m_fGetOption.Add(FnNo.N2CAM_GOP, new GetOptNone(this.GetOptRECEvtSmartCodeGopNx4));
        }
        #endregion

        #region 入力チェック関数hashの生成
        /// <summary>
        /// 入力チェック関数hashの生成
        /// </summary>
        protected override void CreateCheckValueTable()
        {
            // Adds no entries, so input checks come only from the table base builds.
            base.CreateCheckValueTable();  //ここでBaseの定義を含めています。
        }
        #endregion

        #region グループプロパティ取得用hashの生成
        /// <summary>
        /// グループプロパティ取得用hashの生成
        /// </summary>
        protected override void CreateGetTextPropTable()
        {
            // Adds no entries of its own, so the result is exactly base's table.
            base.CreateGetTextPropTable();
        }
        #endregion

        #region 値設定に対応する関数群

        #region SmartCode GOP
        /// <summary>
        /// SmartCode GOPの設定
        /// </summary>
        protected virtual int SetValRECEvtSmartCodeGopNx4(int index, int value)
        {
			// Nothing checks the index or value. An index outside 0 to 191 throws
			// IndexOutOfRangeException. In the default unchecked context the byte cast keeps the
			// low 8 bits, so 300 is stored as 44. The method always returns AC_NORMAL.
			this.m_bSmartCodeGop[index] = (byte)value;
            return Acdef.AC_NORMAL;
        }
        #endregion

        #endregion

        #region 値取得に対応する関数群

        #region SmartCode GOP
        /// <summary>
        /// SmartCode GOPの取得
        /// </summary>
        protected virtual int GetValRECEvtSmartCodeGopNx4(int index, ref int value)
        {
            // The stored byte widens to an int from 0 to 255. An index outside 0 to 191 throws
            // IndexOutOfRangeException.
            value = this.m_bSmartCodeGop[index];
            return Acdef.AC_NORMAL;
        }
        #endregion

        #endregion

        #region オプション値取得に対応する関数群
        #region アラーム出力  TermAlarmのAlarmNo
        /// <summary>
        /// NX4、アラーム出力  TermAlarmのAlarmNo
        /// </summary>
        protected virtual int GetOptRECEvtTrmAlmAlmNoAlmOutNx2(ref int[] propOptions)
        {
            // Replaces the caller's array with a new {0, 1} array on each call, so a caller that
            // changes the result does not affect later calls.
            int[] options = { 0, 1 };
            propOptions = options;
            return Acdef.AC_NORMAL;
        }
        #endregion
		#region 外部アラーム入力  TermAlarmのAlarmNo
		/// <summary>
		/// NX4、アラーム出力  TermAlarmのAlarmNo
		/// </summary>
		protected virtual int GetOptRECEvtSiteAlmAlmNoAlmOutNx2(ref int[] propOptions)
		{
			// Returns its own new {0, 1} array on each call, the same as the other option
			// functions here.
			int[] options = { 0, 1 };
			propOptions = options;
			return Acdef.AC_NORMAL;
		}
		#endregion
		#region ネットワークコマンド アラーム  CmdAlarmのAlarmNo
		/// <summary>
		/// NX4、アラーム出力  CmdAlarmのAlarmNo
		/// </summary>
		protected virtual int GetOptRECEvtCmdAlmAlmNoAlmOutNx2(ref int[] propOptions)
		{
			// Gives the same {0, 1} list as the TermAlarm option function above.
			int[] options = { 0, 1 };
			propOptions = options;
			return Acdef.AC_NORMAL;
		}
		#endregion
        #region SmartCode GOP
        /// <summary>
        /// SmartCode GOPの値リスト
        /// </summary>
        protected virtual int GetOptRECEvtSmartCodeGopNx4(ref int[] propOptions)
        {
            // The values 0 and 1 are the keys of the GOP string table built in
            // CreateGetStringTable.
            int[] options = { 0, 1 };
            propOptions = options;
            return Acdef.AC_NORMAL;
        }
        #endregion

        #endregion

        #endregion
    }
    #endregion
}
