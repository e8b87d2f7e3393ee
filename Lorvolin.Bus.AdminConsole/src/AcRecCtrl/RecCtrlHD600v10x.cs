using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Web;
using System.IO;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;


namespace Lorvolin.Bus.AdminConsole.AcRecCtrl
{
	/// <summary>
	/// Recorder control for the HD600v10x model. Settings travel as one binary file in
	/// m_SetupFolerName. The current file is downloaded, merged with the console's settings and
	/// uploaded under a different name. The device then loads it through setup.cgi and
	/// saveload.cgi.
	/// </summary>
	public class RecCtrlHD600v10x : RecCtrlHD600
	{
		#region 変数の宣言
		protected string	m_SetupFolerName;						// Setup file directory
		protected string	m_CurSetupFileName;						// Setting file
		protected string	m_NewSetupFileName;						// Upload setting filek
		#endregion

		#region 型定義の宣言
		/// <summary>
		/// Sizes used when building request parameters.
		/// </summary>
		protected enum eSize
		{
			Dummy = 0,

			RandStrLen	= 6,										// Length of the string of random value
		}

		/// <summary>
		/// SETUPSTAT values returned by setup.cgi.
		/// </summary>
		protected enum eSetupStat
		{
			OK = 0,
			NoPermit = 1,											// Access temporarily prohibited
			LoginedAnotherUser = 2,									// Set another user.
		}

		/// <summary>
		/// Slot positions in the object array passed to ReloadSetupFile. Max gives the array
		/// length.
		/// </summary>
		protected enum eReloadParm
		{
			UID = 0,												// Acquired UID
	
			ReloadFullFlag,											// [Execution flag] of setup.cgi after loading of setting file.

			Max,													// Index maximum value
		}
		#endregion

		#region プロパティ
		public override int	ModelNo {						// Model No
			get { return (int) Ac.eRecorderType.HD600v10x; }
		}

		public string SetupFolerName {
			get { return m_SetupFolerName; }
		}

		public string CurSetupFileName {
			get { return m_CurSetupFileName; }
		}

		public string NewSetupFileName {
			get { return m_NewSetupFileName; }
		}
		#endregion

