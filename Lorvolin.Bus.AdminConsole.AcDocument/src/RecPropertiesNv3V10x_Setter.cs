/*
 * Stores setup values into the Nv3 fields of this partial class, with one protected virtual setter
 * per field, grouped by region into alarm and recording, event, display, network and user
 * settings. Each setter takes an int, bool, string or byte array, narrows or converts it to the
 * field's storage type, writes that one field or element, and returns 0. No setter reads other
 * state, checks a range or calls another setter, so the calls may come in any order and each
 * changes exactly one stored value. Because every setter is virtual, a subclass can override the
 * handling of a single field without touching the rest.
 */
using System.Runtime.InteropServices;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	public partial class RecPropertiesNv3V10x : RecPropertiesNv2V21x
	{
		#region REAlmSetup ALARM_AND_REST_SET

		#region REASchTimeTbl
		/// <summary>
		/// REASchTimeTbl [0]T [1]H [2]D
		/// </summary>
		protected virtual int SetValRESATimeSchTblEnMinNv3
			(int index, int index2, int index3, int value)
		{
			// Writes only StopMin of the addressed element, leaving the element's other members as
			// they were. The int is narrowed to a byte with no range check, so under the default
			// unchecked conversion 75 is stored as 75, 300 wraps to 44 and -1 becomes 255.
			m_sNv3REASSchTimeTbl[index, index2, index3].StopMin = (byte)value;
			// The constant 0 is returned on every path, so the return value never reflects the
			// input.
			return (0);
		}
		#endregion

		#region REASTimeEvtTbl
		/// <summary>
		/// REASTimeEvtTbl [0]T [1]H [2]D
		/// </summary>
		protected virtual int SetValRESATimeEvtTblDiskSaveNv3
			(int index, int index2, int index3, int value)
		{
			// The three indices address one element of the event table in the order given in the
			// summary. Each setter in this region changes a single member, so filling a whole
			// entry takes one call per member, in any order.
			m_sNv3REASEvntTbl[index, index2, index3].DiskSave = (byte)value;
			return (0);
		}
		/// <summary>
		/// REASTimeEvtTbl [0]T [1]H [2]D
		/// </summary>
		protected virtual int SetValRESATimeEvtTblAlmMailSendNv3
			(int index, int index2, int index3, int value)
		{
			// AlmMail is narrowed the same way as the other byte members, and only the low eight
			// bits of the int survive.
			m_sNv3REASEvntTbl[index, index2, index3].AlmMail = (byte)value;
			return (0);
		}
		/// <summary>
		/// REASTimeEvtTbl [0]T [1]H [2]D
		/// </summary>
		protected virtual int SetValRESATimeEvtTblPANPSendNv3
			(int index, int index2, int index3, int value)
		{
			// For example, 257 stores 1 here, since only the low byte of the int is kept.
			m_sNv3REASEvntTbl[index, index2, index3].PANPSend = (byte)value;
			return (0);
		}
		/// <summary>
		/// REASTimeEvtTbl [0]T [1]H [2]D
		/// </summary>
		protected virtual int SetValRESATimeEvtTblStHourNv3
			(int index, int index2, int index3, int value)
		{
			// Start and stop times are kept as separate hour and minute bytes set by four
			// independent setters. Nothing here checks that the start comes before the stop or
			// that the hour and minute are in range, so 25 and 61 are stored as they are.
			m_sNv3REASEvntTbl[index, index2, index3].StartHour = (byte)value;
			return (0);
		}
		/// <summary>
		/// REASTimeEvtTbl [0]T [1]H [2]D
		/// </summary>
		protected virtual int SetValRESATimeEvtTblStMinNv3
			(int index, int index2, int index3, int value)
		{
			// StartMin is set apart from StartHour, so a caller changing a time must make both
			// calls.
			m_sNv3REASEvntTbl[index, index2, index3].StartMin = (byte)value;
			return (0);
		}
		/// <summary>
		/// REASTimeEvtTbl [0]T [1]H [2]D
		/// </summary>
		protected virtual int SetValRESATimeEvtTblEnHourNv3
			(int index, int index2, int index3, int value)
		{
			// Writes the stop hour of the same element that the StartHour setter addresses when
			// given the same three indices.
			m_sNv3REASEvntTbl[index, index2, index3].StopHour = (byte)value;
			return (0);
		}
		/// <summary>
		/// REASTimeEvtTbl [0]T [1]H [2]D
		/// </summary>
		protected virtual int SetValRESATimeEvtTblEnMinNv3
			(int index, int index2, int index3, int value)
		{
			// Same indexing and narrowing as the StopMin setter of the schedule table above, but
			// this one writes the event table.
			m_sNv3REASEvntTbl[index, index2, index3].StopMin = (byte)value;
			return (0);
		}
		#endregion		

		#region REASQuality
		/// <summary>
		/// REASQuality
		/// </summary>
		protected virtual int SetValRESQRRateNv3
			(int value)
		{
			// The rate is held in 16 bits, so any value from 0 to 65535 is kept exactly. Under
			// unchecked conversion 70000 wraps to 4464 and -1 to 65535.
			m_wNv3RESQRRate = (ushort)value;
			return (0);
		}
		/// <summary>
		/// REASQuality
		/// </summary>
		protected virtual int SetValRESQRRateQualityNv3
			(int value)
		{
			// Quality is a separate byte from the rate, so the two are set by two calls with no
			// ordering between them.
			m_bNv3RESQRQuality = (byte)value;
			return (0);
		}
		#endregion

		#region REASARCam
		/// <summary>
		/// REASARCam [0]All,1-CAMno
		/// </summary>
		protected virtual int SetValRESARCamRateNv3
			(int index, int value)
		{
			// The summary marks slot 0 as All and the later slots by camera number. This setter
			// writes only the slot it is given, so setting slot 0 does not copy the value into the
			// other slots.
			m_wNv3RESARCamRate[index] = (ushort)value;
			return (0);
		}
		/// <summary>
		/// REASARCam [0]All,1-CAMno
		/// </summary>
		protected virtual int SetValRESARCamResolveNv3
			(int index, int value)
		{
			// One array per camera attribute, all indexed the same way, so one camera's full setup
			// is spread across the setters of this region with a shared index.
			m_bNv3RESARCamResolve[index] = (byte)value;
			return (0);
		}
		/// <summary>
		/// REASARCam [0]All,1-CAMno
		/// </summary>
		protected virtual int SetValRESARCamQualityNv3
			(int index, int value)
		{
			// Stored as a byte, unlike the ushort rate array, so camera quality keeps only 0 to
			// 255.
			m_bNv3RESARCamQuality[index] = (byte)value;
			return (0);
		}
		/// <summary>
		/// REASARCam [0]All,1-CAMno
		/// </summary>
		protected virtual int SetValRESARCamAudioNv3
			(int index, int value)
		{
			// Only the element at index changes; the other cameras keep their values.
			m_bNv3RESARCamAudio[index] = (byte)value;
			return (0);
		}
		/// <summary>
		/// REASARCam [0]All,1-CAMno
		/// </summary>
		protected virtual int SetValRESARCamSchRecNv3
			(int index, int value)
		{
			// Same slot layout as the rate array, so index 0 here pairs with index 0 there.
			m_bNv3RESARCamSchRec[index] = (byte)value;
			return (0);
		}
		/// <summary>
		/// REASARCam [0]All,1-CAMno
		/// </summary>
		protected virtual int SetValRESARCamDiskSaveNv3
			(int index, int value)
		{
			// Narrowed to a byte like the other per-camera flags.
			m_bNv3RESARCamDiskSave[index] = (byte)value;
			return (0);
		}
		/// <summary>
		/// REASARCam [0]All,1-CAMno
		/// </summary>
		protected virtual int SetValRESARCamScheduleNv3
			(int index, int value)
		{
			// The last per-camera attribute; no setter here resets or clears the arrays.
			m_bNv3RESARCamSchedule[index] = (byte)value;
			return (0);
		}
		#endregion		

		#region REEAlmOutTime
		/// <summary>
		/// REEAlmOutTime
		/// </summary>
		protected virtual int SetValREEAlmOutTimeNv3
			(int value)
		{
			// A single byte shared by the whole recorder rather than a per-camera value.
			m_bNv3REEAlmOutTime = (byte)value;
			return (0);
		}
		#endregion

		#region REEAlmBuzz
		/// <summary>
		/// REEAlmBuzz
		/// </summary>
		protected virtual int SetValREEAlmBuzzNv3
			(int value)
		{
			// Any int is accepted and narrowed; a caller passing 256 stores 0.
			m_bNv3REEAlmBuzz = (byte)value;
			return (0);
		}
		#endregion

		#region REEAlmAutoReset
		/// <summary>
		/// REEAlmAutoReset
		/// </summary>
		protected virtual int SetValREEAlmAutoResetNv3
			(int value)
		{
			// Same single-byte pattern as the output time setter above.
			m_bNv3REEAlmAutoReset = (byte)value;
			return (0);
		}
		#endregion

		#region REEAlmMessage
		/// <summary>
		/// REEAlmMessage
		/// </summary>
		protected virtual int SetValREEAlmMessageNv3
			(int value)
		{
			// Stored without any check against the other alarm settings.
			m_bNv3REEAlmMessage = (byte)value;
			return (0);
		}
		#endregion

		#region REEMainMoniSpot
		/// <summary>
		/// REEMainMoniSpot
		/// </summary>
		protected virtual int SetValREEMainMoniSpotNv3
			(int value)
		{
			// A single byte with no index.
			m_bNv3REEMainMoniSpot = (byte)value;
			return (0);
		}
		#endregion

		#region RETrmAlm
		/// <summary>
		/// RETrmAlm
		/// </summary>
		protected virtual int SetValRETrmAlmAlmModeNv3
			(int value)
		{
			// This mode is one byte shared by the whole group, unlike the per-entry arrays set
			// further down in the region.
			m_bNv3RETermAlmAlmMode = (byte)value;
			return (0);
		}
		/// <summary>
		/// RETrmAlm
		/// </summary>
		protected virtual int SetValRETrmAlmToukeiModeNv3
			(int value)
		{
			// Each of the mode, Toukei mode and log flags has its own setter and field, so none
			// implies another.
			m_bNv3RETermAlmToukeiMode = (byte)value;
			return (0);
		}
		/// <summary>
		/// RETrmAlm
		/// </summary>
		protected virtual int SetValRETrmAlmLogWriteNv3
			(int value)
		{
			// The log flag is narrowed from int, so a caller can store values other than 0 and 1.
			m_bNv3RETermAlmLog = (byte)value;
			return (0);
		}
		/// <summary>
		/// RETrmAlm [0]CAMno
		/// </summary>
		protected virtual int SetValRETrmAlmAlmNoAlmOutNv3
			(int index, int value)
		{
			// Overwrites the element at index; other indices keep their values.
			m_bNv3RETermAlmAlmNoAlmOut[index] =
				(byte)value;
			return (0);
		}
		/// <summary>
		/// RETrmAlm [0]CAMno
		/// </summary>
		protected virtual int SetValRETrmAlmAlmNoAlmInNv3
			(int index, int value)
		{
			// The input array is kept apart from the output array, so the same index can hold
			// different values in each.
			m_bNv3RETermAlmAlmNoAlmIn[index] =
				(byte)value;
			return (0);
		}
		/// <summary>
		/// RETrmAlm [0]Term [1]CAMno
		/// </summary>
		protected virtual int SetValRETrmAlmAlmNoCamRecNv3
			(int index, int index2, int value)
		{
			// Two indices select the entry and then the camera, per the summary; only RecOnOff of
			// that pair changes, leaving Preset as it was.
			m_sNv3RETermAlmAlmNoCam[index, index2].RecOnOff =
				(byte)value;
			return (0);
		}
		/// <summary>
		/// RETrmAlm [0]Term [1]CAMno
		/// </summary>
		protected virtual int SetValRETrmAlmAlmNoCamPresetNv3
			(int index, int index2, int value)
		{
			// Preset is a ushort, unlike the byte-sized RecOnOff beside it, so a preset of 300
			// stays 300 here but would have wrapped to 44 in a byte field.
			m_sNv3RETermAlmAlmNoCam[index, index2].Preset = (ushort)value;
			return (0);
		}
		#endregion

		#region RESiteAlm
		/// <summary>
		/// RESiteAlm
		/// </summary>
		protected virtual int SetValRESiteAlmAlmModeNv3
			(int value)
		{
			// This region mirrors the previous one field for field but writes the site fields, so
			// changing one group's setters does not reach the other.
			m_bNv3RESiteAlmAlmMode = (byte)value;
			return (0);
		}
		/// <summary>
		/// RESiteAlm
		/// </summary>
		protected virtual int SetValRESiteAlmToukeiModeNv3
			(int value)
		{
			// Site-level Toukei mode, kept apart from the terminal group's field of the same kind.
			m_bNv3RESiteAlmToukeiMode = (byte)value;
			return (0);
		}
		/// <summary>
		/// RESiteAlm
		/// </summary>
		protected virtual int SetValRESiteAlmLogWriteNv3
			(int value)
		{
			// The site log flag is narrowed to a byte like the terminal one.
			m_bNv3RESiteAlmLog = (byte)value;
			return (0);
		}
		/// <summary>
		/// RESiteAlm
		/// </summary>
		protected virtual int SetValRESiteAlmAlmNoAlmOutNv3
			(int index, int value)
		{
			// Takes a single index and overwrites only that element of the site output array.
			m_bNv3RESiteAlmAlmNoAlmOut[index] =
				(byte)value;
			return (0);
		}
		/// <summary>
		/// RESiteAlm [0]CAMno
		/// </summary>
		protected virtual int SetValRESiteAlmAlmNoAlmInNv3
			(int index, int value)
		{
			// The index selects the camera per the summary; other cameras are left as they were.
			m_bNv3RESiteAlmAlmNoAlmIn[index] =
				(byte)value;
			return (0);
		}
		/// <summary>
		/// RESiteAlm [0]Site [1]CAMno
		/// </summary>
		protected virtual int SetValRESiteAlmAlmNoCamRecNv3
			(int index, int index2, int value)
		{
			// The first index selects the site and the second the camera.
			m_sNv3RESiteAlmAlmNoCam[index, index2].RecOnOff =
				(byte)value;
			return (0);
		}
		/// <summary>
		/// RESiteAlm [0]Site [1]CAMno
		/// </summary>
		protected virtual int SetValRESiteAlmAlmNoCamPresetNv3
			(int index, int index2, int value)
		{
			// Preset is kept in 16 bits here as in the terminal group.
			m_sNv3RESiteAlmAlmNoCam[index, index2].Preset = (ushort)value;
			return (0);
		}
		#endregion

		#region RECmdAlm
		/// <summary>
		/// RECmdAlm
		/// </summary>
		protected virtual int SetValRECmdAlmAlmModeNv3
			(int value)
		{
			// Third copy of the alarm pattern, writing the command alarm fields.
			m_bNv3RECmdAlmAlmMode = (byte)value;
			return (0);
		}
		/// <summary>
		/// RECmdAlm
		/// </summary>
		protected virtual int SetValRECmdAlmToukeiModeNv3
			(int value)
		{
			// Independent of the mode setter above; either may be set first.
			m_bNv3RECmdAlmToukeiMode = (byte)value;
			return (0);
		}
		/// <summary>
		/// RECmdAlm
		/// </summary>
		protected virtual int SetValRECmdAlmLogWriteNv3
			(int value)
		{
			// Narrowed from int; only the low byte is kept.
			m_bNv3RECmdAlmLog = (byte)value;
			return (0);
		}
		/// <summary>
		/// RECmdAlm
		/// </summary>
		protected virtual int SetValRECmdAlmAlmNoAlmOutNv3
			(int index, int value)
		{
			// Single-index write into the command group's output array.
			m_bNv3RECmdAlmAlmNoAlmOut[index] =
				(byte)value;
			return (0);
		}
		/// <summary>
		/// RECmdAlm [0]CAMno
		/// </summary>
		protected virtual int SetValRECmdAlmAlmNoAlmInNv3
			(int index, int value)
		{
			// The per-camera input array for command alarms.
			m_bNv3RECmdAlmAlmNoAlmIn[index] =
				(byte)value;
			return (0);
		}
		/// <summary>
		/// RECmdAlm [0]Cmd [1]CAMno
		/// </summary>
		protected virtual int SetValRECmdAlmAlmNoCamRecNv3
			(int index, int index2, int value)
		{
			// The first index selects the command entry and the second the camera, per the
			// summary.
			m_sNv3RECmdAlmAlmNoCam[index, index2].RecOnOff =
				(byte)value;
			return (0);
		}
		/// <summary>
		/// RECmdAlm [0]Cmd [1]CAMno
		/// </summary>
		protected virtual int SetValRECmdAlmAlmNoCamPresetNv3
			(int index, int index2, int value)
		{
			// Preset survives values above 255 because it is a ushort.
			m_sNv3RECmdAlmAlmNoCam[index, index2].Preset = (ushort)value;
			return (0);
		}
		#endregion

		#region REFaceAlm
		/// <summary>
		/// REFaceAlm
		/// </summary>
		protected virtual int SetValREFaceAlmAlmModeNv3
			(int value)
		{
			// Fourth copy of the alarm pattern, for the face alarm fields.
			m_bNv3REFaceAlmAlmMode = (byte)value;
			return (0);
		}
		/// <summary>
		/// REFaceAlm
		/// </summary>
		protected virtual int SetValREFaceAlmToukeiModeNv3
			(int value)
		{
			// Same narrowing and return as the other Toukei mode setters.
			m_bNv3REFaceAlmToukeiMode = (byte)value;
			return (0);
		}
		/// <summary>
		/// REFaceAlm
		/// </summary>
		protected virtual int SetValREFaceAlmLogWriteNv3
			(int value)
		{
			// Face alarm log flag, independent of the other groups' log flags.
			m_bNv3REFaceAlmLog = (byte)value;
			return (0);
		}
		/// <summary>
		/// REFaceAlm
		/// </summary>
		protected virtual int SetValREFaceAlmAlmNoAlmOutNv3
			(int index, int value)
		{
			// Writes one element of the face alarm output array.
			m_bNv3REFaceAlmAlmNoAlmOut[index] =
				(byte)value;
			return (0);
		}
		/// <summary>
		/// REFaceAlm [0]CAMno
		/// </summary>
		protected virtual int SetValREFaceAlmAlmNoAlmInNv3
			(int index, int value)
		{
			// Writes one element of the face alarm input array.
			m_bNv3REFaceAlmAlmNoAlmIn[index] =
				(byte)value;
			return (0);
		}
		/// <summary>
		/// REFaceAlm [0]Face [1]CAMno
		/// </summary>
		protected virtual int SetValREFaceAlmAlmNoCamRecNv3
			(int index, int index2, int value)
		{
			// The first index selects the face entry and the second the camera.
			m_sNv3REFaceAlmAlmNoCam[index, index2].RecOnOff =
				(byte)value;
			return (0);
		}
		/// <summary>
		/// REFaceAlm [0]Face [1]CAMno
		/// </summary>
		protected virtual int SetValREFaceAlmAlmNoCamPresetNv3
			(int index, int index2, int value)
		{
			// Only Preset of the selected pair changes.
			m_sNv3REFaceAlmAlmNoCam[index, index2].Preset = (ushort)value;
			return (0);
		}
		#endregion
		#endregion

		#region REEvntAlarm ALARM_AND_REST_SET

		#region REEvntComm
		/// <summary>
		/// REEvntComm
		/// </summary>
		protected virtual int SetValREEvntCommRecModeNv3
			(int value)
		{
			// Event recording mode, narrowed to a byte like the other event settings.
			m_bNv3REEvtCommRecMode = (byte)value;
			return (0);
		}
		/// <summary>
		/// REEvntComm
		/// </summary>
		protected virtual int SetValREEvntCommAlmHoldNv3
			(int value)
		{
			// Alarm hold, set apart from the recording mode.
			m_bNv3REEvtCommAlmHold = (byte)value;
			return (0);
		}
		/// <summary>
		/// REEvntComm
		/// </summary>
		protected virtual int SetValREEvntCommSiteAlmPortNv3
			(int value)
		{
			// Cast to ushort, not byte, so a port such as 8080 is kept whole; only values above
			// 65535 or below 0 wrap.
			m_bNv3REEvtCommSiteAlmPort = (ushort)value;
			return (0);
		}
		#endregion
		#endregion


		#region DISPSetup DISPLAY_SET

		#region DISPMainMoni
		/// <summary>
		/// DISPMainMoni
		/// </summary>
		protected virtual int SetValDISPMainMoniCamTimePosiNv3
			(int value)
		{
			// Time and title positions are separate bytes set by separate calls.
			m_bNv3CamTimePosi = (byte)value;
			return (0);
		}
		/// <summary>
		/// DISPMainMoni
		/// </summary>
		protected virtual int SetValDISPMainMoniCamTitlePosiNv3
			(int value)
		{
			// Same single-byte pattern as the time position.
			m_bNv3CamTitlePosi = (byte)value;
			return (0);
		}
		/// <summary>
		/// DISPMainMoni [0]CAMno
		/// </summary>
		protected virtual int SetValDISPMainMoniCamTitleCamDispTitleNv3
			(int index, string value)
		{
			// The string is stored as given, so null is kept.
			m_strNv3DispTitle[index] =
				value;
			// Returns 0 even when value is null.
			return (0);
		}
		#endregion

		#region DISPLiveMoni
		/// <summary>
		/// DISPLiveMoni
		/// </summary>
		protected virtual int SetValDISPLiveMoniModeNv3
			(int value)
		{
			// Live monitor mode, one byte for the whole recorder.
			m_bNv3DISPMode = (byte)value;
			return (0);
		}
		/// <summary>
		/// DISPLiveMoni
		/// </summary>
		protected virtual int SetValDISPLiveMoniDurationNv3
			(int value)
		{
			// A duration above 255 wraps, for example 260 becomes 4.
			m_bNv3DISPDuration = (byte)value;
			return (0);
		}
		/// <summary>
		/// DISPLiveMoni
		/// </summary>
		protected virtual int SetValDISPLiveMoniSecretViewNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// true is stored as 1 and false as 0. MarshalAs(U1) only controls how the bool is
			// marshalled when the method is called across interop; it does not change this
			// conversion.
			m_bNv3DISPSecretView = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// DISPLiveMoni [0]ScreenNo
		/// </summary>
		protected virtual int SetValDISPLiveMoniLiveSeqNv3
			(int index, int value)
		{
			// One sequence byte per screen, selected by index.
			m_bNv3DISPLiveSeq[index] = (byte)value;
			return (0);
		}
		#endregion

		#region DISPCommon
		/// <summary>
		/// DISPCommon
		/// </summary>
		protected virtual int SetValDISPCommonDispDimNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Each display flag below is a bool turned into 1 or 0 and written to its own byte
			// field.
			m_bNv3DISPDispDim = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// DISPCommon
		/// </summary>
		protected virtual int SetValDISPCommonDispOffNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Independent of the dim flag; both can be 1 at once.
			m_bNv3DISPDispOff = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// DISPCommon
		/// </summary>
		protected virtual int SetValDISPCommonEventDimClearNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Clearing dim on events and on errors are two separate flags.
			m_bNv3DISPEventDimClear = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// DISPCommon
		/// </summary>
		protected virtual int SetValDISPCommonErrorDimClearNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Stored as 1 or 0 like the other display flags.
			m_bNv3DISPErrorDimClear = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// DISPCommon
		/// </summary>
		protected virtual int SetValDISPCommonAudioHoldNv3
			(int value)
		{
			// Unlike its bool neighbours, this one takes an int and narrows it, so values other
			// than 0 and 1 can be stored.
			m_bNv3DISPAudioHold = (byte)value;
			return (0);
		}
		/// <summary>
		/// DISPCommon
		/// </summary>
		protected virtual int SetValDISPCommonAutoHiddenNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Written as 1 or 0 from the bool.
			m_bNv3DISPAutoHidden = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// DISPCommon
		/// </summary>
		protected virtual int SetValDISPCommonHighResolutionNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Same bool-to-byte conversion as the other display flags.
			m_bNv3DISPHighResolution = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// DISPCommon
		/// </summary>
		protected virtual int SetValDISPCommonFitModeMoniNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// The monitor and network fit modes are separate flags.
			m_bNv3DISPFitModeMoni = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// DISPCommon
		/// </summary>
		protected virtual int SetValDISPCommonFitModeNetNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Network fit mode, set without regard to the monitor fit mode.
			m_bNv3DISPFitModeNet = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// DISPCommon
		/// </summary>
		protected virtual int SetValDISPCommonSubDetectNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// One byte holding 1 or 0.
			m_bNv3DISPSubDetect = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// DISPCommon
		/// </summary>
		protected virtual int SetValDISPCommonLiveOffNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// One byte holding 1 or 0.
			m_bNv3DISPLiveOff = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// DISPCommon
		/// </summary>
		protected virtual int SetValDISPCommonSubTitleOffNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// The last single display flag before the per-screen array.
			m_bNv3DISPSubTitleOff = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// DISPCommon [0]ScreenNo
		/// </summary>
		protected virtual int SetValDISPCommonScreenSelNv3
			(int index, [MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Per-screen flag: only the element at index becomes 1 or 0.
			m_bNv3DISPScreenSel[index] = (byte)(value ? 1 : 0);

			return (0);
		}
		#endregion
		#endregion

		#region NWSetup NW_SET

		#region NWNwBase
		/// <summary>
		/// NWNwBase
		/// </summary>
		protected virtual int SetValNWNwBaseLineSpeedNv3
			(int value)
		{
			// Line speed is taken as an int code and narrowed to a byte.
			m_bNv3NSNBLineSpeed = (byte)value;
			return (0);
		}
		/// <summary>
		/// NWNwBase
		/// </summary>
		protected virtual int SetValNWNwBaseNetCtrlNv3
			(int value)
		{
			// Network control mode, one byte.
			m_bNv3NSNBNetCtrl = (byte)value;
			return (0);
		}
		/// <summary>
		/// NWNwBase
		/// </summary>
		protected virtual int SetValNWNwBaseFTPAlterNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// A bool stored as 1 or 0, unlike the int-based FTP alter setter in the FTP region.
			m_bNv3NSNBFTPAlter = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// NWNwBase
		/// </summary>
		protected virtual int SetValNWNwBaseFtpPortNv3
			(int value)
		{
			// FTP and HTTP ports are 16-bit, so 21 and 80 are stored as given and 65536 wraps to
			// 0.
			m_wNv3NSNBFtpPort = (ushort)value;
			return (0);
		}
		/// <summary>
		/// NWNwBase
		/// </summary>
		protected virtual int SetValNWNwBaseHttpPortNv3
			(int value)
		{
			// Same ushort narrowing as the FTP port.
			m_wNv3NSNBHttpPort = (ushort)value;
			return (0);
		}
		/// <summary>
		/// NWNwBase [0]EtherNo
		/// </summary>
		protected virtual int SetValNWNwBaseIpAdr4IpAdrNv3
			(int index, byte[] value)
		{
			// The address bytes go through ConvertIp.ToInt and the int result is stored; the index
			// picks which entry of the IPv4 table changes.
			m_sNv3NSNBIPv4Add[index].IpAddress =
				ConvertIp.ToInt(value);
			return (0);
		}
		/// <summary>
		/// NWNwBase [0]EtherNo
		/// </summary>
		protected virtual int SetValNWNwBaseIpAdr4NetMaskNv3
			(int index, byte[] value)
		{
			// The net mask is converted the same way as the address and written to the same
			// indexed entry.
			m_sNv3NSNBIPv4Add[index].NetMask =
				ConvertIp.ToInt(value);
			return (0);
		}
		/// <summary>
		/// NWNwBase [0]EtherNo
		/// </summary>
		protected virtual int SetValNWNwBaseIpAdr4GateWayNv3
			(int index, byte[] value)
		{
			// The gateway is converted the same way and written to the same indexed entry.
			m_sNv3NSNBIPv4Add[index].GateWay =
				ConvertIp.ToInt(value);
			return (0);
		}
		/// <summary>
		/// NWNwBase [0]EtherNo
		/// </summary>
		protected virtual int SetValNWNwBaseIpAdr4DhcpModeNv3
			(int index, [MarshalAs(UnmanagedType.U1)]bool value)
		{
			// DHCP is held as 1 or 0 in the same indexed entry as the address fields.
			m_sNv3NSNBIPv4Add[index].Dhcp = (byte)(value ? 1 : 0);
			return (0);
		}
		/// <summary>
		/// NWNwBase
		/// </summary>
		protected virtual int SetValNWNwBaseIpAdr6ModeNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// IPv6 has a single entry with no index, unlike the IPv4 table.
			m_sNv3NSNBIPv6Add.AutoMode = (byte)(value ? 1 : 0);
			return (0);
		}
		/// <summary>
		/// NWNwBase
		/// </summary>
		protected virtual int SetValNWNwBaseIpAdr6PrefixLenNv3
			(int value)
		{
			// Prefix length fits a byte, so 64 is stored as 64 and 128 as 128.
			m_sNv3NSNBIPv6Add.PrefixLen = (byte)value;
			return (0);
		}
		/// <summary>
		/// NWNwBase
		/// </summary>
		protected virtual int SetValNWNwBaseIpAdr6IpAdrNv3
			(byte[] value)
		{
			// Unlike the IPv4 setters, the byte array is assigned to IpAddress with no conversion
			// and no length check in this method.
			m_sNv3NSNBIPv6Add.IpAddress = value;
			return (0);
		}
		/// <summary>
		/// NWNwBase
		/// </summary>
		protected virtual int SetValNWNwBaseIpAdr6GateWayNv3
			(byte[] value)
		{
			// The gateway array is assigned the same way as the address.
			m_sNv3NSNBIPv6Add.GateWay = value;
			return (0);
		}
		#endregion

		#region NWNwDNS
		/// <summary>
		/// NWNwDNS
		/// </summary>
		protected virtual int SetValNWNwDNSModeNv3
			(int value)
		{
			// DNS mode is an int narrowed to a byte; the server addresses that follow are strings.
			m_bNv3NSNDDnsMode = (byte)value;
			return (0);
		}
		/// <summary>
		/// NWNwDNS
		/// </summary>
		protected virtual int SetValNWNwDNSPrimaryAdrNv3
			(string value)
		{
			// Strings are assigned as given, with no trimming or format check, so null and empty
			// both pass through.
			m_strNv3NSNDDnsPrimary = value;
			return (0);
		}
		/// <summary>
		/// NWNwDNS
		/// </summary>
		protected virtual int SetValNWNwDNSSecondaryAdrNv3
			(string value)
		{
			// Secondary server string, independent of the primary.
			m_strNv3NSNDDnsSecondary = value;
			return (0);
		}
		/// <summary>
		/// NWNwDNS
		/// </summary>
		protected virtual int SetValNWNwDNSDomainNameNv3
			(string value)
		{
			// Domain name stored as given.
			m_strNv3NSNDDomain = value;
			return (0);
		}
		#endregion

		#region NWNwDdns
		/// <summary>
		/// NWNwDdns
		/// </summary>
		protected virtual int SetValNWNwDdnsModeNv3
			(int value)
		{
			// DDNS mode byte, separate from the enable flags below.
			m_bNv3NSNDdMode = (byte)value;
			return (0);
		}
		/// <summary>
		/// NWNwDdns
		/// </summary>
		protected virtual int SetValNWNwDdnsTr069EnableNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Enable flags in this region are bools stored as 1 or 0.
			m_bNv3NSNDdTr069Enable = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// NWNwDdns
		/// </summary>
		protected virtual int SetValNWNwDdnsViewNetEnableNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Stored as 1 or 0 like the Tr069 enable flag.
			m_bNv3NSNDdViewNetEnable = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// NWNwDdns
		/// </summary>
		protected virtual int SetValNWNwDdnsUpdateEnableNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Stored as 1 or 0 like the other enable flags.
			m_bNv3NSNDdUpdateEnable = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// NWNwDdns
		/// </summary>
		protected virtual int SetValNWNwDdnsTr069AccessIntervalNv3
			(int value)
		{
			// Access intervals are 16-bit, so values up to 65535 are kept.
			m_wNv3NSNDdTr069AccessInterval = (ushort)value;
			return (0);
		}
		/// <summary>
		/// NWNwDdns
		/// </summary>
		protected virtual int SetValNWNwDdnsTr069RegistStatusNv3
			(int value)
		{
			// Registration status is set directly by the caller as a byte.
			m_bNv3NSNDdTr069RegistStatus = (byte)value;
			return (0);
		}
		/// <summary>
		/// NWNwDdns
		/// </summary>
		protected virtual int SetValNWNwDdnsTr069RecorderURLNv3
			(string value)
		{
			// URL strings are stored without parsing.
			m_strNv3NSNDdTr069RecorderURL = value;
			return (0);
		}
		/// <summary>
		/// NWNwDdns
		/// </summary>
		protected virtual int SetValNWNwDdnsTr069ServiceURLNv3
			(string value)
		{
			// Service URL, stored as given.
			m_strNv3NSNDdTr069ServiceURL = value;
			return (0);
		}
		/// <summary>
		/// NWNwDdns
		/// </summary>
		protected virtual int SetValNWNwDdnsViewNetAccessIntervalNv3
			(int value)
		{
			// Same ushort handling as the Tr069 interval.
			m_wNv3NSNDdViewNetAccessInterval = (ushort)value;
			return (0);
		}
		/// <summary>
		/// NWNwDdns
		/// </summary>
		protected virtual int SetValNWNwDdnsViewNetRegistStatusNv3
			(int value)
		{
			// Narrowed to a byte like the Tr069 status.
			m_bNv3NSNDdViewNetRegistStatus = (byte)value;
			return (0);
		}
		/// <summary>
		/// NWNwDdns
		/// </summary>
		protected virtual int SetValNWNwDdnsViewNetRecorderURLNv3
			(string value)
		{
			// Stored as given, with no parsing.
			m_strNv3NSNDdViewNetRecorderURL = value;
			return (0);
		}
		/// <summary>
		/// NWNwDdns
		/// </summary>
		protected virtual int SetValNWNwDdnsViewNetServiceURLNv3
			(string value)
		{
			// Stored as given, with no parsing.
			m_strNv3NSNDdViewNetServiceURL = value;
			return (0);
		}
		/// <summary>
		/// NWNwDdns
		/// </summary>
		protected virtual int SetValNWNwDdnsUpdateAccessIntervalNv3
			(int value)
		{
			// Stored in the field with Ddns in its name, though the setter's name says Update.
			m_wNv3NSNDdDdnsAccessInterval = (ushort)value;
			return (0);
		}
		/// <summary>
		/// NWNwDdns
		/// </summary>
		protected virtual int SetValNWNwDdnsUpdateRegistStatusNv3
			(int value)
		{
			// Written to the Ddns registration status field.
			m_bNv3NSNDdDdnsRegistStatus = (byte)value;
			return (0);
		}
		/// <summary>
		/// NWNwDdns
		/// </summary>
		protected virtual int SetValNWNwDdnsUpdateHostNameNv3
			(string value)
		{
			// Host name stored as given.
			m_strNv3NSNDdDdnsHostName = value;
			return (0);
		}
		#endregion

		#region NWNwMail
		/// <summary>
		/// NWNwMail
		/// </summary>
		protected virtual int SetValNWNwMailSmtpPortNv3
			(int value)
		{
			// SMTP port, 16-bit; 587 is stored as 587.
			m_wNv3NSNMSmtpPort = (ushort)value;
			return (0);
		}
		/// <summary>
		/// NWNwMail
		/// </summary>
		protected virtual int SetValNWNwMailAuthCheckNv3
			(int value)
		{
			// Authentication check is an int code, not a bool.
			m_bNv3NSNMAuthCheck = (byte)value;
			return (0);
		}
		/// <summary>
		/// NWNwMail
		/// </summary>
		protected virtual int SetValNWNwMailSslNv3
			(int value)
		{
			// The SSL setting is an int code narrowed to a byte.
			m_bNv3NSNMSsl = (byte)value;
			return (0);
		}
		/// <summary>
		/// NWNwMail
		/// </summary>
		protected virtual int SetValNWNwMailSmtpSvrAdrNv3
			(string value)
		{
			// Server addresses are plain strings, stored without resolution.
			m_strNv3NSNMSmtpSvrAdr = value;
			return (0);
		}
		/// <summary>
		/// NWNwMail
		/// </summary>
		protected virtual int SetValNWNwMailPopSvrAdrNv3
			(string value)
		{
			// Stored as given, separate from the SMTP server.
			m_strNv3NSNMPopSvrAdr = value;
			return (0);
		}
		/// <summary>
		/// NWNwMail
		/// </summary>
		protected virtual int SetValNWNwMailUserNameNv3
			(string value)
		{
			// Stored as given.
			m_strNv3NSNMUserName = value;
			return (0);
		}
		/// <summary>
		/// NWNwMail
		/// </summary>
		protected virtual int SetValNWNwMailPasswordNv3
			(string value)
		{
			// Stored as given in this field, like the other strings.
			m_strNv3NSNMPassword = value;
			return (0);
		}
		/// <summary>
		/// NWNwMail
		/// </summary>
		protected virtual int SetValNWNwMailFromMailAdrNv3
			(string value)
		{
			// Sender address, stored as given.
			m_strNv3NSNMFromMailAdr = value;
			return (0);
		}
		/// <summary>
		/// NWNwMail [0]MailNo
		/// </summary>
		protected virtual int SetValNWNwMailToMailAdrMailAdrNv3
			(int index, string value)
		{
			// The index selects the destination entry; only its MailAddress changes.
			m_sNv3NSNMDestMail[index].MailAddress =
				value;

			return (0);
		}
		/// <summary>
		/// NWNwMail [0]MailNo
		/// </summary>
		protected virtual int SetValNWNwMailToMailAdrErrorNv3
			(int index, int value)
		{
			// The error flag of the same destination entry, narrowed to a byte.
			m_sNv3NSNMDestMail[index].ErrorMail =
				(byte)value;
			return (0);
		}
		/// <summary>
		/// NWNwMail [0]MailNo
		/// </summary>
		protected virtual int SetValNWNwMailToMailAdrAlarmNv3
			(int index, int value)
		{
			// The alarm flag of the same destination entry, narrowed to a byte.
			m_sNv3NSNMDestMail[index].AlarmMail =
				(byte)value;
			return (0);
		}
		#endregion

		#region NWNwPanp
		/// <summary>
		/// NWNwPanp
		/// </summary>
		protected virtual int SetValNWNwPanpPanpProtNv3
			(int value)
		{
			// 16-bit port, stored like the other ports.
			m_wNv3NSNPANPPanpProt = (ushort)value;
			return (0);
		}
		/// <summary>
		/// NWNwPanp
		/// </summary>
		protected virtual int SetValNWNwPanpRetryCountNv3
			(int value)
		{
			// A retry count above 255 wraps, for example 256 becomes 0.
			m_bNv3NSNPANPRetryCount = (byte)value;
			return (0);
		}
		/// <summary>
		/// NWNwPanp
		/// </summary>
		protected virtual int SetValNWNwPanpToPanpAdrPanpAdrNv3
			(int index, string value)
		{
			// One address string per index.
			m_strNv3NSNPANPPanpAdr[index] = value;
			return (0);
		}
		#endregion

		#region NWNwNTP
		/// <summary>
		/// NWNwNTP
		/// </summary>
		protected virtual int SetValNWNwNtpModeNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// The NTP mode is a bool stored as 1 or 0.
			m_bNv3NSNTPMode = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// NWNwNTP
		/// </summary>
		protected virtual int SetValNWNwNtpSvrAdrNv3
			(string value)
		{
			// First server address, stored as given.
			m_strNv3NSNTPSvrAdr = value;
			return (0);
		}
		/// <summary>
		/// NWNwNTP
		/// </summary>
		protected virtual int SetValNWNwNtpSvrAdr2Nv3
			(string value)
		{
			// Second server kept in its own field.
			m_strNv3NSNTPSvrAdr2 = value;
			return (0);
		}
		#endregion

		#region NWNwSNMP
		/// <summary>
		/// NWNwSNMP
		/// </summary>
		protected virtual int SetValNWNwSnmpCommunityNv3
			(string value)
		{
			// SNMP strings are each assigned as given.
			m_strNv3NSSNMPCommunity = value;
			return (0);
		}
		/// <summary>
		/// NWNwSNMP
		/// </summary>
		protected virtual int SetValNWNwSnmpContactNv3
			(string value)
		{
			// Stored as given.
			m_strNv3NSSNMPContact = value;
			return (0);
		}
		/// <summary>
		/// NWNwSNMP
		/// </summary>
		protected virtual int SetValNWNwSnmpSystemNameNv3
			(string value)
		{
			// Stored as given.
			m_strNv3NSSNMPSystemName = value;
			return (0);
		}
		/// <summary>
		/// NWNwSNMP
		/// </summary>
		protected virtual int SetValNWNwSnmpLocationNv3
			(string value)
		{
			// Stored as given.
			m_strNv3NSSNMPLocation = value;
			return (0);
		}
		#endregion

		#region NWNwFTP
		/// <summary>
		/// NWNwFTP
		/// </summary>
		protected virtual int SetValNWNwFtpFtpSvrAdrNv3
			(string value)
		{
			// FTP server address, stored as given.
			m_strNv3NSFTPFtpSvrAdr = value;
			return (0);
		}
		/// <summary>
		/// NWNwFTP
		/// </summary>
		protected virtual int SetValNWNwFtpUserNameNv3
			(string value)
		{
			// Stored as given.
			m_strNv3NSFTPUserName = value;
			return (0);
		}
		/// <summary>
		/// NWNwFTP
		/// </summary>
		protected virtual int SetValNWNwFtpPasswordNv3
			(string value)
		{
			// Stored as given, like the mail password.
			m_strNv3NSFTPPassword = value;
			return (0);
		}
		/// <summary>
		/// NWNwFTP
		/// </summary>
		protected virtual int SetValNWNwFtpCtrlModeNv3
			(int value)
		{
			// Control mode is an int narrowed to a byte.
			m_bNv3NSFTPCtrlMode = (byte)value;
			return (0);
		}
		/// <summary>
		/// NWNwFTP
		/// </summary>
		protected virtual int SetValNWNwFtpFtpAlmSndSvrDirNameNv3
			(string value)
		{
			// Directory name stored without path checks.
			m_strNv3NSFTPSvrDirName = value;
			return (0);
		}
		/// <summary>
		/// NWNwFTP
		/// </summary>
		protected virtual int SetValNWNwFtpFtpAlmSndAlterNv3
			(int value)
		{
			// Takes an int, unlike the bool-based FTP alter setter under the network base
			// settings.
			m_bNv3NSFTPAlter = (byte)value;
			return (0);
		}
		/// <summary>
		/// NWNwFTP
		/// </summary>
		protected virtual int SetValNWNwFtpFtpAlmSndSndTimePreSendNv3
			(int value)
		{
			// Pre-send and post-send times are separate bytes, each up to 255.
			m_bNv3NSFTPPreSend = (byte)value;
			return (0);
		}
		/// <summary>
		/// NWNwFTP
		/// </summary>
		protected virtual int SetValNWNwFtpFtpAlmSndSndTimePostSendNv3
			(int value)
		{
			// Post-send time, narrowed the same way as pre-send.
			m_bNv3NSFTPPostSend = (byte)value;
			return (0);
		}

		#endregion

		#region NWNwProxy
		/// <summary>
		/// NWNwProxy
		/// </summary>
		protected virtual int SetValNWNwProxyProxyNv3
			(int value)
		{
			// Proxy mode byte, set apart from the proxy address.
			m_bNv3NSPRXYProxy = (byte)value;
			return (0);
		}
		/// <summary>
		/// NWNwProxy
		/// </summary>
		protected virtual int SetValNWNwProxyProxyPortNv3
			(int value)
		{
			// 16-bit proxy port.
			m_wNv3NSPRXYProxyPort = (ushort)value;
			return (0);
		}
		/// <summary>
		/// NWNwProxy
		/// </summary>
		protected virtual int SetValNWNwProxyProxyAdrNv3
			(string value)
		{
			// Stored as given.
			m_strNv3NSPRXYProxyAdr = value;
			return (0);
		}
		/// <summary>
		/// NWNwProxy
		/// </summary>
		protected virtual int SetValNWNwProxyProxyExceptAdrNv3
			(string value)
		{
			// The exception list is one string, stored as given.
			m_strNv3NSPRXYProxyExceptAdr = value;
			return (0);
		}
		#endregion

		#endregion

		#region USRSetup USER_SET

		#region USRUsrBase
		/// <summary>
		/// USRUsrBase
		/// </summary>
		protected virtual int SetValUSRUsrBaseAutoLoginNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Login flags are bools stored as 1 or 0.
			m_bNv3USUBAutoLogin = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// USRUsrBase
		/// </summary>
		protected virtual int SetValUSRUsrBaseEasyLoginNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Stored as 1 or 0, independent of auto login.
			m_bNv3USUBEasyLogin = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// USRUsrBase
		/// </summary>
		protected virtual int SetValUSRUsrBaseAutoLogoutNv3
			(int value)
		{
			// Auto logout takes an int and narrows it, unlike the bool login flags.
			m_bNv3USUBAutoLogout = (byte)value;
			return (0);
		}
		/// <summary>
		/// USRUsrBase
		/// </summary>
		protected virtual int SetValUSRUsrBaseNWUserNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Network user flag, stored as 1 or 0.
			m_bNv3USUBNWUser = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// USRUsrBase
		/// </summary>
		protected virtual int SetValUSRUsrBaseNWHostNv3
			([MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Network host flag, stored as 1 or 0.
			m_bNv3USUBNWHost = (byte)(value ? 1 : 0);

			return (0);
		}
		#endregion

		#region USRLevel
		/// <summary>
		/// USRLevel [0]All,1-LEVEL
		/// </summary>
		protected virtual int SetValUSRLevelLiveCtrlNv3
			(int index, [MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Per the summary, slot 0 stands for All and the rest for levels; only LiveCtrl of the
			// given slot changes.
			m_sNv3USSLLevel[index].LiveCtrl = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// USRLevel [0]All,1-LEVEL
		/// </summary>
		protected virtual int SetValUSRLevelCamCtrlNv3
			(int index, [MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Each permission is a member of the same level element, set one call at a time.
			m_sNv3USSLLevel[index].CamCtrl = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// USRLevel [0]All,1-LEVEL
		/// </summary>
		protected virtual int SetValUSRLevelPlaySrchNv3
			(int index, [MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Stored as 1 or 0 in the selected level.
			m_sNv3USSLLevel[index].PlaySrch = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// USRLevel [0]All,1-LEVEL
		/// </summary>
		protected virtual int SetValUSRLevelCopyNv3
			(int index, [MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Stored as 1 or 0 in the selected level.
			m_sNv3USSLLevel[index].Copy = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// USRLevel [0]All,1-LEVEL
		/// </summary>
		protected virtual int SetValUSRLevelAlarmResetNv3
			(int index, [MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Stored as 1 or 0 in the selected level.
			m_sNv3USSLLevel[index].AlarmReset = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// USRLevel [0]All,1-LEVEL
		/// </summary>
		protected virtual int SetValUSRLevelErrorResetNv3
			(int index, [MarshalAs(UnmanagedType.U1)]bool value)
		{
			// Stored as 1 or 0 in the selected level.
			m_sNv3USSLLevel[index].ErrorReset = (byte)(value ? 1 : 0);

			return (0);
		}
		/// <summary>
		/// USRLevel [0]All,1-LEVEL
		/// </summary>
		protected virtual int SetValUSRLevelSetupRWNv3
			(int index, [MarshalAs(UnmanagedType.U1)]bool value)
		{
			// The setter's name says SetupRW, but it writes the Setup member.
			m_sNv3USSLLevel[index].Setup = (byte)(value ? 1 : 0);

			return (0);
		}
		#endregion

		#region USRCamPratition
		/// <summary>
		/// USRCamPratition [0]CAMno,1-LEVEL
		/// </summary>
		protected virtual int SetValUSRCamPratitionCamDispNv3
			(int index, int index2, [MarshalAs(UnmanagedType.U1)]bool value)
		{
			// The first index is the camera and the second the level, per the summary; one cell
			// becomes 1 or 0.
			m_bNv3USSLCamPratitionDisp[index, index2] = (byte)(value ? 1 : 0);

			return (0);
		}
		#endregion

		#region USRAddAdmin
		/// <summary>
		/// USRAddAdmin [0]AdminNo
		/// </summary>
		protected virtual int SetValUSRAddAdminUserNameNv3
			(int index, string value)
		{
			// The index selects the extra admin entry; only its user name changes.
			m_sNv3USSLAddAdmin[index].UserName = value;
			return (0);
		}
		/// <summary>
		/// USRAddAdmin [0]AdminNo
		/// </summary>
		protected virtual int SetValUSRAddAdminPasswordNv3
			(int index, string value)
		{
			// Password for the same indexed entry, set by a separate call.
			m_sNv3USSLAddAdmin[index].Password = value;
			return (0);
		}
		#endregion

		#endregion
	}
}
