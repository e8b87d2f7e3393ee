/*
 * Builds the lookup table that maps each setting ID, a TableID member cast to int, to the getter
 * delegate that reads that setting. The delegate type records how each getter is called: plain,
 * _Idx or _dIdx forms for int, bool and string, plus DateTime, float and byte-array getters.
 * CreateGetValueTable allocates a fresh Hashtable in m_fGetValue and adds the entries, so lookups
 * by ID find nothing until it has run. A caller must look up with an int key and cast the stored
 * object back to exactly the delegate type registered here before invoking it. The method is
 * virtual, so a derived class can replace or extend the table.
 */
using System.Collections;
using System.Resources;


namespace Lorvolin.Bus.AdminConsole.AcDocument
{	
	/// <summary>
	///		RecProperties のテーブルオブジェクトクラス群
	/// </summary>

	public partial class RecProperties
	{
		// ====================================================================
		// ハッシュテーブルの作成

		protected virtual void CreateGetValueTable()
		{
			// A new table replaces any earlier one, so calling this method again rebuilds the
			// table from scratch instead of throwing on keys that are already present. Code that
			// kept a reference to the old table still sees the old one.
			m_fGetValue = new Hashtable();

			// Keys are boxed ints, not boxed TableID values, because of the cast. A Hashtable
			// compares keys with Equals, and a boxed enum never equals a boxed int. So
			// m_fGetValue[(int)TableID.X] finds this entry, while m_fGetValue[TableID.X] returns
			// null.
			m_fGetValue.Add((int)TableID.CmnTelevisionEncodingSystem, new GetValInt(GetValCmnTelevisionEncodingSystem));

			// Hashtable.Add throws ArgumentException on a duplicate key. If two TableID members
			// share a numeric value, the second Add of that value fails and the rest of the table
			// is never filled.
			m_fGetValue.Add((int)TableID.SysBasRecording,			new GetValBool(GetValSysBasRecording));
			m_fGetValue.Add((int)TableID.SysBasAutoLock,			new GetValBool(GetValSysBasAutoLock));
			// This entry holds a GetValString inside a group that otherwise uses GetValBool and
			// GetValInt. A caller that casts every entry of a group to one delegate type gets
			// InvalidCastException here.
			m_fGetValue.Add((int)TableID.SysBasLockPass,			new GetValString(GetValSysBasLockPass));
			m_fGetValue.Add((int)TableID.SysBasLanguage,			new GetValInt(GetValSysBasLanguage));
			m_fGetValue.Add((int)TableID.SysBasGoToLastMode,		new GetValInt(GetValSysBasGoToLastMode));
			m_fGetValue.Add((int)TableID.SysBasErrorBuzzer,			new GetValInt(GetValSysBasErrorBuzzer));
			m_fGetValue.Add((int)TableID.SysBasErrorTime,			new GetValInt(GetValSysBasErrorTime));
			m_fGetValue.Add((int)TableID.SysBasBlackOut,			new GetValInt(GetValSysBasBlackOut));
			m_fGetValue.Add((int)TableID.SysBasAutoCopy,			new GetValBool(GetValSysBasAutoCopy));
			m_fGetValue.Add((int)TableID.SysBasPowerCtrl,			new GetValBool(GetValSysBasPowerCtrl));
			// This is the only entry registered with GetValDateTime. Adding another date-time
			// setting means using the same delegate type, so the callers' cast keeps working.
			m_fGetValue.Add((int)TableID.SysDateDateTime,			new GetValDateTime(GetValSysDateDateTime));
			m_fGetValue.Add((int)TableID.SysDateDateFormat,			new GetValInt(GetValSysDateDateFormat));
			m_fGetValue.Add((int)TableID.SysDateTimeFormat,			new GetValInt(GetValSysDateTimeFormat));
			m_fGetValue.Add((int)TableID.SysDateTimeZone,			new GetValInt(GetValSysDateTimeZone));
			m_fGetValue.Add((int)TableID.SysDateTimeAdjMode,		new GetValInt(GetValSysDateTimeAdjMode));
			m_fGetValue.Add((int)TableID.SysDateMasterHour,			new GetValInt(GetValSysDateMasterHour));
			m_fGetValue.Add((int)TableID.SysDateSummerTimeSw,		new GetValInt(GetValSysDateSummerTimeSw));
			// From here the date-part entries switch to GetValInt_Idx, unlike the plain GetValInt
			// entries just above. The caller has to invoke these through that delegate type, with
			// whatever extra argument it takes.
			m_fGetValue.Add((int)TableID.SysDateInYear,				new GetValInt_Idx(GetValSysDateInYear));
			m_fGetValue.Add((int)TableID.SysDateInMonth,			new GetValInt_Idx(GetValSysDateInMonth));
			m_fGetValue.Add((int)TableID.SysDateInDay,				new GetValInt_Idx(GetValSysDateInDay));
			m_fGetValue.Add((int)TableID.SysDateInHour,				new GetValInt_Idx(GetValSysDateInHour));
			m_fGetValue.Add((int)TableID.SysDateInMinute,			new GetValInt_Idx(GetValSysDateInMinute));
			// The Out entries repeat the In pattern one for one. Each name pairs with a getter of
			// the same suffix, and all of them use GetValInt_Idx.
			m_fGetValue.Add((int)TableID.SysDateOutYear,			new GetValInt_Idx(GetValSysDateOutYear));
			m_fGetValue.Add((int)TableID.SysDateOutMonth,			new GetValInt_Idx(GetValSysDateOutMonth));
			m_fGetValue.Add((int)TableID.SysDateOutDay,				new GetValInt_Idx(GetValSysDateOutDay));
			m_fGetValue.Add((int)TableID.SysDateOutHour,			new GetValInt_Idx(GetValSysDateOutHour));
			m_fGetValue.Add((int)TableID.SysDateOutMinute,			new GetValInt_Idx(GetValSysDateOutMinute));

			// These two entries use GetValBool. The value type is set by the delegate chosen here,
			// not by the name, so a name ending in Type can still yield a bool.
			m_fGetValue.Add((int)TableID.RecBasRecType,				new GetValBool(GetValRecBasRecType));
			m_fGetValue.Add((int)TableID.RecBasPowerManRec,			new GetValBool(GetValRecBasPowerManRec));
			
			// In this group the first entry is plain GetValInt, while the others take the _Idx
			// forms for int or bool. The delegate type must be checked entry by entry.
			m_fGetValue.Add((int)TableID.EmeRecTime,				new GetValInt(GetValEmeRecTime));
			m_fGetValue.Add((int)TableID.EmeCamRecRate,				new GetValInt_Idx(GetValEmeCamRecRate));
			// This is a bool getter in the _Idx form, registered between two int _Idx getters. A
			// caller reading the group must not assume a single value type.
			m_fGetValue.Add((int)TableID.EmeCamRecAudio,			new GetValBool_Idx(GetValEmeCamRecAudio));
			m_fGetValue.Add((int)TableID.EmeCamRecSd,				new GetValInt_Idx(GetValEmeCamRecSd));

			// Both entries here use the plain GetValInt form, with no index.
			m_fGetValue.Add((int)TableID.EveAlmOutTime,				new GetValInt(GetValEveAlmOutTime));
			m_fGetValue.Add((int)TableID.EveAlmBuzzer,				new GetValInt(GetValEveAlmBuzzer));
			
			// Each of these entries has a PresetDisp twin that returns a string through
			// GetValString_Idx, while the others return ints. Keep the pairs consistent when
			// adding entries.
			m_fGetValue.Add((int)TableID.EveTermTrmCh,				new GetValInt_Idx(GetValEveTermTrmCh));
			m_fGetValue.Add((int)TableID.EveTermTrmPreset,			new GetValInt_Idx(GetValEveTermTrmPreset));
			m_fGetValue.Add((int)TableID.EveTermTrmPresetDisp,		new GetValString_Idx(GetValEveTermTrmPresetDisp));
			m_fGetValue.Add((int)TableID.EveTermTrmOutput,			new GetValInt_Idx(GetValEveTermTrmOutput));

			// This group opens with two non-indexed getters and then switches to the _Idx forms
			// for the remaining entries.
			m_fGetValue.Add((int)TableID.EveSiteAlmMode,			new GetValBool(GetValEveSiteAlmMode));
			m_fGetValue.Add((int)TableID.EveSiteAlmPort,			new GetValInt(GetValEveSiteAlmPort));
			m_fGetValue.Add((int)TableID.EveSiteCamCh,				new GetValInt_Idx(GetValEveSiteCamCh));
			m_fGetValue.Add((int)TableID.EveSiteCamPreset,			new GetValInt_Idx(GetValEveSiteCamPreset));
			m_fGetValue.Add((int)TableID.EveSiteCamPresetDisp,		new GetValString_Idx(GetValEveSiteCamPresetDisp));
			m_fGetValue.Add((int)TableID.EveSiteCamOutput,			new GetValInt_Idx(GetValEveSiteCamOutput));

			m_fGetValue.Add((int)TableID.EveCmdCamCh,				new GetValInt_Idx(GetValEveCmdCamCh));
			m_fGetValue.Add((int)TableID.EveCmdCamPreset,			new GetValInt_Idx(GetValEveCmdCamPreset));
			m_fGetValue.Add((int)TableID.EveCmdCamPresetDisp,		new GetValString_Idx(GetValEveCmdCamPresetDisp));
			m_fGetValue.Add((int)TableID.EveCmdCamOutput,			new GetValInt_Idx(GetValEveCmdCamOutput));

			// From here on, the schedule entries use the _dIdx delegate types, not _Idx. The
			// caller must cast to GetValInt_dIdx or GetValBool_dIdx, and a cast to the _Idx form
			// of the same value type fails.
			m_fGetValue.Add((int)TableID.SchTimeStartHour,			new GetValInt_dIdx(GetValSchTimeStartHour));
			m_fGetValue.Add((int)TableID.SchTimeStartMin,			new GetValInt_dIdx(GetValSchTimeStartMin));
			m_fGetValue.Add((int)TableID.SchTimeEndHour,			new GetValInt_dIdx(GetValSchTimeEndHour));
			m_fGetValue.Add((int)TableID.SchTimeEndMin,				new GetValInt_dIdx(GetValSchTimeEndMin));
			m_fGetValue.Add((int)TableID.SchTimeProgram,			new GetValInt_dIdx(GetValSchTimeProgram));
			// Inside the same group the value type changes from int to bool, with the _dIdx form
			// kept. From here to the end of the group every entry is GetValBool_dIdx.
			m_fGetValue.Add((int)TableID.SchTimeEvent,				new GetValBool_dIdx(GetValSchTimeEvent));
			m_fGetValue.Add((int)TableID.SchTimeAlarmMode,			new GetValBool_dIdx(GetValSchTimeAlarmMode));
			m_fGetValue.Add((int)TableID.SchTimeFtpIntSend,			new GetValBool_dIdx(GetValSchTimeFtpIntSend));
			m_fGetValue.Add((int)TableID.SchTimeFtpAlmSend,			new GetValBool_dIdx(GetValSchTimeFtpAlmSend));
			m_fGetValue.Add((int)TableID.SchTimeAlmPopup,			new GetValBool_dIdx(GetValSchTimeAlmPopup));
			m_fGetValue.Add((int)TableID.SchTimePanpSend,			new GetValBool_dIdx(GetValSchTimePanpSend));
			m_fGetValue.Add((int)TableID.SchTimeAlmMailSend,		new GetValBool_dIdx(GetValSchTimeAlmMailSend));
			m_fGetValue.Add((int)TableID.SchTimeErrMailSend,		new GetValBool_dIdx(GetValSchTimeErrMailSend));
			
			// These camera schedule entries keep the _dIdx form. Rate and time values are ints,
			// and the audio flags are bools.
			m_fGetValue.Add((int)TableID.SchCamLiveRate,			new GetValInt_dIdx(GetValSchCamLiveRate));
			m_fGetValue.Add((int)TableID.SchCamLiveAudio,			new GetValBool_dIdx(GetValSchCamLiveAudio));
			
			m_fGetValue.Add((int)TableID.SchCamManualRate,			new GetValInt_dIdx(GetValSchCamManualRate));

			// All _dIdx entries. Only the entry for SchCamAudio is a bool getter, and the others
			// are int getters.
			m_fGetValue.Add((int)TableID.SchCamScheduleRate,		new GetValInt_dIdx(GetValSchCamScheduleRate));
			m_fGetValue.Add((int)TableID.SchCamEvtPreRate,			new GetValInt_dIdx(GetValSchCamEvtPreRate));
			m_fGetValue.Add((int)TableID.SchCamEvtPreTime,			new GetValInt_dIdx(GetValSchCamEvtPreTime));
			m_fGetValue.Add((int)TableID.SchCamEvtPostRate,			new GetValInt_dIdx(GetValSchCamEvtPostRate));
			m_fGetValue.Add((int)TableID.SchCamEvtPostTime,			new GetValInt_dIdx(GetValSchCamEvtPostTime));
			m_fGetValue.Add((int)TableID.SchCamAudio,				new GetValBool_dIdx(GetValSchCamAudio));
			m_fGetValue.Add((int)TableID.SchCamSd,					new GetValInt_dIdx(GetValSchCamSd));
			
			// These return to the _Idx form after the _dIdx block, so the two index shapes
			// alternate between groups rather than following the name prefix.
			m_fGetValue.Add((int)TableID.SchSpecialMonth,			new GetValInt_Idx(GetValSchSpecialMonth));
			m_fGetValue.Add((int)TableID.SchSpecialDay,				new GetValInt_Idx(GetValSchSpecialDay));
			m_fGetValue.Add((int)TableID.SchSpecialDate,			new GetValInt_Idx(GetValSchSpecialDate));

			// Every camera network entry uses an _Idx form, mixing int and string getters.
			m_fGetValue.Add((int)TableID.CamIfNo,					new GetValInt_Idx(GetValCamIfNo));
			m_fGetValue.Add((int)TableID.CamNetMaker,				new GetValInt_Idx(GetValCamNetMaker));
			m_fGetValue.Add((int)TableID.CamNetModelCompress,		new GetValInt_Idx(GetValCamNetModelCompress));
			m_fGetValue.Add((int)TableID.CamNetModel,				new GetValInt_Idx(GetValCamNetModel));
			m_fGetValue.Add((int)TableID.CamNetCompress,			new GetValInt_Idx(GetValCamNetCompress));
			// This string getter sits among int getters in the same group, so the caller's cast
			// must match GetValString_Idx.
			m_fGetValue.Add((int)TableID.CamNetAddress,				new GetValString_Idx(GetValCamNetAddress));
			m_fGetValue.Add((int)TableID.CamNetPort,				new GetValInt_Idx(GetValCamNetPort));
			m_fGetValue.Add((int)TableID.CamNetGroup,				new GetValInt_Idx(GetValCamNetGroup));
			m_fGetValue.Add((int)TableID.CamNetTitle,				new GetValString_Idx(GetValCamNetTitle));
			m_fGetValue.Add((int)TableID.CamNetUser,				new GetValString_Idx(GetValCamNetUser));
			m_fGetValue.Add((int)TableID.CamNetPassword,			new GetValString_Idx(GetValCamNetPassword));
			// The TableID member and the getter are both spelled CamNetTimeZome. Renaming one
			// without the other breaks the build, so any rename has to change both.
			m_fGetValue.Add((int)TableID.CamNetTimeZome,			new GetValInt_Idx(GetValCamNetTimeZome));

			m_fGetValue.Add((int)TableID.CamGroupTitle,				new GetValString_Idx(GetValCamGroupTitle));

			// This one is non-indexed GetValInt, while the step entries after it use _Idx forms.
			m_fGetValue.Add((int)TableID.CamSequenceMode,			new GetValInt(GetValCamSequenceMode));
			m_fGetValue.Add((int)TableID.CamStepScreen1seq,			new GetValInt_Idx(GetValCamStepScreen1seq));
			m_fGetValue.Add((int)TableID.CamStepPreset1seq,			new GetValInt_Idx(GetValCamStepPreset1seq));
			m_fGetValue.Add((int)TableID.CamStepPresetDis1seq,		new GetValString_Idx(GetValCamStepPresetDis1seq));
			m_fGetValue.Add((int)TableID.CamStepInterval1seq,		new GetValInt_Idx(GetValCamStepInterval1seq));
			m_fGetValue.Add((int)TableID.CamStepScreen4seq,			new GetValInt_Idx(GetValCamStepScreen4seq));
			m_fGetValue.Add((int)TableID.CamStepInterval4seq,		new GetValInt_Idx(GetValCamStepInterval4seq));

			// The server settings are mostly non-indexed getters of bool, string and int.
			m_fGetValue.Add((int)TableID.SrvNtp,					new GetValBool(GetValSrvNtp));
			m_fGetValue.Add((int)TableID.SrvNtpServerAddress,		new GetValString(GetValSrvNtpServerAddress));
			m_fGetValue.Add((int)TableID.SrvNtpMethod,				new GetValInt(GetValSrvNtpMethod));
			m_fGetValue.Add((int)TableID.SrvNtpReqInterval,			new GetValInt(GetValSrvNtpReqInterval));
			m_fGetValue.Add((int)TableID.SrvNtpReqHour,				new GetValInt(GetValSrvNtpReqHour));
			m_fGetValue.Add((int)TableID.SrvNtpReqMinute,			new GetValInt(GetValSrvNtpReqMinute));
			m_fGetValue.Add((int)TableID.SrvFtpServerAddress,		new GetValString(GetValSrvFtpServerAddress));
			m_fGetValue.Add((int)TableID.SrvFtpUserName,			new GetValString(GetValSrvFtpUserName));
			m_fGetValue.Add((int)TableID.SrvFtpPassword,			new GetValString(GetValSrvFtpPassword));
			m_fGetValue.Add((int)TableID.SrvFtpCtrlMode,			new GetValInt(GetValSrvFtpCtrlMode));
			m_fGetValue.Add((int)TableID.SrvFtpIntSrvDir,			new GetValString(GetValSrvFtpIntSrvDir));
			m_fGetValue.Add((int)TableID.SrvFtpIntSendFile,			new GetValInt(GetValSrvFtpIntSendFile));
			// This is the only entry registered with GetValFloat. A caller expecting an int for a
			// numeric setting fails the cast on this key.
			m_fGetValue.Add((int)TableID.SrvFtpIntervalNum,			new GetValFloat(GetValSrvFtpIntervalNum));
			m_fGetValue.Add((int)TableID.SrvFtpIntervalUnit,		new GetValInt(GetValSrvFtpIntervalUnit));
			// This is an indexed bool getter inside an otherwise non-indexed group.
			m_fGetValue.Add((int)TableID.SrvFtpIntCamCh,			new GetValBool_Idx(GetValSrvFtpIntCamCh));
			m_fGetValue.Add((int)TableID.SrvFtpAlmSrvDir,			new GetValString(GetValSrvFtpAlmSrvDir));
			m_fGetValue.Add((int)TableID.SrvFtpAlmPreTime,			new GetValInt(GetValSrvFtpAlmPreTime));
			m_fGetValue.Add((int)TableID.SrvFtpAlmPostTime,			new GetValInt(GetValSrvFtpAlmPostTime));
			m_fGetValue.Add((int)TableID.SrvFtpAlter,				new GetValBool(GetValSrvFtpAlter));
			m_fGetValue.Add((int)TableID.SrvMailAttachedPic,		new GetValBool(GetValSrvMailAttachedPic));
			m_fGetValue.Add((int)TableID.SrvMailSmtpPortNum,		new GetValInt(GetValSrvMailSmtpPortNum));
			m_fGetValue.Add((int)TableID.SrvMailSmtpSrvAdr,			new GetValString(GetValSrvMailSmtpSrvAdr));
			m_fGetValue.Add((int)TableID.SrvMailPopSrvAdr,			new GetValString(GetValSrvMailPopSrvAdr));
			m_fGetValue.Add((int)TableID.SrvMailAuthMethod,			new GetValInt(GetValSrvMailAuthMethod));
			m_fGetValue.Add((int)TableID.SrvMailAuthUserName,		new GetValString(GetValSrvMailAuthUserName));
			m_fGetValue.Add((int)TableID.SrvMailAuthPassword,		new GetValString(GetValSrvMailAuthPassword));
			// The To address and the two mail flags after it use _Idx forms, while the From
			// address below is plain GetValString.
			m_fGetValue.Add((int)TableID.SrvMailToAddress,			new GetValString_Idx(GetValSrvMailToAddress));
			m_fGetValue.Add((int)TableID.SrvMailErrMail,			new GetValBool_Idx(GetValSrvMailErrMail));
			m_fGetValue.Add((int)TableID.SrvMailAlmMail,			new GetValBool_Idx(GetValSrvMailAlmMail));
			m_fGetValue.Add((int)TableID.SrvMailFromAddress,		new GetValString(GetValSrvMailFromAddress));
			m_fGetValue.Add((int)TableID.SrvMailPopBefSmtp,			new GetValBool(GetValSrvMailPopBefSmtp));
			m_fGetValue.Add((int)TableID.SrvProxy,					new GetValBool(GetValSrvProxy));
			m_fGetValue.Add((int)TableID.SrvProxySrvAddress,		new GetValString(GetValSrvProxySrvAddress));
			m_fGetValue.Add((int)TableID.SrvProxyPort,				new GetValInt(GetValSrvProxyPort));
			m_fGetValue.Add((int)TableID.SrvProxyExceptAdr,			new GetValString(GetValSrvProxyExceptAdr));

			// All entries in this group are non-indexed, with bool and int getters.
			m_fGetValue.Add((int)TableID.NetNwLinkCheck,			new GetValBool(GetValNetNwLinkCheck));
			m_fGetValue.Add((int)TableID.NetNetCtrl,				new GetValInt(GetValNetNetCtrl));
			m_fGetValue.Add((int)TableID.NetPortMode,				new GetValInt(GetValNetPortMode));
			m_fGetValue.Add((int)TableID.NetHttpProt,				new GetValInt(GetValNetHttpProt));
			m_fGetValue.Add((int)TableID.NetFtpProt,				new GetValInt(GetValNetFtpProt));

			m_fGetValue.Add((int)TableID.NetIpv4CamDhcp,			new GetValBool(GetValNetIpv4CamDhcp));
			// IPv4 addresses, masks and gateways come back through GetValArrayByte, while DNS
			// server entries below use GetValString. Address-like settings therefore do not share
			// one value type.
			m_fGetValue.Add((int)TableID.NetIpv4CamIpAdr,			new GetValArrayByte(GetValNetIpv4CamIpAdr));
			m_fGetValue.Add((int)TableID.NetIpv4CamMask,			new GetValArrayByte(GetValNetIpv4CamMask));
			m_fGetValue.Add((int)TableID.NetIpv4CamGateway,			new GetValArrayByte(GetValNetIpv4CamGateway));

			m_fGetValue.Add((int)TableID.NetIpv4PcDhcp,				new GetValBool(GetValNetIpv4PcDhcp));
			m_fGetValue.Add((int)TableID.NetIpv4PcIpAdr,			new GetValArrayByte(GetValNetIpv4PcIpAdr));
			m_fGetValue.Add((int)TableID.NetIpv4PcMask,				new GetValArrayByte(GetValNetIpv4PcMask));
			m_fGetValue.Add((int)TableID.NetIpv4PcGateway,			new GetValArrayByte(GetValNetIpv4PcGateway));

			m_fGetValue.Add((int)TableID.NetIpv4NetDhcp,			new GetValBool(GetValNetIpv4NetDhcp));
			m_fGetValue.Add((int)TableID.NetIpv4NetIpAdr,			new GetValArrayByte(GetValNetIpv4NetIpAdr));
			m_fGetValue.Add((int)TableID.NetIpv4NetMask,			new GetValArrayByte(GetValNetIpv4NetMask));
			m_fGetValue.Add((int)TableID.NetIpv4NetGateway,			new GetValArrayByte(GetValNetIpv4NetGateway));

			m_fGetValue.Add((int)TableID.NetIpv4MntDhcp,			new GetValBool(GetValNetIpv4MntDhcp));
			m_fGetValue.Add((int)TableID.NetIpv4MntIpAdr,			new GetValArrayByte(GetValNetIpv4MntIpAdr));
			m_fGetValue.Add((int)TableID.NetIpv4MntMask,			new GetValArrayByte(GetValNetIpv4MntMask));
			m_fGetValue.Add((int)TableID.NetIpv4MntGateway,			new GetValArrayByte(GetValNetIpv4MntGateway));

			// Line speed and DNS mode are plain int getters.
			m_fGetValue.Add((int)TableID.NetLineSpeed,				new GetValInt(GetValNetLineSpeed));
			m_fGetValue.Add((int)TableID.NetMntLineSpeed,			new GetValInt(GetValNetMntLineSpeed));
			m_fGetValue.Add((int)TableID.NetDns,					new GetValInt(GetValNetDns));
			// These DNS servers come back as strings, unlike the byte-array IPv4 and IPv6
			// addresses registered nearby.
			m_fGetValue.Add((int)TableID.NetDnsPrimary,				new GetValString(GetValNetDnsPrimary));
			m_fGetValue.Add((int)TableID.NetDnsSecondary,			new GetValString(GetValNetDnsSecondary));
			m_fGetValue.Add((int)TableID.NetDnsDomainName,			new GetValString(GetValNetDnsDomainName));

			m_fGetValue.Add((int)TableID.NetPortForwarding,			new GetValBool(GetValNetPortForwarding));
			// This is the only indexed entry in the port forwarding pair.
			m_fGetValue.Add((int)TableID.NetPortNumCam,				new GetValInt_Idx(GetValNetPortNumCam));
			
			// Each IPv6 block has four entries: a bool, two byte-array getters and a GetValInt
			// prefix between them. The prefix is an int, not bytes.
			m_fGetValue.Add((int)TableID.NetIpv6CamAuto,			new GetValBool(GetValNetIpv6CamAuto));
			m_fGetValue.Add((int)TableID.NetIpv6CamIpAdr,			new GetValArrayByte(GetValNetIpv6CamIpAdr));
			m_fGetValue.Add((int)TableID.NetIpv6CamPrefix,			new GetValInt(GetValNetIpv6CamPrefix));
			m_fGetValue.Add((int)TableID.NetIpv6CamGateway,			new GetValArrayByte(GetValNetIpv6CamGateway));

			// This block repeats the same four delegate types as the block above.
			m_fGetValue.Add((int)TableID.NetIpv6PcAuto,				new GetValBool(GetValNetIpv6PcAuto));
			m_fGetValue.Add((int)TableID.NetIpv6PcIpAdr,			new GetValArrayByte(GetValNetIpv6PcIpAdr));
			m_fGetValue.Add((int)TableID.NetIpv6PcPrefix,			new GetValInt(GetValNetIpv6PcPrefix));
			m_fGetValue.Add((int)TableID.NetIpv6PcGateway,			new GetValArrayByte(GetValNetIpv6PcGateway));

			// This is the same four-entry pattern as the other IPv6 blocks.
			m_fGetValue.Add((int)TableID.NetIpv6MntAuto,			new GetValBool(GetValNetIpv6MntAuto));
			m_fGetValue.Add((int)TableID.NetIpv6MntIpAdr,			new GetValArrayByte(GetValNetIpv6MntIpAdr));
			m_fGetValue.Add((int)TableID.NetIpv6MntPrefix,			new GetValInt(GetValNetIpv6MntPrefix));
			m_fGetValue.Add((int)TableID.NetIpv6MntGateway,			new GetValArrayByte(GetValNetIpv6MntGateway));

			// The Ddns entries here are non-indexed. Further DDNS-related entries are added at the
			// end of the method.
			m_fGetValue.Add((int)TableID.NetDdns,					new GetValBool(GetValNetDdns));
			m_fGetValue.Add((int)TableID.NetDdnsUserName,			new GetValString(GetValNetDdnsUserName));
			m_fGetValue.Add((int)TableID.NetDdnsPassword,			new GetValString(GetValNetDdnsPassword));
			// The TableID member and the getter are both spelled with a doubled r, and they must
			// stay in step.
			m_fGetValue.Add((int)TableID.NetDdnsInterrval,			new GetValInt(GetValNetDdnsInterrval));
			m_fGetValue.Add((int)TableID.NetDdnsHostName,			new GetValString(GetValNetDdnsHostName));
			
			// The four entries here all use the plain GetValString form.
			m_fGetValue.Add((int)TableID.NetSnmpCommunity,			new GetValString(GetValNetSnmpCommunity));
			m_fGetValue.Add((int)TableID.NetSnmpContact,			new GetValString(GetValNetSnmpContact));
			m_fGetValue.Add((int)TableID.NetSnmpSystemName,			new GetValString(GetValNetSnmpSystemName));
			m_fGetValue.Add((int)TableID.NetSnmpLocation,			new GetValString(GetValNetSnmpLocation));

			m_fGetValue.Add((int)TableID.NetPanpPort,				new GetValInt(GetValNetPanpPort));
			m_fGetValue.Add((int)TableID.NetPanpRetryCnt,			new GetValInt(GetValNetPanpRetryCnt));
			// This is an indexed string getter after two plain int getters.
			m_fGetValue.Add((int)TableID.NetPanpAddress,			new GetValString_Idx(GetValNetPanpAddress));

			m_fGetValue.Add((int)TableID.NetInternetMode,			new GetValInt(GetValNetInternetMode));

			// Both entries use plain GetValBool.
			m_fGetValue.Add((int)TableID.UsrBaseAuthUser,			new GetValBool(GetValUsrBaseAuthUser));
			m_fGetValue.Add((int)TableID.UsrBaseAuthHost,			new GetValBool(GetValUsrBaseAuthHost));

			// The Admin entries are non-indexed, except the three camera entries, which use _Idx
			// forms.
			m_fGetValue.Add((int)TableID.UsrAdminName,				new GetValString(GetValUsrAdminName));
			m_fGetValue.Add((int)TableID.UsrAdminPassword,			new GetValString(GetValUsrAdminPassword));
			m_fGetValue.Add((int)TableID.UsrAdminLevel,				new GetValInt(GetValUsrAdminLevel));
			m_fGetValue.Add((int)TableID.UsrAdminPriority,			new GetValInt(GetValUsrAdminPriority));
			m_fGetValue.Add((int)TableID.UsrAdminStartMoni,			new GetValInt(GetValUsrAdminStartMoni));
			m_fGetValue.Add((int)TableID.UsrAdminCamPart,			new GetValInt_Idx(GetValUsrAdminCamPart));
			m_fGetValue.Add((int)TableID.UsrAdminCamDisp,			new GetValBool_Idx(GetValUsrAdminCamDisp));
			m_fGetValue.Add((int)TableID.UsrAdminCamCtrl,			new GetValBool_Idx(GetValUsrAdminCamCtrl));

			// User entries use _Idx forms for per-entry values and switch to _dIdx forms for the
			// camera settings further down.
			m_fGetValue.Add((int)TableID.UsrUserName,				new GetValString_Idx(GetValUsrUserName));
			m_fGetValue.Add((int)TableID.UsrUserPassword,			new GetValString_Idx(GetValUsrUserPassword));
			// These three entries are bool and int _Idx getters, registered in the same way as the
			// other user entries.
			m_fGetValue.Add((int)TableID.UsrUserChgPass,			new GetValBool_Idx(GetValUsrUserChgPass));				// DDNS対応(2014/02/21 Add)
			m_fGetValue.Add((int)TableID.UsrUserChgPassDate,		new GetValInt_Idx(GetValUsrUserChgPassDate));			// DDNS対応(2014/02/21 Add)
			m_fGetValue.Add((int)TableID.UsrUserRegFlg,				new GetValBool_Idx(GetValUsrUserRegFlg));				// DDNS対応(2014/02/21 Add)
			m_fGetValue.Add((int)TableID.UsrUserLevel,				new GetValInt_Idx(GetValUsrUserLevel));
			m_fGetValue.Add((int)TableID.UsrUserPriority,			new GetValInt_Idx(GetValUsrUserPriority));
			m_fGetValue.Add((int)TableID.UsrUserStartMoni,			new GetValInt_Idx(GetValUsrUserStartMoni));
			// These camera entries take the _dIdx form, one level deeper than the _Idx user
			// entries above.
			m_fGetValue.Add((int)TableID.UsrUserCamPart,			new GetValInt_dIdx(GetValUsrUserCamPart));
			m_fGetValue.Add((int)TableID.UsrUserCamDisp,			new GetValBool_dIdx(GetValUsrUserCamDisp));
			m_fGetValue.Add((int)TableID.UsrUserCamCtrl,			new GetValBool_dIdx(GetValUsrUserCamCtrl));

			// The Host entries mirror the User entries, with _Idx for per-host values and _dIdx
			// for the camera settings.
			m_fGetValue.Add((int)TableID.UsrHostIpAdr,				new GetValString_Idx(GetValUsrHostIpAdr));
			m_fGetValue.Add((int)TableID.UsrHostRegFlg,				new GetValBool_Idx(GetValUsrHostRegFlg));				// DDNS対応(2014/02/21 Add)
			m_fGetValue.Add((int)TableID.UsrHostLevel,				new GetValInt_Idx(GetValUsrHostLevel));
			m_fGetValue.Add((int)TableID.UsrHostPriority,			new GetValInt_Idx(GetValUsrHostPriority));
			m_fGetValue.Add((int)TableID.UsrHostStartMoni,			new GetValInt_Idx(GetValUsrHostStartMoni));
			m_fGetValue.Add((int)TableID.UsrHostCamPart,			new GetValInt_dIdx(GetValUsrHostCamPart));
			m_fGetValue.Add((int)TableID.UsrHostCamDisp,			new GetValBool_dIdx(GetValUsrHostCamDisp));
			m_fGetValue.Add((int)TableID.UsrHostCamCtrl,			new GetValBool_dIdx(GetValUsrHostCamCtrl));

			// Every level entry is an indexed bool getter of type GetValBool_Idx.
			m_fGetValue.Add((int)TableID.UsrLevelSetup,				new GetValBool_Idx(GetValUsrLevelSetup));
			m_fGetValue.Add((int)TableID.UsrLevelSetupSimple,		new GetValBool_Idx(GetValUsrLevelSetupSimple));
			m_fGetValue.Add((int)TableID.UsrLevelSetupCam,			new GetValBool_Idx(GetValUsrLevelSetupCam));
			m_fGetValue.Add((int)TableID.UsrLevelSetupComm,			new GetValBool_Idx(GetValUsrLevelSetupComm));
			m_fGetValue.Add((int)TableID.UsrLevelSetupServer,		new GetValBool_Idx(GetValUsrLevelSetupServer));
			m_fGetValue.Add((int)TableID.UsrLevelSetupNet,			new GetValBool_Idx(GetValUsrLevelSetupNet));
			m_fGetValue.Add((int)TableID.UsrLevelSetupUser,			new GetValBool_Idx(GetValUsrLevelSetupUser));
			m_fGetValue.Add((int)TableID.UsrLevelSetupMaint,		new GetValBool_Idx(GetValUsrLevelSetupMaint));
			m_fGetValue.Add((int)TableID.UsrLevelCamCtrl,			new GetValBool_Idx(GetValUsrLevelCamCtrl));
			m_fGetValue.Add((int)TableID.UsrLevelErrorLog,			new GetValBool_Idx(GetValUsrLevelErrorLog));
			m_fGetValue.Add((int)TableID.UsrLevelAccessLog,			new GetValBool_Idx(GetValUsrLevelAccessLog));
			m_fGetValue.Add((int)TableID.UsrLevelEventLog,			new GetValBool_Idx(GetValUsrLevelEventLog));
			m_fGetValue.Add((int)TableID.UsrLevelNetworkLog,		new GetValBool_Idx(GetValUsrLevelNetworkLog));
			m_fGetValue.Add((int)TableID.UsrLevelAlarmReset,		new GetValBool_Idx(GetValUsrLevelAlarmReset));
			m_fGetValue.Add((int)TableID.UsrLevelErrorReset,		new GetValBool_Idx(GetValUsrLevelErrorReset));
			m_fGetValue.Add((int)TableID.UsrLevelAlarmSpnd,			new GetValBool_Idx(GetValUsrLevelAlarmSpnd));
			m_fGetValue.Add((int)TableID.UsrLevelManualRec,			new GetValBool_Idx(GetValUsrLevelManualRec));
			m_fGetValue.Add((int)TableID.UsrLevelPlay,				new GetValBool_Idx(GetValUsrLevelPlay));
			m_fGetValue.Add((int)TableID.UsrLevelSdRec,				new GetValBool_Idx(GetValUsrLevelSdRec));
			m_fGetValue.Add((int)TableID.UsrLevelCopy,				new GetValBool_Idx(GetValUsrLevelCopy));

			// All disk maintenance entries use plain GetValInt.
			m_fGetValue.Add((int)TableID.MntDiskEndNomal,			new GetValInt(GetValMntDiskEndNomal));
			m_fGetValue.Add((int)TableID.MntDiskEndEvent,			new GetValInt(GetValMntDiskEndEvent));
			m_fGetValue.Add((int)TableID.MntDiskEndCopy,			new GetValInt(GetValMntDiskEndCopy));
			m_fGetValue.Add((int)TableID.MntDiskEnd,				new GetValInt(GetValMntDiskEnd));
			m_fGetValue.Add((int)TableID.MntDiskRestNomal,			new GetValInt(GetValMntDiskRestNomal));
			m_fGetValue.Add((int)TableID.MntDiskRestEvent,			new GetValInt(GetValMntDiskRestEvent));
			m_fGetValue.Add((int)TableID.MntDiskRestCopy,			new GetValInt(GetValMntDiskRestCopy));
			m_fGetValue.Add((int)TableID.MntDiskRest,				new GetValInt(GetValMntDiskRest));
			m_fGetValue.Add((int)TableID.MntDiskHourMeter,			new GetValInt(GetValMntDiskHourMeter));
			m_fGetValue.Add((int)TableID.MntDiskSafetyMode,			new GetValInt(GetValMntDiskSafetyMode));
			m_fGetValue.Add((int)TableID.MntDiskDelAuto,			new GetValInt(GetValMntDiskDelAuto));
			m_fGetValue.Add((int)TableID.MntDiskFormatMode,			new GetValInt(GetValMntDiskFormatMode));

			// These are an int getter and a string getter, both non-indexed.
			m_fGetValue.Add((int)TableID.ConfEncrypt,				new GetValInt(GetValConfEncrypt));
			m_fGetValue.Add((int)TableID.ConfEncryptPass,			new GetValString(GetValConfEncryptPass));

			// All four Info entries are plain int getters.
			m_fGetValue.Add((int)TableID.InfoWriteFlag,				new GetValInt(GetValInfoWriteFlag));
			m_fGetValue.Add((int)TableID.InfoNdrModel,				new GetValInt(GetValInfoNdrModel));
			m_fGetValue.Add((int)TableID.InfoSetUpVer,				new GetValInt(GetValInfoSetUpVer));
			m_fGetValue.Add((int)TableID.InfoSetUpVerSum,			new GetValInt(GetValInfoSetUpVerSum));

			// This SRoot group uses _Idx forms, and its address values come back as strings, not
			// byte arrays.
			m_fGetValue.Add((int)TableID.SRootFlag,					new GetValBool_Idx(GetValSRootFlag));
			m_fGetValue.Add((int)TableID.SRootIPAdr,				new GetValString_Idx(GetValSRootIPAdr));
			m_fGetValue.Add((int)TableID.SRootNetMask,				new GetValString_Idx(GetValSRootNetMask));
			m_fGetValue.Add((int)TableID.SRootGateway,				new GetValString_Idx(GetValSRootGateway));

			// These DDNS entries are added after all the others and away from the NetDdns group.
			// Hashtable lookup does not depend on the order of Add calls, so where they sit has no
			// effect on behaviour.
			m_fGetValue.Add((int)TableID.NetDdnsMode,				new GetValInt(GetValNetDdnsMode));
			m_fGetValue.Add((int)TableID.NetDdnsTr069Enable,		new GetValBool(GetValNetDdnsTr069Enable));
			m_fGetValue.Add((int)TableID.NetDdnsViewNetEnable,		new GetValBool(GetValNetDdnsViewNetEnable));
			m_fGetValue.Add((int)TableID.NetDdnsUpdateEnable,		new GetValBool(GetValNetDdnsUpdateEnable));
			// Intervals and registration status values are int getters, and URLs are string
			// getters, the same within each of the three blocks.
			m_fGetValue.Add((int)TableID.NetDdnsTr069AccessInterval,	new GetValInt(GetValNetDdnsTr069AccessInterval));
			m_fGetValue.Add((int)TableID.NetDdnsTr069RegistStatus,	new GetValInt(GetValNetDdnsTr069RegistStatus));
			m_fGetValue.Add((int)TableID.NetDdnsTr069RecorderURL,	new GetValString(GetValNetDdnsTr069RecorderURL));
			m_fGetValue.Add((int)TableID.NetDdnsTr069ServiceURL,	new GetValString(GetValNetDdnsTr069ServiceURL));
			m_fGetValue.Add((int)TableID.NetDdnsViewNetAccessInterval,	new GetValInt(GetValNetDdnsViewNetAccessInterval));
			m_fGetValue.Add((int)TableID.NetDdnsViewNetRegistStatus,	new GetValInt(GetValNetDdnsViewNetRegistStatus));
			m_fGetValue.Add((int)TableID.NetDdnsViewNetRecorderURL,	new GetValString(GetValNetDdnsViewNetRecorderURL));
			m_fGetValue.Add((int)TableID.NetDdnsViewNetServiceURL,	new GetValString(GetValNetDdnsViewNetServiceURL));
			m_fGetValue.Add((int)TableID.NetDdnsUpdateAccessInterval,	new GetValInt(GetValNetDdnsUpdateAccessInterval));
			m_fGetValue.Add((int)TableID.NetDdnsUpdateRegistStatus,	new GetValInt(GetValNetDdnsUpdateRegistStatus));
			// This is the last entry. A new setting needs its own Add here, keyed by a distinct
			// int, or lookups for it return null.
			m_fGetValue.Add((int)TableID.NetDdnsUpdateHostName,		new GetValString(GetValNetDdnsUpdateHostName));
		}
	}
}