		#region コンストラクター・デストラクター
		/// <summary>
		/// Constructor
		/// </summary>
		public RecCtrlHD600v10x() : base()
		{
			bool bInit = false;
			try {
				m_SetupFolerName	= "/user/HDR/USER_DATA";
				m_CurSetupFileName	= "hd600set.bin";
				m_NewSetupFileName	= "hd600save.bin";
	
				#region m_SetXxx, m_GetXxxを初期化する
				// Convert line speed setting
				m_tblLineSpeed		= new Hashtable();
				m_tblLineSpeed.Add(0, 0);
				// The UI order is reversed in the file, so console value 1 maps to device code 6,
				// and value 4 maps to device code 3.
				m_tblLineSpeed.Add(1, 6);	// UI:DOWN-LOAD, File:DONWLOAD
				m_tblLineSpeed.Add(2, 5);	// UI:UP-DONWLOAD, File:UP-LOAD
				m_tblLineSpeed.Add(3, 4);	// UI:MIDDLE, File:MEDIUM
				m_tblLineSpeed.Add(4, 3);		// UI:LOW, File:SLOW


				// Convert date formatting setting
				m_tblDateFormat	= new Hashtable();
				m_tblDateFormat.Add(0, 0);
				m_tblDateFormat.Add(1, 3);
				m_tblDateFormat.Add(2, 4);

				// Convert time formatting setting
				m_tblTimeFormat	= new Hashtable();
				m_tblTimeFormat.Add(0, 12);
				m_tblTimeFormat.Add(1, 24);

				// Convert  time zone setting
			m_tblTimeZone	= new Hashtable();
				m_tblTimeZone.Add(0, 0);
				m_tblTimeZone.Add(1, 1);	
				m_tblTimeZone.Add(2, 2);
				m_tblTimeZone.Add(3, 3);
				m_tblTimeZone.Add(4, 4);	
				m_tblTimeZone.Add(5, 5);	
				m_tblTimeZone.Add(6, 5);
				m_tblTimeZone.Add(7, 6);
				m_tblTimeZone.Add(8, 6);
				m_tblTimeZone.Add(9, 6);
				m_tblTimeZone.Add(10, 6);
				m_tblTimeZone.Add(11, 7);
				m_tblTimeZone.Add(12, 7);
				m_tblTimeZone.Add(13, 7);
				m_tblTimeZone.Add(15, 8);
				m_tblTimeZone.Add(16, 8);
				m_tblTimeZone.Add(17, 8);
				m_tblTimeZone.Add(18, 9);
				m_tblTimeZone.Add(19, 10);
				m_tblTimeZone.Add(20, 10);
				m_tblTimeZone.Add(21, 10);
				m_tblTimeZone.Add(22, 11);
				m_tblTimeZone.Add(23, 12);
				m_tblTimeZone.Add(24, 12);
				m_tblTimeZone.Add(25, 13);
				m_tblTimeZone.Add(26, 13);
				m_tblTimeZone.Add(27, 14);
				m_tblTimeZone.Add(28, 14);
				m_tblTimeZone.Add(29, 14);
				m_tblTimeZone.Add(30, 14);
				m_tblTimeZone.Add(31, 14);
				m_tblTimeZone.Add(32, 15);
				m_tblTimeZone.Add(33, 15);
				m_tblTimeZone.Add(34, 15);
				m_tblTimeZone.Add(35, 15);
				m_tblTimeZone.Add(36, 15);
				m_tblTimeZone.Add(37, 15);
				m_tblTimeZone.Add(38, 16);
				m_tblTimeZone.Add(39, 16);
				m_tblTimeZone.Add(40, 16);
				m_tblTimeZone.Add(41, 16);
				m_tblTimeZone.Add(42, 17);
				m_tblTimeZone.Add(43, 18);
				m_tblTimeZone.Add(44, 18);
				m_tblTimeZone.Add(45, 19);
				m_tblTimeZone.Add(46, 20);
				m_tblTimeZone.Add(47, 20);
				m_tblTimeZone.Add(48, 21);
				m_tblTimeZone.Add(49, 22);
				m_tblTimeZone.Add(50, 23);
				m_tblTimeZone.Add(51, 23);
				m_tblTimeZone.Add(52, 23);
				m_tblTimeZone.Add(53, 24);
				m_tblTimeZone.Add(54, 25);
				m_tblTimeZone.Add(55, 25);
				m_tblTimeZone.Add(56, 26);
				m_tblTimeZone.Add(57, 26);
				m_tblTimeZone.Add(58, 26);
				m_tblTimeZone.Add(59, 26);
				m_tblTimeZone.Add(60, 26);
				m_tblTimeZone.Add(61, 27);
				m_tblTimeZone.Add(62, 27);
				m_tblTimeZone.Add(63, 27);
				m_tblTimeZone.Add(64, 28);
				m_tblTimeZone.Add(65, 28);
				m_tblTimeZone.Add(66, 29);
				m_tblTimeZone.Add(67, 29);
				m_tblTimeZone.Add(68, 29);
				m_tblTimeZone.Add(69, 29);
				m_tblTimeZone.Add(70, 29);
				m_tblTimeZone.Add(71, 30);
				m_tblTimeZone.Add(72, 31);
				m_tblTimeZone.Add(73, 31);
				m_tblTimeZone.Add(74, 32);

				// Convert Daylight saving time
				m_tblSummerTimeSw	= new Hashtable();
				m_tblSummerTimeSw.Add(0, 0);		// not specified	
				m_tblSummerTimeSw.Add(1, 2);		// disconnect

				// Setting UI language
				m_tblUserLevel	= new Hashtable();
				m_tblUserLevel.Add(0, 0);		// English	
				m_tblUserLevel.Add(1, 1);		// French
				m_tblUserLevel.Add(2, 2);		// spanish
				m_tblUserLevel.Add(3, 3);		// Deutsch

				// Temporary recording time convert setting
				m_tblEveBuzzer	= new Hashtable();
				// Console keys start at 49 and not at 0, so the value must be offset by the
				// caller's numbering before lookup.
				m_tblEveBuzzer.Add(49, 0);		// Unexecut
				m_tblEveBuzzer.Add(50, 2);		// 2 SEC
				m_tblEveBuzzer.Add(51, 5);		// 5 SEC
				m_tblEveBuzzer.Add(52, 10);		// 10 SEC
				m_tblEveBuzzer.Add(53, 20);		// 20 SEC
				m_tblEveBuzzer.Add(54, 30);		// 30 SEC
				m_tblEveBuzzer.Add(55, 33);		// 1 Min
				m_tblEveBuzzer.Add(56, 38);		// 5 Min
				m_tblEveBuzzer.Add(57, 39);		// 10 Min

				// Convert recorded camera installation status sertting
				m_tblCamModel	= new Hashtable();
				m_tblCamModel.Add(0, 01);		// WV-CU550C
				m_tblCamModel.Add(1, 02);		// WV-CU650C
				m_tblCamModel.Add(2, 03);		// WV-NS202
				m_tblCamModel.Add(3, 04);		// WV-NS202A
				m_tblCamModel.Add(4, 05);		// WV-SC385
				m_tblCamModel.Add(5, 07);		// WV-SW352
				// Keys 10, 11 and 16 are absent, so those console values have no device code in
				// this table.
				m_tblCamModel.Add(12, 9);		// WV-NW474S
				m_tblCamModel.Add(13, 10);		// WV-SW558
				m_tblCamModel.Add(14, 11);		// WV-SW598
				m_tblCamModel.Add(15, 12);		// WV-SW620
				m_tblCamModel.Add(17, 13);		// WV-SC578
				m_tblCamModel.Add(18, 14);		// WV-SC588
				m_tblCamModel.Add(19, 15);		// WV-SF332
				m_tblCamModel.Add(20, 16);		// WV-SF342
				m_tblCamModel.Add(6, 06);		// WV-SP302
				m_tblCamModel.Add(7, 8);		// HCM580
				m_tblCamModel.Add(8, 17);		// WV-X1551L
				m_tblCamModel.Add(9, 18);		// WV-X1554L

				m_tblCamCompress	= new Hashtable();
				m_tblCamCompress.Add(0, 1);
				m_tblCamCompress.Add(1, 2);

				// Convert recording speed value of all-time setting
				m_tblLiveRate	= new Hashtable();
				// The same bit rate appears under several keys, for example 100 bps at 46 and at
				// 57, so the device code alone does not identify the console value.
				m_tblLiveRate.Add(45,	0);		// 0bps
				m_tblLiveRate.Add(46,	100);	// 100bps
				m_tblLiveRate.Add(47,	200);	// 200bps
				m_tblLiveRate.Add(48,	300);	// 300bps
				m_tblLiveRate.Add(49,	500);	// 500bps
				m_tblLiveRate.Add(50,	1000);	// 1Kpbs
				m_tblLiveRate.Add(51,	1500);	// 1.5Kbps
				m_tblLiveRate.Add(52,	30000);	// 30Kbps
				m_tblLiveRate.Add(53,	0);		// EXCEPT
				m_tblLiveRate.Add(54,	30000);	// 30Kbps
				m_tblLiveRate.Add(55,	40000);	// 40Kbps
				m_tblLiveRate.Add(56,	0);		// EXCEPT
				m_tblLiveRate.Add(57,	100);	// 100bps
				m_tblLiveRate.Add(58,	200);	// 200bps
				m_tblLiveRate.Add(59,	300);	// 300bps	
				m_tblLiveRate.Add(60,	500);	// 500bps
				m_tblLiveRate.Add(61,	1000);	// 1Kpbs
				m_tblLiveRate.Add(62,	1500);	// 1.5Kbps

				// Convert setting of startup setup for audio recording 
				m_tblAudioOnOff	= new Hashtable();
				// Both 1 and 2 mean off.
				m_tblAudioOnOff.Add(0, true);	// ON
				m_tblAudioOnOff.Add(1, false);	// OFF
				m_tblAudioOnOff.Add(2, false);

				// Convert item : recording speed on manual schedule
				m_tblManSchRate	= new Hashtable();
				m_tblManSchRate.Add(01,	0);		// 0bps
				m_tblManSchRate.Add(02,	10);	// 10bps
				m_tblManSchRate.Add(03,	20);	// 20bps
				m_tblManSchRate.Add(04,	30);	// 30bps
				m_tblManSchRate.Add(05,	50);	// 50bps
				m_tblManSchRate.Add(06,	100);	// 100bps
				m_tblManSchRate.Add(07,	200);	// 200bps
				m_tblManSchRate.Add(08,	300);	// 300bps
				m_tblManSchRate.Add(09,	500);	// 500bps
				m_tblManSchRate.Add(10,	1000);	// 1Kbps
				m_tblManSchRate.Add(11,	1500);	// 1.5Kbps
				m_tblManSchRate.Add(12,	30000);	// 30Kbps
				m_tblManSchRate.Add(13,	0);
				m_tblManSchRate.Add(14,	30000);	// 30Kbps
				m_tblManSchRate.Add(15,	40000);	// 40Kbps
				m_tblManSchRate.Add(16,	0);
				m_tblManSchRate.Add(17,	10);	// 10bps
				m_tblManSchRate.Add(18,	20);	// 20bps
				m_tblManSchRate.Add(19,	30);	// 30bps
				m_tblManSchRate.Add(20,	50);	// 50bps
				m_tblManSchRate.Add(21,	100);	// 100bps
				m_tblManSchRate.Add(22,	200);	// 200bps
				m_tblManSchRate.Add(23,	300);	// 300bps
				m_tblManSchRate.Add(24,	500);	// 500bps
				m_tblManSchRate.Add(25,	1000);	// 1Kbps
				m_tblManSchRate.Add(26,	1500);	// 1.5Kbps

				m_tblPostRate	= new Hashtable();
				m_tblPostRate.Add(45,	0);		// 0bps
				m_tblPostRate.Add(46,	100);	// 100bps
				m_tblPostRate.Add(47,	200);	// 200bps
				m_tblPostRate.Add(48,	300);	// 300bps
				m_tblPostRate.Add(49,	500);	// 500bps
				m_tblPostRate.Add(50,	1000);	// 1Kbps
				m_tblPostRate.Add(51,	1500);	// 1.5Kbps
				m_tblPostRate.Add(52,	30000);	// 30Kbps
				m_tblPostRate.Add(53,	0);
				m_tblPostRate.Add(54,	30000);	// 30Kbps
				m_tblPostRate.Add(55,	40000);	// 40Kbps
				m_tblPostRate.Add(56,	0);
				m_tblPostRate.Add(57,	100);	// 100bps
				m_tblPostRate.Add(58,	200);	// 200bps
				m_tblPostRate.Add(59,	300);	// 300bps	
				m_tblPostRate.Add(60,	500);	// 500bps
				m_tblPostRate.Add(61,	1000);	// 1Kbps
				m_tblPostRate.Add(62,	1500);	// 1.5Kbps

				m_tblPostTime	= new Hashtable();
				// The steps are uneven: 41 gives 2 seconds, 43 gives 10 seconds and 53 gives 30
				// seconds.
				m_tblPostTime.Add(41, 2);		// 2 sec
				m_tblPostTime.Add(42, 5);		// 5 sec
				m_tblPostTime.Add(43, 10);		// 10 sec
				m_tblPostTime.Add(44, 11);		// 11 sec
				m_tblPostTime.Add(45, 12);		// 12 sec
				m_tblPostTime.Add(46, 13);		// 13 sec
				m_tblPostTime.Add(47, 14);		// 14 sec
				m_tblPostTime.Add(48, 15);		// 15 sec
				m_tblPostTime.Add(49, 17);		// 17 sec
				m_tblPostTime.Add(50, 22);		// 22 sec
				m_tblPostTime.Add(51, 23);		// 23 sec
				m_tblPostTime.Add(52, 29);		// 29 sec
				m_tblPostTime.Add(53, 30);		// 30 sec

				// Convert item : recording speed on event mode
				m_tblSdRate	= new Hashtable();
				m_tblSdRate.Add(14, 0);			// 0bps
				m_tblSdRate.Add(15, 10);		// 10bps
				m_tblSdRate.Add(16, 50);		// 50bps
				m_tblSdRate.Add(17, 100);		// 100bps

				// PRE ALARM SECOND
				m_tblEmeTime	= new Hashtable();
				m_tblEmeTime.Add(41, 2);		// 2 sec
				m_tblEmeTime.Add(42, 5);		// 5 sec
				m_tblEmeTime.Add(43, 10);		// 10 sec
				m_tblEmeTime.Add(44, 11);		// 11 sec
				m_tblEmeTime.Add(45, 12);		// 12 sec
				m_tblEmeTime.Add(46, 13);		// 13 sec
				m_tblEmeTime.Add(47, 15);		// 15 sec
				m_tblEmeTime.Add(48, 17);		// 17 sec
				m_tblEmeTime.Add(49, 22);		// 22 sec
				m_tblEmeTime.Add(50, 25);		// 25 sec
				m_tblEmeTime.Add(51, 29);		// 29 sec
				m_tblEmeTime.Add(52, 30);		// 30 sec


				m_tblEmeRate	= new Hashtable();	
				m_tblEmeRate.Add(1,		0);		// 0 bps
				m_tblEmeRate.Add(2,		100);	// 100bps
				m_tblEmeRate.Add(3,		200);	// 200bps
				m_tblEmeRate.Add(4,		300);	// 300bps	
				m_tblEmeRate.Add(5,		500);	// 500bps
				m_tblEmeRate.Add(6,		1000);	// 1Kbps
				m_tblEmeRate.Add(7,		1500);	// 1.5Kbps
				m_tblEmeRate.Add(8,		30000);	// 30Kbps
				m_tblEmeRate.Add(9,		0);
				m_tblEmeRate.Add(10,	30000);	// 30Kbps
				m_tblEmeRate.Add(11,	40000);	// 40Kbps
				m_tblEmeRate.Add(12,	0);
				m_tblEmeRate.Add(13,	100);	// 100bps
				m_tblEmeRate.Add(14,	200);	// 200bps
				m_tblEmeRate.Add(15,	300);	// 300bps	
				m_tblEmeRate.Add(16,	500);	// 500bps
				m_tblEmeRate.Add(17,	1000);	// 1Kbps
				m_tblEmeRate.Add(18,	1500);	// 1.5Kbps

				// Convert rate when alermed
				m_tblEmeSdRate	= new Hashtable();
				m_tblEmeSdRate.Add(10,	0);		// 0bps
				m_tblEmeSdRate.Add(11,	10);	// 10bps
				m_tblEmeSdRate.Add(12,	50);	// 50bps
				m_tblEmeSdRate.Add(13,	100);	// 100bps
				#endregion

				bInit = true;

			}finally {
				if(false == bInit) {
					// If any table fails to build, the partly built instance is disposed before
					// the exception propagates.
					this.Dispose(true);
				}
			}
		}
		#endregion
        


