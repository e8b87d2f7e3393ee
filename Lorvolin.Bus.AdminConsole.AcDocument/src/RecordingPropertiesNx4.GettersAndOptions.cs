/*
 * Supplies read accessors and allowed-value lists for recording, display, network, camera and
 * summer time settings. Each GetVal method copies one stored value into its ref parameter and
 * returns 0. That value is a scalar field, an element picked by one or three indexes, or a member
 * of a nested In/Out record. Each GetOpt method hands back the values a property may take: a fresh
 * literal array, a shared option array field, or a list built from m_bCamMaxNumber. Many GetVal
 * methods pair with a GetOpt of the same remaining name, giving a property's current value and its
 * choices. Nothing here writes instance state, so calls may come in any order.
 */
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecordingPropertiesNx4 : RecordingPropertiesNv3
    {
        #region [GetVal]
        //サマータイムWeek-Day-In
        protected virtual int GetValSysDateSummerTimeWdayInMonthNx4(ref int value)
        {
            // Copies the month of the In point of the week-day summer time record. Like every
            // GetVal here, it overwrites value whatever it held on entry and returns 0, so a
            // caller that checks for a nonzero status never sees one from this path.
            value = m_SummerTimeWeekDay.SummerIn.TimeMonth;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeWdayInWeekNx4(ref int value)
        {
            // Reads from the same m_SummerTimeWeekDay.SummerIn record as the month getter above,
            // so all In-side week-day getters describe one point in time.
            value = m_SummerTimeWeekDay.SummerIn.TimeWeek;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeWdayInWdayNx4(ref int value)
        {
            // Weekday of the In point, kept apart from the week number so the two can be chosen
            // independently.
            value = m_SummerTimeWeekDay.SummerIn.TimeWeekDay;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeWdayInHourNx4(ref int value)
        {
            // Hour of the In point; its allowed values come from the shared m_optHour list.
            value = m_SummerTimeWeekDay.SummerIn.TimeHour;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeWdayInMinuteNx4(ref int value)
        {
            value = m_SummerTimeWeekDay.SummerIn.TimeMinute;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeWdayInDateNx4(ref int value)
        {
            // TimeDay is readable from the week-day record too, although the week-day option
            // getters below offer no day list. Both records therefore carry all six fields.
            value = m_SummerTimeWeekDay.SummerIn.TimeDay;
            return (0);
        }
        //サマータイムWeek-Day-Out
        protected virtual int GetValSysDateSummerTimeWdayOutMonthNx4(ref int value)
        {
            // The Out side mirrors the In side field for field but reads SummerOut, so the start
            // and end points are separate values and reading one never involves the other.
            value = m_SummerTimeWeekDay.SummerOut.TimeMonth;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeWdayOutWeekNx4(ref int value)
        {
            value = m_SummerTimeWeekDay.SummerOut.TimeWeek;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeWdayOutWdayNx4(ref int value)
        {
            // Weekday of the Out point; it uses the same m_optDayOfWeek choices as the In point.
            value = m_SummerTimeWeekDay.SummerOut.TimeWeekDay;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeWdayOutHourNx4(ref int value)
        {
            value = m_SummerTimeWeekDay.SummerOut.TimeHour;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeWdayOutMinuteNx4(ref int value)
        {
            value = m_SummerTimeWeekDay.SummerOut.TimeMinute;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeWdayOutDateNx4(ref int value)
        {
            // Day of the Out point in the week-day record, the counterpart of the In-side TimeDay
            // getter.
            value = m_SummerTimeWeekDay.SummerOut.TimeDay;
            return (0);
        }

        //サマータイムDate-In
        protected virtual int GetValSysDateSummerTimeDateInMonthNx4(ref int value)
        {
            // The date-based set reads m_SummerTimeDate, a record separate from
            // m_SummerTimeWeekDay with the same SummerIn/SummerOut layout. Switching between the
            // two families of getters changes which record is read, not which field.
            value = m_SummerTimeDate.SummerIn.TimeMonth;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeDateInDateNx4(ref int value)
        {
            value = m_SummerTimeDate.SummerIn.TimeDay;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeDateInHourNx4(ref int value)
        {
            value = m_SummerTimeDate.SummerIn.TimeHour;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeDateInMinuteNx4(ref int value)
        {
            value = m_SummerTimeDate.SummerIn.TimeMinute;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeDateInWeekNx4(ref int value)
        {
            // Week and weekday can be read from the date record as well, though its option getters
            // supply lists only for month, date, hour and minute.
            value = m_SummerTimeDate.SummerIn.TimeWeek;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeDateInWdayNx4(ref int value)
        {
            value = m_SummerTimeDate.SummerIn.TimeWeekDay;
            return (0);
        }

        //サマータイムDate-Out
        protected virtual int GetValSysDateSummerTimeDateOutMonthNx4(ref int value)
        {
            // Out point of the date record. It is read independently of the week-day record's Out
            // point, so the two can hold different months.
            value = m_SummerTimeDate.SummerOut.TimeMonth;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeDateOutDateNx4(ref int value)
        {
            value = m_SummerTimeDate.SummerOut.TimeDay;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeDateOutHourNx4(ref int value)
        {
            value = m_SummerTimeDate.SummerOut.TimeHour;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeDateOutMinuteNx4(ref int value)
        {
            value = m_SummerTimeDate.SummerOut.TimeMinute;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeDateOutWeekNx4(ref int value)
        {
            value = m_SummerTimeDate.SummerOut.TimeWeek;
            return (0);
        }
        protected virtual int GetValSysDateSummerTimeDateOutWdayNx4(ref int value)
        {
            value = m_SummerTimeDate.SummerOut.TimeWeekDay;
            return (0);
        }

        //NetworkCameraSetting
        protected virtual int GetValNWCamSetRegAdmStsNx4(int index, ref int value)
        {
            // Per-camera getters use index directly as a position in the backing collection, with
            // no range check here. An index outside it is not turned into a nonzero return by this
            // method.
            value = m_camCameras[index].RegAdmSts;
            return (0);
        }
        protected virtual int GetValNWCamSetProtocolNx4(int index, ref int value)
        {
            // The protocol comes from its own per-camera collection, m_CamProtocol, and
            // GetOptNWCamSetProtocolNx4 offers 0, 1 and 2 for it.
            value = m_CamProtocol[index];
            return (0);
        }
        protected virtual int GetValNWCamSetCamTimeZoneNx4(int index, ref int value)
        {
            // The camera time zone value is read as stored, one entry per camera index.
            value = m_bCamTimeZone[index];
            return (0);
        }
        protected virtual int GetValNWCamSetCamSummerTimeNx4(int index, ref int value)
        {
            // The per-camera summer time setting sits beside the time zone; each camera keeps its
            // own value rather than sharing the system-level one.
            value = m_bCamSummerTime[index];
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeMethodNx4(int index, ref int value)
        {
            // The per-camera summer time method is held in m_bCamSummerTimeMethod, separate from
            // the two per-camera In/Out record collections read below.
            value = m_bCamSummerTimeMethod[index];
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeWdayInMonthNx4(int index, ref int value)
        {
            // Each camera has its own week-day summer time record laid out like the system-level
            // one. For example, camera index 3 reads m_CamSummerTimeWeekDay[3].SummerIn.TimeMonth,
            // whatever the system-level month is.
            value = m_CamSummerTimeWeekDay[index].SummerIn.TimeMonth;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeWdayInWeekNx4(int index, ref int value)
        {
            value = m_CamSummerTimeWeekDay[index].SummerIn.TimeWeek;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeWdayInWdayNx4(int index, ref int value)
        {
            value = m_CamSummerTimeWeekDay[index].SummerIn.TimeWeekDay;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeWdayInHourNx4(int index, ref int value)
        {
            value = m_CamSummerTimeWeekDay[index].SummerIn.TimeHour;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeWdayInMinuteNx4(int index, ref int value)
        {
            value = m_CamSummerTimeWeekDay[index].SummerIn.TimeMinute;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeWdayInDateNx4(int index, ref int value)
        {
            // The per-camera week-day record also exposes TimeDay, matching the system-level
            // week-day getters.
            value = m_CamSummerTimeWeekDay[index].SummerIn.TimeDay;
            return (0);
        }

        protected virtual int GetValNWCamSetSummerTimeWdayOutMonthNx4(int index, ref int value)
        {
            // Out point of the camera's week-day record. Read In and Out with the same index to
            // get one camera's full rule.
            value = m_CamSummerTimeWeekDay[index].SummerOut.TimeMonth;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeWdayOutWeekNx4(int index, ref int value)
        {
            value = m_CamSummerTimeWeekDay[index].SummerOut.TimeWeek;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeWdayOutWdayNx4(int index, ref int value)
        {
            value = m_CamSummerTimeWeekDay[index].SummerOut.TimeWeekDay;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeWdayOutHourNx4(int index, ref int value)
        {
            value = m_CamSummerTimeWeekDay[index].SummerOut.TimeHour;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeWdayOutMinuteNx4(int index, ref int value)
        {
            value = m_CamSummerTimeWeekDay[index].SummerOut.TimeMinute;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeWdayOutDateNx4(int index, ref int value)
        {
            value = m_CamSummerTimeWeekDay[index].SummerOut.TimeDay;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeDateInMonthNx4(int index, ref int value)
        {
            // The per-camera date-based record, m_CamSummerTimeDate, is indexed like the week-day
            // collection, so index n refers to the same camera in both.
            value = m_CamSummerTimeDate[index].SummerIn.TimeMonth;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeDateInDateNx4(int index, ref int value)
        {
            value = m_CamSummerTimeDate[index].SummerIn.TimeDay;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeDateInHourNx4(int index, ref int value)
        {
            value = m_CamSummerTimeDate[index].SummerIn.TimeHour;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeDateInMinuteNx4(int index, ref int value)
        {
            value = m_CamSummerTimeDate[index].SummerIn.TimeMinute;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeDateInWeekNx4(int index, ref int value)
        {
            value = m_CamSummerTimeDate[index].SummerIn.TimeWeek;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeDateInWdayNx4(int index, ref int value)
        {
            value = m_CamSummerTimeDate[index].SummerIn.TimeWeekDay;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeDateOutMonthNx4(int index, ref int value)
        {
            value = m_CamSummerTimeDate[index].SummerOut.TimeMonth;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeDateOutDateNx4(int index, ref int value)
        {
            // Day of the camera's date-based Out point.
            value = m_CamSummerTimeDate[index].SummerOut.TimeDay;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeDateOutHourNx4(int index, ref int value)
        {
            value = m_CamSummerTimeDate[index].SummerOut.TimeHour;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeDateOutMinuteNx4(int index, ref int value)
        {
            value = m_CamSummerTimeDate[index].SummerOut.TimeMinute;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeDateOutWeekNx4(int index, ref int value)
        {
            value = m_CamSummerTimeDate[index].SummerOut.TimeWeek;
            return (0);
        }
        protected virtual int GetValNWCamSetSummerTimeDateOutWdayNx4(int index, ref int value)
        {
            value = m_CamSummerTimeDate[index].SummerOut.TimeWeekDay;
            return (0);
        }
        protected virtual int GetValNWCamSetSecuritySslNx4(int index, ref int value)
        {
            // Per-camera SSL flag. Its option list is a fresh literal {0, 1}, while the encryption
            // flag below uses the shared m_optOnOff array.
            value = m_bCamSecuritySsl[index];
            return (0);
        }
        protected virtual int GetValNWCamSetSecurityEncryptNx4(int index, ref int value)
        {
            value = m_bCamSecurityEncrypt[index];
            return (0);
        }
        protected virtual int GetValNWCamSetSecuritySslPortNx4(int index, ref int value)
        {
            // The SSL port for the camera at index is read unchanged.
            value = m_wCamSecuritySslPort[index];
            return (0);
        }
        protected virtual int GetValNWCamSetSecuritySslStatusNx4(int index, ref int value)
        {
            // SSL status is stored per camera in a collection separate from the SSL flag itself,
            // so the flag and its status are read independently.
            value = m_bCamSecuritySslStatus[index];
            return (0);
        }
        protected virtual int GetValNWCamSetSecurityEncStatusNx4(int index, ref int value)
        {
            value = m_bCamSecurityEncStatus[index];
            return (0);
        }
        protected virtual int GetValNWCamSetSecurityCommonPasswordNx4(ref string value)
        {
            // One password string serves every camera, so this getter takes no index. The string
            // reference is returned, and C# strings are immutable, so the caller cannot alter the
            // stored text through it.
            value = m_strCamSecurityCommonPassword;
            return (0);
        }
        protected virtual int GetValRECEvtSchQuickSchTblSchEnableNx4(int index, ref int value)
        {
            // The quick schedule table is read through RecordScheduleTables. The Schedule and
            // Event getters read the same element for a given index.
            value = RecordScheduleTables[index].Schedule;
            return (0);
        }
        protected virtual int GetValRECEvtSchQuickSchTblEventEnableNx4(int index, ref int value)
        {
            value = RecordScheduleTables[index].Event;
            return (0);
        }
        protected virtual int GetValRECEvtSchAdvschTimeSchTblSchEnableNx4(int index1, int index2, int index3, ref int value)
        {
            // Three indexes together pick one cell of the advanced time table. For example, (0, 1,
            // 2) reads m_sNx4REASSchTimeTbl[0, 1, 2].Schedule; the order of index1, index2 and
            // index3 must follow the table's layout.
            value = m_sNx4REASSchTimeTbl[index1, index2, index3].Schedule;
            return (0);
        }
        protected virtual int GetValRECEvtSchAdvschTimeSchTblEventEnableNx4(int index1, int index2, int index3, ref int value)
        {
            // The Event flag comes from the same cell as the Schedule flag above, so pass
            // identical indexes to read both parts of one cell.
            value = m_sNx4REASSchTimeTbl[index1, index2, index3].Event;
            return (0);
        }
        protected virtual int GetValRECEvtSchQuickRecAudioNx4(ref int value)
        {
            // A single audio setting for quick recording, not indexed per camera.
            value = m_bNx4RESQRAudio;
            return (0);
        }
        protected virtual int GetValRECEvtSchAdvRecCamEveRateNx4(int index, ref int value)
        {
            // Event recording rate per camera. Its option list runs from 100 up to 3000 and ends
            // with 65534.
            value = m_wNx4RESAREveRate[index];
            return (0);
        }
        protected virtual int GetValRECEvtSchAdvRecCamEmgRateNx4(int index, ref int value)
        {
            // Emergency recording rate per camera, kept in its own collection but offered the same
            // eight options as the event rate.
            value = m_wNx4RESAREmgRate[index];
            return (0);
        }
        protected virtual int GetValRECEvtSchAdvRecCamNwMicParingCamNx4(int index, ref int value)
        {
            // The network microphone pairing camera is stored per index and read unchanged.
            value = m_bNx4RESARNWMICPairingCam[index];
            return (0);
        }
        protected virtual int GetValRECEvtEvntSpotViewNx4(ref int value)
        {
            value = m_bNx4REESpotView;
            return (0);
        }
        protected virtual int GetValRECEvtEvntSpotEventNx4(int index, ref int value)
        {
            // Spot event values are per index, while the spot view setting above is a single
            // value.
            value = m_bNx4REESpotEvent[index];
            return (0);
        }
        protected virtual int GetValRECEvtFaceAlmAlmNoUseFormNx4(int index, ref int value)
        {
            // Face alarm values are per index. GetOptRECEvtFaceAlmAlmNoUseFormNx4 offers 0 and 1
            // for this one.
            value = m_bNx4REFaceAlmAlmNoUseForm[index];
            return (0);
        }
        protected virtual int GetValRECEvtFaceAlmTokNoAlmOutNx4(int index, ref int value)
        {
            value = m_bNx4REFaceAlmTokNoAlmOut[index];
            return (0);
        }
        protected virtual int GetValRECEvtFaceAlmTokNoAlmInNx4(int index, ref int value)
        {
            value = m_bNx4REFaceAlmTokNoAlmIn[index];
            return (0);
        }
        protected virtual int GetValRECEvtEvntCommExtRecNx4(int index, ref int value)
        {
            // External recording setting per index under the common event settings.
            value = m_bNx4REEvtCommExtRec[index];
            return (0);
        }
        protected virtual int GetValRECEvtEvntCommSdMemoryNx4(int index, ref int value)
        {
            value = m_bNx4REEvtCommSdMemory[index];
            return (0);
        }
        protected virtual int GetValRECEvtEvntCommEmgTimeNx4(ref int value)
        {
            // Emergency time is one value for all cameras.
            value = m_bNx4REEvtCommEmgTime;
            return (0);
        }
        protected virtual int GetValRECEvtEvntCommSubStreamRecNx4(ref int value)
        {
            value = m_bNx4REEvtCommSubStreamRec;
            return (0);
        }
        protected virtual int GetValRECEvtEvntCommFixPreRateNx4(ref int value)
        {
            value = m_bNx4REEvtCommFixPreRate;
            return (0);
        }
        protected virtual int GetValRRECEvtEvntCommFixBitRateNx4(ref int value)
        {
            value = m_bNx4REEvtCommFixBitRate;
            return (0);
        }
        protected virtual int GetValRECEvtEvntCommSpecialDayMonthNx4(int index, ref int value)
        {
            // A special day entry has Month, Day and Date members read by three getters. Use the
            // same index for all three to get one consistent entry.
            value = m_bNx4REEvtCommExtSpecialDay[index].Month;
            return (0);
        }
        protected virtual int GetValRECEvtEvntCommSpecialDayDayNx4(int index, ref int value)
        {
            value = m_bNx4REEvtCommExtSpecialDay[index].Day;
            return (0);
        }
        protected virtual int GetValRECEvtEvntCommSpecialDayDateNx4(int index, ref int value)
        {
            value = m_bNx4REEvtCommExtSpecialDay[index].Date;
            return (0);
        }
        protected virtual int GetValDISPMainMoniCamTitleDispNx4(ref int value)
        {
            // Main monitor display settings start here; most are single values and a few are
            // indexed.
            value = m_bNx4DISPMainMoniCamTitleDisp;
            return (0);
        }
        protected virtual int GetValDISPMainMoniSeqModeNx4(ref int value)
        {
            value = m_bNx4DISPMainMoniSeqMode;
            return (0);
        }
        protected virtual int GetValDISPMainMoniDurationNx4(ref int value)
        {
            value = m_bNx4DISPMainMoniDuration;
            return (0);
        }
        protected virtual int GetValDISPMainMoniNoFitModeNx4(ref int value)
        {
            value = m_bNx4DISPMainMoniNoFitMode;
            return (0);
        }
        protected virtual int GetValDISPMainMoniLiveSeqNx4(int index, ref int value)
        {
            // Live sequence values for the main monitor, one per index.
            value = m_bNx4DISPMainMoniLiveSeq[index];
            return (0);
        }
        protected virtual int GetValDISPMainMoniAutoHiddenNx4(ref int value)
        {
            value = m_bNx4DISPMainMoniAutoHidden;
            return (0);
        }
        protected virtual int GetValDISPMainMoniFitModeMoniNx4(ref int value)
        {
            value = m_bNx4DISPMainMoniFitModeMoni;
            return (0);
        }
        protected virtual int GetValDISPMainMoniHdmiFixedNx4(ref int value)
        {
            value = m_bNx4DISPMainMoniHdmiFixed;
            return (0);
        }
        protected virtual int GetValDISPMainMoniHdmiResolNx4(ref int value)
        {
            // HDMI resolution is read as stored; it sits alongside the separate HDMI fixed setting
            // above.
            value = m_bNx4DISPMainMoniHdmiResol;
            return (0);
        }
        protected virtual int GetValDISPMainMoniScreenSelNx4(int index, ref int value)
        {
            // Screen selection for the main monitor, one value per index.
            value = m_bNx4DISPMainMoniScreenSel[index];
            return (0);
        }
        protected virtual int GetValDIPSLiveMoniCamTitleDispNx4(ref int value)
        {
            // Camera title display for the live monitor is kept apart from the main monitor's
            // title setting.
            value = m_bNx4DISPLiveMoniCamTitleDisp;
            return (0);
        }
        protected virtual int GetValDISPLiveMoniNoFitModeNx4(ref int value)
        {
            value = m_bNx4DISPLiveMoniNoFitMode;
            return (0);
        }
        protected virtual int GetValDISPBrowserGroupDispNx4(ref int value)
        {
            value = m_bNx4DISPBrowserGroupDisp;
            return (0);
        }
        protected virtual int GetValDISPBrowserFitModeNetNx4(ref int value)
        {
            value = m_bNx4DISPBrowserFitModeNet;
            return (0);
        }
        protected virtual int GetValDISPBrowserGroupNoNx4(int index, ref int value)
        {
            // The browser group number is an int per index, while the group title below is a
            // string with the same indexing.
            value = m_bNx4DISPBrowserGroupNo[index];
            return (0);
        }
        protected virtual int GetValDISPBrowserGroupDispTitleNx4(int index, ref string value)
        {
            // Returns the stored title string for the group at index; strings are immutable, so
            // the caller cannot change the stored title through this reference.
            value = m_bNx4DISPBrowserGroupDispTitle[index];
            return (0);
        }
        protected virtual int GetValDISPCommonAudioHoldNx4(ref int value)
        {
            value = m_bNx4DISPCommonAudioHold;
            return (0);
        }
        protected virtual int GetValDISPCommonNtscPalNx4(ref int value)
        {
            value = m_bNx4DISPCommonNtscPal;
            return (0);
        }
        protected virtual int GetValDISPCommonSubDetectNx4(ref int value)
        {
            value = m_bNx4DISPCommonSubDetect;
            return (0);
        }
        protected virtual int GetValNWNwBaseInterNetModeNx4(ref int value)
        {
            // Network base settings begin here, read from fields with the NSNB naming.
            value = m_bNx4NSNBInterNetMode;
            return (0);
        }
        protected virtual int GetValNWNwBaseIpSetAccTimeNx4(ref int value)
        {
            value = m_bNx4NSNBIpSetAccTime;
            return (0);
        }
        protected virtual int GetValNWNwBaseIpAdrLineSpeedNx4(int index, ref int value)
        {
            // Only the LineSpeed member of the IPv4 address entry at index is exposed by this
            // getter.
            value = m_sNx4NSNBIPv4Add[index].LineSpeed;
            return (0);
        }
        protected virtual int GetValNWNwBaseIpAdr6UseNx4(ref int value)
        {
            value = m_bNx4NSNBIPv6Use;
            return (0);
        }
        protected virtual int GetValNWNwDNSv6ModeNx4(ref int value)
        {
            value = m_bNx4NSNDDnsv6Mode;
            return (0);
        }
        protected virtual int GetValNWNwDNSv6PrimaryAdrNx4(ref string value)
        {
            // The DNSv6 primary address, secondary address and domain name are separate string
            // fields, each returned by reference.
            value = m_strNx4NSNDDnsv6Primary;
            return (0);
        }
        protected virtual int GetValNWNwDNSv6SecondaryAdrNx4(ref string value)
        {
            value = m_strNx4NSNDDnsv6Secondary;
            return (0);
        }
        protected virtual int GetValNWNwDNSv6DomainNameNx4(ref string value)
        {
            value = m_strNx4NSNDDnsv6Domain;
            return (0);
        }
        protected virtual int GetValNWNwPortForwardingModeNx4(ref int value)
        {
            value = m_bNx4NSPrtFwdMode;
            return (0);
        }
        protected virtual int GetValNWNwPortForwardingPortNx4(int index, ref int value)
        {
            // The port forwarding port is stored per index, while the forwarding mode above is a
            // single value.
            value = m_wNx4NSPrtFwdPort[index];
            return (0);
        }
        protected virtual int GetValNWNwSecurityPcSslNx4(ref int value)
        {
            value = m_bNx4NSPcSecuritySsl;
            return (0);
        }
        protected virtual int GetValNWNwSecurityPcSslPortNx4(ref int value)
        {
            // The PC-side SSL port is one value, separate from the per-camera SSL ports.
            value = m_wNx4NSPcSecuritySslPort;
            return (0);
        }
        protected virtual int GetValUSRAddHostStartMoniEditNx4(int index, ref int value)
        {
            // Unlike its neighbours, this reads the Nv3-named field m_sNvNv3USSLHost, so the value
            // is that host entry's StartMonitor member rather than a separate Nx4 field.
            value = m_sNvNv3USSLHost[index].StartMonitor;
            return (0);
        }
        protected virtual int GetValMAINTSafeTermTimeNx4(ref int value)
        {
            // Maintenance settings: safe termination time and HDD power save are single values.
            value = m_bNx4MNTSafeTermTime;
            return (0);
        }
        protected virtual int GetValMAINTHddPowerSaveNx4(ref int value)
        {
            value = m_bNx4MNTHddPowerSave;
            return (0);
        }
        

        #endregion
        #region [GetOpt]
        /////////////////////////////////// 可変オプションリスト ////////////////////////////////////////
        protected virtual int GetOptSysDateTimeFormatNx4(ref int[] propOptions)
        {
            // Two options, 12 and 24. A new array is built on each call, so a caller may change it
            // without affecting later calls.
            propOptions = new int[] {12, 24, };
            return (0);
        }
        protected virtual int GetOptSysBasLanguageNx4(ref int[] propOptions)
        {
            // Eleven values, returned in exactly this order rather than sorted. A caller listing
            // them in array order shows 9 and 11 before 8 and 10, and values such as 0 or 12 are
            // never offered.
            propOptions = new int[] {1, 2, 3, 4, 5, 6, 7, 9, 11, 8, 10, };
            return (0);
        }
        protected virtual int GetOptSysDateDateFormatNx4(ref int[] propOptions)
        {
            // Five date format options, 0 through 4.
            propOptions = new int[] {0, 1, 2, 3, 4, };
            return (0);
        }
        protected virtual int GetOptSysDateSummerTimeMethodNx4(ref int[] propOptions)
        {
            // Two summer time method options, 0 and 1.
            propOptions = new int[] {0, 1, };
            return (0);
        }
        protected virtual int GetOptSysDateSummerTimeWdayInMonthNx4(ref int[] propOptions)
        {
            // Hands out the shared m_optMonth array itself. Arrays are reference types, so a
            // caller that edits the returned array changes the month choices for every getter that
            // returns m_optMonth, In and Out in both families.
            propOptions = m_optMonth;
            return (0);
        }
        protected virtual int GetOptSysDateSummerTimeWdayInWeekNx4(ref int[] propOptions)
        {
            // The week choices come from the shared m_optWeek array, used only by the week-day
            // family.
            propOptions = m_optWeek;
            return (0);
        }
        protected virtual int GetOptSysDateSummerTimeWdayInWdayNx4(ref int[] propOptions)
        {
            // The weekday choices come from m_optDayOfWeek, also shared by the In and Out getters.
            propOptions = m_optDayOfWeek;
            return (0);
        }
        protected virtual int GetOptSysDateSummerTimeWdayInHourNx4(ref int[] propOptions)
        {
            // Hour and minute lists are shared by all eight hour and minute option getters in this
            // region.
            propOptions = m_optHour;
            return (0);
        }
        protected virtual int GetOptSysDateSummerTimeWdayInMinuteNx4(ref int[] propOptions)
        {
            propOptions = m_optMinute;
            return (0);
        }
        protected virtual int GetOptSysDateSummerTimeWdayOutMonthNx4(ref int[] propOptions)
        {
            propOptions = m_optMonth;
            return (0);
        }
        protected virtual int GetOptSysDateSummerTimeWdayOutWeekNx4(ref int[] propOptions)
        {
            propOptions = m_optWeek;
            return (0);
        }
        protected virtual int GetOptSysDateSummerTimeWdayOutWdayNx4(ref int[] propOptions)
        {
            propOptions = m_optDayOfWeek;
            return (0);
        }
        protected virtual int GetOptSysDateSummerTimeWdayOutHourNx4(ref int[] propOptions)
        {
            propOptions = m_optHour;
            return (0);
        }
        protected virtual int GetOptSysDateSummerTimeWdayOutMinuteNx4(ref int[] propOptions)
        {
            propOptions = m_optMinute;
            return (0);
        }

        protected virtual int GetOptSysDateSummerTimeDateInMonthNx4(ref int[] propOptions)
        {
            propOptions = m_optMonth;
            return (0);
        }
        protected virtual int GetOptSysDateSummerTimeDateInDateNx4(ref int[] propOptions)
        {
            // The date-based family uses m_optDay for its day field. It has no week or weekday
            // option getters, unlike the week-day family.
            propOptions = m_optDay;
            return (0);
        }
        protected virtual int GetOptSysDateSummerTimeDateInHourNx4(ref int[] propOptions)
        {
            propOptions = m_optHour;
            return (0);
        }
        protected virtual int GetOptSysDateSummerTimeDateInMinuteNx4(ref int[] propOptions)
        {
            propOptions = m_optMinute;
            return (0);
        }
        protected virtual int GetOptSysDateSummerTimeDateOutMonthNx4(ref int[] propOptions)
        {
            propOptions = m_optMonth;
            return (0);
        }
        protected virtual int GetOptSysDateSummerTimeDateOutDateNx4(ref int[] propOptions)
        {
            propOptions = m_optDay;
            return (0);
        }
        protected virtual int GetOptSysDateSummerTimeDateOutHourNx4(ref int[] propOptions)
        {
            propOptions = m_optHour;
            return (0);
        }
        protected virtual int GetOptSysDateSummerTimeDateOutMinuteNx4(ref int[] propOptions)
        {
            propOptions = m_optMinute;
            return (0);
        }
        //Networkcamera setting
        protected virtual int GetOptNWCamSetProtocolNx4(ref int[] propOptions)
        {
            // Three protocol options, 0, 1 and 2, built fresh on each call.
            propOptions = new int[] {0, 1, 2, };
            return (0);
        }
        protected virtual int GetOptNWCamSetSecuritySslNx4(ref int[] propOptions)
        {
            propOptions = new int[] { 0, 1 };
            return (0);
        }
        protected virtual int GetOptNWCamSetSecurityEncryptNx4(ref int[] propOptions)
        {
            // m_optOnOff is returned by reference and shared with every on/off option getter
            // below.
            propOptions = m_optOnOff;
            return (0);
        }
        protected virtual int GetOptRECEvtSchAdvschDateLayoutNx4(ref int[] propOptions)
        {
            // Three date layout options, 0 through 2.
            propOptions = new int[] { 0, 1, 2 };
            return (0);
        }
        protected virtual int GetOptRECEvtSchAdvschTimeSchTblSchEnableNx4(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (0);
        }
        protected virtual int GetOptRECEvtSchAdvschTimeSchTblEventEnableNx4(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (0);
        }
        protected virtual int GetOptRECEvtSchQuickRecAudioNx4(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (0);
        }
        protected virtual int GetOptRECEvtSchAdvschTimeSchTblAlmMailSendNx4(ref int[] propOptions)
        {
            // The mail send and PANP send on/off choices share the same array as the other on/off
            // getters.
            propOptions = m_optOnOff;
            return (0);
        }
        protected virtual int GetOptRECEvtSchAdvschTimeSchTblPANPSendNx4(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return (0);
        }
        protected virtual int GetOptRECEvtSchAdvRecCamAudioNx4(ref int[] propOptions)
        {
            // Three audio options for advanced camera recording, 0 through 2.
            propOptions = new int[] { 0, 1, 2 };
            return (0);
        }
        protected virtual int GetOptRECEvtSchAdvRecCamScheduleNx4(ref int[] propOptions)
        {
            // Sixteen schedule options, 0 through 15.
            propOptions = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
            return (0);
        }
        protected virtual int GetOptRECEvtSchAdvRecCamEveRateNx4(ref int[] propOptions)
        {
            // Rates rise from 100 to 3000 and then jump to 65534. A stored value such as 2000 is
            // not among the options.
            propOptions = new int[] { 100, 300, 500, 1000, 1500, 2500, 3000, 65534 };
            return (0);
        }
        protected virtual int GetOptRECEvtSchAdvRecCamEmgRateNx4(ref int[] propOptions)
        {
            propOptions = new int[] { 100, 300, 500, 1000, 1500, 2500, 3000, 65534 };
            return (0);
        }
        protected virtual int GetOptRECEvtEvntSpotViewNx4(ref int[] propOptions)
        {
            propOptions = new int[] { 0, 1 };
            return (0);
        }
        protected virtual int GetOptRECEvtTrmAlmLogWriteNx4(ref int[] propOptions)
        {
            // The log write list puts 1 before 0, so the first entry offered is 1.
            propOptions = new int[] { 1, 0 };
            return (0);
        }
        protected virtual int GetOptRECEvtTrmAlmAlmNoAlmOutNx4(ref int[] propOptions)
        {
            // Five alarm output options, 0 through 4.
            propOptions = new int[] { 0, 1, 2, 3, 4 };
            return (0);
        }
        protected virtual int GetOptRECEvtTrmAlmAlmNoCamRecNx4(ref int[] propOptions)
        {
            int i;
            List<Int32> options = new List<Int32>();
            // The upper bound is inclusive. With m_bCamMaxNumber = 4 the loop adds 0, 1, 2, 3 and
            // 4, which is five entries. If m_bCamMaxNumber is negative, nothing is added.
            for (i = 0; i <= m_bCamMaxNumber; i++)
            {
                options.Add(i);
            }
            // 255 is appended after the range, so a maximum of 4 gives {0, 1, 2, 3, 4, 255}. The
            // site and command alarm variants build the same range without 255.
            options.Add(255);
            // ToArray gives the caller a new array on each call, so the result reflects
            // m_bCamMaxNumber at the time of the call.
            propOptions = options.ToArray();
            return (0);
        }
        protected virtual int GetOptRECEvtSiteAlmLogWriteNx4(ref int[] propOptions)
        {
            propOptions = new int[] { 1, 0 };
            return (0);
        }
        protected virtual int GetOptRECEvtSiteAlmAlmNoAlmOutNx4(ref int[] propOptions)
        {
            propOptions = new int[] { 0, 1, 2, 3, 4 };
            return (0);
        }
        protected virtual int GetOptRECEvtSiteAlmAlmNoCamRecNx4(ref int[] propOptions)
        {
            int i;
            List<Int32> options = new List<Int32>();
            // Same inclusive range as the terminal alarm list but without the trailing 255; a
            // maximum of 4 gives {0, 1, 2, 3, 4}.
            for (i = 0; i <= m_bCamMaxNumber; i++)
            {
                options.Add(i);
            }
            propOptions = options.ToArray();
            return (0);
        }
        protected virtual int GetOptRECEvtCmdAlmLogWriteNx4(ref int[] propOptions)
        {
            propOptions = new int[] { 1, 0 };
            return (0);
        }
        protected virtual int GetOptRECEvtCmdAlmAlmNoAlmOutNx4(ref int[] propOptions)
        {
            propOptions = new int[] { 0, 1, 2, 3, 4 };
            return (0);
        }
        protected virtual int GetOptRECEvtCmdAlmAlmNoCamRecNx4(ref int[] propOptions)
        {
            int i;
            List<Int32> options = new List<Int32>();
            // Identical to the site alarm list: 0 through m_bCamMaxNumber, with nothing appended.
            for (i = 0; i <= m_bCamMaxNumber; i++)
            {
                options.Add(i);
            }
            propOptions = options.ToArray();
            return (0);
        }
        protected virtual int GetOptRECEvtFaceAlmLogWriteNx4(ref int[] propOptions)
        {
            // The face alarm log write list also puts 1 before 0.
            propOptions = new int[] { 1, 0 };
            return (0);
        }
        protected virtual int GetOptRECEvtFaceAlmAlmNoUseFormNx4(ref int[] propOptions)
        {
            // Two options, 0 and 1, for the face alarm form setting read by
            // GetValRECEvtFaceAlmAlmNoUseFormNx4.
            propOptions = new int[] { 0, 1 };
            return (0);
        }
        #endregion
    }
}
