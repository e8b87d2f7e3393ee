/*
 * Holds one recorder's full configuration as protected fields on top of those inherited from
 * RecPropertiesNv2V21x, covering cameras, recording schedules, alarm tables, display, network
 * services, users, maintenance, serial communication and emergency recording. The constructor runs
 * the base constructor first. It then gives every array field a fixed, literal size and fills each
 * array of structured entries with freshly constructed objects, so later code can index any slot
 * and work with its members directly. Scalar numeric fields keep their default of zero, and scalar
 * strings stay null until something assigns them. The protected helper l_CopyStringTable registers
 * an existing entry of the inherited string table under a second key.
 */
using System;
using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// Summary description for RecPropertiesNv3V10x.
	/// </summary>
	public partial class RecPropertiesNv3V10x : RecPropertiesNv2V21x
	{
		#region Variables

		// For NV3Model
		protected Byte m_bNv3Model;
		// For NV3INFO
		protected Byte m_bNv3Info;
		// For NV3MAXCH
		protected Byte m_bNv3MaxCh;
		// For NV3REGION
		protected Byte m_bNv3Region;
		// For NV3SET_UP_VER_SUM
		protected UInt16 m_wNv3SetUpVerSum;
		// For NV3SYS_BAS_LANGAGE
		protected Byte m_bNv3SysBasLangage;
		// For NV3SYS_BAS_NDRTIMEZONE
		protected Byte m_bNv3NDRTimeZone;
		// For NV3SYS_BAS_AUTOTIMEADJ
		protected Byte m_bNv3AutoTimeAdj;
		// For NV3SYS_BAS_NWCAMPORT
		protected Byte m_bNv3NwCamPort;
		// For NV3SYS_BAS_NWSTARTADR
		protected Byte m_bNv3NwStartAdr;
		// For NV3SYS_BAS_NWALLOT
		protected Byte m_bNv3NwAllot;
		// For NV3SYS_BAS_CAMCAMERAS
		protected NwCameraNv3[] m_camCameras;
		// For NV3RE_SQ_DATELAYOUT
		protected Byte[] m_bNv3RESQDateLayout;
		// For NV3RE_SQ_SCHTBL
		protected TimeTableNv3[] m_sNv3RESQSchTbl;
		// For NV3RE_AS_DATELAYOUT
		protected Byte[,] m_bNv3REASDateLayout;
		// For NV3RE_AS_POSTTIME
		protected Byte[] m_bNv3REASPostTime;
		// For NV3RE_AS_PRETIME
		protected Byte[] m_bNv3REASPreTime;
		// For NV3RE_AS_SCHTIMETBL
		protected TimeTableNv3[,,] m_sNv3REASSchTimeTbl;
		// For NV3RE_AS_EVNTTBL
		protected TimeTableNv3[,,] m_sNv3REASEvntTbl;
		// For NV3RE_SQ_RRATE
		protected UInt16 m_wNv3RESQRRate;
		// For NV3_SQ_RQUALITY
		protected Byte m_bNv3RESQRQuality;
		// For NV3RE_AR_CAMRATE
		protected UInt16[] m_wNv3RESARCamRate;
		// For NV3RE_AR_CAMRESOLVE
		protected Byte[] m_bNv3RESARCamResolve;
		// For NV3RE_AR_CAMQUALITY
		protected Byte[] m_bNv3RESARCamQuality;
		// For NV3RE_AR_CAMAUDIO
		protected Byte[] m_bNv3RESARCamAudio;
		// For NV3RE_AR_CAMSCHREC
		protected Byte[] m_bNv3RESARCamSchRec;
		// For NV3RE_AR_CAMDISKSAVE
		protected Byte[] m_bNv3RESARCamDiskSave;
		// For NV3RE_AR_CAMSCHEDULE
		protected Byte[] m_bNv3RESARCamSchedule;
		// For NV3RE_EE_ALMOUTTIME
		protected Byte m_bNv3REEAlmOutTime;
		// For NV3RE_EE_ALMBUZZ
		protected Byte m_bNv3REEAlmBuzz;
		// For NV3RE_EE_ALMAUTORESET
		protected Byte m_bNv3REEAlmAutoReset;
		// For NV3RE_EE_ALMMESSAGE
		protected Byte m_bNv3REEAlmMessage;
		// For NV3RE_EE_MAINMONISPOT
		protected Byte m_bNv3REEMainMoniSpot;
		// For NV3RE_TM_ALM_ALARMMODE
		protected Byte m_bNv3RETermAlmAlmMode;
		// For NV3RE_TM_ALM_TOUKEIMODE
		protected Byte m_bNv3RETermAlmToukeiMode;
		// For NV3RE_TM_ALM_LOG
		protected Byte m_bNv3RETermAlmLog;
		// For NV3RE_TM_ALM_ALMNO_ALMOUT
		protected Byte[] m_bNv3RETermAlmAlmNoAlmOut;
		// For NV3RE_TM_ALM_ALMNO_ALMIN
		protected Byte[] m_bNv3RETermAlmAlmNoAlmIn;
		// For NV3RE_TM_ALM_ALMNO_CAM
		protected AlarmSetNv3[,] m_sNv3RETermAlmAlmNoCam;
		// For NV3RE_SA_ALM_ALARMMODE
		protected Byte m_bNv3RESiteAlmAlmMode;
		// For NV3RE_SA_ALM_TOUKEIMODE
		protected Byte m_bNv3RESiteAlmToukeiMode;
		// For NV3RE_SA_ALM_LOG
		protected Byte m_bNv3RESiteAlmLog;
		// For NV3RE_SA_ALM_ALMNO_ALMOUT
		protected Byte[] m_bNv3RESiteAlmAlmNoAlmOut;
		// For NV3RE_SA_ALM_ALMNO_ALMIN
		protected Byte[] m_bNv3RESiteAlmAlmNoAlmIn;
		// For NV3RE_SA_ALM_ALMNO_CAM
		protected AlarmSetNv3[,] m_sNv3RESiteAlmAlmNoCam;
		// For NV3RE_CD_ALM_ALARMMODE
		protected Byte m_bNv3RECmdAlmAlmMode;
		// For NV3RE_CD_ALM_TOUKEIMODE
		protected Byte m_bNv3RECmdAlmToukeiMode;
		// For NV3RE_CD_ALM_LOG
		protected Byte m_bNv3RECmdAlmLog;
		// For NV3RE_CD_ALM_ALMNO_ALMOUT
		protected Byte[] m_bNv3RECmdAlmAlmNoAlmOut;
		// For NV3RE_CD_ALM_ALMNO_ALMIN
		protected Byte[] m_bNv3RECmdAlmAlmNoAlmIn;
		// For NV3RE_CD_ALM_ALMNO_CAM
		protected AlarmSetNv3[,] m_sNv3RECmdAlmAlmNoCam;
		// For NV3_FC_ALM_ALARM_MODE
		protected Byte m_bNv3REFaceAlmAlmMode;
		// For NV3_FC_ALM_TOUKEI_MODE
		protected Byte m_bNv3REFaceAlmToukeiMode;
		// For NV3_FC_ALM_LOG
		protected Byte m_bNv3REFaceAlmLog;
		// For NV3_FC_ALM_ALMNO_ALMOUT
		protected Byte[] m_bNv3REFaceAlmAlmNoAlmOut;
		// For NV3_FC_ALM_ALMNO_ALMIN
		protected Byte[] m_bNv3REFaceAlmAlmNoAlmIn;
		// For NV3_FC_ALM_ALMNO_CAM
		protected AlarmSetNv3[,] m_sNv3REFaceAlmAlmNoCam;
		// For NV3_RE_EV_COMM_REC_MODE
		protected Byte m_bNv3REEvtCommRecMode;
		// For NV3_RE_EV_COMM_ALM_HOLD
		protected Byte m_bNv3REEvtCommAlmHold;
		// For NV3_RE_EV_COMM_SITE_ALM_PORT
		protected UInt16 m_bNv3REEvtCommSiteAlmPort;
		// For NV3_EVT_CAM_TIME_POSITION
		protected Byte m_bNv3CamTimePosi;
		// For NV3_EVT_CAM_TITLE_POSITION
		protected Byte m_bNv3CamTitlePosi;
		// For NV3_CAMTITLE
		protected String[] m_strNv3DispTitle;
		// For NV3DISP_MODE
		protected Byte m_bNv3DISPMode;
		// For NV3DISP_DURATION
		protected Byte m_bNv3DISPDuration;
		// For NV3DISP_SECRET_VIEW
		protected Byte m_bNv3DISPSecretView;
		// For NV3DISP_LIVE_SEQ
		protected Byte[] m_bNv3DISPLiveSeq;
		// For NV3DISP_DISP_DIM
		protected Byte m_bNv3DISPDispDim;
		// For NV3DISP_DISP_OFF
		protected Byte m_bNv3DISPDispOff;
		// For NV3DISP_EVENT_DIM_CLEAR
		protected Byte m_bNv3DISPEventDimClear;
		// For NV3DISP_ERROR_DIM_CLEAR
		protected Byte m_bNv3DISPErrorDimClear;
		// For NV3DISP_AUDIO_HOLD
		protected Byte m_bNv3DISPAudioHold;
		// For NV3DISP_AUTO_HIDDEN
		protected Byte m_bNv3DISPAutoHidden;
		// For NV3DISP_HIGH_RESOLUTION
		protected Byte m_bNv3DISPHighResolution;
		// For NV3DISP_FITMODE_MONI
		protected Byte m_bNv3DISPFitModeMoni;
		// For NV3DISP_FITMODE_NET
		protected Byte m_bNv3DISPFitModeNet;
		// For NV3DISP_SUBDETECT
		protected Byte m_bNv3DISPSubDetect;
		// For NV3DISP_LIVE_OFF
		protected Byte m_bNv3DISPLiveOff;
		// For NV3DISP_DISP_SUBTITLE_OFF
		protected Byte m_bNv3DISPSubTitleOff;
		// For NV3DISP_SCREEN_SEL
		protected Byte[] m_bNv3DISPScreenSel;
		// For NV3NSNB_LINE_SPEED
		protected Byte m_bNv3NSNBLineSpeed;
		// For NV3NSNB_NETCTRL
		protected Byte m_bNv3NSNBNetCtrl;
		// For NV3NSNB_FTP_ALTER
		protected Byte m_bNv3NSNBFTPAlter;
		// For NV3NSNB_FTP_PORT
		protected UInt16 m_wNv3NSNBFtpPort;
		// For NV3NSNB_HTTP_PORT 
		protected UInt16 m_wNv3NSNBHttpPort;
		// For NV3NSNB_IPV4_ADD 
		protected IPv4Address[] m_sNv3NSNBIPv4Add;
		// For NV3NSNB_IPV6_ADD 
		protected readonly IPv6Address m_sNv3NSNBIPv6Add = new IPv6Address();
		// For NV3NSND_DNS_MODE 
		protected Byte m_bNv3NSNDDnsMode;
		// For NV3NSND_DNS_PRIMARY 
		protected String m_strNv3NSNDDnsPrimary;
		// For NV3NSND_DNS_SECONDARY 
		protected String m_strNv3NSNDDnsSecondary;
		// For NV3NSND_DOMAIN 
		protected String m_strNv3NSNDDomain;
		// For NV3NSNDD_MODE  
		protected Byte m_bNv3NSNDdMode;
		// For NV3NSNDD_TR069_ENABLE  
		protected Byte m_bNv3NSNDdTr069Enable;
		// For NV3NSNDD_VIEWNET_ENABLE  
		protected Byte m_bNv3NSNDdViewNetEnable;
		// For NV3NSNDD_UPDATE_ENABLE  
		protected Byte m_bNv3NSNDdUpdateEnable;
		// For NV3NSNDD_TR069_ACCESSINTERVAL  
		protected UInt16 m_wNv3NSNDdTr069AccessInterval;
		// For NV3NSNDD_TR069_REGISTSTATUS  
		protected Byte m_bNv3NSNDdTr069RegistStatus;
		// For NV3NSNDD_TR069_RECORDERURL  
		protected String m_strNv3NSNDdTr069RecorderURL;
		// For NV3NSNDD_TR069_SERVICEURL  
		protected String m_strNv3NSNDdTr069ServiceURL;
		// For NV3NSNDD_VIEWNET_ACCESSINTERVAL  
		protected UInt16 m_wNv3NSNDdViewNetAccessInterval;
		// For NV3NSNDD_VIEWNET_REGISTSTATUS  
		protected Byte m_bNv3NSNDdViewNetRegistStatus;
		// For NV3NSNDD_VIEWNET_RECORDERURL  
		protected String m_strNv3NSNDdViewNetRecorderURL;
		// For NV3NSNDD_VIEWNET_SERVICEURL  
		protected String m_strNv3NSNDdViewNetServiceURL;
		// For NV3NSNDD_DDNS_ACCESSINTERVAL  
		protected UInt16 m_wNv3NSNDdDdnsAccessInterval;
		// For NV3NSNDD_DDNS_REGISTSTATUS  
		protected Byte m_bNv3NSNDdDdnsRegistStatus;
		// For NV3NSNDD_DDNS_HOSTNAME  
		protected String m_strNv3NSNDdDdnsHostName;
		// FOR NV3NSNM_SMTP_PORT;
		protected UInt16 m_wNv3NSNMSmtpPort;
		// FOR NV3NSNM_AUTH_CHECK;
		protected Byte m_bNv3NSNMAuthCheck;
		// FOR NV3NSNM_SSL;
		protected Byte m_bNv3NSNMSsl;
		// FOR NV3NSNM_SMTP_SVR_ADR;
		protected String m_strNv3NSNMSmtpSvrAdr;
		// FOR NV3NSNM_POP_SVR_ADR;
		protected String m_strNv3NSNMPopSvrAdr;
		// FOR NV3NSNM_USER_NAME;
		protected String m_strNv3NSNMUserName;
		// FOR NV3NSNM_PASSWORD
		protected String m_strNv3NSNMPassword;
		// FOR NV3NSNM_FROM_MAIL_ADR
		protected String m_strNv3NSNMFromMailAdr;
		// FOR NV3NSNM_DEST_MAIL
		protected MailDestination[] m_sNv3NSNMDestMail;
		// FOR NV3NSNPANP_PANP_PORT
		protected UInt16 m_wNv3NSNPANPPanpProt;
		// FOR NV3NSNPANP_RETRY_COUNT
		protected Byte m_bNv3NSNPANPRetryCount;
		// FOR NV3NSNPANP_PANP_ADR
		protected String[] m_strNv3NSNPANPPanpAdr;
		// FOR NV3NSNTP_MODE
		protected Byte m_bNv3NSNTPMode;
		// FOR NV3NSNTP_SVR_ADR
		protected String m_strNv3NSNTPSvrAdr;
		// FOR NV3NSNTP_SVR_ADR2
		protected String m_strNv3NSNTPSvrAdr2;
		// FOR NV3NSSNMP_COMMUNITY
		protected String m_strNv3NSSNMPCommunity;
		// FOR NV3NSSNMP_CONTACT
		protected String m_strNv3NSSNMPContact;
		// FOR NV3NSSNMP_SYSTEMNAME
		protected String m_strNv3NSSNMPSystemName;
		// FOR NV3NSSNMP_LOCATION
		protected String m_strNv3NSSNMPLocation;
		// FOR NV3NSFTP_FTPSVRADR
		protected String m_strNv3NSFTPFtpSvrAdr;
		// FOR NV3NSFTP_USER_NAME
		protected String m_strNv3NSFTPUserName;
		// FOR NV3NSFTP_PASSWORD
		protected String m_strNv3NSFTPPassword;
		// FOR NV3NSFTP_CTRL_MODE
		protected Byte m_bNv3NSFTPCtrlMode;
		// FOR NV3NSFTP_SVR_DIR_NAME
		protected String m_strNv3NSFTPSvrDirName;
		// FOR NV3NSFTP_ALTER
		protected Byte m_bNv3NSFTPAlter;
		// FOR NV3NSFTP_PRE_SEND
		protected Byte m_bNv3NSFTPPreSend;
		// FOR NV3NSFTP_POST_SEND
		protected Byte m_bNv3NSFTPPostSend;
		// FOR NV3NSPRXY_PROXY
		protected Byte m_bNv3NSPRXYProxy;
		// FOR NV3NSPRXY_PROXY_PORT
		protected UInt16 m_wNv3NSPRXYProxyPort;
		// FOR NV3NSPRXY_PROXY_ADR
		protected String m_strNv3NSPRXYProxyAdr;
		// FOR NV3NSPRXY_PROXY_EXCEPT_ADR
		protected String m_strNv3NSPRXYProxyExceptAdr;
		// FOR NV3USUB_AUTO_LOGIN
		protected Byte m_bNv3USUBAutoLogin;
		// FOR NV3USUB_EASY_LOGIN
		protected Byte m_bNv3USUBEasyLogin;
		// FOR NV3USUB_AUTO_LOGOUT
		protected Byte m_bNv3USUBAutoLogout;
		// FOR NV3USUB_NW_USER
		protected Byte m_bNv3USUBNWUser;
		// FOR NV3USUB_NW_HOST
		protected Byte m_bNv3USUBNWHost;
		// For NV3_US_SL_LEVEL
		protected Nv3LevelPermitItem[] m_sNv3USSLLevel;
		// For NV3_US_SL_CAM_PRATITION_DISP
		protected Byte[,] m_bNv3USSLCamPratitionDisp;
		// For NV3_US_SL_ADD_ADMIN
		protected UserRegistUser[] m_sNv3USSLAddAdmin;
		// For NV3_US_SL_ADD_USER
		protected UserRegistUser[] m_sNv3USSLAddUser;
		// For NV3_US_SL_PSD_USER
		protected String m_strNv3USSLPsdUser;
		// For NV3_US_SL_AUTOLOGIN_USER
		protected String m_strNv3USSLAutoLoginUser;
		// For NV3_US_SL_HOST
		protected HostRegistUser[] m_sNvNv3USSLHost;
		// for Mainenance
		protected Byte m_bNv3MNTErrorBuzzer;
		/// <summary>
		/// Like m_bNv3MNTErrorBuzzer above, these maintenance flags are plain bytes that the
		/// constructor never touches, so each reads as 0 until something assigns it.
		/// </summary>
		protected Byte m_bNv3MNTErrorOut;
		protected Byte m_bNv3MNTNwLinkCheck;
		protected Byte m_bNv3MNTHourMeterWarn;
		protected Byte m_bNv3MNTHDDAutoDel;
		protected Byte m_bNv3MNTPasswordRequired;
		protected Byte m_bNv3MNTAutoSetTime;
		protected Byte m_bNv3MNTDiskEndNormal;
		protected Byte m_bNv3MNTDiskEndEvent;
		protected Byte m_bNv3MNTDiskEndDVD;
		protected Byte m_bNv3MNTDiskEndSD;
		protected Byte m_bNv3MNTDiskRestNormal;
		protected Byte m_bNv3MNTDiskRestEvent;
		protected Byte m_bNv3MNTDiskRestDVD;
		protected Byte m_bNv3MNTDiskRestSD;
		// FOR NV3_SCH_TBL_TIME
		protected ScheTimeTableNv3[,] m_sNv3SCHTBLTtime;
		// For NV3_SCH_SCHREC_CAM_LIVE
		protected SchRecordingNv3[,] m_sNv3SCHSCHRecCamLive;
		// For NV3_SCH_SCHREC_CAM_MANUAL
		protected SchRecordingNv3[,] m_sNv3SCHSCHRecCamManual;
		// For NV3_SCH_SCHREC_CAM_SCHEDULE
		protected SchRecordingNv3[,] m_sNv3SCHSCHRecCamSchedule;
		// For NV3_SCH_SCHREC_CAM_EVTPRE
		protected SchRecordingNv3[,] m_sNv3SCHSCHRecCamEvtPre;
		// For NV3_SCH_SCHREC_CAM_EVTPOST
		protected SchRecordingNv3[,] m_sNv3SCHSCHRecCamEvtPost;
		// For NV3_SCH_SCHREC_CAM_SD
		protected SchRecordingNv3[,] m_sNv3SCHSCHRecCamSD;
		// FOR NV3_SCH_SPDAY
		protected SpecialDay[] m_sNv3SCHSPDay;
		// For NV3_COMM_PD_SYS_UNITADR
		protected Byte m_bNv3COMMPDSysUnitAdr;
		// For NV3_COMM_PD_CTRL_UNITADR
		protected Byte m_bNv3COMMPDCtrlUnitAdr;
		// For NV3_COMM_PD_BAUD_LATE
		protected Byte m_bNv3COMMPDBaudRate;
		// For NV3_COMM_PD_DATA_BIT
		protected Byte m_bNv3COMMPDDataBit;
		// For NV3_COMM_PD_PARITY
		protected Byte m_bNv3COMMPDParity;
		// For NV3_COMM_PD_STOP_BIT
		protected Byte m_bNv3COMMPDStopBit;
		// For NV3_COMM_PD_WAIT_TIME
		protected Byte m_bNv3COMMPDWaittime;
		// For NV3_COMM_PD_ALM_DATA
		protected Byte m_bNv3COMMPDAlmdata;
		// For NV3_COMM_PD_CAMASSIGN
		protected UInt16[] m_sNv3COMMPDCamAssign;
		// For NV3_EMGCY_TIME
		protected Byte m_bNv3EMGCYTime;
		// For NV3_EXCY_CAM
		protected SchRecEmrgencyNv3[] m_sNv3EMGCYCam;

		protected Byte m_bCamMaxNumber;					// カメラ台数

		protected Byte m_bCamFaceMaxCh;					// フェイス認証台数

		#endregion

		#region Constructor and Destructor
		/// <summary>
		/// Builds a default configuration with every table fully allocated. Because all sizes are
		/// literal constants, every instance gets the same table shapes. Because base() runs first,
		/// the inherited fields are already set up before any of these allocations happen.
		/// </summary>
		public RecPropertiesNv3V10x()
			: base()
		{
			// Allocates 64 camera entries, each constructed with the argument 6. Every slot gets
			// its own NwCameraNv3, so no two entries share one object.
			m_camCameras = new NwCameraNv3[64];
			// Looping to GetLength(0) instead of a repeated literal keeps the fill loop in step
			// with the allocation if the size above is changed. The same pattern is used for every
			// filled array below, and for multi-dimensional arrays each dimension has its own
			// GetLength bound.
			for (int i = 0; i < m_camCameras.GetLength(0); i++)
			{
				m_camCameras[i] = new NwCameraNv3(6);
			}

			// Byte arrays need no fill loop because each element already starts at 0. These 7
			// bytes form a separate array from the 2 × 7 layout allocated further down.
			m_bNv3RESQDateLayout = new Byte[7];
			// Three slots; the loop that follows assigns a freshly constructed TimeTableNv3 to
			// each, so every slot holds a value built by its constructor and not just the array's
			// default element.
			m_sNv3RESQSchTbl = new TimeTableNv3[3];
			for (int i = 0; i < m_sNv3RESQSchTbl.GetLength(0); i++)
			{
				m_sNv3RESQSchTbl[i] = new TimeTableNv3();
			}

			// Allocates 2 rows of 7 bytes, 14 bytes in all, indexed [row, column]. The pre-time
			// and post-time arrays that follow each have 2 elements, the same count as this first
			// dimension.
			m_bNv3REASDateLayout = new Byte[2, 7];
			m_bNv3REASPostTime = new Byte[2];
			m_bNv3REASPreTime = new Byte[2];
			// Allocates a three-dimensional table of 2 × 2 × 3 = 12 entries. The nested loops
			// visit every [i, j, k] combination with k varying fastest: [0,0,0], [0,0,1], [0,0,2],
			// [0,1,0] and so on. All 12 slots get their own constructed TimeTableNv3.
			m_sNv3REASSchTimeTbl = new TimeTableNv3[2, 2, 3];
			for (int i = 0; i < m_sNv3REASSchTimeTbl.GetLength(0); i++)
			{
				for (int j = 0; j < m_sNv3REASSchTimeTbl.GetLength(1); j++)
				{
					for (int k = 0; k < m_sNv3REASSchTimeTbl.GetLength(2); k++)
					{
						m_sNv3REASSchTimeTbl[i, j, k] = new TimeTableNv3();
					}
				}
			}
			// Uses the same 2 × 2 × 3 shape as m_sNv3REASSchTimeTbl but builds a separate set of
			// 12 entries, so a change to one table does not alter the other.
			m_sNv3REASEvntTbl = new TimeTableNv3[2, 2, 3];
			for (int i = 0; i < m_sNv3REASEvntTbl.GetLength(0); i++)
			{
				for (int j = 0; j < m_sNv3REASEvntTbl.GetLength(1); j++)
				{
					for (int k = 0; k < m_sNv3REASEvntTbl.GetLength(2); k++)
					{
						m_sNv3REASEvntTbl[i, j, k] = new TimeTableNv3();
					}
				}
			}

			// Allocates seven arrays of 32 elements each, all with the same length. UInt16 and
			// Byte elements start at 0, so none of them needs a fill loop.
			m_wNv3RESARCamRate = new UInt16[32];
			m_bNv3RESARCamResolve = new Byte[32];
			m_bNv3RESARCamQuality = new Byte[32];
			m_bNv3RESARCamAudio = new Byte[32];
			m_bNv3RESARCamSchRec = new Byte[32];
			m_bNv3RESARCamDiskSave = new Byte[32];
			m_bNv3RESARCamSchedule = new Byte[32];

			// Terminal alarm settings consist of two 32-byte arrays plus a 32 × 32 grid. The
			// nested loop fills the grid with 1,024 separately constructed AlarmSetNv3 entries.
			m_bNv3RETermAlmAlmNoAlmOut = new Byte[32];
			m_bNv3RETermAlmAlmNoAlmIn = new Byte[32];
			m_sNv3RETermAlmAlmNoCam = new AlarmSetNv3[32, 32];
			for (int i = 0; i < m_sNv3RETermAlmAlmNoCam.GetLength(0); i++)
			{
				for (int j = 0; j < m_sNv3RETermAlmAlmNoCam.GetLength(1); j++)
				{
					m_sNv3RETermAlmAlmNoCam[i, j] = new AlarmSetNv3();
				}
			}

			// Site alarm settings repeat the terminal alarm shapes exactly: two 32-byte arrays and
			// another 1,024-entry grid of its own AlarmSetNv3 objects.
			m_bNv3RESiteAlmAlmNoAlmOut = new Byte[32];
			m_bNv3RESiteAlmAlmNoAlmIn = new Byte[32];
			m_sNv3RESiteAlmAlmNoCam = new AlarmSetNv3[32, 32];
			for (int i = 0; i < m_sNv3RESiteAlmAlmNoCam.GetLength(0); i++)
			{
				for (int j = 0; j < m_sNv3RESiteAlmAlmNoCam.GetLength(1); j++)
				{
					m_sNv3RESiteAlmAlmNoCam[i, j] = new AlarmSetNv3();
				}
			}

			// Command alarm tables are larger in the first dimension: 128 bytes for each byte
			// array and a 128 × 32 grid. The loop therefore constructs 4,096 AlarmSetNv3 entries,
			// four times the count of each 32 × 32 alarm grid.
			m_bNv3RECmdAlmAlmNoAlmOut = new Byte[128];
			m_bNv3RECmdAlmAlmNoAlmIn = new Byte[128];
			m_sNv3RECmdAlmAlmNoCam = new AlarmSetNv3[128, 32];
			for (int i = 0; i < m_sNv3RECmdAlmAlmNoCam.GetLength(0); i++)
			{
				for (int j = 0; j < m_sNv3RECmdAlmAlmNoCam.GetLength(1); j++)
				{
					m_sNv3RECmdAlmAlmNoCam[i, j] = new AlarmSetNv3();
				}
			}

			// Face alarm tables go back to the 32-based shapes: two 32-byte arrays and a
			// 1,024-entry grid.
			m_bNv3REFaceAlmAlmNoAlmOut = new Byte[32];
			m_bNv3REFaceAlmAlmNoAlmIn = new Byte[32];
			m_sNv3REFaceAlmAlmNoCam = new AlarmSetNv3[32, 32];
			for (int i = 0; i < m_sNv3REFaceAlmAlmNoCam.GetLength(0); i++)
			{
				for (int j = 0; j < m_sNv3REFaceAlmAlmNoCam.GetLength(1); j++)
				{
					m_sNv3REFaceAlmAlmNoCam[i, j] = new AlarmSetNv3();
				}
			}

			// String array elements start as null, not as empty strings, so each of the 32 titles
			// is null until something assigns it. The screen selection array allocated below has
			// 31 elements, one fewer than the live sequence array.
			m_strNv3DispTitle = new String[32];
			m_bNv3DISPLiveSeq = new Byte[32];
			m_bNv3DISPScreenSel = new Byte[31];

			// Allocates two IPv4Address entries, each constructed. The IPv6 address needs no line
			// here because it is a single readonly field initialized at its declaration; that
			// field keeps the same object for the instance's whole lifetime.
			m_sNv3NSNBIPv4Add = new IPv4Address[2];
			for (int i = 0; i < m_sNv3NSNBIPv4Add.GetLength(0); i++)
			{
				m_sNv3NSNBIPv4Add[i] = new IPv4Address();
			}

			// Allocates four mail destination entries, each filled with its own constructed
			// MailDestination.
			m_sNv3NSNMDestMail = new MailDestination[4];
			for (int i = 0; i < m_sNv3NSNMDestMail.GetLength(0); i++)
			{
				m_sNv3NSNMDestMail[i] = new MailDestination();
			}

			// Allocates eight address strings with no fill loop, so each stays null until
			// something assigns it.
			m_strNv3NSNPANPPanpAdr = new String[8];

			// Allocates four level permission entries, each constructed. The byte grid below uses
			// 4 as its first dimension, the same count.
			m_sNv3USSLLevel = new Nv3LevelPermitItem[4];
			for (int i = 0; i < m_sNv3USSLLevel.GetLength(0); i++)
			{
				m_sNv3USSLLevel[i] = new Nv3LevelPermitItem();
			}

			// Allocates 4 × 32 = 128 bytes, all starting at 0 and indexed [level, position].
			m_bNv3USSLCamPratitionDisp = new Byte[4, 32];

			// Holds only one element, but it is still an array. It is filled the same way as the
			// 16-element user array below, so both can be walked with the same loop form.
			m_sNv3USSLAddAdmin = new UserRegistUser[1];
			for (int i = 0; i < m_sNv3USSLAddAdmin.GetLength(0); i++)
			{
				m_sNv3USSLAddAdmin[i] = new UserRegistUser();
			}

			m_sNv3USSLAddUser = new UserRegistUser[16];
			for (int i = 0; i < m_sNv3USSLAddUser.GetLength(0); i++)
			{
				m_sNv3USSLAddUser[i] = new UserRegistUser();
			}

			// Allocates eight host entries, each with its own constructed HostRegistUser.
			m_sNvNv3USSLHost = new HostRegistUser[8];
			for (int i = 0; i < m_sNvNv3USSLHost.GetLength(0); i++)
			{
				m_sNvNv3USSLHost[i] = new HostRegistUser();
			}

			// Allocates a 9 × 28 grid, so the nested loop constructs 252 ScheTimeTableNv3 entries.
			m_sNv3SCHTBLTtime = new ScheTimeTableNv3[9, 28];
			for (int i = 0; i < m_sNv3SCHTBLTtime.GetLength(0); i++)
			{
				for (int j = 0; j < m_sNv3SCHTBLTtime.GetLength(1); j++)
				{
					m_sNv3SCHTBLTtime[i, j] = new ScheTimeTableNv3();
				}
			}

			// This grid and the five that follow are each 20 × 32, which is 640 SchRecordingNv3
			// entries per grid and 3,840 in total across all six. Each grid is filled by its own
			// loop, so every grid holds its own independent entries.
			m_sNv3SCHSCHRecCamLive = new SchRecordingNv3[20, 32];
			for (int i = 0; i < m_sNv3SCHSCHRecCamLive.GetLength(0); i++)
			{
				for (int j = 0; j < m_sNv3SCHSCHRecCamLive.GetLength(1); j++)
				{
					m_sNv3SCHSCHRecCamLive[i, j] = new SchRecordingNv3();
				}
			}

			m_sNv3SCHSCHRecCamManual = new SchRecordingNv3[20, 32];
			for (int i = 0; i < m_sNv3SCHSCHRecCamManual.GetLength(0); i++)
			{
				for (int j = 0; j < m_sNv3SCHSCHRecCamManual.GetLength(1); j++)
				{
					m_sNv3SCHSCHRecCamManual[i, j] = new SchRecordingNv3();
				}
			}

			m_sNv3SCHSCHRecCamSchedule = new SchRecordingNv3[20, 32];
			for (int i = 0; i < m_sNv3SCHSCHRecCamSchedule.GetLength(0); i++)
			{
				for (int j = 0; j < m_sNv3SCHSCHRecCamSchedule.GetLength(1); j++)
				{
					m_sNv3SCHSCHRecCamSchedule[i, j] = new SchRecordingNv3();
				}
			}

			m_sNv3SCHSCHRecCamEvtPre = new SchRecordingNv3[20, 32];
			for (int i = 0; i < m_sNv3SCHSCHRecCamEvtPre.GetLength(0); i++)
			{
				for (int j = 0; j < m_sNv3SCHSCHRecCamEvtPre.GetLength(1); j++)
				{
					m_sNv3SCHSCHRecCamEvtPre[i, j] = new SchRecordingNv3();
				}
			}

			m_sNv3SCHSCHRecCamEvtPost = new SchRecordingNv3[20, 32];
			for (int i = 0; i < m_sNv3SCHSCHRecCamEvtPost.GetLength(0); i++)
			{
				for (int j = 0; j < m_sNv3SCHSCHRecCamEvtPost.GetLength(1); j++)
				{
					m_sNv3SCHSCHRecCamEvtPost[i, j] = new SchRecordingNv3();
				}
			}

			m_sNv3SCHSCHRecCamSD = new SchRecordingNv3[20, 32];
			for (int i = 0; i < m_sNv3SCHSCHRecCamSD.GetLength(0); i++)
			{
				for (int j = 0; j < m_sNv3SCHSCHRecCamSD.GetLength(1); j++)
				{
					m_sNv3SCHSCHRecCamSD[i, j] = new SchRecordingNv3();
				}
			}

			// Allocates thirty special day entries, each with its own constructed SpecialDay.
			m_sNv3SCHSPDay = new SpecialDay[30];
			for (int i = 0; i < m_sNv3SCHSPDay.GetLength(0); i++)
			{
				m_sNv3SCHSPDay[i] = new SpecialDay();
			}

			// Allocates 32 UInt16 values starting at 0; no fill loop is needed.
			m_sNv3COMMPDCamAssign = new UInt16[32];

			// Allocates 32 emergency recording entries, each constructed, the same count as the
			// other 32-element arrays.
			m_sNv3EMGCYCam = new SchRecEmrgencyNv3[32];
			for (int i = 0; i < m_sNv3EMGCYCam.GetLength(0); i++)
			{
				m_sNv3EMGCYCam[i] = new SchRecEmrgencyNv3();
			}

			// Set after all allocations. The value 32 equals the length of the 32-element arrays
			// above, such as m_wNv3RESARCamRate, while m_camCameras holds 64 entries. Nothing in
			// this constructor sizes an array from this field.
			m_bCamMaxNumber = 32;
			// A fixed value of 2; no allocation in this constructor depends on it.
			m_bCamFaceMaxCh = 2;
		}
		#endregion

		#region protected member

		/// <summary>
		/// String table に String の Copy を作成する
		/// </summary>
		protected void l_CopyStringTable(int _iTo, int _iFrom)
		{
			// When _iFrom is not a key, the method returns without doing anything: the missing
			// source is ignored and whatever is stored under _iTo stays as it was.
			if (m_tblStrings.Contains(_iFrom))
			{
				// The entry stored under _iFrom must be a Hashtable, or this cast throws
				// InvalidCastException. The cast returns the same object, not a duplicate of it.
				Hashtable tblCopy = (Hashtable)m_tblStrings[_iFrom];
				// Adds the same Hashtable reference under _iTo, so both keys then point to one
				// inner table, and an edit made through either key is visible through the other.
				// This uses Add rather than an indexer assignment; on the standard collections,
				// Add throws ArgumentException when _iTo is already a key instead of replacing the
				// entry.
				m_tblStrings.Add(_iTo, tblCopy);
			}
		}

		#endregion
	}
}