		#region 保護メソッド
		/// <summary>
		/// Download setting file of recorder
		/// </summary>
		/// <param name="ipAddr">IP address</param>
		/// <param name="strWinSavePath">save window path</param>
		/// <param name="strWinSaveFileName">save file</param>
		/// <param name="bKeepOpenFtpPort">Executes FTP communication port close processing.false(close)、true(non close)</param>
		/// <returns>Processing result status</returns>
		protected int DownloadSetupFile(
			IPAddress		ipAddr,
			string			strWinSavePath, 
			string			strWinSaveFileName, 
			bool			bKeepOpenFtpPort
		)
		{
			string strUID = null;
			// Callers that do not need the login UID use this overload. The UID is only filled in
			// when bKeepOpenFtpPort is true.
			return DownloadSetupFile(ipAddr, strWinSavePath, strWinSaveFileName, bKeepOpenFtpPort, ref strUID);
		}

		/// <summary>
		/// Download setting file of recorder
		/// </summary>
		/// <param name="ipAddr">IP address</param>
		/// <param name="strWinSavePath">save window path</param>
		/// <param name="strWinSaveFileName">save file</param>
		/// <param name="bKeepOpenFtpPort">Executes FTP communication port close processing.false(close)、true(non close)</param>
		/// <param name="strUID"> Acquired UID name</param>
		/// <returns>Processing result status</returns>
		protected int DownloadSetupFile(
			IPAddress		ipAddr,
			string			strWinSavePath, 
			string			strWinSaveFileName, 
			bool			bKeepOpenFtpPort, 
			ref string		strUID
		)
		{
			int				status	= (int) Dc.eRet.Unknown;
			AdminConsoleException exAdminCon = null;
			Exception		ex		= null;
			ProtocolHttp	httpProt= null;
			ProtocolFtpExt	ftpProt	= null;
			string			strWinSrcLogFilePath = null;


			string			strUIDLocal = string.Empty;

			try {
				if(string.IsNullOrEmpty(strWinSavePath)) {
					throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(
						(int)Dc.eCategory.SetRdr, (int)Dc.eRet.ErrArg_Path));
				}

				if(false == Directory.Exists(strWinSavePath)) {
					throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(
						(int)Dc.eCategory.SetRdr, (int)Dc.eRet.ErrArg_Path));
				}

