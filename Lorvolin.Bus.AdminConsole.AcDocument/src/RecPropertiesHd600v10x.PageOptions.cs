using System;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// HD600 Vr1.0x: values its setters keep and choices the setting file's schedule part (004
    /// LoadSchedule) and PropEditor's HD600 pages check and list, which RecProperties answers with
    /// "not held" (49) for this model. The choices are HD600's own value tables (the enums of
    /// RecPropertiesHd600v10x).
    /// </summary>
    public partial class RecPropertiesHd600v10x
    {
        /// <summary>the distinct values of one of HD600's value tables, in order</summary>
        private static int[] TableValues(Type table)
        {
            return Enum.GetValues(table).Cast<object>().Select(v => Convert.ToInt32(v)).Distinct().OrderBy(v => v).ToArray();
        }

        /// <summary>VMD area count per VMD entry, schedule update marker, rate-add flag (PropIndexRemote)</summary>
        protected int[] m_remoteVmdAreaCount = new int[N_ALARM_COUNT_VMD_HD600V];
        protected int m_remoteSchTimeUpdateSupport;
        protected int m_remoteSchCamEnableRateAddRate;

        /// <summary>
        /// The setters write PropIndexRemote's values (VMD area count, schedule update marker) and
        /// the pre-time setter reads the rate-add flag through GetValue/SetValue; no table held them.
        /// </summary>
        private void RegisterRemoteValues(bool get)
        {
            if (get)
            {
                m_fGetValue.Add(PropIndexRemote.VMD_AREACOUNT, new GetValInt_Idx((int i, ref int v) => { v = m_remoteVmdAreaCount[i]; return 0; }));
                m_fGetValue.Add(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, new GetValInt((ref int v) => { v = m_remoteSchTimeUpdateSupport; return 0; }));
                m_fGetValue.Add(PropIndexRemote.SCH_CAM_ENABLE_RATE_ADD_RATE, new GetValInt((ref int v) => { v = m_remoteSchCamEnableRateAddRate; return 0; }));
            }
            else
            {
                m_fSetValue.Add(PropIndexRemote.VMD_AREACOUNT, new SetValInt_Idx((i, v) => { m_remoteVmdAreaCount[i] = v; return 0; }));
                m_fSetValue.Add(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, new SetValInt(v => { m_remoteSchTimeUpdateSupport = v; return 0; }));
                m_fSetValue.Add(PropIndexRemote.SCH_CAM_ENABLE_RATE_ADD_RATE, new SetValInt(v => { m_remoteSchCamEnableRateAddRate = v; return 0; }));
            }
        }

        /// <summary>schedule: event pre-recording time (RecRecTime)</summary>
        protected override int GetOptSchCamEvtPreTime(ref int[] propOptions)
        {
            propOptions = TableValues(typeof(RecRecTime));
            return (int)RecPropResult.OK;
        }

        /// <summary>schedule: event post-recording time (RecRecTime)</summary>
        protected override int GetOptSchCamEvtPostTime(ref int[] propOptions)
        {
            propOptions = TableValues(typeof(RecRecTime));
            return (int)RecPropResult.OK;
        }

        /// <summary>
        /// recording rates for a resolution (HD600's RecRateNTSC / RecRatePAL by the video system,
        /// property 1): the full rate (14) only at resolution 2 (Field), as HD700's rate lists do
        /// </summary>
        private int GetOptRecRate(int resolution, ref int[] propOptions)
        {
            int system = 0;
            int ret = GetValue((int)PropRecKind.CmnTelevisionEncodingType, ref system);
            if (0 != ret)
            {
                return ret;
            }
            int[] rates = TableValues(1 == system ? typeof(RecRateNTSC) : typeof(RecRatePAL));
            propOptions = ((int)RecResolution.Field == resolution) ? rates : rates.Where(r => r != rates.Max()).ToArray();
            return (int)RecPropResult.OK;
        }

        protected override int GetOptEmeCamRecRate(int condition, ref int[] propOptions)
        {
            return GetOptRecRate(condition, ref propOptions);
        }

        protected override int GetOptSchCamManualRate(int condition, ref int[] propOptions)
        {
            return GetOptRecRate(condition, ref propOptions);
        }

        protected override int GetOptSchCamScheduleRate(int condition, ref int[] propOptions)
        {
            return GetOptRecRate(condition, ref propOptions);
        }

        protected override int GetOptSchCamEvtPreRate(int condition, ref int[] propOptions)
        {
            return GetOptRecRate(condition, ref propOptions);
        }

        protected override int GetOptSchCamEvtPostRate(int condition, ref int[] propOptions)
        {
            return GetOptRecRate(condition, ref propOptions);
        }

        // The basic, time and event common pages' lists: the same settings as ND400's (seconds,
        // 0 off; summer time 0 off, 2 automatic), the values ND400's property classes offer.
        private static readonly int[] s_optSeconds = { 0, 2, 5, 10, 20, 30, 33, 38 };
        private static readonly int[] s_optAlarmSeconds = { 0, 2, 5, 10, 20, 30, 33, 38, 39 };

        protected override int GetOptSysBasErrorBuzzer(ref int[] propOptions)
        {
            propOptions = (int[])s_optSeconds.Clone();
            return (int)RecPropResult.OK;
        }

        protected override int GetOptSysBasErrorTime(ref int[] propOptions)
        {
            propOptions = (int[])s_optSeconds.Clone();
            return (int)RecPropResult.OK;
        }

        protected override int GetOptSysDateSummerTimeSw(ref int[] propOptions)
        {
            propOptions = new int[] { 0, 2 };
            return (int)RecPropResult.OK;
        }

        protected override int GetOptEveAlmOutTime(ref int[] propOptions)
        {
            propOptions = (int[])s_optAlarmSeconds.Clone();
            return (int)RecPropResult.OK;
        }

        protected override int GetOptEveAlmBuzzer(ref int[] propOptions)
        {
            propOptions = (int[])s_optAlarmSeconds.Clone();
            return (int)RecPropResult.OK;
        }

        // The recording and audio pages (the first menu): the recording operation and the embedded
        // title/time are off/on; each audio input names the camera it goes with (0 none, cameras
        // 1-16, unique as ChkValAudioAudio1-4 check); no table holds the PC receiving interval's
        // values, so it is off/on as well.
        protected override int GetOptRecBasRecType(ref int[] propOptions)
        {
            propOptions = (int[])m_optOnOff.Clone();
            return (int)RecPropResult.OK;
        }

        protected override int GetOptRecBasEmbeddedTitle(ref int[] propOptions)
        {
            propOptions = (int[])m_optOnOff.Clone();
            return (int)RecPropResult.OK;
        }

        protected override int GetOptRecBasEmbeddedTimeDate(ref int[] propOptions)
        {
            propOptions = (int[])m_optOnOff.Clone();
            return (int)RecPropResult.OK;
        }

        protected override int GetOptAudioAudio1(ref int[] propOptions)
        {
            propOptions = Range(0, N_CAM_COUNT_HD600);
            return (int)RecPropResult.OK;
        }

        protected override int GetOptAudioAudio2(ref int[] propOptions)
        {
            return GetOptAudioAudio1(ref propOptions);
        }

        protected override int GetOptAudioAudio3(ref int[] propOptions)
        {
            return GetOptAudioAudio1(ref propOptions);
        }

        protected override int GetOptAudioAudio4(ref int[] propOptions)
        {
            return GetOptAudioAudio1(ref propOptions);
        }

        protected override int GetOptAudioRcvIntForPC(ref int[] propOptions)
        {
            propOptions = (int[])m_optOnOff.Clone();
            return (int)RecPropResult.OK;
        }

        /// <summary>schedule page: the programs (m_optProgram); a program copies from every other one</summary>
        protected override int GetOptSchTimeProgram(ref int[] propOptions)
        {
            propOptions = (int[])m_optProgram.Clone();
            return (int)RecPropResult.OK;
        }

        protected override int GetOptSchCamCopyPg(int condition, ref int[] propOptions)
        {
            propOptions = m_optProgram.Where(p => p != condition).ToArray();
            return (int)RecPropResult.OK;
        }

        /// <summary>emergency recording time (RecRecTime, as the schedule's pre/post times)</summary>
        protected override int GetOptEmeRecTime(ref int[] propOptions)
        {
            propOptions = TableValues(typeof(RecRecTime));
            return (int)RecPropResult.OK;
        }

        /// <summary>emergency recording resolution: the recording resolutions (as the schedule's)</summary>
        protected override int GetOptEmeEmeRecResolution(ref int[] propOptions)
        {
            return GetOptSchCamResolution(ref propOptions);
        }
    }
}
