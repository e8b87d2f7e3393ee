/*
 * Converts between the int, bool and string values that the base class's GetVal/SetVal methods
 * pass and the narrower fields this class stores. Getters copy user, host, permission-level and
 * disk-maintenance settings out through ref parameters. Setters write system, summer-time,
 * emergency, event, schedule, camera, server, network and user settings back. On/off settings are
 * stored as a byte of 1 or 0, and a getter reports true only when the byte equals 1. A camera's
 * display and control flags are also exposed as a single 0/1/2 value that both directions encode
 * the same way. Every method returns 0 and does no range or bounds checking of its own.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    using System;
    
    public partial class RecPropertiesV10 : RecPropertiesNd400
    {
        /// <summary>
        /// Widens the stored Level of user record `index` to int. The index goes straight into
        /// m_athUser with no check here, so the caller must keep it in range.
        /// </summary>
        protected override int GetValUsrUserLevel(int index, ref int value)
        {
            value = (int)this.m_athUser[index].Level;
            return 0;
        }

        /// <summary>
        /// Widens the user's stored Priority to int. The setter writes it back narrowed to a byte.
        /// </summary>
        protected override int GetValUsrUserPriority(int index, ref int value)
        {
            value = (int)this.m_athUser[index].Priority;
            return 0;
        }

        /// <summary>
        /// Widens the user's StartMonitor value to int, following the same pattern as Level and
        /// Priority.
        /// </summary>
        protected override int GetValUsrUserStartMoni(int index, ref int value)
        {
            value = (int)this.m_athUser[index].StartMonitor;
            return 0;
        }

        /// <summary>
        /// Combines the display and control flags for camera `index2` of user `index` into one
        /// code. 0 means both flags are on, 1 means display is on and control is off, and 2 means
        /// display is off whatever control says. SetValUsrUserCamPart reverses this encoding.
        /// </summary>
        protected override int GetValUsrUserCamPart(int index, int index2, ref int value)
        {
            // `on` is a constant true that each flag is compared against. The two flags below
            // start false and are overwritten by the calls that follow.
            bool on = true;
            bool ctrl = false;
            bool disp = false;
            this.GetValUsrUserCamDisp(index, index2, ref disp);
            this.GetValUsrUserCamCtrl(index, index2, ref ctrl);

            // Trace with display true and control false: on == disp holds, on == ctrl fails, and
            // !ctrl is true, so value is 1. With display false, value is 2 even when control is
            // on. Writing that 2 back through the setter clears control as well.
            value = on == disp ? (on == ctrl ? 0 : !ctrl ? 1 : 2) : 2;
            return 0;
        }

        /// <summary>
        /// Any stored Display byte other than exactly 1 reads as false here, including values such
        /// as 2.
        /// </summary>
        protected override int GetValUsrUserCamDisp(int index, int index2, ref bool value)
        {
            value = 1 == (int)this.m_athUser[index].PartitionCam[index2].Display;
            return 0;
        }

        /// <summary>
        /// Reads the Ctrl byte of the user's camera partition entry, where only the value 1 counts
        /// as true.
        /// </summary>
        protected override int GetValUsrUserCamCtrl(int index, int index2, ref bool value)
        {
            value = 1 == (int)this.m_athUser[index].PartitionCam[index2].Ctrl;
            return 0;
        }

        /// <summary>
        /// Returns the stored host address string unchanged, with no parsing or validation.
        /// </summary>
        protected override int GetValUsrHostIpAdr(int index, ref string value)
        {
            value = this.m_athHost[index].HostAddress;
            return 0;
        }

        /// <summary>
        /// Reports the host record's Regist byte as true only when it equals 1.
        /// </summary>
        protected override int GetValUsrHostRegFlg(int index, ref bool value)
        {
            value = 1 == (int)this.m_athHost[index].Regist;
            return 0;
        }

        /// <summary>
        /// Widens the host's stored Level to int, mirroring GetValUsrUserLevel for the m_athHost
        /// records.
        /// </summary>
        protected override int GetValUsrHostLevel(int index, ref int value)
        {
            value = (int)this.m_athHost[index].Level;
            return 0;
        }

        protected override int GetValUsrHostPriority(int index, ref int value)
        {
            value = (int)this.m_athHost[index].Priority;
            return 0;
        }

        /// <summary>
        /// Widens the host's StartMonitor byte to int.
        /// </summary>
        protected override int GetValUsrHostStartMoni(int index, ref int value)
        {
            value = (int)this.m_athHost[index].StartMonitor;
            return 0;
        }

        /// <summary>
        /// Uses the same 0/1/2 display-and-control encoding as GetValUsrUserCamPart, but reads host
        /// record `index` instead of a user record. For example, display on and control on gives 0.
        /// </summary>
        protected override int GetValUsrHostCamPart(int index, int index2, ref int value)
        {
            bool on = true;
            bool ctrl = false;
            bool disp = false;
            this.GetValUsrHostCamDisp(index, index2, ref disp);
            this.GetValUsrHostCamCtrl(index, index2, ref ctrl);

            value = on == disp ? (on == ctrl ? 0 : !ctrl ? 1 : 2) : 2;
            return 0;
        }

        /// <summary>
        /// Reads the Display byte for camera `index2` of host `index`, which counts as true only
        /// when it equals 1.
        /// </summary>
        protected override int GetValUsrHostCamDisp(int index, int index2, ref bool value)
        {
            value = 1 == (int)this.m_athHost[index].PartitionCam[index2].Display;
            return 0;
        }

        protected override int GetValUsrHostCamCtrl(int index, int index2, ref bool value)
        {
            value = 1 == (int)this.m_athHost[index].PartitionCam[index2].Ctrl;
            return 0;
        }

        /// <summary>
        /// The permission-level getters from here on each read one byte flag of m_athLevel[index]
        /// and compare it with 1. A byte of 0 or any value other than 1 reports false.
        /// </summary>
        protected override int GetValUsrLevelSetup(int index, ref bool value)
        {
            value = 1 == (int)this.m_athLevel[index].Setup;
            return 0;
        }

        /// <summary>
        /// Reads the SimpleSetup byte of the permission level.
        /// </summary>
        protected override int GetValUsrLevelSetupSimple(int index, ref bool value)
        {
            value = 1 == (int)this.m_athLevel[index].SimpleSetup;
            return 0;
        }

        protected override int GetValUsrLevelSetupCam(int index, ref bool value)
        {
            value = 1 == (int)this.m_athLevel[index].CamSetup;
            return 0;
        }

        protected override int GetValUsrLevelSetupServer(int index, ref bool value)
        {
            value = 1 == (int)this.m_athLevel[index].ServerSetup;
            return 0;
        }

        protected override int GetValUsrLevelSetupNet(int index, ref bool value)
        {
            value = 1 == (int)this.m_athLevel[index].NwSetup;
            return 0;
        }

        protected override int GetValUsrLevelSetupUser(int index, ref bool value)
        {
            value = 1 == (int)this.m_athLevel[index].UserSetup;
            return 0;
        }

        protected override int GetValUsrLevelSetupMaint(int index, ref bool value)
        {
            value = 1 == (int)this.m_athLevel[index].Maintenance;
            return 0;
        }

        /// <summary>
        /// Reads the CamCtrl permission byte of the permission level.
        /// </summary>
        protected override int GetValUsrLevelCamCtrl(int index, ref bool value)
        {
            value = 1 == (int)this.m_athLevel[index].CamCtrl;
            return 0;
        }

        /// <summary>
        /// The log-permission getters that follow read the ErrorLog, AccessLog, EventLog and NWLog
        /// bytes respectively.
        /// </summary>
        protected override int GetValUsrLevelErrorLog(int index, ref bool value)
        {
            value = 1 == (int)this.m_athLevel[index].ErrorLog;
            return 0;
        }

        protected override int GetValUsrLevelAccessLog(int index, ref bool value)
        {
            value = 1 == (int)this.m_athLevel[index].AccessLog;
            return 0;
        }

        protected override int GetValUsrLevelEventLog(int index, ref bool value)
        {
            value = 1 == (int)this.m_athLevel[index].EventLog;
            return 0;
        }

        protected override int GetValUsrLevelNetworkLog(int index, ref bool value)
        {
            value = 1 == (int)this.m_athLevel[index].NWLog;
            return 0;
        }

        /// <summary>
        /// The reset, suspend, recording, play and copy getters that follow each read their
        /// matching byte of the same permission-level record.
        /// </summary>
        protected override int GetValUsrLevelAlarmReset(int index, ref bool value)
        {
            value = 1 == (int)this.m_athLevel[index].AlarmReset;
            return 0;
        }

        protected override int GetValUsrLevelErrorReset(int index, ref bool value)
        {
            value = 1 == (int)this.m_athLevel[index].ErrorReset;
            return 0;
        }

        protected override int GetValUsrLevelAlarmSpnd(int index, ref bool value)
        {
            value = 1 == (int)this.m_athLevel[index].AlarmSpnd;
            return 0;
        }

        protected override int GetValUsrLevelManualRec(int index, ref bool value)
        {
            value = 1 == (int)this.m_athLevel[index].ManualRec;
            return 0;
        }

        protected override int GetValUsrLevelPlay(int index, ref bool value)
        {
            value = 1 == (int)this.m_athLevel[index].Play;
            return 0;
        }

        protected override int GetValUsrLevelCopy(int index, ref bool value)
        {
            value = 1 == (int)this.m_athLevel[index].Copy;
            return 0;
        }

        /// <summary>
        /// The disk maintenance getters take no index because each reads a single class-level
        /// field, widened to int.
        /// </summary>
        protected override int GetValMntDiskEndNomal(ref int value)
        {
            value = (int)this.m_mainEndNormalPartition;
            return 0;
        }

        protected override int GetValMntDiskEndEvent(ref int value)
        {
            value = (int)this.m_mainEndAlmPartition;
            return 0;
        }

        protected override int GetValMntDiskEndCopy(ref int value)
        {
            value = (int)this.m_mainEndCopyPartition;
            return 0;
        }

        /// <summary>
        /// The "Rest" getters read the m_mainRest… partition fields, the counterparts of the
        /// m_mainEnd… fields above.
        /// </summary>
        protected override int GetValMntDiskRestNomal(ref int value)
        {
            value = (int)this.m_mainRestNormalPartition;
            return 0;
        }

        protected override int GetValMntDiskRestEvent(ref int value)
        {
            value = (int)this.m_mainRestAlmPartition;
            return 0;
        }

        protected override int GetValMntDiskRestCopy(ref int value)
        {
            value = (int)this.m_mainRestCopyPartition;
            return 0;
        }

        /// <summary>
        /// Widens the stored safety mode value to int.
        /// </summary>
        protected override int GetValMntDiskSafetyMode(ref int value)
        {
            value = (int)this.m_mainSafetyMode;
            return 0;
        }

        /// <summary>
        /// Widens the stored automatic HDD deletion setting to int.
        /// </summary>
        protected override int GetValMntDiskDelAuto(ref int value)
        {
            value = (int)this.m_mainHDDAutoDel;
            return 0;
        }

        /// <summary>
        /// Setters store a bool as byte 1 or 0. This matches the getters' "== 1" test, so a value
        /// written here reads back unchanged.
        /// </summary>
        protected override int SetValSysBasAutoLock(bool value)
        {
            this.m_sysFrontLock = (byte)(value ? 1 : 0);
            return 0;
        }

        /// <summary>
        /// Stores the lock password string as given. Null or empty values are not rejected here.
        /// </summary>
        protected override int SetValSysBasLockPass(string value)
        {
            this.m_sysFrontLockPass = value;
            return 0;
        }

        /// <summary>
        /// Narrows to a byte. In C#'s default unchecked context only the low 8 bits are kept, so
        /// for example 300 is stored as 44.
        /// </summary>
        protected override int SetValSysBasErrorTime(int value)
        {
            this.m_sysErrorTime = (byte)value;
            return 0;
        }

        /// <summary>
        /// Writes the year of the SummerIn point of summer-time entry `index`. The cast to ushort
        /// keeps the low 16 bits, so 70000 becomes 4464.
        /// </summary>
        protected override int SetValSysDateInYear(int index, int value)
        {
            this.m_sysSummerTimes[index].SummerIn.TimeYear = (ushort)value;
            return 0;
        }

        /// <summary>
        /// The remaining SummerIn setters each write one ushort field of the same entry, and no
        /// calendar validation is done.
        /// </summary>
        protected override int SetValSysDateInMonth(int index, int value)
        {
            this.m_sysSummerTimes[index].SummerIn.TimeMonth = (ushort)value;
            return 0;
        }

        protected override int SetValSysDateInDay(int index, int value)
        {
            this.m_sysSummerTimes[index].SummerIn.TimeDay = (ushort)value;
            return 0;
        }

        protected override int SetValSysDateInHour(int index, int value)
        {
            this.m_sysSummerTimes[index].SummerIn.TimeHour = (ushort)value;
            return 0;
        }

        protected override int SetValSysDateInMinute(int index, int value)
        {
            this.m_sysSummerTimes[index].SummerIn.TimeMinute = (ushort)value;
            return 0;
        }

        /// <summary>
        /// The SummerOut setters mirror the SummerIn ones and write the end point of the same
        /// m_sysSummerTimes entry.
        /// </summary>
        protected override int SetValSysDateOutYear(int index, int value)
        {
            this.m_sysSummerTimes[index].SummerOut.TimeYear = (ushort)value;
            return 0;
        }

        protected override int SetValSysDateOutMonth(int index, int value)
        {
            this.m_sysSummerTimes[index].SummerOut.TimeMonth = (ushort)value;
            return 0;
        }

        protected override int SetValSysDateOutDay(int index, int value)
        {
            this.m_sysSummerTimes[index].SummerOut.TimeDay = (ushort)value;
            return 0;
        }

        protected override int SetValSysDateOutHour(int index, int value)
        {
            this.m_sysSummerTimes[index].SummerOut.TimeHour = (ushort)value;
            return 0;
        }

        protected override int SetValSysDateOutMinute(int index, int value)
        {
            this.m_sysSummerTimes[index].SummerOut.TimeMinute = (ushort)value;
            return 0;
        }

        /// <summary>
        /// Narrows the emergency recording rate of camera `index` to a ushort.
        /// </summary>
        protected override int SetValEmeCamRecRate(int index, int value)
        {
            this.m_emeRecCam[index].RecRate = (ushort)value;
            return 0;
        }

        /// <summary>
        /// Stores the emergency audio flag for camera `index` as byte 1 or 0.
        /// </summary>
        protected override int SetValEmeCamRecAudio(int index, bool value)
        {
            this.m_emeRecCam[index].Audio = (byte)(value ? 1 : 0);
            return 0;
        }

        /// <summary>
        /// This SD rate is stored as a byte, while the schedule's SDMemRate in SetValSchCamSd is a
        /// ushort.
        /// </summary>
        protected override int SetValEmeCamRecSd(int index, int value)
        {
            this.m_emeRecCam[index].SDMemRate = (byte)value;
            return 0;
        }

        /// <summary>
        /// Narrows the terminal alarm's recording channel to a byte.
        /// </summary>
        protected override int SetValEveTermTrmCh(int index, int value)
        {
            this.m_eveTrmAlm[index].RecChannel = (byte)value;
            return 0;
        }

        /// <summary>
        /// Writes a numeric preset directly. The …PresetDisp variant below takes the same value as
        /// text.
        /// </summary>
        protected override int SetValEveTermTrmPreset(int index, int value)
        {
            this.m_eveTrmAlm[index].Preset = (ushort)value;
            return 0;
        }

        /// <summary>
        /// Converts preset text into the same Preset field. A null or empty string means preset 0.
        /// Any other text goes through int.Parse, which throws FormatException for non-numeric text
        /// and OverflowException beyond the int range. The parsed number is then cut to 16 bits, so
        /// "70000" becomes 4464.
        /// </summary>
        protected override int SetValEveTermTrmPresetDisp(int index, string value)
        {
            if (string.IsNullOrEmpty(value))

                this.m_eveTrmAlm[index].Preset = 0;

            else
                this.m_eveTrmAlm[index].Preset = (ushort)int.Parse(value);

            return 0;
        }

        /// <summary>
        /// Narrows the terminal alarm's output terminal number to a byte.
        /// </summary>
        protected override int SetValEveTermTrmOutput(int index, int value)
        {
            this.m_eveTrmAlm[index].OutTrm = (byte)value;
            return 0;
        }

        /// <summary>
        /// The site alarm setters write the same RecChannel, Preset and OutTrm fields as the
        /// terminal alarm setters, but into m_eveSiteAlm.
        /// </summary>
        protected override int SetValEveSiteCamCh(int index, int value)
        {
            this.m_eveSiteAlm[index].RecChannel = (byte)value;
            return 0;
        }

        protected override int SetValEveSiteCamPreset(int index, int value)
        {
            this.m_eveSiteAlm[index].Preset = (ushort)value;
            return 0;
        }

        /// <summary>
        /// Uses the same empty-means-0 and int.Parse rule as SetValEveTermTrmPresetDisp, applied to
        /// the site alarm entry.
        /// </summary>
        protected override int SetValEveSiteCamPresetDisp(int index, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                this.m_eveSiteAlm[index].Preset = 0;
            }
            else
            {
                this.m_eveSiteAlm[index].Preset = (ushort)int.Parse(value);
            }
            return 0;
        }

        protected override int SetValEveSiteCamOutput(int index, int value)
        {
            this.m_eveSiteAlm[index].OutTrm = (byte)value;
            return 0;
        }

        /// <summary>
        /// The command alarm setters repeat the same pattern for m_eveCmdAlm.
        /// </summary>
        protected override int SetValEveCmdCamCh(int index, int value)
        {
            this.m_eveCmdAlm[index].RecChannel = (byte)value;
            return 0;
        }

        protected override int SetValEveCmdCamPreset(int index, int value)
        {
            this.m_eveCmdAlm[index].Preset = (ushort)value;
            return 0;
        }

        /// <summary>
        /// Empty or null text clears the command alarm preset to 0, and any other text must parse
        /// as an int.
        /// </summary>
        protected override int SetValEveCmdCamPresetDisp(int index, string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                this.m_eveCmdAlm[index].Preset = 0;
            }
            else
            {
                this.m_eveCmdAlm[index].Preset = (ushort)int.Parse(value);
            }
            return 0;
        }

        protected override int SetValEveCmdCamOutput(int index, int value)
        {
            this.m_eveCmdAlm[index].OutTrm = (byte)value;
            return 0;
        }

        /// <summary>
        /// The schedule time table is indexed by the pair [index, index2], and each setter changes
        /// one field of that cell only.
        /// </summary>
        protected override int SetValSchTimeStartHour(int index, int index2, int value)
        {
            this.m_schTimeTable[index, index2].StartHour = (byte)value;
            return 0;
        }

        protected override int SetValSchTimeStartMin(int index, int index2, int value)
        {
            this.m_schTimeTable[index, index2].StartMin = (byte)value;
            return 0;
        }

        /// <summary>
        /// "End" values are stored in the StopHour and StopMin fields.
        /// </summary>
        protected override int SetValSchTimeEndHour(int index, int index2, int value)
        {
            this.m_schTimeTable[index, index2].StopHour = (byte)value;
            return 0;
        }

        protected override int SetValSchTimeEndMin(int index, int index2, int value)
        {
            this.m_schTimeTable[index, index2].StopMin = (byte)value;
            return 0;
        }

        /// <summary>
        /// The program number is stored in the ScheduleMode byte.
        /// </summary>
        protected override int SetValSchTimeProgram(int index, int index2, int value)
        {
            this.m_schTimeTable[index, index2].ScheduleMode = (byte)value;
            return 0;
        }

        /// <summary>
        /// The boolean schedule flags from here on are stored as byte 1 or 0 in the same [index,
        /// index2] cell.
        /// </summary>
        protected override int SetValSchTimeEvent(int index, int index2, bool value)
        {
            this.m_schTimeTable[index, index2].EventMode = (byte)(value ? 1 : 0);
            return 0;
        }

        protected override int SetValSchTimeFtpIntSend(int index, int index2, bool value)
        {
            this.m_schTimeTable[index, index2].FtpIntSend = (byte)(value ? 1 : 0);
            return 0;
        }

        protected override int SetValSchTimeFtpAlmSend(int index, int index2, bool value)
        {
            this.m_schTimeTable[index, index2].FtpAlmSend = (byte)(value ? 1 : 0);
            return 0;
        }

        protected override int SetValSchTimeAlmPopup(int index, int index2, bool value)
        {
            this.m_schTimeTable[index, index2].AlmPopup = (byte)(value ? 1 : 0);
            return 0;
        }

        protected override int SetValSchTimePanpSend(int index, int index2, bool value)
        {
            this.m_schTimeTable[index, index2].PANPSend = (byte)(value ? 1 : 0);
            return 0;
        }

        protected override int SetValSchTimeAlmMailSend(int index, int index2, bool value)
        {
            this.m_schTimeTable[index, index2].AlmMail = (byte)(value ? 1 : 0);
            return 0;
        }

        /// <summary>
        /// Schedule recording settings use the same [index, index2] cell addressing as the time
        /// table. Rates are narrowed to ushort.
        /// </summary>
        protected override int SetValSchCamLiveRate(int index, int index2, int value)
        {
            this.m_schRecCam[index, index2].LiveRate = (ushort)value;
            return 0;
        }

        protected override int SetValSchCamLiveAudio(int index, int index2, bool value)
        {
            this.m_schRecCam[index, index2].LiveAudio = (byte)(value ? 1 : 0);
            return 0;
        }

        protected override int SetValSchCamManualRate(int index, int index2, int value)
        {
            this.m_schRecCam[index, index2].ManualRate = (ushort)value;
            return 0;
        }

        protected override int SetValSchCamScheduleRate(int index, int index2, int value)
        {
            this.m_schRecCam[index, index2].ScheduleRate = (ushort)value;
            return 0;
        }

        protected override int SetValSchCamEvtPreRate(int index, int index2, int value)
        {
            this.m_schRecCam[index, index2].EventPreRate = (ushort)value;
            return 0;
        }

        /// <summary>
        /// Pre- and post-event times are narrowed to a byte, unlike the ushort rates beside them,
        /// so 256 seconds or units would be stored as 0.
        /// </summary>
        protected override int SetValSchCamEvtPreTime(int index, int index2, int value)
        {
            this.m_schRecCam[index, index2].EventPreTime = (byte)value;
            return 0;
        }

        protected override int SetValSchCamEvtPostRate(int index, int index2, int value)
        {
            this.m_schRecCam[index, index2].EventPostRate = (ushort)value;
            return 0;
        }

        protected override int SetValSchCamEvtPostTime(int index, int index2, int value)
        {
            this.m_schRecCam[index, index2].EventPostTime = (byte)value;
            return 0;
        }

        protected override int SetValSchCamAudio(int index, int index2, bool value)
        {
            this.m_schRecCam[index, index2].Audio = (byte)(value ? 1 : 0);
            return 0;
        }

        /// <summary>
        /// Narrows the schedule's SD rate to a ushort.
        /// </summary>
        protected override int SetValSchCamSd(int index, int index2, int value)
        {
            this.m_schRecCam[index, index2].SDMemRate = (ushort)value;
            return 0;
        }

        /// <summary>
        /// Special-day entries keep month, day and date as separate bytes. The values are not
        /// checked against a calendar here.
        /// </summary>
        protected override int SetValSchSpecialMonth(int index, int value)
        {
            this.m_schSpDay[index].Month = (byte)value;
            return 0;
        }

        protected override int SetValSchSpecialDay(int index, int value)
        {
            this.m_schSpDay[index].Day = (byte)value;
            return 0;
        }

        protected override int SetValSchSpecialDate(int index, int value)
        {
            this.m_schSpDay[index].Date = (byte)value;
            return 0;
        }

        /// <summary>
        /// Each network camera setter writes one field of NetworkCameras[index], narrowing numbers
        /// to the field's width.
        /// </summary>
        protected override int SetValCamIfNo(int index, int value)
        {
            this.NetworkCameras[index].CamIFNo = (byte)value;
            return 0;
        }

        /// <summary>
        /// The "ModelCompress" value is stored in the CamModel field.
        /// </summary>
        protected override int SetValCamNetModelCompress(int index, int value)
        {
            this.NetworkCameras[index].CamModel = (ushort)value;
            return 0;
        }

        protected override int SetValCamNetAddress(int index, string value)
        {
            this.NetworkCameras[index].Address = value;
            return 0;
        }

        /// <summary>
        /// Narrowed to ushort, so a port number of 65536 would be stored as 0.
        /// </summary>
        protected override int SetValCamNetPort(int index, int value)
        {
            this.NetworkCameras[index].HttpPort = (ushort)value;
            return 0;
        }

        protected override int SetValCamNetGroup(int index, int value)
        {
            this.NetworkCameras[index].GroupNo = (byte)value;
            return 0;
        }

        protected override int SetValCamNetTitle(int index, string value)
        {
            this.NetworkCameras[index].Title = value;
            return 0;
        }

        protected override int SetValCamNetUser(int index, string value)
        {
            this.NetworkCameras[index].UserName = value;
            return 0;
        }

        /// <summary>
        /// Stores the camera password string exactly as passed.
        /// </summary>
        protected override int SetValCamNetPassword(int index, string value)
        {
            this.NetworkCameras[index].Password = value;
            return 0;
        }

        /// <summary>
        /// Narrows the time zone value to a byte.
        /// </summary>
        protected override int SetValCamNetTimeZome(int index, int value)
        {
            this.NetworkCameras[index].TimeZone = (byte)value;
            return 0;
        }

        /// <summary>
        /// Stores the group title string at slot `index` of m_camGroupTitle.
        /// </summary>
        protected override int SetValCamGroupTitle(int index, string value)
        {
            this.m_camGroupTitle[index] = value;
            return 0;
        }

        /// <summary>
        /// In the single-screen sequence, the "Screen" value is the CamChannel and the "Preset"
        /// value is stored in the Address field.
        /// </summary>
        protected override int SetValCamStepScreen1seq(int index, int value)
        {
            this.m_cam1Sequence[index].CamChannel = (byte)value;
            return 0;
        }

        protected override int SetValCamStepPreset1seq(int index, int value)
        {
            this.m_cam1Sequence[index].Address = (ushort)value;
            return 0;
        }

        /// <summary>
        /// Uses the same text rule as the alarm preset setters: null or empty gives Address 0, and
        /// any other text is parsed with int.Parse and cut to 16 bits.
        /// </summary>
        protected override int SetValCamStepPresetDis1seq(int index, string value)
        {

            if (string.IsNullOrEmpty(value))
                this.m_cam1Sequence[index].Address = 0;

            else
                this.m_cam1Sequence[index].Address = (ushort)int.Parse(value);

            return 0;
        }

        /// <summary>
        /// Narrows the step's interval to the Duration byte.
        /// </summary>
        protected override int SetValCamStepInterval1seq(int index, int value)
        {
            this.m_cam1Sequence[index].Duration = (byte)value;
            return 0;
        }

        /// <summary>
        /// The four-screen sequence has only channel and interval setters, with no preset.
        /// </summary>
        protected override int SetValCamStepScreen4seq(int index, int value)
        {
            this.m_cam4Sequence[index].CamChannel = (byte)value;
            return 0;
        }

        protected override int SetValCamStepInterval4seq(int index, int value)
        {
            this.m_cam4Sequence[index].Duration = (byte)value;
            return 0;
        }

        /// <summary>
        /// Stores the FTP interval-send flag for camera `index` as byte 1 or 0.
        /// </summary>
        protected override int SetValSrvFtpIntCamCh(int index, bool value)
        {
            this.m_srvFtpIntCam[index] = (byte)(value ? 1 : 0);
            return 0;
        }

        /// <summary>
        /// Narrows the SMTP port to a ushort.
        /// </summary>
        protected override int SetValSrvMailSmtpPortNum(int value)
        {
            this.m_srvMailSmtpPort = (ushort)value;
            return 0;
        }

        protected override int SetValSrvMailSmtpSrvAdr(string value)
        {
            this.m_srvMailSmtpAddress = value;
            return 0;
        }

        protected override int SetValSrvMailPopSrvAdr(string value)
        {
            this.m_srvMailPopAddress = value;
            return 0;
        }

        /// <summary>
        /// The authentication method number is stored in the m_srvMailBeforeChk byte.
        /// </summary>
        protected override int SetValSrvMailAuthMethod(int value)
        {
            this.m_srvMailBeforeChk = (byte)value;
            return 0;
        }

        /// <summary>
        /// Each recipient entry holds an address plus separate error-mail and alarm-mail flags,
        /// which the next two setters write.
        /// </summary>
        protected override int SetValSrvMailToAddress(int index, string value)
        {
            this.m_srvMailToAddress[index].MailAddress = value;
            return 0;
        }

        protected override int SetValSrvMailErrMail(int index, bool value)
        {
            this.m_srvMailToAddress[index].ErrorMail = (byte)(value ? 1 : 0);
            return 0;
        }

        protected override int SetValSrvMailAlmMail(int index, bool value)
        {
            this.m_srvMailToAddress[index].AlarmMail = (byte)(value ? 1 : 0);
            return 0;
        }

        /// <summary>
        /// m_netV4Ip slot 0 is written by the Cam network setters, slot 1 by the Pc setters and
        /// slot 2 by the Mnt setters.
        /// </summary>
        protected override int SetValNetIpv4CamDhcp(bool value)
        {
            this.m_netV4Ip[0].Dhcp = (byte)(value ? 1 : 0);
            return 0;
        }

        /// <summary>
        /// Packs four address bytes into IpAddress. The loop walks value[3] down to value[0], and
        /// on each step shifts the field left 8 bits and ORs in the next byte. For {192,168,1,10},
        /// the result is 0x0A01A8C0, with value[0] in the lowest byte. value must have at least
        /// four elements, or the array access throws.
        /// </summary>
        protected override int SetValNetIpv4CamIpAdr(byte[] value)
        {

            // Starting at 3 makes value[0] the last byte ORed in, so it lands in the low 8 bits.
            // After four 8-bit shifts, a 32-bit field keeps none of its previous contents.
            int index = 3;
            do
            {
                this.m_netV4Ip[0].IpAddress = ((this.m_netV4Ip[0].IpAddress << 8) | value[index]);
            }
            while (--index >= 0);

            return 0;
        }

        /// <summary>
        /// Packs the subnet mask with the same descending-index shift-and-OR loop, so mask byte
        /// value[0] ends up lowest.
        /// </summary>
        protected override int SetValNetIpv4CamMask(byte[] value)
        {
            int index = 3;
            do
            {
                this.m_netV4Ip[0].NetMask = ((this.m_netV4Ip[0].NetMask << 8) | value[index]);
            }
            while (--index >= 0);

            return 0;
        }

        /// <summary>
        /// Packs the gateway address the same way as the IP address.
        /// </summary>
        protected override int SetValNetIpv4CamGateway(byte[] value)
        {
            int index = 3;
            do
            {
                this.m_netV4Ip[0].GateWay = ((this.m_netV4Ip[0].GateWay << 8) | value[index]);
            }
            while (--index >= 0);

            return 0;
        }

        protected override int SetValNetIpv4PcDhcp(bool value)
        {
            this.m_netV4Ip[1].Dhcp = (byte)(value ? 1 : 0);
            return 0;
        }

        /// <summary>
        /// Packs the PC slot's IP address with the same byte order as the camera slot.
        /// </summary>
        protected override int SetValNetIpv4PcIpAdr(byte[] value)
        {
            int index = 3;
            do
            {
                this.m_netV4Ip[1].IpAddress = ((this.m_netV4Ip[1].IpAddress << 8) | value[index]);
            }
            while (--index >= 0);

            return 0;
        }

        /// <summary>
        /// Packs the PC slot's subnet mask with the same shift-and-OR loop.
        /// </summary>
        protected override int SetValNetIpv4PcMask(byte[] value)
        {
            int index = 3;
            do
            {
                this.m_netV4Ip[1].NetMask = ((this.m_netV4Ip[1].NetMask << 8) | value[index]);
            }
            while (--index >= 0);

            return 0;
        }

        /// <summary>
        /// Packs the PC slot's gateway with the same shift-and-OR loop.
        /// </summary>
        protected override int SetValNetIpv4PcGateway(byte[] value)
        {
            int index = 3;
            do
            {
                this.m_netV4Ip[1].GateWay = ((this.m_netV4Ip[1].GateWay << 8) | value[index]);
            }
            while (--index >= 0);

            return 0;
        }

        protected override int SetValNetIpv4MntDhcp(bool value)
        {
            this.m_netV4Ip[2].Dhcp = (byte)(value ? 1 : 0);
            return 0;
        }

        /// <summary>
        /// Packs the maintenance slot's IP address the same way, using m_netV4Ip[2].
        /// </summary>
        protected override int SetValNetIpv4MntIpAdr(byte[] value)
        {
            int index = 3;
            do
            {
                this.m_netV4Ip[2].IpAddress = ((this.m_netV4Ip[2].IpAddress << 8) | value[index]);
            }
            while (--index >= 0);
            return 0;
        }

        /// <summary>
        /// Packs the maintenance slot's subnet mask with the same shift-and-OR loop.
        /// </summary>
        protected override int SetValNetIpv4MntMask(byte[] value)
        {
            int index = 3;
            do
            {
                this.m_netV4Ip[2].NetMask = ((this.m_netV4Ip[2].NetMask << 8) | value[index]);
            }
            while (--index >= 0);
            return 0;
        }

        /// <summary>
        /// Packs the maintenance slot's gateway with the same shift-and-OR loop.
        /// </summary>
        protected override int SetValNetIpv4MntGateway(byte[] value)
        {
            int index = 3;
            do
            {
                this.m_netV4Ip[2].GateWay = ((this.m_netV4Ip[2].GateWay << 8) | value[index]);
            }
            while (--index >= 0);
            return 0;
        }

        /// <summary>
        /// Stores the port-forwarding mode as byte 1 or 0.
        /// </summary>
        protected override int SetValNetPortForwarding(bool value)
        {
            this.m_netPortFwMode = (byte)(value ? 1 : 0);
            return 0;
        }

        /// <summary>
        /// Narrows the forwarded port number for camera `index` to a ushort.
        /// </summary>
        protected override int SetValNetPortNumCam(int index, int value)
        {
            this.m_netPortFw[index] = (ushort)value;
            return 0;
        }

        protected override int SetValNetPanpAddress(int index, string value)
        {
            this.m_netPanpAddress[index] = value;
            return 0;
        }

        /// <summary>
        /// Splits the 0/1/2 partition code into the administrator's display and control flags. 0
        /// turns both on, 1 turns on display only, and any other value, including negatives, turns
        /// both off. It writes through the two setters below so the 1/0 byte encoding is kept in
        /// one place.
        /// </summary>
        protected override int SetValUsrAdminCamPart(int index, int value)
        {
            if (0 == value)
            {
                this.SetValUsrAdminCamDisp(index, true);
                this.SetValUsrAdminCamCtrl(index, true);
            }
            else if (1 == value)
            {
                this.SetValUsrAdminCamDisp(index, true);
                this.SetValUsrAdminCamCtrl(index, false);
            }
            else
            {
                this.SetValUsrAdminCamDisp(index, false);
                this.SetValUsrAdminCamCtrl(index, false);
            }
            return 0;
        }

        /// <summary>
        /// The administrator has a single record, so only the camera index is needed.
        /// </summary>
        protected override int SetValUsrAdminCamDisp(int index, bool value)
        {
            this.m_athAdmin.PartitionCam[index].Display = (byte)(value ? 1 : 0);
            return 0;
        }

        protected override int SetValUsrAdminCamCtrl(int index, bool value)
        {
            this.m_athAdmin.PartitionCam[index].Ctrl = (byte)(value ? 1 : 0);
            return 0;
        }

        protected override int SetValUsrUserName(int index, string value)
        {
            this.m_athUser[index].UserName = value;
            return 0;
        }

        /// <summary>
        /// Stores the password string as given, with no transformation in this method.
        /// </summary>
        protected override int SetValUsrUserPassword(int index, string value)
        {
            this.m_athUser[index].Password = value;
            return 0;
        }

        protected override int SetValUsrUserChgPass(int index, bool value)
        {
            this.m_athUser[index].PassChgFlg = (byte)(value ? 1 : 0);
            return 0;
        }

        /// <summary>
        /// The password-change date is stored in RegistTime as a uint. A negative int wraps, so -1
        /// becomes 4294967295.
        /// </summary>
        protected override int SetValUsrUserChgPassDate(int index, int value)
        {
            this.m_athUser[index].RegistTime = (uint)value;
            return 0;
        }

        protected override int SetValUsrUserRegFlg(int index, bool value)
        {
            this.m_athUser[index].Regist = (byte)(value ? 1 : 0);
            return 0;
        }

        /// <summary>
        /// Narrows the user's level to a byte, which GetValUsrUserLevel later widens back.
        /// </summary>
        protected override int SetValUsrUserLevel(int index, int value)
        {
            this.m_athUser[index].Level = (byte)value;
            return 0;
        }

        protected override int SetValUsrUserPriority(int index, int value)
        {
            this.m_athUser[index].Priority = (byte)value;
            return 0;
        }

        protected override int SetValUsrUserStartMoni(int index, int value)
        {
            this.m_athUser[index].StartMonitor = (byte)value;
            return 0;
        }

        /// <summary>
        /// Reverses GetValUsrUserCamPart for user `index` and camera `index2`. For example, value 1
        /// sets Display to 1 and Ctrl to 0, and reading back gives 1 again. Any value other than 0
        /// or 1 clears both flags.
        /// </summary>
        protected override int SetValUsrUserCamPart(int index, int index2, int value)
        {
            if (0 == value)
            {
                this.SetValUsrUserCamDisp(index, index2, true);
                this.SetValUsrUserCamCtrl(index, index2, true);
            }
            else if (1 == value)
            {
                this.SetValUsrUserCamDisp(index, index2, true);
                this.SetValUsrUserCamCtrl(index, index2, false);
            }
            else
            {
                this.SetValUsrUserCamDisp(index, index2, false);
                this.SetValUsrUserCamCtrl(index, index2, false);
            }
            return 0;
        }

        protected override int SetValUsrUserCamDisp(int index, int index2, bool value)
        {
            this.m_athUser[index].PartitionCam[index2].Display = (byte)(value ? 1 : 0);
            return 0;
        }

        protected override int SetValUsrUserCamCtrl(int index, int index2, bool value)
        {
            this.m_athUser[index].PartitionCam[index2].Ctrl = (byte)(value ? 1 : 0);
            return 0;
        }

        /// <summary>
        /// Stores the host address string as given, with no format check.
        /// </summary>
        protected override int SetValUsrHostIpAdr(int index, string value)
        {
            this.m_athHost[index].HostAddress = value;
            return 0;
        }

        protected override int SetValUsrHostRegFlg(int index, bool value)
        {
            this.m_athHost[index].Regist = (byte)(value ? 1 : 0);
            return 0;
        }

        protected override int SetValUsrHostLevel(int index, int value)
        {
            this.m_athHost[index].Level = (byte)value;
            return 0;
        }

        protected override int SetValUsrHostPriority(int index, int value)
        {
            this.m_athHost[index].Priority = (byte)value;
            return 0;
        }

        protected override int SetValUsrHostStartMoni(int index, int value)
        {
            this.m_athHost[index].StartMonitor = (byte)value;
            return 0;
        }

        /// <summary>
        /// Uses the same partition encoding for host records: 0 sets both flags, 1 sets display
        /// only, and anything else clears both.
        /// </summary>
        protected override int SetValUsrHostCamPart(int index, int index2, int value)
        {
            if (0 == value)
            {
                this.SetValUsrHostCamDisp(index, index2, true);
                this.SetValUsrHostCamCtrl(index, index2, true);
            }
            else if (1 == value)
            {
                this.SetValUsrHostCamDisp(index, index2, true);
                this.SetValUsrHostCamCtrl(index, index2, false);
            }
            else
            {
                this.SetValUsrHostCamDisp(index, index2, false);
                this.SetValUsrHostCamCtrl(index, index2, false);
            }
            return 0;
        }

        protected override int SetValUsrHostCamDisp(int index, int index2, bool value)
        {
            this.m_athHost[index].PartitionCam[index2].Display = (byte)(value ? 1 : 0);
            return 0;
        }

        protected override int SetValUsrHostCamCtrl(int index, int index2, bool value)
        {
            this.m_athHost[index].PartitionCam[index2].Ctrl = (byte)(value ? 1 : 0);
            return 0;
        }

        /// <summary>
        /// Permission-level setters store each bool as byte 1 or 0, which the matching getters read
        /// back with "== 1".
        /// </summary>
        protected override int SetValUsrLevelSetup(int index, bool value)
        {
            this.m_athLevel[index].Setup = (byte)(value ? 1 : 0);
            return 0;
        }

        protected override int SetValUsrLevelSetupSimple(int index, bool value)
        {
            this.m_athLevel[index].SimpleSetup = (byte)(value ? 1 : 0);
            return 0;
        }
    }
}
