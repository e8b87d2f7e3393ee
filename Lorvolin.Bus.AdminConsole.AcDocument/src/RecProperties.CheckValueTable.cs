/*
 * Builds the table that pairs each setting key from Common with a checker object, which wraps the
 * ChkVal method for that key. Each Add places a key in m_fChkValue together with a wrapper chosen
 * for the value's kind: plain int, bool, string or date-time wrappers, or the _Cond, _Idx, Array
 * and time-table variants. The wrapper type decides which delegate signature the paired method
 * must have, so a mismatched method fails to compile at its Add line. The field gets a new
 * Hashtable on each call, and nothing can be found in it before this method has run. The REMOTE
 * symbol defined here applies to this source file only, since a C# #define does not cross file
 * boundaries.
 */
#define	REMOTE

using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	//
	//	Rec共通の独自プロパティクラス
	//
	public partial class RecProperties
	{

		/// <summary>
		/// Protected virtual, so a derived class can replace the whole table. It can also call this
		/// version first and then adjust entries: using the Hashtable indexer overwrites a key that
		/// is already registered, while calling Add again for that key throws ArgumentException.
		/// </summary>
		protected virtual void CreateCheckValueTable()
		{

			// A new Hashtable is assigned on every call, so a second call drops the earlier table
			// rather than failing on duplicate keys. Hashtable is non-generic, so keys and values
			// are held as object and a reader must cast the value back to the wrapper type
			// registered for that key. Enumeration order does not follow the order of the Add
			// calls, so the grouping below only helps readability.
			m_fChkValue = new System.Collections.Hashtable();
			
			// 個別ファンクション（node内容のチェック/node内容から返却値を作成）

			m_fChkValue.Add( Common.eAD_COMMON_TELEVISION_ENCODING_TYPE,		new ChkValInt( 			ChkValCmnTelevisionEncodingType 	) );

			// In the system base block, recording, auto lock, auto copy and power control use
			// ChkValBool, and the lock password uses ChkValString. Language, last mode, error
			// buzzer, error time and blackout use ChkValInt. Moving a key to another wrapper also
			// means changing its method's signature.
			m_fChkValue.Add( Common.eAD_SYSTEM_BASE_RECORDING,					new ChkValBool(			ChkValSysBasRecording 				) );
			m_fChkValue.Add( Common.eAD_SYSTEM_BASE_AUTO_LOCK,					new ChkValBool(			ChkValSysBasAutoLock 				) );
			m_fChkValue.Add( Common.eAD_SYSTEM_BASE_LOCK_PASSWORD,				new ChkValString(		ChkValSysBasLockPass 				) );
			m_fChkValue.Add( Common.eAD_SYSTEM_BASE_LANGUAGE,					new ChkValInt(			ChkValSysBasLanguage 				) );
			m_fChkValue.Add( Common.eAD_SYSTEM_BASE_GO_TO_LAST_MODE,			new ChkValInt(			ChkValSysBasGoToLastMode 			) );
			m_fChkValue.Add( Common.eAD_SYSTEM_BASE_ERROR_BUZZER,				new ChkValInt(			ChkValSysBasErrorBuzzer 			) );
			m_fChkValue.Add( Common.eAD_SYSTEM_BASE_ERROR_TIME,					new ChkValInt(			ChkValSysBasErrorTime 				) );
			m_fChkValue.Add( Common.eAD_SYSTEM_BASE_BLACKOUT,					new ChkValInt(			ChkValSysBasBlackOut 				) );
			m_fChkValue.Add( Common.eAD_SYSTEM_BASE_AUTO_COPY,					new ChkValBool(			ChkValSysBasAutoCopy 				) );
			m_fChkValue.Add( Common.eAD_SYSTEM_BASE_POWER_CTRL,					new ChkValBool(			ChkValSysBasPowerCtrl 				) );

			// The date block registers the combined values (DATE_TIME, IN_DATE, OUT_DATE) with
			// ChkValDateTime. Their single parts, IN_YEAR through OUT_MINUTE, are registered as
			// separate ChkValInt keys, each with its own method. Nothing in this table links a
			// combined key to its parts.
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_DATE_TIME,					new ChkValDateTime(		ChkValSysDateDateTime				) );
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_DATE_FORMAT,				new ChkValInt(			ChkValSysDateDateFormat				) );
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_TIME_FORMAT,				new ChkValInt(			ChkValSysDateTimeFormat				) );
			// Time zone, adjust mode, master hour and summer-time switch are all registered as
			// ChkValInt, so each of their methods has the plain int signature.
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_TIME_ZONE,					new ChkValInt(			ChkValSysDateTimeZone				) );
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_TIME_ADJ_MODE,				new ChkValInt(			ChkValSysDateTimeAdjMode			) );
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_MASTER_HOUR,				new ChkValInt(			ChkValSysDateMasterHour				) );
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_SUMMER_TIME_SW,				new ChkValInt(			ChkValSysDateSummerTimeSw			) );
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_IN_YEAR,					new ChkValInt(			ChkValSysDateInYear					) );
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_IN_MONTH,					new ChkValInt(			ChkValSysDateInMonth				) );
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_IN_DAY,						new ChkValInt(			ChkValSysDateInDay					) );
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_IN_HOUR,					new ChkValInt(			ChkValSysDateInHour					) );
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_IN_MINUTE,					new ChkValInt(			ChkValSysDateInMinute				) );
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_OUT_YEAR,					new ChkValInt(			ChkValSysDateOutYear				) );
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_OUT_MONTH,					new ChkValInt(			ChkValSysDateOutMonth				) );
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_OUT_DAY,					new ChkValInt(			ChkValSysDateOutDay					) );
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_OUT_HOUR,					new ChkValInt(			ChkValSysDateOutHour				) );
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_OUT_MINUTE,					new ChkValInt(			ChkValSysDateOutMinute				) );
			// IN_DATE and OUT_DATE use ChkValDateTime like DATE_TIME above. The pair key on the
			// next line uses a different wrapper type.
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_IN_DATE,					new ChkValDateTime(		ChkValSysDateInDate					) );
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_OUT_DATE,					new ChkValDateTime(		ChkValSysDateOutDate				) );
			// IN_OUT_DATE is the only key in the table paired with ChkValSummerTime, so its method
			// is the only one with that wrapper's delegate signature.
			m_fChkValue.Add( Common.eAD_SYSTEM_DATE_IN_OUT_DATE,				new ChkValSummerTime(	ChkValSysDateInOutDate				) );

			// Both recording base keys use ChkValBool, even though the first name suggests a type
			// rather than a switch. The wrapper decides the signature, not the key name.
			m_fChkValue.Add( Common.eAD_RECORDING_BASE_RECORDING_TYPE,			new ChkValBool(			ChkValRecBasRecType					) );
			m_fChkValue.Add( Common.eAD_RECORDING_BASE_POWER_MANAGEMENT_REC,	new ChkValBool(			ChkValRecBasPowerManRec				) );

			// In the emergency block, only the time length is plain ChkValInt. The each-camera
			// rate uses ChkValInt_Cond, and audio and SD use ChkValEmeRec_Idx, so those three
			// methods have different signatures from the plain int one.
			m_fChkValue.Add( Common.eAD_RECORDING_EMERGENCY_TIME_LENGTH,		new ChkValInt(			ChkValEmeRecTime					) );
			m_fChkValue.Add( Common.eAD_RECORDING_EMERGENCY_EACH_CAM_RATE,		new ChkValInt_Cond(		ChkValEmeCamRecRate					) );
			// ChkValEmeRec_Idx is used only by the two emergency each-camera keys. The schedule
			// each-camera audio and SD keys use ChkValSchRec_Idx instead, so the two groups are
			// not interchangeable.
			m_fChkValue.Add( Common.eAD_RECORDING_EMERGENCY_EACH_CAM_AUDIO, 	new ChkValEmeRec_Idx(	ChkValEmeCamRecAudio				) );
			m_fChkValue.Add( Common.eAD_RECORDING_EMERGENCY_EACH_CAM_SD, 		new ChkValEmeRec_Idx(	ChkValEmeCamRecSd					) );

			// Both alarm timing keys use plain ChkValInt.
			m_fChkValue.Add( Common.eAD_EVENT_ALARM_OUT_TIME,					new ChkValInt(			ChkValEveAlmOutTime					) );
			m_fChkValue.Add( Common.eAD_EVENT_ALARM_BUZZER_TIME,				new ChkValInt(			ChkValEveAlmBuzzer					) );

			// The terminal, site and communication blocks share one pattern: camera channel and
			// alarm output use ChkValInt, and preset number and preset display use
			// ChkValString_Cond. A preset key added with plain ChkValString would need a method
			// with the other signature.
			m_fChkValue.Add( Common.eAD_EVENT_TERMINAL_TRIGGERED_CAM_CHANNEL,	new ChkValInt(			ChkValEveTermTrmCh					) );
			m_fChkValue.Add( Common.eAD_EVENT_TERMINAL_TRIGGERED_PRESET_NO,		new ChkValString_Cond(	ChkValEveTermTrmPreset				) );
			m_fChkValue.Add( Common.eAD_EVENT_TERMINAL_TRIGGERED_PRESET_DISP,	new ChkValString_Cond(	ChkValEveTermTrmPresetDisp			) );
			m_fChkValue.Add( Common.eAD_EVENT_TERMINAL_TRIGGERED_ALARM_OUT,		new ChkValInt(			ChkValEveTermTrmOutput				) );

			// The site block adds two keys that the terminal and communication blocks lack: alarm
			// mode as ChkValBool and alarm port as ChkValString.
			m_fChkValue.Add( Common.eAD_EVENT_SITE_ALARM_MODE,					new ChkValBool(			ChkValEveSiteAlmMode				) );
			m_fChkValue.Add( Common.eAD_EVENT_SITE_ALARM_PORT,					new ChkValString(		ChkValEveSiteAlmPort				) );
			m_fChkValue.Add( Common.eAD_EVENT_SITE_CAM_CHANNEL,					new ChkValInt(			ChkValEveSiteCamCh					) );
			m_fChkValue.Add( Common.eAD_EVENT_SITE_CAM_PRESET_NO,				new ChkValString_Cond(	ChkValEveSiteCamPreset				) );
			m_fChkValue.Add( Common.eAD_EVENT_SITE_CAM_PRESET_DISP,				new ChkValString_Cond(	ChkValEveSiteCamPresetDisp			) );
			m_fChkValue.Add( Common.eAD_EVENT_SITE_ALARM_OUT,					new ChkValInt(			ChkValEveSiteCamOutput				) );

			// The communication command block repeats the terminal layout key for key: channel,
			// preset number, preset display and alarm output.
			m_fChkValue.Add( Common.eAD_EVENT_COMMUNICATION_CMD_CAM_CH,			new ChkValInt(			ChkValEveCmdCamCh					) );
			m_fChkValue.Add( Common.eAD_EVENT_COMMUNICATION_CMD_PRESET_NO,		new ChkValString_Cond(	ChkValEveCmdCamPreset				) );
			m_fChkValue.Add( Common.eAD_EVENT_COMMUNICATION_CMD_PRESET_DISP,	new ChkValString_Cond(	ChkValEveCmdCamPresetDisp			) );
			m_fChkValue.Add( Common.eAD_EVENT_COMMUNICATION_CMD_ALARM_OUT,		new ChkValInt(			ChkValEveCmdCamOutput				) );

			// Of the four hour and minute keys in the schedule time block, three use ChkValInt.
			// The end minute on TO_MIN uses ChkValInt_Cond, so its method has the _Cond signature
			// while the start minute's does not.
			m_fChkValue.Add( Common.eAD_SCHEDULE_TIME_FROM_HOUR,				new ChkValInt(			ChkValSchTimeStartHour				) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_TIME_FROM_MIN,					new ChkValInt(			ChkValSchTimeStartMin				) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_TIME_TO_HOUR,					new ChkValInt(			ChkValSchTimeEndHour				) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_TIME_TO_MIN,					new ChkValInt_Cond(		ChkValSchTimeEndMin					) );
			// Start and end times are also registered as whole values with ChkValTime, apart from
			// their hour and minute parts. TIME_TABLE then adds a third key, with ChkValTimeTable,
			// for the start and end pair.
			m_fChkValue.Add( Common.eAD_SCHEDULE_TIME_FROM_TIME,				new ChkValTime(			ChkValSchTimeStart					) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_TIME_TO_TIME,					new ChkValTime(			ChkValSchTimeEnd					) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_TIME_TIME_TABLE,				new ChkValTimeTable(	ChkValSchTimeStartEnd				) );
			// The event program key uses ChkValInt. The eight ACTIVE keys that follow all use
			// ChkValBool.
			m_fChkValue.Add( Common.eAD_SCHEDULE_TIME_EVENT_PROGRAM,			new ChkValInt(			ChkValSchTimeProgram				) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_TIME_EVENT_ACTIVE_EVENT,		new ChkValBool( 		ChkValSchTimeEvent					) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_TIME_EVENT_ACTIVE_ALARM_MODE,	new ChkValBool( 		ChkValSchTimeAlarmMode				) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_TIME_EVENT_ACTIVE_FTP_INT_SEND,new ChkValBool( 		ChkValSchTimeFtpIntSend				) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_TIME_EVENT_ACTIVE_FTP_ALM_SEND,new ChkValBool( 		ChkValSchTimeFtpAlmSend				) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_TIME_EVENT_ACTIVE_ALM_POPUP,	new ChkValBool( 		ChkValSchTimeAlmPopup				) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_TIME_EVENT_ACTIVE_PANP_SEND,	new ChkValBool( 		ChkValSchTimePanpSend				) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_TIME_EVENT_ACTIVE_ALM_MAIL_SEND,new ChkValBool( 		ChkValSchTimeAlmMailSend			) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_TIME_EVENT_ACTIVE_ERR_MAIL_SEND,new ChkValBool( 		ChkValSchTimeErrMailSend			) );
			// PERIOD_TABLE is the only key paired with ChkValArrayTimeTable. It is separate from
			// TIME_TABLE, which uses the single ChkValTimeTable wrapper.
			m_fChkValue.Add( Common.eAD_SCHEDULE_TIME_PERIOD_TABLE,				new ChkValArrayTimeTable(	ChkValSchTimePeriodTbl			) );

			// In the schedule each-camera block, every rate key (live, manual, schedule, pre and
			// post event) uses ChkValInt_Cond. The two event time keys use plain ChkValInt, and
			// live audio, audio and SD use ChkValSchRec_Idx.
			m_fChkValue.Add( Common.eAD_SCHEDULE_EACH_CAM_LIVE_RATE,			new ChkValInt_Cond(		ChkValSchCamLiveRate				) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_EACH_CAM_LIVE_AUDIO,			new ChkValSchRec_Idx(	ChkValSchCamLiveAudio				) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_EACH_CAM_MANUAL_RATE,			new ChkValInt_Cond(		ChkValSchCamManualRate				) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_EACH_CAM_SCH_RATE,				new ChkValInt_Cond(		ChkValSchCamScheduleRate			) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_EACH_CAM_EVENT_PRE_RATE,		new ChkValInt_Cond(		ChkValSchCamEvtPreRate				) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_EACH_CAM_EVENT_PRE_TIME,		new ChkValInt(			ChkValSchCamEvtPreTime				) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_EACH_CAM_EVENT_POST_RATE,		new ChkValInt_Cond(		ChkValSchCamEvtPostRate				) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_EACH_CAM_EVENT_POST_TIME,		new ChkValInt(			ChkValSchCamEvtPostTime				) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_EACH_CAM_AUDIO,				new ChkValSchRec_Idx(	ChkValSchCamAudio					) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_EACH_CAM_SD,					new ChkValSchRec_Idx(	ChkValSchCamSd						) );

			// In the special-day block, month, day and date use ChkValInt. MONTH_DAY is the only
			// key in the table paired with ChkValDate.
			m_fChkValue.Add( Common.eAD_SCHEDULE_SPEACIAL_MONTH,				new ChkValInt(			ChkValSchSpecialMonth				) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_SPEACIAL_DAY,					new ChkValInt(			ChkValSchSpecialDay					) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_SPEACIAL_MONTH_DAY,			new ChkValDate( 		ChkValSchSpecialMonthDay			) );
			m_fChkValue.Add( Common.eAD_SCHEDULE_SPEACIAL_DATE,					new ChkValInt(			ChkValSchSpecialDate				) );

			// In the camera network block, the network number, maker and model-compress keys use
			// plain ChkValInt.
			m_fChkValue.Add( Common.eAD_CAMERA_NETWORK_CAM_NETWORK_NO,			new ChkValInt(			ChkValCamIfNo						) );
			m_fChkValue.Add( Common.eAD_CAMERA_NETWORK_CONST_MAKER,				new ChkValInt(			ChkValCamNetMaker					) );
			m_fChkValue.Add( Common.eAD_CAMERA_NETWORK_CONST_MODEL_COMPRESS,	new ChkValInt(			ChkValCamNetModelCompress			) );
			// MODEL is the only key paired with ChkValInt_dCond. COMPRESS on the next line uses
			// ChkValInt_Cond, so these two neighbouring methods have different delegate
			// signatures.
			m_fChkValue.Add( Common.eAD_CAMERA_NETWORK_CONST_MODEL,				new ChkValInt_dCond(	ChkValCamNetModel					) );
			m_fChkValue.Add( Common.eAD_CAMERA_NETWORK_CONST_COMPRESS,			new ChkValInt_Cond(		ChkValCamNetCompress				) );
			// The camera address and port number both use ChkValString. Every port key in this
			// table is registered as a string rather than an int: camera, SMTP, proxy, HTTP, FTP,
			// camera port and PANP port.
			m_fChkValue.Add( Common.eAD_CAMERA_NETWORK_IP_ADDRESS,				new ChkValString(		ChkValCamNetAddress					) );
			m_fChkValue.Add( Common.eAD_CAMERA_NETWORK_PORT_NO,					new ChkValString(		ChkValCamNetPort					) );
			m_fChkValue.Add( Common.eAD_CAMERA_NETWORK_GROUP,					new ChkValInt( 			ChkValCamNetGroup					) );
			m_fChkValue.Add( Common.eAD_CAMERA_NETWORK_TITLE,					new ChkValString(		ChkValCamNetTitle					) );
			m_fChkValue.Add( Common.eAD_CAMERA_NETWORK_CON_USER,				new ChkValString(		ChkValCamNetUser					) );
			m_fChkValue.Add( Common.eAD_CAMERA_NETWORK_PASSWORD,				new ChkValString(		ChkValCamNetPassword				) );
			// Camera time zone uses ChkValInt, the same as the system time zone key, but each has
			// its own method.
			m_fChkValue.Add( Common.eAD_CAMERA_NETWORK_TIME_ZONE,				new ChkValInt(			ChkValCamNetTimeZome				) );

			m_fChkValue.Add( Common.eAD_CAMERA_GROUP_TITLE,						new ChkValString(		ChkValCamGroupTitle					) );

			// Sequence mode and the 1SEQ and 4SEQ screen and interval keys use ChkValInt. Only the
			// 1SEQ group has preset keys, which use ChkValString_Cond as the event preset keys do.
			m_fChkValue.Add( Common.eAD_CAMERA_SEQUENCE_MODE,					new ChkValInt(			ChkValCamSequenceMode				) );
			m_fChkValue.Add( Common.eAD_CAMERA_STEP_SCREEN_1SEQ,				new ChkValInt(			ChkValCamStepScreen1seq				) );
			m_fChkValue.Add( Common.eAD_CAMERA_STEP_PRESET_1SEQ,				new ChkValString_Cond(	ChkValCamStepPreset1seq				) );
			m_fChkValue.Add( Common.eAD_CAMERA_STEP_PRESET_DISP_1SEQ,			new ChkValString_Cond(	ChkValCamStepPresetDis1seq			) );
			m_fChkValue.Add( Common.eAD_CAMERA_STEP_INTERVAL_1SEQ,				new ChkValInt(			ChkValCamStepInterval1seq			) );
			m_fChkValue.Add( Common.eAD_CAMERA_STEP_SCREEN_4SEQ,				new ChkValInt(			ChkValCamStepScreen4seq				) );
			m_fChkValue.Add( Common.eAD_CAMERA_STEP_INTERVAL_4SEQ,				new ChkValInt(			ChkValCamStepInterval4seq			) );

			// In the NTP block, enable uses ChkValBool and the server uses ChkValString. Adjust
			// mode, request interval, hour and minute use ChkValInt.
			m_fChkValue.Add( Common.eAD_SERVER_BASE_NTP_ENABLE,					new ChkValBool(			ChkValSrvNtp						) );
			m_fChkValue.Add( Common.eAD_SERVER_BASE_NTP_SERVER,					new ChkValString(		ChkValSrvNtpServerAddress			) );
			m_fChkValue.Add( Common.eAD_SERVER_BASE_NTP_ADJUST_MODE,			new ChkValInt(			ChkValSrvNtpMethod					) );
			m_fChkValue.Add( Common.eAD_SERVER_BASE_NTP_REQUEST_INTERVAL,		new ChkValInt(			ChkValSrvNtpReqInterval				) );
			m_fChkValue.Add( Common.eAD_SERVER_BASE_NTP_REQUEST_TIME_HOUR,		new ChkValInt(			ChkValSrvNtpReqHour					) );
			m_fChkValue.Add( Common.eAD_SERVER_BASE_NTP_REQUEST_TIME_MINUTE,	new ChkValInt(			ChkValSrvNtpReqMinute				) );

			// In the FTP block, server, user, password and the two directories use ChkValString,
			// control mode and send file use ChkValInt, and alter uses ChkValBool.
			m_fChkValue.Add( Common.eAD_SERVER_FTP_FTP_SERVER,					new ChkValString(		ChkValSrvFtpServerAddress			) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_USER_NAME,					new ChkValString(		ChkValSrvFtpUserName				) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_PASSWORD,					new ChkValString(		ChkValSrvFtpPassword				) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_CTRL_MODE, 			new ChkValInt(			ChkValSrvFtpCtrlMode				) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_INT_DIR,				new ChkValString(		ChkValSrvFtpIntSrvDir				) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_INT_SEND_FILE,		new ChkValInt(			ChkValSrvFtpIntSendFile				) );
			// INTERVAL_NUMBER is the only key paired with ChkValFloat_Cond, so its method is the
			// only one in the table with that delegate signature.
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_INT_INTERVAL_NUMBER,	new ChkValFloat_Cond(	ChkValSrvFtpIntervalNum				) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_INT_INTERVAL_UNIT,	new ChkValInt(			ChkValSrvFtpIntervalUnit			) );
			// This camera-channel key uses ChkValBool, unlike the camera-channel keys in the event
			// blocks, which use ChkValInt.
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_INT_CAM_CHANNEL,		new ChkValBool(			ChkValSrvFtpIntCamCh				) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_ALM_DIR,				new ChkValString(		ChkValSrvFtpAlmSrvDir				) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_ALM_PRE_TIME, 		new ChkValInt(			ChkValSrvFtpAlmPreTime				) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_ALM_POST_TIME, 		new ChkValInt( 			ChkValSrvFtpAlmPostTime				) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_ALM_ALTER, 			new ChkValBool(			ChkValSrvFtpAlter					) );

			// In the mail block, attached picture, error mail, alarm mail and POP-before-SMTP use
			// ChkValBool. The authorization method uses ChkValInt, and every address, port, user
			// and password key uses ChkValString.
			m_fChkValue.Add( Common.eAD_SERVER_MAIL_ATTACHED_PIC,				new ChkValBool(			ChkValSrvMailAttachedPic			) );
			m_fChkValue.Add( Common.eAD_SERVER_MAIL_SMTP_SERVER_PORT_NO,		new ChkValString(		ChkValSrvMailSmtpPortNum			) );
			m_fChkValue.Add( Common.eAD_SERVER_MAIL_SMTP_SERVER_IP,				new ChkValString(		ChkValSrvMailSmtpSrvAdr				) );
			m_fChkValue.Add( Common.eAD_SERVER_MAIL_POP_SERVER_IP,				new ChkValString(		ChkValSrvMailPopSrvAdr				) );
			m_fChkValue.Add( Common.eAD_SERVER_MAIL_AUTHORIZATION_METHOD,		new ChkValInt(			ChkValSrvMailAuthMethod				) );
			m_fChkValue.Add( Common.eAD_SERVER_MAIL_AUTHORIZATION_USER,			new ChkValString(		ChkValSrvMailAuthUserName			) );
			m_fChkValue.Add( Common.eAD_SERVER_MAIL_AUTHORIZATION_PASSWORD,		new ChkValString(		ChkValSrvMailAuthPassword			) );
			m_fChkValue.Add( Common.eAD_SERVER_MAIL_TO_ADDRESS,					new ChkValString(		ChkValSrvMailToAddress				) );
			m_fChkValue.Add( Common.eAD_SERVER_MAIL_ERROR_MAIL,					new ChkValBool(			ChkValSrvMailErrMail				) );
			m_fChkValue.Add( Common.eAD_SERVER_MAIL_ALARM_MAIL,					new ChkValBool(			ChkValSrvMailAlmMail				) );
			m_fChkValue.Add( Common.eAD_SERVER_MAIL_FROM_ADDRESS,				new ChkValString(		ChkValSrvMailFromAddress			) );
			m_fChkValue.Add( Common.eAD_SERVER_MAIL_POP_BEFORE_SMTP,			new ChkValBool(			ChkValSrvMailPopBefSmtp				) );

			// In the proxy block, use is a ChkValBool key, and the address, port and
			// direct-address keys use ChkValString.
			m_fChkValue.Add( Common.eAD_SERVER_PROXY_USE,						new ChkValBool(			ChkValSrvProxy						) );
			m_fChkValue.Add( Common.eAD_SERVER_PROXY_IP,						new ChkValString(		ChkValSrvProxySrvAddress			) );
			m_fChkValue.Add( Common.eAD_SERVER_PROXY_PORT,						new ChkValString(		ChkValSrvProxyPort					) );
			m_fChkValue.Add( Common.eAD_SERVER_PROXY_DIRECT_IP,					new ChkValString(		ChkValSrvProxyExceptAdr				) );

			// In the general network block, link check uses ChkValBool, control and port mode use
			// ChkValInt, and the two port numbers use ChkValString.
			m_fChkValue.Add( Common.eAD_NETWORK_NWLINK_CHECK,					new ChkValBool(			ChkValNetNwLinkCheck				) );
			m_fChkValue.Add( Common.eAD_NETWORK_NET_CTRL,						new ChkValInt(			ChkValNetNetCtrl					) );
			m_fChkValue.Add( Common.eAD_NETWORK_PORT_MODE,						new ChkValInt(			ChkValNetPortMode					) );
			m_fChkValue.Add( Common.eAD_NETWORK_HTTP_PORT,						new ChkValString(		ChkValNetHttpProt					) );
			m_fChkValue.Add( Common.eAD_NETWORK_FTP_PORT,						new ChkValString(		ChkValNetFtpProt					) );

			// The IPv4 keys repeat one layout for each of CAM, PC, NET and MNT: DHCP as
			// ChkValBool, then address, mask and gateway as ChkValArrayString.
			m_fChkValue.Add( Common.eAD_NETWORK_IPV4_CAM_DHCP,					new ChkValBool(			ChkValNetIpv4CamDhcp				) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV4_CAM_IP_ADDRESS,			new ChkValArrayString(	ChkValNetIpv4CamIpAdr				) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV4_CAM_IP_MASK,				new ChkValArrayString(	ChkValNetIpv4CamMask				) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV4_CAM_IP_GATEWAY,			new ChkValArrayString(	ChkValNetIpv4CamGateway				) );
		
			m_fChkValue.Add( Common.eAD_NETWORK_IPV4_PC_DHCP,					new ChkValBool(			ChkValNetIpv4PcDhcp					) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV4_PC_IP_ADDRESS,				new ChkValArrayString(	ChkValNetIpv4PcIpAdr				) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV4_PC_IP_MASK,				new ChkValArrayString(	ChkValNetIpv4PcMask					) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV4_PC_IP_GATEWAY,				new ChkValArrayString(	ChkValNetIpv4PcGateway				) );
		
			m_fChkValue.Add( Common.eAD_NETWORK_IPV4_NET_DHCP,					new ChkValBool(			ChkValNetIpv4NetDhcp				) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV4_NET_IP_ADDRESS,			new ChkValArrayString(	ChkValNetIpv4NetIpAdr				) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV4_NET_IP_MASK,				new ChkValArrayString(	ChkValNetIpv4NetMask				) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV4_NET_IP_GATEWAY,			new ChkValArrayString(	ChkValNetIpv4NetGateway				) );

			m_fChkValue.Add( Common.eAD_NETWORK_IPV4_MNT_DHCP,					new ChkValBool(			ChkValNetIpv4MntDhcp				) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV4_MNT_IP_ADDRESS,			new ChkValArrayString(	ChkValNetIpv4MntIpAdr				) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV4_MNT_IP_MASK,				new ChkValArrayString(	ChkValNetIpv4MntMask				) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV4_MNT_IP_GATEWAY,			new ChkValArrayString(	ChkValNetIpv4MntGateway				) );
		
			// Port 2 is added before port 1. Because Hashtable lookups do not depend on insertion
			// order, the order of these two lines has no effect. Both use ChkValArrayIPv4Addr.
			m_fChkValue.Add( Common.eAD_NETWORK_IPV4_PORT_NO_2,					new ChkValArrayIPv4Addr(ChkValNetIpv4Port2					) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV4_PORT_NO_1,					new ChkValArrayIPv4Addr(ChkValNetIpv4Port1					) );
			m_fChkValue.Add( Common.eAD_NETWORK_LINE_SPEED,						new ChkValInt(			ChkValNetLineSpeed					) );
			m_fChkValue.Add( Common.eAD_NETWORK_MNT_LINE_SPEED,					new ChkValInt(			ChkValNetMntLineSpeed				) );
			// The DNS switch uses ChkValInt_Cond. The primary and secondary addresses are the only
			// keys paired with ChkValString_CondIPv4, and the domain name uses ChkValString_Cond.
			m_fChkValue.Add( Common.eAD_NETWORK_DNS,							new ChkValInt_Cond(		ChkValNetDns						) );
			m_fChkValue.Add( Common.eAD_NETWORK_DNS_PRIMARY_ADDR,				new ChkValString_CondIPv4(ChkValNetDnsPrimary				) );
			m_fChkValue.Add( Common.eAD_NETWORK_DNS_SECONDARY_ADDR,				new ChkValString_CondIPv4(ChkValNetDnsSecondary				) );
			m_fChkValue.Add( Common.eAD_NETWORK_DNS_DOMAIN_NAME,				new ChkValString_Cond(	ChkValNetDnsDomainName				) );
			// Internet mode uses ChkValInt, port forwarding ChkValBool and the camera port number
			// ChkValString.
			m_fChkValue.Add( Common.eAD_NETWORK_INTERNET_MODE,					new ChkValInt( 			ChkValNetInternetMode				) );
			m_fChkValue.Add( Common.eAD_NETWORK_PORT_FORWARDING,				new ChkValBool(			ChkValNetPortForwarding				) );
			m_fChkValue.Add( Common.eAD_NETWORK_PORT_NO_CAM,					new ChkValString(		ChkValNetPortNumCam					) );

			// The IPv6 keys repeat one layout for CAM, PC and MNT: auto as ChkValBool, then
			// address, prefix and gateway as plain ChkValString. This differs from the IPv4
			// addresses, which use ChkValArrayString.
			m_fChkValue.Add( Common.eAD_NETWORK_IPV6_CAM_ADDRESS_AUTO,			new ChkValBool(			ChkValNetIpv6CamAuto				) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV6_CAM_ADDRESS,				new ChkValString(		ChkValNetIpv6CamIpAdr				) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV6_CAM_PREFIX,				new ChkValString(		ChkValNetIpv6CamPrefix				) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV6_CAM_GATEWAY,				new ChkValString(		ChkValNetIpv6CamGateway				) );

			m_fChkValue.Add( Common.eAD_NETWORK_IPV6_PC_ADDRESS_AUTO,			new ChkValBool(			ChkValNetIpv6PcAuto					) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV6_PC_ADDRESS,				new ChkValString(		ChkValNetIpv6PcIpAdr				) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV6_PC_PREFIX,					new ChkValString(		ChkValNetIpv6PcPrefix				) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV6_PC_GATEWAY,				new ChkValString(		ChkValNetIpv6PcGateway				) );

			m_fChkValue.Add( Common.eAD_NETWORK_IPV6_MNT_ADDRESS_AUTO,			new ChkValBool(			ChkValNetIpv6MntAuto				) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV6_MNT_ADDRESS,				new ChkValString(		ChkValNetIpv6MntIpAdr				) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV6_MNT_PREFIX,				new ChkValString(		ChkValNetIpv6MntPrefix				) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV6_MNT_GATEWAY,				new ChkValString(		ChkValNetIpv6MntGateway				) );

			// Port 2 again comes before port 1. Both use ChkValArrayIPv6Addr, the IPv6 counterpart
			// of the array wrapper used for the IPv4 ports.
			m_fChkValue.Add( Common.eAD_NETWORK_IPV6_PORT_NO_2,					new ChkValArrayIPv6Addr(ChkValNetIpv6Port2					) );
			m_fChkValue.Add( Common.eAD_NETWORK_IPV6_PORT_NO_1,					new ChkValArrayIPv6Addr(ChkValNetIpv6Port1					) );

			// This DDNS block uses NETWORK_DDNS keys. The enable key uses ChkValBool, the refresh
			// interval ChkValInt, and user, password and host name ChkValString.
			m_fChkValue.Add( Common.eAD_NETWORK_DDNS,							new ChkValBool(			ChkValNetDdns						) );
			m_fChkValue.Add( Common.eAD_NETWORK_DDNS_USER,						new ChkValString(		ChkValNetDdnsUserName				) );
			m_fChkValue.Add( Common.eAD_NETWORK_DDNS_PASSWORD,					new ChkValString(		ChkValNetDdnsPassword				) );
			m_fChkValue.Add( Common.eAD_NETWORK_DDNS_REFRESH_INTERVAL,			new ChkValInt(			ChkValNetDdnsInterrval				) );
			m_fChkValue.Add( Common.eAD_NETWORK_DDNS_HOST_NAME,					new ChkValString(		ChkValNetDdnsHostName				) );

			// All four SNMP keys use ChkValString.
			m_fChkValue.Add( Common.eAD_NETWORK_SNMP_COMMUNITY,					new ChkValString(		ChkValNetSnmpCommunity				) );
			m_fChkValue.Add( Common.eAD_NETWORK_SNMP_CONTACT,					new ChkValString(		ChkValNetSnmpContact				) );
			m_fChkValue.Add( Common.eAD_NETWORK_SNMP_SYSTEM_NAME,				new ChkValString(		ChkValNetSnmpSystemName				) );
			m_fChkValue.Add( Common.eAD_NETWORK_SNMP_LOCATION,					new ChkValString(		ChkValNetSnmpLocation				) );

			// The PANP port and address use ChkValString, and the retry count uses ChkValInt.
			m_fChkValue.Add( Common.eAD_NETWORK_PANP_PORT,						new ChkValString(		ChkValNetPanpPort					) );
			m_fChkValue.Add( Common.eAD_NETWORK_PANP_RETRY,						new ChkValInt(			ChkValNetPanpRetryCnt				) );
			m_fChkValue.Add( Common.eAD_NETWORK_PANP_ADDRESS,					new ChkValString(		ChkValNetPanpAddress				) );

			// Both user base authentication switches use ChkValBool.
			m_fChkValue.Add( Common.eAD_USER_BASE_LOCAL_AUTH,					new ChkValBool(			ChkValUsrBaseAuthUser				) );
			m_fChkValue.Add( Common.eAD_USER_BASE_HOST_AUTH,					new ChkValBool(			ChkValUsrBaseAuthHost				) );

			// The admin, user and host blocks share these keys: level, access priority, start
			// monitor and camera display part as ChkValInt, then camera display and camera control
			// as ChkValBool. The admin block has a name and password but no REG key.
			m_fChkValue.Add( Common.eAD_USER_ADMIN_NAME,						new ChkValString(		ChkValUsrAdminName					) );
			m_fChkValue.Add( Common.eAD_USER_ADMIN_PASSWORD,					new ChkValString(		ChkValUsrAdminPassword				) );
			m_fChkValue.Add( Common.eAD_USER_ADMIN_LEVEL,						new ChkValInt(			ChkValUsrAdminLevel					) );
			m_fChkValue.Add( Common.eAD_USER_ADMIN_ACC_PRIORITY,				new ChkValInt(			ChkValUsrAdminPriority				) );
			m_fChkValue.Add( Common.eAD_USER_ADMIN_MONI_START_MEN,				new ChkValInt(			ChkValUsrAdminStartMoni				) );
			m_fChkValue.Add( Common.eAD_USER_ADMIN_CAM_DISP_PART,				new ChkValInt(			ChkValUsrAdminCamPart				) );
			m_fChkValue.Add( Common.eAD_USER_ADMIN_CAM_DISP,					new ChkValBool(			ChkValUsrAdminCamDisp				) );
			m_fChkValue.Add( Common.eAD_USER_ADMIN_CAM_CTRL,					new ChkValBool(			ChkValUsrAdminCamCtrl				) );

			m_fChkValue.Add( Common.eAD_USER_USER_USER,							new ChkValString(		ChkValUsrUserName					) );
			m_fChkValue.Add( Common.eAD_USER_USER_PASSWORD,						new ChkValString(		ChkValUsrUserPassword				) );

			// User and host each have a REG key paired with ChkValBool. The admin block has no
			// such entry, so a lookup for an admin registration key finds nothing.
			m_fChkValue.Add( Common.eAD_USER_USER_REG,							new ChkValBool(			ChkValUsrUserRegFlg					) );
			m_fChkValue.Add( Common.eAD_USER_USER_LEVEL,						new ChkValInt(			ChkValUsrUserLevel					) );
			m_fChkValue.Add( Common.eAD_USER_USER_ACC_PRIORITY,					new ChkValInt(			ChkValUsrUserPriority				) );
			m_fChkValue.Add( Common.eAD_USER_USER_MONI_START_MEN,				new ChkValInt(			ChkValUsrUserStartMoni				) );
			m_fChkValue.Add( Common.eAD_USER_USER_CAM_DISP_PART,				new ChkValInt(			ChkValUsrUserCamPart				) );
			m_fChkValue.Add( Common.eAD_USER_USER_CAM_DISP,						new ChkValBool(			ChkValUsrUserCamDisp				) );
			m_fChkValue.Add( Common.eAD_USER_USER_CAM_CTRL,						new ChkValBool(			ChkValUsrUserCamCtrl				) );

			// The host is identified by a single ChkValString key. Unlike the admin and user
			// blocks, it has no password key.
			m_fChkValue.Add( Common.eAD_USER_HOST_HOST,							new ChkValString(		ChkValUsrHostIpAdr					) );

			m_fChkValue.Add( Common.eAD_USER_HOST_REG,							new ChkValBool(			ChkValUsrHostRegFlg					) );
			m_fChkValue.Add( Common.eAD_USER_HOST_LEVEL,						new ChkValInt(			ChkValUsrHostLevel					) );
			m_fChkValue.Add( Common.eAD_USER_HOST_ACC_PRIORITY,					new ChkValInt(			ChkValUsrHostPriority				) );
			m_fChkValue.Add( Common.eAD_USER_HOST_MONI_START_MEN,				new ChkValInt(			ChkValUsrHostStartMoni				) );
			m_fChkValue.Add( Common.eAD_USER_HOST_CAM_DISP_PART,				new ChkValInt(			ChkValUsrHostCamPart				) );
			m_fChkValue.Add( Common.eAD_USER_HOST_CAM_DISP,						new ChkValBool(			ChkValUsrHostCamDisp				) );
			m_fChkValue.Add( Common.eAD_USER_HOST_CAM_CTRL,						new ChkValBool(			ChkValUsrHostCamCtrl				) );

			// All twenty LEVEL_MENU keys, from SETUP through COPY, use ChkValBool, so each method
			// has the bool wrapper's signature.
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_SETUP,					new ChkValBool(			ChkValUsrLevelSetup					) );
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_SETUP_SIMPLE,			new ChkValBool(			ChkValUsrLevelSetupSimple			) );
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_SETUP_CAMERA,			new ChkValBool(			ChkValUsrLevelSetupCam				) );
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_SETUP_COMM,				new ChkValBool(			ChkValUsrLevelSetupComm				) );
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_SETUP_SERVER,			new ChkValBool(			ChkValUsrLevelSetupServer			) );
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_SETUP_NETWORK,			new ChkValBool(			ChkValUsrLevelSetupNet				) );
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_SETUP_USER,				new ChkValBool(			ChkValUsrLevelSetupUser				) );
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_SETUP_MAINTE,			new ChkValBool(			ChkValUsrLevelSetupMaint			) );
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_CAM_CTRL,				new ChkValBool(			ChkValUsrLevelCamCtrl				) );
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_ERROR_LOG,				new ChkValBool(			ChkValUsrLevelErrorLog				) );
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_ACCESS_LOG,				new ChkValBool(			ChkValUsrLevelAccessLog				) );
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_EVENT_LOG,				new ChkValBool(			ChkValUsrLevelEventLog				) );
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_NETWORK_LOG,			new ChkValBool(			ChkValUsrLevelNetworkLog			) );
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_ALARM_RESET,			new ChkValBool(			ChkValUsrLevelAlarmReset			) );
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_ERROR_RESET,			new ChkValBool(			ChkValUsrLevelErrorReset			) );
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_ALARM_SUSPEND,			new ChkValBool(			ChkValUsrLevelAlarmSpnd				) );
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_MANUAL_REC,				new ChkValBool(			ChkValUsrLevelManualRec				) );
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_PLAY_CTRL,				new ChkValBool(			ChkValUsrLevelPlay					) );
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_SD_REC,					new ChkValBool(			ChkValUsrLevelSdRec					) );
			m_fChkValue.Add( Common.eAD_USER_LEVEL_MENU_COPY,					new ChkValBool(			ChkValUsrLevelCopy					) );

			// All eleven maintenance disk keys, from DISK_END_NORMAL through FORMAT_MODE, use
			// ChkValInt.
			m_fChkValue.Add( Common.eAD_MAINTENANCE_DISK_END_NORMAL,			new ChkValInt(			ChkValMntDiskEndNomal				) );
			m_fChkValue.Add( Common.eAD_MAINTENANCE_DISK_END_EVENT,				new ChkValInt(			ChkValMntDiskEndEvent				) );
			m_fChkValue.Add( Common.eAD_MAINTENANCE_DISK_END_COPY,				new ChkValInt(			ChkValMntDiskEndCopy				) );
			m_fChkValue.Add( Common.eAD_MAINTENANCE_DISK_END,					new ChkValInt(			ChkValMntDiskEnd					) );
			m_fChkValue.Add( Common.eAD_MAINTENANCE_DISK_REST_NORMAL,			new ChkValInt(			ChkValMntDiskRestNomal				) );
			m_fChkValue.Add( Common.eAD_MAINTENANCE_DISK_REST_EVENT,			new ChkValInt(			ChkValMntDiskRestEvent				) );
			m_fChkValue.Add( Common.eAD_MAINTENANCE_DISK_REST_COPY,				new ChkValInt(			ChkValMntDiskRestCopy				) );
			m_fChkValue.Add( Common.eAD_MAINTENANCE_DISK_REST,					new ChkValInt(			ChkValMntDiskRest					) );
			m_fChkValue.Add( Common.eAD_MAINTENANCE_DISK_HOUR_METER,			new ChkValInt(			ChkValMntDiskHourMeter				) );
			m_fChkValue.Add( Common.eAD_MAINTENANCE_DISK_DEL_AUTO,				new ChkValInt(			ChkValMntDiskDelAuto				) );
			m_fChkValue.Add( Common.eAD_MAINTENANCE_DISK_FORMAT_MODE,			new ChkValInt(			ChkValMntDiskFormatMode				) );
			
			// These keys carry a SERVER_FTP_SERVER_DDNS prefix but are paired with ChkValNetDdns
			// methods. The pairing on each line is the only link between key and method. Mode uses
			// ChkValInt, and each of TR069, VIEWNET and UPDATE has an enable flag as ChkValBool.
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_DDNS_MODE,									new ChkValInt(			ChkValNetDdnsMode				) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_DDNS_TR069_ENABLE,							new ChkValBool(			ChkValNetDdnsTr069Enable		) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_DDNS_VIEWNET_ENABLE,							new ChkValBool(			ChkValNetDdnsViewNetEnable		) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_DDNS_UPDATE_ENABLE,							new ChkValBool(			ChkValNetDdnsUpdateEnable		) );
			// For TR069 and VIEWNET, access interval and registration status use ChkValInt, and
			// the recorder and service URLs use ChkValString.
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_DDNS_TR069_ACCESS_INTERVAL,					new ChkValInt(			ChkValNetDdnsTr069AccessInterval) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_DDNS_TR069_REGIST_STATUS,						new ChkValInt(			ChkValNetDdnsTr069RegistStatus	) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_DDNS_TR069_RECORDER_URL,						new ChkValString(		ChkValNetDdnsTr069RecorderURL	) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_DDNS_TR069_SERVICE_URL,						new ChkValString(		ChkValNetDdnsTr069ServiceURL	) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_DDNS_VIEWNET_ACCESS_INTERVAL,					new ChkValInt(			ChkValNetDdnsViewNetAccessInterval	) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_DDNS_VIEWNET_REGIST_STATUS,					new ChkValInt(			ChkValNetDdnsViewNetRegistStatus) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_DDNS_VIEWNET_RECORDER_URL,					new ChkValString(		ChkValNetDdnsViewNetRecorderURL	) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_DDNS_VIEWNET_SERVICE_URL,						new ChkValString(		ChkValNetDdnsViewNetServiceURL	) );
			// The UPDATE group has no URL keys. It has a host name, registered with ChkValString
			// as the last entry in the table, so any key not added by then is missing from
			// m_fChkValue.
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_DDNS_UPDATE_ACCESS_INTERVAL,					new ChkValInt(			ChkValNetDdnsUpdateAccessInterval	) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_DDNS_UPDATE_REGIST_STATUS,					new ChkValInt(			ChkValNetDdnsUpdateRegistStatus	) );
			m_fChkValue.Add( Common.eAD_SERVER_FTP_SERVER_DDNS_UPDATE_HOST_NAME,						new ChkValString(		ChkValNetDdnsUpdateHostName		) );
		}

	} // End Class

} // End Namespace