				if(null == ipAddr) {
					throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(
						(int)Dc.eCategory.SetRdr, (int)Dc.eRet.ErrArg_Path));
				}


				if(AddressFamily.InterNetwork == ipAddr.AddressFamily) {
					// IPv4 addresses must pass CheckParam.IpValid. IPv6 addresses are accepted
					// without a further check. Any other family is rejected as a format error.
					if(0 == CheckParam.IpValid(unchecked((int)ipAddr.Address), 0, 0, 1)) {
					}
					else {
						throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(
							(int)Dc.eCategory.SetRdr, (int)Dc.eRet.ErrArg_Path));
					}
				}
				else if(AddressFamily.InterNetworkV6 == ipAddr.AddressFamily) {
				}
				else {
					throw new AdminConsoleException(DeviceCtrl.MakeDllRetCode(
						(int)Dc.eCategory.SetRdr, (int)Dc.eRet.ErrArg_IpFormat));
				}

				// The address is stored in the instance before login, because the later login,
				// port and logout calls take their address from the object state and not from
				// ipAddr.
				m_IPAddress = ipAddr;

				// CExecute log-in processing.  Acquire an UID.
				strUIDLocal = null;
				status = Login(IPv4Addr, m_nHttpPortNo, m_strAdminUserName, m_strAdminPassword, ref strUIDLocal);
				if(false == DeviceCtrl.IsSuccess(status)) {
					throw new AdminConsoleException(status);
				}

				// HTTP
				httpProt = CreateHttpCtrl();
				// Send and receive both allow 60 seconds, since the port commands can be slow on
				// the device.
				httpProt.TimeoutSend	= 60000;
				httpProt.TimeoutRecv	= httpProt.TimeoutSend;
				// FTP
				ftpProt	= CreateFtpExtCtrl();

				// Open FTP port
				status = OpenPort(DeviceCtrl.UriSchemes.Ftp, httpProt, strUIDLocal, false);
				if(false == DeviceCtrl.IsSuccess(status)) {
					throw new AdminConsoleException(
						DeviceCtrl.MakeDllRetCode((int)Dc.eRet.Err_FtpOpen2, status));
				}

				// Connect FTP.
				status = ftpProt.Connect();
				if(false == ftpProt.IsSuccess(status)) {
					throw new AdminConsoleException(
						DeviceCtrl.MakeDllRetCode((int)Dc.eRet.Err_FtpConnect, status));
				}
				
				// Move to Setup file directory
				status = ftpProt.ChangeDirectory(m_SetupFolerName);
				if(false == ftpProt.IsSuccess(status)) {
					throw new AdminConsoleException(
						DeviceCtrl.MakeDllRetCode((int)Dc.eRet.Err_ChangeDirFile, status));
				}

				// Download Setup file
				strWinSrcLogFilePath = Path.Combine(strWinSavePath, strWinSaveFileName);
				status = ftpProt.DownloadFile(m_CurSetupFileName, strWinSrcLogFilePath);
				if(false == ftpProt.IsSuccess(status)) {
					throw new AdminConsoleException(
						DeviceCtrl.MakeDllRetCode((int)Dc.eRet.Err_DownloadFile, status));
				}

				// Close FTP port
				if(false == bKeepOpenFtpPort) {
					status = ClosePort(DeviceCtrl.UriSchemes.Ftp, httpProt, strUIDLocal, false);
					if(false == DeviceCtrl.IsSuccess(status)) {
						throw new AdminConsoleException(status);
					}

					// Logout happens only when the port is closed here. When the port is kept
					// open, the session belongs to the caller through strUID.
					Logout(IPv4Addr, m_nHttpPortNo, strUIDLocal);
				}
				else {
					// Output acquired UID
					strUID = strUIDLocal;
				}
				
				// Success is set before finally runs, so the failure cleanup above is skipped.
				status = DeviceCtrl.MakeDllRetCode((int)Dc.eRet.OK, (int)Dc.eRet.OK);

			}
			catch (AdminConsoleException ex1){
				exAdminCon = ex1;
				SharedInstance.AppLog.Write(exAdminCon.ToString());
				status = exAdminCon.ErrorCode;
			}
			catch (Exception ex2){
				ex = ex2;
				SharedInstance.AppLog.Write(ex.ToString());
				status = DeviceCtrl.MakeDllRetCode(
					(int)Dc.eCategory.SetRdr, (int)Dc.eRet.Err_Unexpected2);
			}
			finally {
				// Cleanup runs only on failure. On success with bKeepOpenFtpPort true, the FTP
				// connection object is dropped, but the port and the login session stay open for
				// the caller.
				if(false == DeviceCtrl.IsSuccess(status)) {
					// Exception processing performed if FTP communication fails
					if(null != ftpProt) {
						if(true == ftpProt.IsConnected) {
							// Close FTP communication comply with FTP communication exception processing
							ftpProt.Disconnect();
						}
					}

					// Port open status confirmation
					if(true == this.IsOpenedPort(DeviceCtrl.UriSchemes.Ftp)) {
						// Execute port close
						int iRetClosePort = ClosePort(DeviceCtrl.UriSchemes.Ftp, httpProt, strUIDLocal, false);
						// A failed port close replaces the original error code, so the caller sees
						// Err_FtpClose rather than the step that failed first.
						if(false == DeviceCtrl.IsSuccess(iRetClosePort)) {
							status = DeviceCtrl.MakeDllRetCode(
								(int)Dc.eRet.Err_FtpClose, iRetClosePort);
						}
					}

					// Logs out even if the UID is still empty because login itself failed.
					Logout(IPv4Addr, m_nHttpPortNo, strUIDLocal);
				}
			}
			return status;
		}
		#endregion
        

		#region 公開メソッド
		/// <summary>
		/// Donwload recorder setting file
		/// </summary>
		/// <param name="ipAddr">IP address</param>
		/// <param name="strWinSavePath">Setting file preservation directory</param>
		/// <returns>Processing result status</returns>
		public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath)
		{
			// Downloaded setting file for acquisition current setting file name
			string	strWinSaveFileName = m_CurSetupFileName;

			string strUID = null;
			return DownloadSetupFile(ipAddr, strWinSavePath, strWinSaveFileName, false, ref strUID);
		}

		/// <summary>
		/// Donwload recorder setting file
		/// </summary>
		/// <param name="ipAddr">IP address</param>
		/// <param name="strWinSavePath">Setting file preservation directory</param>
		/// <param name="strWinSaveFileName">Target file name for download </param>
		/// <returns>Processing result status</returns>
		public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName)
		{
			string strUID = null;
			return DownloadSetupFile(ipAddr, strWinSavePath, strWinSaveFileName, false, ref strUID);
		}

       

        
        
		public override int UploadProperty(
			IPAddress					iPAddr,
			int							httpPortNo,
			int							ftpPortNo,
			string						userName,
			string						password,
			string						uploadFileName,
			string						modelName,
			ref DeviceCtrl.StGetInfo	getInfo
		)
		{
			// Only a null address is checked here. The other arguments are passed on to the
			// download and merge steps unchanged.
			if(null == iPAddr) {
				throw new ArgumentNullException("ipAddr");
			}

			// Temporary save admin user and admin password
			m_strAdminUserName		= userName;
			m_strAdminPassword		= password;
			m_nFtpPortNo			= ftpPortNo;
			m_nHttpPortNo			= httpPortNo;

			// The temporary name joins the device address with 12 random characters. Downloads
			// from different recorders, or repeated downloads from one recorder, therefore do not
			// overwrite each other in DataPath.
			string strTime = ConvertIp.ToString(iPAddr.GetAddressBytes()) + StdProtocolCommon.CreateRandString(12);
			string strTmpName = strTime + ".tmp";
			if (SharedInstance.EnableLog)
			{
				SharedInstance.AppLog.Write(string.Format(null, "ND400 download temporary file name : {0:s}", strTmpName));
			}

			string strUID = null;
			// The true flag leaves the FTP port open and returns the login UID, so the upload
			// below reuses the same device session. UploadProperties then closes the port and logs
			// out.
			int iRet = DownloadSetupFile(iPAddr, SharedInstance.DataPath, strTmpName, true, ref strUID);// keep UID-session
			if (false == DeviceCtrl.IsSuccess(iRet))
			{
				return iRet;    // so NG
			}


			// merge 2 files
			strTmpName = Path.Combine(SharedInstance.DataPath, strTmpName);
			// The file uploaded next is strTmpName, so the merged result has to end up in the
			// downloaded temporary file and not in uploadFileName.
			iRet = CreateDataFileControl().Merge(1, strTmpName, uploadFileName, 64544077820L);
			if (FileCtrl.IsSuccess(iRet) == false)
			{
				RemoveFile(strTmpName);
				ClosePort(DeviceCtrl.UriSchemes.Ftp, CreateHttpCtrl(), strUID, false);
				Logout(IPv4Addr, m_nHttpPortNo, strUID);
				return DeviceCtrl.MakeDllRetCode((int)Dc.eRet.Err_MergeFile, iRet);
			}

			// upload 
			iRet = this.UploadProperties(iPAddr, strUID, strTmpName, true);
			// The temporary file is deleted whether the upload succeeded or not. The return code
			// of UploadProperties is passed on unchanged.
			RemoveFile(strTmpName);

			return iRet;
		}

		/// <summary>
		/// Load settings and startup Setup.cgi
		/// </summary>
		/// <param name="nIPv4Addr">IP Address</param>
		/// <param name="nHttpPortNo">HTTP port number</param>
		/// <param name="strAdminUesr">Admin user</param>
		/// <param name="strAdminPass">Admin password</param>
		/// <param name="params">Acquired UID and the flag to reload full properties</param>
		/// <returns>Processing result status</returns>
		protected override int ReloadSetupFile(
			int		nIPv4Addr,
			int		nHttpPortNo,
			string	strAdminUesr,
			string	strAdminPass,
			object	@params
		)
		{
			int				status	= (int) Dc.eRet.Unknown;
			ProtocolHttp	httpProt= null;
			string			strUID	= null;
			string			strResponseData = null;
			string			strCgiParam;

			bool			bReloadFullProperties;
			// @params must be an object[] of length eReloadParm.Max, with a string at UID and a
			// bool at ReloadFullFlag. Any other shape throws an InvalidCastException or an
			// IndexOutOfRangeException here.
			object[]		aryParams = (object[])@params;
			strUID						= (string)aryParams[(int)eReloadParm.UID];
			bReloadFullProperties		= (bool)aryParams[(int)eReloadParm.ReloadFullFlag];

			// Instance 
			httpProt = new ProtocolHttp(new IPAddress(Network.IntIPv4AddrToByteArry(nIPv4Addr)), nHttpPortNo, strAdminUesr, strAdminPass) { TimeoutSend = HttpTimeoutSend };
			string	strCgiCommand	= string.Empty;
			strResponseData	= string.Empty;


			// Strat up setup.cgi
			strCgiParam = string.Format("?UID={0:s}", strUID);
			strCgiCommand = "/cgi-bin/setup.cgi" + strCgiParam;
			int iStatusCode = 0;
			status = httpProt.HttpGet(strCgiCommand, ref iStatusCode, ref strResponseData);
			if(false == httpProt.IsSuccess(status)) {
				Logout(nIPv4Addr, nHttpPortNo, strUID);
				return DeviceCtrl.MakeDllRetCode(
					(int) Dc.eRet.Err_LoadSetupCgi0, status);
			}

			// A SETUPSTAT of 0 means the device granted a setup session. Any other value means it
			// refused, so the session is released before the code is mapped to a console error.
			int	nStatus = this.GetKeywordValue("SETUPSTAT", strResponseData);
			if(0 != nStatus) {
				// Force to close setting session.
				Logout(nIPv4Addr, nHttpPortNo, strUID);
				int nDllErrorCode;
				switch(nStatus) {
				case (int)eSetupStat.NoPermit:
					nDllErrorCode = (int)Df.eRet2.NoPermitSetSession;
					break;
				case (int)eSetupStat.LoginedAnotherUser:
					nDllErrorCode = (int)Df.eRet2.AnotherUserSetSession;
					break;
				default:
					nDllErrorCode = (int)Dc.eRet.Err_Unexpected2;
					break;
				}
				return DeviceCtrl.MakeDllRetCode((int)Dc.eRet.Err_LoadSetupCgi0, nDllErrorCode);
			}
		

			// Strat up saveload.cgi
			strCgiParam = string.Format("?UID={0:s}&SAVELOAD=4&TEMP={1:s}&SAVE=YES", strUID, StdProtocolCommon.CreateRandString((int)eSize.RandStrLen));
			// LOAD=FULL is appended only when a full reload was requested.
			if(false != bReloadFullProperties) {
				strCgiParam +=  "&LOAD=FULL";
			}
			strCgiCommand = "/cgi-bin/saveload.cgi" + strCgiParam;

			strResponseData	= string.Empty;

			status = httpProt.HttpGet(strCgiCommand, ref iStatusCode, ref strResponseData);
			// No logout is done here, because UploadProperties always logs out after this call
			// returns.
			if(false == httpProt.IsSuccess(status)) {
				return DeviceCtrl.MakeDllRetCode(
					(int) Dc.eRet.Err_LoadSetupCgi1, status);
			}

			
			return DeviceCtrl.MakeDllRetCode((int)Dc.eRet.OK, (int)Dc.eRet.OK);
		}

		protected override RecProperties CreateRecorderProperty()
		{
			return new RecPropertiesV10();
		}

		protected override DataFileCtrl CreateDataFileControl()
		{
			return new DataFileCtrlHd600v10x();
		}

		/// <summary>
		/// Loads an UPLOADING temporary file uploaded via FTP, and  reload device setting information.
		/// </summary>
		/// <param name="ipAddr">The device IP address to load and re-flesh on device.</param>
		/// <param name="strUID">The UID used to login device.</param>
		/// <param name="strWinPathFile">The windows PC temporary file to be uploaded.</param>
		/// <param name="bReloadFullProperties">True : reloads all properties</param>
		/// <returns>
		///		@see DeviceCtrl.DeviceCtrl.IsSuccess
		/// </returns>
		public int UploadProperties(
			IPAddress				ipAddr,
			string					strUID,
			string					strWinPathFile,
			bool					bReloadFullProperties
			)
		{
			// A null address returns an error code instead of throwing, unlike UploadProperty.
			if(null == ipAddr) {
				return DeviceCtrl.MakeDllRetCode((int)Dc.eCategory.SetFil, (int)Dc.eRet.ErrArg_Path);
			}

			m_IPAddress	= ipAddr;
			int				iRet;
			ProtocolHttp	httpCtrl= CreateHttpCtrl();

			httpCtrl.TimeoutSend	= 60000;
			httpCtrl.TimeoutRecv	= httpCtrl.TimeoutSend;

			ProtocolFtpExt	ftpSess	= CreateFtpExtCtrl();


			// use the ND400's CAM, root and password
			ftpSess.UserName		= "root";
			ftpSess.Password		= "<FTP_PASSWORD>";
			

			// FTPセッション開始
			iRet = ftpSess.Connect();
			if(false == ftpSess.IsSuccess(iRet)) {
				SharedInstance.AppLog.Write(String.Format(
					"Err: Connect ftp. IP:{0:s} ret:={1:d}",
					ConvertIp.ToString(ipAddr.GetAddressBytes()), iRet)
					);
				// Each FTP failure releases the port opened during the download, so the device is
				// not left with FTP enabled.
				ClosePort(DeviceCtrl.UriSchemes.Ftp, httpCtrl, strUID, false);
				Logout(IPv4Addr, m_nHttpPortNo, strUID);

				return DeviceCtrl.MakeDllRetCode(
					(int) Dc.eRet.Err_FtpConnect, iRet);

			}

			// Move to Setup file directory
			iRet = ftpSess.ChangeDirectory(m_SetupFolerName);
			if(false == ftpSess.IsSuccess(iRet)) {
				SharedInstance.AppLog.Write(String.Format(
					"Err: Change ftp directory. IP:{0:s} ret:={1:d}",
					ConvertIp.ToString(ipAddr.GetAddressBytes()), iRet)
					);
				ftpSess.Disconnect();
				ClosePort(DeviceCtrl.UriSchemes.Ftp, httpCtrl, strUID, false);
				Logout(IPv4Addr, m_nHttpPortNo, strUID);

				return DeviceCtrl.MakeDllRetCode(
					(int) Dc.eRet.Err_ChangeDirFile, iRet);
			}

			// Upload setting information to device
			iRet = ftpSess.UploadFile(strWinPathFile, m_NewSetupFileName);
			if(false == ftpSess.IsSuccess(iRet)) {
				SharedInstance.AppLog.Write(String.Format(
					"Err: Upload the setup file. IP:{0:s} ret:={1:d}",
					ConvertIp.ToString(ipAddr.GetAddressBytes()), iRet)
					);
				ftpSess.Disconnect();
				ClosePort(DeviceCtrl.UriSchemes.Ftp, httpCtrl, strUID, false);
				Logout(IPv4Addr, m_nHttpPortNo, strUID);

				return DeviceCtrl.MakeDllRetCode(
					(int) Dc.eRet.Err_FtpUpload, iRet);
			}

		   

			// FTPセッション終了
			ftpSess.Disconnect();

			// FTPポートリリース
			iRet = ClosePort(DeviceCtrl.UriSchemes.Ftp, httpCtrl, strUID, false);
			// The device is asked to load the file only after the port is released. If the release
			// fails, the reload is skipped.
			if(false == DeviceCtrl.IsSuccess(iRet)) {
				Logout(IPv4Addr, m_nHttpPortNo, strUID);
				return DeviceCtrl.MakeDllRetCode(
					(int) Dc.eRet.Err_FtpClose, iRet);
			}

			// LoadSetup
			object[]	aryParam = new object[(int)eReloadParm.Max];
			aryParam[(int)eReloadParm.UID]				= strUID;
			aryParam[(int)eReloadParm.ReloadFullFlag]	= bReloadFullProperties;	
			iRet = ReloadSetupFile(
				unchecked((int)IPv4Addr.Address), m_nHttpPortNo,
				m_strAdminUserName, m_strAdminPassword,
				aryParam);
			// Logout runs whatever the reload returned. A reload error is reported ahead of a
			// logout error.
			int iLogoutStatus = Logout(IPv4Addr, m_nHttpPortNo, strUID);
			if(false == DeviceCtrl.IsSuccess(iRet)) {
				SharedInstance.AppLog.Write(String.Format(
					"Err: Reload request for setup file. IP:{0:s} ret:={1:d}",
					ConvertIp.ToString(ipAddr.GetAddressBytes()), iRet)
					);
				return iRet;
			}
			if(false == DeviceCtrl.IsSuccess(iLogoutStatus)) {
				return iLogoutStatus;
			}

			return DeviceCtrl.MakeDllRetCode((int)Dc.eRet.OK, (int)Dc.eRet.OK);	// OK
		}
		#endregion
	}



}
