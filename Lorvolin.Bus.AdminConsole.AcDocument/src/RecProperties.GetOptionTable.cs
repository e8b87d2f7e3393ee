/*
 * Builds a lookup table that maps each property code, cast to int, to a delegate bound to this
 * instance's option-getter method for that property, and then fills a set of fixed integer option
 * arrays held in fields of the class. The table is a non-generic Hashtable whose values come in
 * four delegate types: GetOptNone, GetOpt_Cond, GetOpt_dCond and GetOptFloat_Cond. Code that reads
 * an entry must therefore know or test its type before invoking it. Each call creates a new table
 * and new arrays and replaces whatever the fields held, so the set-up can be run again without
 * failing. The method is virtual, so a derived class can replace the whole set-up.
 */
using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// レコード属性定義クラス
	/// </summary>
	public partial class RecProperties
	{
		#region <<< GetOptions()参照テーブル定義 >>>

		/// <summary>
		/// GetOptions()参照テーブル定義
		/// </summary>
		protected virtual void CreateGetOptionTable()
		{
			// A fresh Hashtable is assigned before any Add. Without it, a second call would hit
			// keys that are already present, because Hashtable.Add throws ArgumentException on a
			// duplicate key. For the same reason, two PropCode members that share one underlying
			// value would make this method throw partway through, leaving a half-filled table.
			// Keys and values are typed as object, so a key or delegate of the wrong type still
			// compiles.
			this.m_fGetOption = new Hashtable();

			// Keys are boxed int values, not PropCode values. A boxed PropCode never equals a
			// boxed int in a Hashtable, so a lookup must cast the code the same way, for example
			// m_fGetOption[(int)PropCode.Cmn_ntsc_Pal]. Otherwise the indexer finds nothing and
			// returns null. Each delegate is bound to this instance, and where the target method
			// is virtual, invoking the delegate runs the override of the runtime type.
			this.m_fGetOption.Add( (int)PropCode.Cmn_ntsc_Pal,					new GetOptNone( this.GetOptCmnTelevisionEncodingSystem )			);
			// The delegate type written on each line must match the signature of the method it
			// wraps, or the line does not compile. A change to a getter's parameters therefore
			// means picking the matching wrapper here as well, and updating whatever code casts
			// that entry.
			this.m_fGetOption.Add( (int)PropCode.SysBas_Recording,				new GetOptNone( this.GetOptSysBasRecording )						);
			this.m_fGetOption.Add( (int)PropCode.SysBas_AutoLock,				new GetOptNone( this.GetOptSysBasAutoLock )							);
			this.m_fGetOption.Add( (int)PropCode.SysBas_Language,				new GetOptNone( this.GetOptSysBasLanguage )							);
			this.m_fGetOption.Add( (int)PropCode.SysBas_GoToLastMode,			new GetOptNone( this.GetOptSysBasGoToLastMode )						);
			this.m_fGetOption.Add( (int)PropCode.SysBas_ErrorBuzzer,			new GetOptNone( this.GetOptSysBasErrorBuzzer )						);
			this.m_fGetOption.Add( (int)PropCode.SysBas_ErrorTime,				new GetOptNone( this.GetOptSysBasErrorTime )						);
			this.m_fGetOption.Add( (int)PropCode.SysBas_BlackOut,				new GetOptNone( this.GetOptSysBasBlackOut )							);
			this.m_fGetOption.Add( (int)PropCode.SysBas_AutoCopy,				new GetOptNone( this.GetOptSysBasAutoCopy )							);
			this.m_fGetOption.Add( (int)PropCode.SysBas_PowerCtrl,				new GetOptNone( this.GetOptSysBasPowerCtrl )						);
			this.m_fGetOption.Add( (int)PropCode.SysDate_DateFormat,			new GetOptNone( this.GetOptSysDateDateFormat )						);
			this.m_fGetOption.Add( (int)PropCode.SysDate_DateFormatNv3,			new GetOptNone( this.GetOptSysDateDateFormatNv3 )					);
			this.m_fGetOption.Add( (int)PropCode.SysDate_TimeFormat,			new GetOptNone( this.GetOptSysDateTimeFormat )						);
			this.m_fGetOption.Add( (int)PropCode.SysDate_TimeZone,				new GetOptNone( this.GetOptSysDateTimeZone )						);
			this.m_fGetOption.Add( (int)PropCode.SysDate_TimeAdjMode,			new GetOptNone( this.GetOptSysDateTimeAdjMode )						);
			this.m_fGetOption.Add( (int)PropCode.SysDate_MasterHour,			new GetOptNone( this.GetOptSysDateMasterHour )						);
			this.m_fGetOption.Add( (int)PropCode.SysDate_SummerTimeSw,			new GetOptNone( this.GetOptSysDateSummerTimeSw )					);
			// The SysDate_Year to SysDate_Minute codes point at the GetOptSysDateIn… methods, and
			// the SysDate_Out… codes below point at separate GetOptSysDateOut… methods, so the two
			// sets can return different options.
			this.m_fGetOption.Add( (int)PropCode.SysDate_Year,					new GetOptNone( this.GetOptSysDateInYear )							);
			this.m_fGetOption.Add( (int)PropCode.SysDate_Month,					new GetOptNone( this.GetOptSysDateInMonth )							);
			this.m_fGetOption.Add( (int)PropCode.SysDate_Day,					new GetOptNone( this.GetOptSysDateInDay )							);
			this.m_fGetOption.Add( (int)PropCode.SysDate_Hour,					new GetOptNone( this.GetOptSysDateInHour )							);
			this.m_fGetOption.Add( (int)PropCode.SysDate_Minute,				new GetOptNone( this.GetOptSysDateInMinute )						);
			this.m_fGetOption.Add( (int)PropCode.SysDate_OutYear,				new GetOptNone( this.GetOptSysDateOutYear )							);
			this.m_fGetOption.Add( (int)PropCode.SysDate_OutMonth,				new GetOptNone( this.GetOptSysDateOutMonth )						);
			this.m_fGetOption.Add( (int)PropCode.SysDate_OutDay,				new GetOptNone( this.GetOptSysDateOutDay )							);
			this.m_fGetOption.Add( (int)PropCode.SysDate_OutHour,				new GetOptNone( this.GetOptSysDateOutHour )							);
			this.m_fGetOption.Add( (int)PropCode.SysDate_OutMinute,				new GetOptNone( this.GetOptSysDateOutMinute )						);
 			this.m_fGetOption.Add( (int)PropCode.SysDate_MonthNV3,				new GetOptNone( this.GetOptSysDateMonthNV3 )						);
			this.m_fGetOption.Add( (int)PropCode.SysDate_WeekNV3,				new GetOptNone( this.GetOptSysDateWeekNV3 )							);
			this.m_fGetOption.Add( (int)PropCode.SysDate_DayOpWeekNV3,			new GetOptNone( this.GetOptSysDateDayOpWeekNV3 )					);
			this.m_fGetOption.Add( (int)PropCode.RecBas_RecType,				new GetOptNone( this.GetOptRecBasRecType )							);
			this.m_fGetOption.Add( (int)PropCode.RecBas_PowerManRec,			new GetOptNone( this.GetOptRecBasPowerManRec )						);
			this.m_fGetOption.Add( (int)PropCode.EmeRec_RecTime,				new GetOptNone( this.GetOptEmeRecTime )								);
			// These are the first GetOpt_Cond entries. A caller must cast such a value to
			// GetOpt_Cond rather than GetOptNone, because an explicit cast to the wrong delegate
			// type throws InvalidCastException at run time.
			this.m_fGetOption.Add( (int)PropCode.EmeCamRec_RecRate,				new GetOpt_Cond(this.GetOptEmeCamRecRate)							);
			this.m_fGetOption.Add( (int)PropCode.EmeCamRec_RecAudio,			new GetOpt_Cond(this.GetOptEmeCamRecAudio)							);
			// GetOpt_dCond is a third delegate type, also used for SchCam_Sd and CamNet_Model. Its
			// three entries need their own cast when read back.
			this.m_fGetOption.Add( (int)PropCode.EmeCamRec_Sd,					new GetOpt_dCond(this.GetOptEmeCamRecSd)							);
			this.m_fGetOption.Add( (int)PropCode.EveAlm_AlmOutTime,				new GetOptNone( this.GetOptEveAlmOutTime )							);
			this.m_fGetOption.Add( (int)PropCode.EveAlm_AlmBuzzer,				new GetOptNone( this.GetOptEveAlmBuzzer )							);
			this.m_fGetOption.Add( (int)PropCode.EveTerm_TrmCh,					new GetOptNone( this.GetOptEveTermTrmCh )							);
			this.m_fGetOption.Add( (int)PropCode.EveTerm_TrmOutput,				new GetOptNone( this.GetOptEveTermTrmOutput )						);
			this.m_fGetOption.Add( (int)PropCode.EveSite_AlmMode,				new GetOptNone( this.GetOptEveSiteAlmMode )							);
			this.m_fGetOption.Add( (int)PropCode.EveSite_CamCh,					new GetOptNone( this.GetOptEveSiteCamCh )							);
			this.m_fGetOption.Add( (int)PropCode.EveSite_CamOutput,				new GetOptNone( this.GetOptEveSiteCamOutput )						);
			// Key and method names need not match: EveCmd_CmdCh maps to GetOptEveCmdCamCh, and
			// EveCmd_CmdOutput maps to GetOptEveCmdCamOutput. This table, not a naming pattern, is
			// what ties a code to its getter.
			this.m_fGetOption.Add( (int)PropCode.EveCmd_CmdCh,					new GetOptNone( this.GetOptEveCmdCamCh )							);
			this.m_fGetOption.Add( (int)PropCode.EveCmd_CmdOutput,				new GetOptNone( this.GetOptEveCmdCamOutput )						);
			// SchTime_CopyDate is wrapped in GetOpt_Cond while the schedule-time codes around it
			// use GetOptNone, so its getter has a different signature from theirs.
			this.m_fGetOption.Add( (int)PropCode.SchTime_CopyDate,				new GetOpt_Cond(this.GetOptSchTimeCopyDate)							);
			this.m_fGetOption.Add( (int)PropCode.SchTime_StartHour,				new GetOptNone( this.GetOptSchTimeStartHour )						);
			this.m_fGetOption.Add( (int)PropCode.SchTime_StartMin,				new GetOptNone( this.GetOptSchTimeStartMin )						);
			this.m_fGetOption.Add( (int)PropCode.SchTime_EndHour,				new GetOptNone( this.GetOptSchTimeEndHour )							);
			// Of the four schedule start and end time codes, only the end minute uses GetOpt_Cond.
			// The start hour, start minute and end hour use GetOptNone, so replacing one of these
			// wrappers means checking the matching getter's parameters.
			this.m_fGetOption.Add( (int)PropCode.SchTime_EndMin,				new GetOpt_Cond(this.GetOptSchTimeEndMin)							);
			this.m_fGetOption.Add( (int)PropCode.SchTime_Program,				new GetOptNone( this.GetOptSchTimeProgram )							);
			this.m_fGetOption.Add( (int)PropCode.SchTime_Event,					new GetOptNone( this.GetOptSchTimeEvent )							);
			this.m_fGetOption.Add( (int)PropCode.SchTime_AlarmMode,				new GetOptNone( this.GetOptSchTimeAlarmMode )						);
			this.m_fGetOption.Add( (int)PropCode.SchTime_FtpIntSend,			new GetOptNone( this.GetOptSchTimeFtpIntSend )						);
			this.m_fGetOption.Add( (int)PropCode.SchTime_FtpAlmSend,			new GetOptNone( this.GetOptSchTimeFtpAlmSend )						);
			this.m_fGetOption.Add( (int)PropCode.SchTime_AlmPopup,				new GetOptNone( this.GetOptSchTimeAlmPopup )						);
			this.m_fGetOption.Add( (int)PropCode.SchTime_PanpSend,				new GetOptNone( this.GetOptSchTimePanpSend )						);
			this.m_fGetOption.Add( (int)PropCode.SchTime_AlmMailSend,			new GetOptNone( this.GetOptSchTimeAlmMailSend )						);
			this.m_fGetOption.Add( (int)PropCode.SchTime_ErrMailSend,			new GetOptNone( this.GetOptSchTimeErrMailSend )						);
			// In the schedule-camera group, the copy, rate and audio codes use GetOpt_Cond.
			// EvtPreTime and EvtPostTime use GetOptNone, and Sd uses GetOpt_dCond, so three
			// delegate types are mixed within this one group.
			this.m_fGetOption.Add( (int)PropCode.SchCam_CopyPg,					new GetOpt_Cond(this.GetOptSchCamCopyPg)							);
			this.m_fGetOption.Add( (int)PropCode.SchCam_LiveRate,				new GetOpt_Cond(this.GetOptSchCamLiveRate)							);
			this.m_fGetOption.Add( (int)PropCode.SchCam_LiveAudio,				new GetOpt_Cond(this.GetOptSchCamLiveAudio)							);
			this.m_fGetOption.Add( (int)PropCode.SchCam_ManualRate,				new GetOpt_Cond(this.GetOptSchCamManualRate)						);
			this.m_fGetOption.Add( (int)PropCode.SchCam_ScheduleRate,			new GetOpt_Cond(this.GetOptSchCamScheduleRate)						);
			this.m_fGetOption.Add( (int)PropCode.SchCam_EvtPreRate,				new GetOpt_Cond(this.GetOptSchCamEvtPreRate)						);
			this.m_fGetOption.Add( (int)PropCode.SchCam_EvtPreTime,				new GetOptNone( this.GetOptSchCamEvtPreTime )						);
			this.m_fGetOption.Add( (int)PropCode.SchCam_EvtPostRate,			new GetOpt_Cond(this.GetOptSchCamEvtPostRate)						);
			this.m_fGetOption.Add( (int)PropCode.SchCam_EvtPostTime,			new GetOptNone( this.GetOptSchCamEvtPostTime )						);
			this.m_fGetOption.Add( (int)PropCode.SchCam_Audio,					new GetOpt_Cond(this.GetOptSchCamAudio)								);
			this.m_fGetOption.Add( (int)PropCode.SchCam_Sd,						new GetOpt_dCond(this.GetOptSchCamSd)								);
	        this.m_fGetOption.Add( (int)PropCode.SchSpecial_Month,				new GetOptNone( this.GetOptSchSpecialMonth )						);
			this.m_fGetOption.Add( (int)PropCode.SchSpecial_Day,				new GetOptNone( this.GetOptSchSpecialDay )							);
			this.m_fGetOption.Add( (int)PropCode.SchSpecial_Date,				new GetOptNone( this.GetOptSchSpecialDate )							);
			this.m_fGetOption.Add( (int)PropCode.CamIf_No,						new GetOptNone( this.GetOptCamIfNo )								);
			this.m_fGetOption.Add( (int)PropCode.CamNet_Maker,					new GetOptNone( this.GetOptCamNetMaker )							);
			this.m_fGetOption.Add( (int)PropCode.CamNet_ModelCompress,			new GetOptNone( this.GetOptCamNetModelCompress )					);
			// Among the four adjacent camera-network codes, Maker and ModelCompress use
			// GetOptNone, Model uses GetOpt_dCond and Compress uses GetOpt_Cond. Three delegate
			// types sit side by side here.
			this.m_fGetOption.Add( (int)PropCode.CamNet_Model,					new GetOpt_dCond(this.GetOptCamNetModel)							);
			this.m_fGetOption.Add( (int)PropCode.CamNet_Compress,				new GetOpt_Cond(this.GetOptCamNetCompress)							);
			this.m_fGetOption.Add( (int)PropCode.CamNet_Group,					new GetOptNone( this.GetOptCamNetGroup )							);
			this.m_fGetOption.Add( (int)PropCode.CamNet_TimeZome,				new GetOptNone( this.GetOptCamNetTimeZome )							);

			// The camera sequence codes each have their own getter: the 1-screen and 4-screen step
			// screen and interval are separate entries, all wrapped in GetOptNone.
			this.m_fGetOption.Add( (int)PropCode.CamSeq_SequenceMode,			new GetOptNone( this.GetOptCamSequenceMode )						);
			this.m_fGetOption.Add( (int)PropCode.CamSeq_StepScreen1seq,			new GetOptNone( this.GetOptCamStepScreen1seq )						);
			this.m_fGetOption.Add( (int)PropCode.CamSeq_StepInterval1seq,		new GetOptNone( this.GetOptCamStepInterval1seq )					);
			this.m_fGetOption.Add( (int)PropCode.CamSeq_StepScreen4seq,			new GetOptNone( this.GetOptCamStepScreen4seq )						);
			this.m_fGetOption.Add( (int)PropCode.CamSeq_StepInterval4seq,		new GetOptNone( this.GetOptCamStepInterval4seq )					);
			// The NTP codes that follow each map to a separate GetOptNone getter, so the NTP mode,
			// method, request interval, hour and minute can each return their own option list.
			this.m_fGetOption.Add( (int)PropCode.Srv_Ntp,						new GetOptNone( this.GetOptSrvNtp )									);
			this.m_fGetOption.Add( (int)PropCode.Srv_NtpMethod,					new GetOptNone( this.GetOptSrvNtpMethod )							);
			this.m_fGetOption.Add( (int)PropCode.Srv_NtpReqInterval,			new GetOptNone( this.GetOptSrvNtpReqInterval )						);
			this.m_fGetOption.Add( (int)PropCode.Srv_NtpReqHour,				new GetOptNone( this.GetOptSrvNtpReqHour )							);
			this.m_fGetOption.Add( (int)PropCode.Srv_NtpReqMinute,				new GetOptNone( this.GetOptSrvNtpReqMinute )						);
			this.m_fGetOption.Add( (int)PropCode.Srv_FtpCtrlMode,				new GetOptNone( this.GetOptSrvFtpCtrlMode )							);
			this.m_fGetOption.Add( (int)PropCode.Srv_FtpIntSendFile,			new GetOptNone( this.GetOptSrvFtpIntSendFile )						);
			this.m_fGetOption.Add( (int)PropCode.Srv_FtpIntervalUnit,			new GetOptNone( this.GetOptSrvFtpIntervalUnit )						);
			// This is the only GetOptFloat_Cond entry in the table, the fourth delegate type a
			// reader must handle. Every other Srv_Ftp code in this run uses GetOptNone.
			this.m_fGetOption.Add( (int)PropCode.Srv_FtpIntervalNum,			new GetOptFloat_Cond( this.GetOptSrvFtpIntervalNum )				);
			this.m_fGetOption.Add( (int)PropCode.Srv_FtpIntCamCh,				new GetOptNone( this.GetOptSrvFtpIntCamCh )							);
			this.m_fGetOption.Add( (int)PropCode.Srv_FtpAlmPreTime,				new GetOptNone( this.GetOptSrvFtpAlmPreTime )						);
			this.m_fGetOption.Add( (int)PropCode.Srv_FtpAlmPostTime,			new GetOptNone( this.GetOptSrvFtpAlmPostTime )						);
			this.m_fGetOption.Add( (int)PropCode.Srv_FtpAlter,					new GetOptNone( this.GetOptSrvFtpAlter )							);
			this.m_fGetOption.Add( (int)PropCode.Srv_MailAttachedPic,			new GetOptNone( this.GetOptSrvMailAttachedPic )						);
			this.m_fGetOption.Add( (int)PropCode.Srv_MailAuthMethod,			new GetOptNone( this.GetOptSrvMailAuthMethod )						);
			this.m_fGetOption.Add( (int)PropCode.Srv_MailErrMail,				new GetOptNone( this.GetOptSrvMailErrMail )							);
			this.m_fGetOption.Add( (int)PropCode.Srv_MailAlmMail,				new GetOptNone( this.GetOptSrvMailAlmMail )							);
			this.m_fGetOption.Add( (int)PropCode.Srv_MailPopBefSmtp,			new GetOptNone( this.GetOptSrvMailPopBefSmtp )						);
			this.m_fGetOption.Add( (int)PropCode.Net_PanpRetryCnt,				new GetOptNone( this.GetOptNetPanpRetryCnt )						);
			this.m_fGetOption.Add( (int)PropCode.Net_NwLinkCheck,				new GetOptNone( this.GetOptNetNwLinkCheck )							);
			this.m_fGetOption.Add( (int)PropCode.Net_NetCtrl,					new GetOptNone( this.GetOptNetNetCtrl )								);
			this.m_fGetOption.Add( (int)PropCode.Net_PortMode,					new GetOptNone( this.GetOptNetPortMode )							);
			this.m_fGetOption.Add( (int)PropCode.Net_Ipv4CamDhcp,				new GetOptNone( this.GetOptNetIpv4CamDhcp )							);
			this.m_fGetOption.Add( (int)PropCode.Net_Ipv4PcDhcp,				new GetOptNone( this.GetOptNetIpv4PcDhcp )							);
			this.m_fGetOption.Add( (int)PropCode.Net_Ipv4NetDhcp,				new GetOptNone( this.GetOptNetIpv4NetDhcp )							);
			this.m_fGetOption.Add( (int)PropCode.Net_Ipv4MntDhcp,				new GetOptNone( this.GetOptNetIpv4MntDhcp )							);
			this.m_fGetOption.Add( (int)PropCode.Net_LineSpeed,					new GetOptNone( this.GetOptNetLineSpeed )							);
			this.m_fGetOption.Add( (int)PropCode.Net_MntLineSpeed,				new GetOptNone( this.GetOptNetMntLineSpeed )						);
			// Net_Dns is the only Net_ code wrapped in GetOpt_Cond; all other Net_ entries,
			// including the Ddns ones added near the end, use GetOptNone.
			this.m_fGetOption.Add( (int)PropCode.Net_Dns,						new GetOpt_Cond( this.GetOptNetDns )								);
			this.m_fGetOption.Add( (int)PropCode.Net_InternetMode,				new GetOptNone( this.GetOptNetInternetMode )						);
			this.m_fGetOption.Add( (int)PropCode.Net_PortForwarding,			new GetOptNone( this.GetOptNetPortForwarding )						);
			this.m_fGetOption.Add( (int)PropCode.Net_Ipv6CamAuto,				new GetOptNone( this.GetOptNetIpv6CamAuto )							);
			this.m_fGetOption.Add( (int)PropCode.Net_Ipv6PcAuto,				new GetOptNone( this.GetOptNetIpv6PcAuto )							);
			this.m_fGetOption.Add( (int)PropCode.Net_Ipv6MntAuto,				new GetOptNone( this.GetOptNetIpv6MntAuto )							);
			this.m_fGetOption.Add( (int)PropCode.Net_Ddns,						new GetOptNone( this.GetOptNetDdns )								);
			this.m_fGetOption.Add( (int)PropCode.Net_DdnsInterrval,				new GetOptNone( this.GetOptNetDdnsInterrval )						);
			// Srv_Proxy sits among the Net_ entries. Hashtable lookup does not depend on insertion
			// order, and enumeration does not follow it, so where an entry is placed in this list
			// has no effect on how it is found.
			this.m_fGetOption.Add( (int)PropCode.Srv_Proxy,						new GetOptNone( this.GetOptSrvProxy )								);
			// Each Admin, User and Host code below points at its own method rather than a shared
			// one. The three groups can therefore return different options for level, priority,
			// start monitor, camera part, display and control.
			this.m_fGetOption.Add( (int)PropCode.UsrBase_AuthUser,				new GetOptNone( this.GetOptUsrBaseAuthUser )						);
			this.m_fGetOption.Add( (int)PropCode.UsrBase_AuthHost,				new GetOptNone( this.GetOptUsrBaseAuthHost )						);
			this.m_fGetOption.Add( (int)PropCode.UsrAdmin_Level,				new GetOptNone( this.GetOptUsrAdminLevel )							);
			this.m_fGetOption.Add( (int)PropCode.UsrAdmin_Priority,				new GetOptNone( this.GetOptUsrAdminPriority )						);
			this.m_fGetOption.Add( (int)PropCode.UsrAdmin_StartMoni,			new GetOptNone( this.GetOptUsrAdminStartMoni )						);
			this.m_fGetOption.Add( (int)PropCode.UsrAdmin_CamPart,				new GetOptNone( this.GetOptUsrAdminCamPart )						);
			this.m_fGetOption.Add( (int)PropCode.UsrAdmin_CamDisp,				new GetOptNone( this.GetOptUsrAdminCamDisp )						);
			this.m_fGetOption.Add( (int)PropCode.UsrAdmin_CamCtrl,				new GetOptNone( this.GetOptUsrAdminCamCtrl )						);
			this.m_fGetOption.Add( (int)PropCode.UsrUser_ChgPass,				new GetOptNone( this.GetOptUsrUserChgPass )							);
			this.m_fGetOption.Add( (int)PropCode.UsrUser_RegFlg,				new GetOptNone( this.GetOptUsrUserRegFlg )							);
			this.m_fGetOption.Add( (int)PropCode.UsrUser_Level,					new GetOptNone( this.GetOptUsrUserLevel )							);
			this.m_fGetOption.Add( (int)PropCode.UsrUser_Priority,				new GetOptNone( this.GetOptUsrUserPriority )						);
			this.m_fGetOption.Add( (int)PropCode.UsrUser_StartMoni,				new GetOptNone( this.GetOptUsrUserStartMoni )						);
			this.m_fGetOption.Add( (int)PropCode.UsrUser_CamPart,				new GetOptNone( this.GetOptUsrUserCamPart )							);
			this.m_fGetOption.Add( (int)PropCode.UsrUser_CamDisp,				new GetOptNone( this.GetOptUsrUserCamDisp )							);
			this.m_fGetOption.Add( (int)PropCode.UsrUser_CamCtrl,				new GetOptNone( this.GetOptUsrUserCamCtrl )							);
			this.m_fGetOption.Add( (int)PropCode.UsrHost_RegFlg,				new GetOptNone( this.GetOptUsrHostRegFlg )							);
			this.m_fGetOption.Add( (int)PropCode.UsrHost_Level,					new GetOptNone( this.GetOptUsrHostLevel )							);
			this.m_fGetOption.Add( (int)PropCode.UsrHost_Priority,				new GetOptNone( this.GetOptUsrHostPriority )						);
			this.m_fGetOption.Add( (int)PropCode.UsrHost_StartMoni,				new GetOptNone( this.GetOptUsrHostStartMoni )						);
			this.m_fGetOption.Add( (int)PropCode.UsrHost_CamPart,				new GetOptNone( this.GetOptUsrHostCamPart )							);
			this.m_fGetOption.Add( (int)PropCode.UsrHost_CamDisp,				new GetOptNone( this.GetOptUsrHostCamDisp )							);
			this.m_fGetOption.Add( (int)PropCode.UsrHost_CamCtrl,				new GetOptNone( this.GetOptUsrHostCamCtrl )							);
			// Every UsrLevel_ permission code, from setup screens through logs, resets, recording,
			// play and copy, has its own GetOptNone getter.
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_Setup,				new GetOptNone( this.GetOptUsrLevelSetup )							);
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_SetupSimple,			new GetOptNone( this.GetOptUsrLevelSetupSimple )					);
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_SetupCam,				new GetOptNone( this.GetOptUsrLevelSetupCam )						);
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_SetupComm,			new GetOptNone( this.GetOptUsrLevelSetupComm )						);
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_SetupServer,			new GetOptNone( this.GetOptUsrLevelSetupServer )					);
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_SetupNet,				new GetOptNone( this.GetOptUsrLevelSetupNet )						);
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_SetupUser,			new GetOptNone( this.GetOptUsrLevelSetupUser )						);
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_SetupMaint,			new GetOptNone( this.GetOptUsrLevelSetupMaint )						);
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_CamCtrl,				new GetOptNone( this.GetOptUsrLevelCamCtrl )						);
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_ErrorLog,				new GetOptNone( this.GetOptUsrLevelErrorLog )						);
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_AccessLog,			new GetOptNone( this.GetOptUsrLevelAccessLog )						);
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_EventLog,				new GetOptNone( this.GetOptUsrLevelEventLog )						);
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_NetworkLog,			new GetOptNone( this.GetOptUsrLevelNetworkLog )						);
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_AlarmReset,			new GetOptNone( this.GetOptUsrLevelAlarmReset )						);
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_ErrorReset,			new GetOptNone( this.GetOptUsrLevelErrorReset )						);
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_AlarmSpnd,			new GetOptNone( this.GetOptUsrLevelAlarmSpnd )						);
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_ManualRec,			new GetOptNone( this.GetOptUsrLevelManualRec )						);
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_Play,					new GetOptNone( this.GetOptUsrLevelPlay )							);
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_SdRec,				new GetOptNone( this.GetOptUsrLevelSdRec )							);
			this.m_fGetOption.Add( (int)PropCode.UsrLevel_Copy,					new GetOptNone( this.GetOptUsrLevelCopy )							);
			// The disk-end and disk-rest codes come as normal, event, copy and combined variants,
			// each bound to its own getter.
			this.m_fGetOption.Add( (int)PropCode.Mnt_DiskEndNomal,				new GetOptNone( this.GetOptMntDiskEndNomal )						);
			this.m_fGetOption.Add( (int)PropCode.Mnt_DiskEndEvent,				new GetOptNone( this.GetOptMntDiskEndEvent )						);
			this.m_fGetOption.Add( (int)PropCode.Mnt_DiskEndCopy,				new GetOptNone( this.GetOptMntDiskEndCopy )							);
			this.m_fGetOption.Add( (int)PropCode.Mnt_DiskEnd,					new GetOptNone( this.GetOptMntDiskEnd )								);
			this.m_fGetOption.Add( (int)PropCode.Mnt_DiskRestNomal,				new GetOptNone( this.GetOptMntDiskRestNomal )						);
			this.m_fGetOption.Add( (int)PropCode.Mnt_DiskRestEvent,				new GetOptNone( this.GetOptMntDiskRestEvent )						);
			this.m_fGetOption.Add( (int)PropCode.Mnt_DiskRestCopy,				new GetOptNone( this.GetOptMntDiskRestCopy )						);
			this.m_fGetOption.Add( (int)PropCode.Mnt_DiskRest,					new GetOptNone( this.GetOptMntDiskRest )							);
			this.m_fGetOption.Add( (int)PropCode.Mnt_DiskHourMeter,				new GetOptNone( this.GetOptMntDiskHourMeter )						);
			this.m_fGetOption.Add( (int)PropCode.Mnt_DiskDelAuto,				new GetOptNone( this.GetOptMntDiskDelAuto )							);
			// The key uses the NW_Mnt_ prefix while the method is GetOptMntDiskFormatMode. As
			// elsewhere, only this line links the two.
			this.m_fGetOption.Add( (int)PropCode.NW_Mnt_DiskFormatMode,			new GetOptNone( this.GetOptMntDiskFormatMode )						);
			// The Ddns mode, enable and access-interval codes are added last, after the
			// maintenance codes. Their position has no effect on lookup.
			this.m_fGetOption.Add( (int)PropCode.Net_DdnsMode,					new GetOptNone( this.GetOptNetDdnsMode )							);
			this.m_fGetOption.Add( (int)PropCode.Net_DdnsTr069Enable,			new GetOptNone( this.GetOptNetDdnsTr069Enable )						);
			this.m_fGetOption.Add( (int)PropCode.Net_DdnsViewNetEnable,			new GetOptNone( this.GetOptNetDdnsViewNetEnable )						);
			this.m_fGetOption.Add( (int)PropCode.Net_DdnsUpdateEnable,			new GetOptNone( this.GetOptNetDdnsUpdateEnable )						);
			this.m_fGetOption.Add( (int)PropCode.Net_DdnsTr069AccessInterval,	new GetOptNone( this.GetOptNetDdnsTr069AccessInterval )				);
			this.m_fGetOption.Add( (int)PropCode.Net_DdnsViewNetAccessInterval,	new GetOptNone( this.GetOptNetDdnsViewNetAccessInterval )				);
			this.m_fGetOption.Add( (int)PropCode.Net_DdnsUpdateAccessInterval,	new GetOptNone( this.GetOptNetDdnsUpdateAccessInterval )				);

			// The arrays below are plain int lists, rebuilt on every call. m_optOnOff holds two
			// values, 0 at index 0 and 1 at index 1.
			this.m_optOnOff			=new int[]{ 0, 1 };
			// Holds 33 values, 0 through 32 in order, so each value equals its index; for example,
			// 32 is at index 32.
			this.m_optTimeZone		=new int[]{  0,  1,  2,  3,  4,  5,  6,  7,  8,  9, 10, 11, 12, 13, 14, 15,
												16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32 };
			// Holds 31 entries: 99 at index 0 and the years 2008 to 2037 at indexes 1 to 30. Year
			// y sits at index y - 2007, so 2008 is at 1 and 2037 at 30. A year outside that range
			// has no entry.
			this.m_optDateYear		=new int[]{ 99, 	2008,	2009,	2010,	2011,	2012,	2013,	2014,
													2015,	2016,	2017,	2018,	2019,	2020,	2021,	
													2022,	2023,	2024,	2025,	2026,	2027,	2028,	
													2029,	2030,	2031,	2032,	2033,	2034,	2035,	
													2036,	2037};
			// Holds 13 entries: 99 at index 0, then month n at index n, so 12 is at index 12.
			this.m_optDateMonth		=new int[]{ 99,  1,  2,  3,  4,  5,  6,  7,  8,  9, 10, 11, 12 };
			// Holds 32 entries: 99 first, then day d at index d. All of 1 to 31 are listed for
			// every month; this array applies no per-month limit, so 31 is offered even for a
			// 30-day month.
			this.m_optDateDay		=new int[]{ 99,  1,  2,  3,  4,  5,  6,  7,  8,  9, 10, 11, 12, 13, 14, 15,
												16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31 };
			// Holds 25 entries: 99, then hours 0 to 23, so hour h is at index h + 1. Hour 0 is at
			// index 1 and 23 at index 24.
			this.m_optTimeHour23	=new int[]{ 99,  0,  1,  2,  3,  4,  5,  6,  7,  8,  9, 10, 11, 12, 13, 14, 
												15, 16, 17, 18, 19, 20, 21, 22, 23 };
			// Holds 26 entries, the same as m_optTimeHour23 with 24 added at index 25.
			this.m_optTimeHour24	=new int[]{ 99,  0,  1,  2,  3,  4,  5,  6,  7,  8,  9, 10, 11, 12, 13, 14, 
												15, 16, 17, 18, 19, 20, 21, 22, 23, 24 };
			// Holds 61 entries: 99, then minutes 0 to 59 in steps of one. Minute m is at index m +
			// 1, so 59 is at index 60.
			this.m_optTimeMin		=new int[]{ 99,  0,  1,  2,  3,  4,  5,  6,  7,  8,  9, 10, 11, 12, 13, 14, 
												15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30,
												31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46,
												47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59 };
			// Holds 6 entries: 99 at index 0, then 1 to 5, with value v at index v.
			this.OptSlotA			=new int[]{ 99, 1,2,3,4,5		   };
			// Holds 8 entries: 99 at index 0, then 1 to 7, with value v at index v.
			this.DayOfWeekOptions	=new int[]{ 99, 1,2,3,4,5,6,7	   };
			// Holds 4 values, 0 to 3, with no leading 99, unlike the date and time arrays, so
			// value equals index.
			this.m_optLebel			=new int[]{ 0,  1,  2,  3		   };
			// Holds 3 values, 0 to 2, with value equal to index.
			this.m_optCamPart		=new int[]{ 0,  1,  2		 	   };
			// Holds the same two values as m_optOnOff but as a separate array, so changing one
			// leaves the other as it is.
			this.m_optDiskEnd		=new int[]{ 0,  1		 	 	   };
			// Holds 11 values, 0 to 10 in steps of one, with value equal to index.
			this.m_optDiskRest		=new int[]{ 0,  1,  2,  3,  4,  5,  6,  7,  8,  9, 10 };
		}
		#endregion
	}
}
