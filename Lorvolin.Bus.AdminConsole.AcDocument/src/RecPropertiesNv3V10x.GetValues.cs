/*
 * Reads single NV3 settings out of this object's fields into a caller-supplied ref int, with one
 * method per setting. Scalar settings come straight from one field each. Per-camera emergency
 * recording settings come from the m_sNv3EMGCYCam element chosen by index. Scheduled recording
 * settings come from two-dimensional tables (event pre, event post and SD), chosen by index and
 * index2. Special-day settings come from m_sNv3SCHSPDay by index. Every method is virtual and
 * returns 0 after writing value, and none of them writes to a field.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// NV3 Vr1.0x の値取得メソッド（値の設定メソッドと対になるもの）
    /// </summary>
    public partial class RecPropertiesNv3V10x
    {
        /// <summary>
        /// GetValCOMMUPsdAlmdataNv3 の値を取得する（SetValCOMMUPsdAlmdataNv3 の逆）
        /// </summary>
        protected virtual int GetValCOMMUPsdAlmdataNv3(ref int value)
        {
            // The caller's variable is overwritten unconditionally, so whatever it held on entry
            // is discarded; the value reflects the field at the moment of the call, so reading
            // before the matching setter has run returns the field's current contents.
            value = m_bNv3COMMPDAlmdata;

            // The status is a constant 0 in every getter here, so a caller checking for a non-zero
            // result will never see one from these methods; only an override could return
            // something else.
            return 0;
        }

        /// <summary>
        /// GetValCOMMUPsdBaudRateNv3 の値を取得する（SetValCOMMUPsdBaudRateNv3 の逆）
        /// </summary>
        protected virtual int GetValCOMMUPsdBaudRateNv3(ref int value)
        {
            value = m_bNv3COMMPDBaudRate;

            return 0;
        }

        /// <summary>
        /// GetValCOMMUPsdCamAssignNv3 の値を取得する（SetValCOMMUPsdCamAssignNv3 の逆）
        /// </summary>
        protected virtual int GetValCOMMUPsdCamAssignNv3(int index, ref int value)
        {
            // index goes straight into the field's indexer with no check of its own, so callers
            // must pass a position valid for m_sNv3COMMPDCamAssign.
            value = m_sNv3COMMPDCamAssign[index];

            return 0;
        }

        /// <summary>
        /// GetValCOMMUPsdCtrlUnitAdrNv3 の値を取得する（SetValCOMMUPsdCtrlUnitAdrNv3 の逆）
        /// </summary>
        protected virtual int GetValCOMMUPsdCtrlUnitAdrNv3(ref int value)
        {
            value = m_bNv3COMMPDCtrlUnitAdr;

            return 0;
        }

        /// <summary>
        /// GetValCOMMUPsdDataBitNv3 の値を取得する（SetValCOMMUPsdDataBitNv3 の逆）
        /// </summary>
        protected virtual int GetValCOMMUPsdDataBitNv3(ref int value)
        {
            value = m_bNv3COMMPDDataBit;

            return 0;
        }

        /// <summary>
        /// GetValCOMMUPsdParityNv3 の値を取得する（SetValCOMMUPsdParityNv3 の逆）
        /// </summary>
        protected virtual int GetValCOMMUPsdParityNv3(ref int value)
        {
            value = m_bNv3COMMPDParity;

            return 0;
        }

        /// <summary>
        /// GetValCOMMUPsdStopBitNv3 の値を取得する（SetValCOMMUPsdStopBitNv3 の逆）
        /// </summary>
        protected virtual int GetValCOMMUPsdStopBitNv3(ref int value)
        {
            value = m_bNv3COMMPDStopBit;

            return 0;
        }

        /// <summary>
        /// GetValCOMMUPsdSysUnitAdrNv3 の値を取得する（SetValCOMMUPsdSysUnitAdrNv3 の逆）
        /// </summary>
        protected virtual int GetValCOMMUPsdSysUnitAdrNv3(ref int value)
        {
            value = m_bNv3COMMPDSysUnitAdr;

            return 0;
        }

        /// <summary>
        /// GetValCOMMUPsdWaittimeNv3 の値を取得する（SetValCOMMUPsdWaittimeNv3 の逆）
        /// </summary>
        protected virtual int GetValCOMMUPsdWaittimeNv3(ref int value)
        {
            value = m_bNv3COMMPDWaittime;

            return 0;
        }

        /// <summary>
        /// GetValEMRRECCamAudioNv3 の値を取得する（SetValEMRRECCamAudioNv3 の逆）
        /// </summary>
        protected virtual int GetValEMRRECCamAudioNv3(int index, ref int value)
        {
            // Each emergency getter selects the camera's element by index and reads one member of
            // it; Audio, CamRate, Quality, Rate, Resolve and SDMemRate all live in the same
            // m_sNv3EMGCYCam element, so one index addresses all of that camera's settings.
            value = m_sNv3EMGCYCam[index].Audio;

            return 0;
        }

        /// <summary>
        /// GetValEMRRECCamCamRateNv3 の値を取得する（SetValEMRRECCamCamRateNv3 の逆）
        /// </summary>
        protected virtual int GetValEMRRECCamCamRateNv3(int index, ref int value)
        {
            value = m_sNv3EMGCYCam[index].CamRate;

            return 0;
        }

        /// <summary>
        /// GetValEMRRECCamQualityNv3 の値を取得する（SetValEMRRECCamQualityNv3 の逆）
        /// </summary>
        protected virtual int GetValEMRRECCamQualityNv3(int index, ref int value)
        {
            value = m_sNv3EMGCYCam[index].Quality;

            return 0;
        }

        /// <summary>
        /// GetValEMRRECCamRateNv3 の値を取得する（SetValEMRRECCamRateNv3 の逆）
        /// </summary>
        protected virtual int GetValEMRRECCamRateNv3(int index, ref int value)
        {
            value = m_sNv3EMGCYCam[index].Rate;

            return 0;
        }

        /// <summary>
        /// GetValEMRRECCamResolveNv3 の値を取得する（SetValEMRRECCamResolveNv3 の逆）
        /// </summary>
        protected virtual int GetValEMRRECCamResolveNv3(int index, ref int value)
        {
            value = m_sNv3EMGCYCam[index].Resolve;

            return 0;
        }

        /// <summary>
        /// GetValEMRRECCamSDMemRecNv3 の値を取得する（SetValEMRRECCamSDMemRecNv3 の逆）
        /// </summary>
        protected virtual int GetValEMRRECCamSDMemRecNv3(int index, ref int value)
        {
            // The value returned for the SD memory setting is the element's SDMemRate member, the
            // same element the other emergency camera getters read.
            value = m_sNv3EMGCYCam[index].SDMemRate;

            return 0;
        }

        /// <summary>
        /// GetValEMRRECTimeNv3 の値を取得する（SetValEMRRECTimeNv3 の逆）
        /// </summary>
        protected virtual int GetValEMRRECTimeNv3(ref int value)
        {
            // Unlike the per-camera emergency settings above, the emergency time is a single field
            // shared by all cameras and takes no index.
            value = m_bNv3EMGCYTime;

            return 0;
        }

        /// <summary>
        /// GetValNVCam_FaceChNv3 の値を取得する（SetValNVCam_FaceChNv3 の逆）
        /// </summary>
        protected virtual int GetValNVCam_FaceChNv3(ref int value)
        {
            // This reads m_bCamFaceMaxCh, a count held on this object rather than in any
            // per-camera table.
            value = m_bCamFaceMaxCh;

            return 0;
        }

        /// <summary>
        /// GetValNVCam_Number の値を取得する（SetValNVCam_Number の逆）
        /// </summary>
        protected virtual int GetValNVCam_Number(ref int value)
        {
            // m_bCamMaxNumber is the same field the option builders use to size camera lists, so
            // this getter and those lists always agree on the camera count.
            value = m_bCamMaxNumber;

            return 0;
        }

        /// <summary>
        /// GetValSCRCRCamEvntPostRecAudioNv3 の値を取得する（SetValSCRCRCamEvntPostRecAudioNv3 の逆）
        /// </summary>
        protected virtual int GetValSCRCRCamEvntPostRecAudioNv3(int index, int index2, ref int value)
        {
            // Scheduled recording tables take two subscripts, index first and index2 second, and
            // neither is range-checked here; swapping them reads a different cell without any
            // error if both stay in bounds.
            value = m_sNv3SCHSCHRecCamEvtPost[index, index2].Audio;

            return 0;
        }

        /// <summary>
        /// GetValSCRCRCamEvntPostRecCamRateNv3 の値を取得する（SetValSCRCRCamEvntPostRecCamRateNv3 の逆）
        /// </summary>
        protected virtual int GetValSCRCRCamEvntPostRecCamRateNv3(int index, int index2, ref int value)
        {
            value = m_sNv3SCHSCHRecCamEvtPost[index, index2].CamRate;

            return 0;
        }

        /// <summary>
        /// GetValSCRCRCamEvntPostRecQualityNv3 の値を取得する（SetValSCRCRCamEvntPostRecQualityNv3 の逆）
        /// </summary>
        protected virtual int GetValSCRCRCamEvntPostRecQualityNv3(int index, int index2, ref int value)
        {
            value = m_sNv3SCHSCHRecCamEvtPost[index, index2].Quality;

            return 0;
        }

        /// <summary>
        /// GetValSCRCRCamEvntPostRecRateNv3 の値を取得する（SetValSCRCRCamEvntPostRecRateNv3 の逆）
        /// </summary>
        protected virtual int GetValSCRCRCamEvntPostRecRateNv3(int index, int index2, ref int value)
        {
            value = m_sNv3SCHSCHRecCamEvtPost[index, index2].Rate;

            return 0;
        }

        /// <summary>
        /// GetValSCRCRCamEvntPostRecResolveNv3 の値を取得する（SetValSCRCRCamEvntPostRecResolveNv3 の逆）
        /// </summary>
        protected virtual int GetValSCRCRCamEvntPostRecResolveNv3(int index, int index2, ref int value)
        {
            value = m_sNv3SCHSCHRecCamEvtPost[index, index2].Resolve;

            return 0;
        }

        /// <summary>
        /// GetValSCRCRCamEvntPostRecTimeNv3 の値を取得する（SetValSCRCRCamEvntPostRecTimeNv3 の逆）
        /// </summary>
        protected virtual int GetValSCRCRCamEvntPostRecTimeNv3(int index, int index2, ref int value)
        {
            // The post-event time comes from the PrePostTime member of the post table; the
            // pre-event getter reads the same member name but from m_sNv3SCHSCHRecCamEvtPre.
            value = m_sNv3SCHSCHRecCamEvtPost[index, index2].PrePostTime;

            return 0;
        }

        /// <summary>
        /// GetValSCRCRCamEvntPreRecTimeNv3 の値を取得する（SetValSCRCRCamEvntPreRecTimeNv3 の逆）
        /// </summary>
        protected virtual int GetValSCRCRCamEvntPreRecTimeNv3(int index, int index2, ref int value)
        {
            // The pre-event table is read for its PrePostTime member only; no other member of it
            // is exposed by these getters.
            value = m_sNv3SCHSCHRecCamEvtPre[index, index2].PrePostTime;

            return 0;
        }

        /// <summary>
        /// GetValSCRCRCamSDRecAudioNv3 の値を取得する（SetValSCRCRCamSDRecAudioNv3 の逆）
        /// </summary>
        protected virtual int GetValSCRCRCamSDRecAudioNv3(int index, int index2, ref int value)
        {
            // The SD recording getters mirror the event-post set member for member (Audio,
            // CamRate, Quality, Rate, Resolve, PrePostTime) but read m_sNv3SCHSCHRecCamSD.
            value = m_sNv3SCHSCHRecCamSD[index, index2].Audio;

            return 0;
        }

        /// <summary>
        /// GetValSCRCRCamSDRecCamRateNv3 の値を取得する（SetValSCRCRCamSDRecCamRateNv3 の逆）
        /// </summary>
        protected virtual int GetValSCRCRCamSDRecCamRateNv3(int index, int index2, ref int value)
        {
            value = m_sNv3SCHSCHRecCamSD[index, index2].CamRate;

            return 0;
        }

        /// <summary>
        /// GetValSCRCRCamSDRecQualityNv3 の値を取得する（SetValSCRCRCamSDRecQualityNv3 の逆）
        /// </summary>
        protected virtual int GetValSCRCRCamSDRecQualityNv3(int index, int index2, ref int value)
        {
            value = m_sNv3SCHSCHRecCamSD[index, index2].Quality;

            return 0;
        }

        /// <summary>
        /// GetValSCRCRCamSDRecRateNv3 の値を取得する（SetValSCRCRCamSDRecRateNv3 の逆）
        /// </summary>
        protected virtual int GetValSCRCRCamSDRecRateNv3(int index, int index2, ref int value)
        {
            value = m_sNv3SCHSCHRecCamSD[index, index2].Rate;

            return 0;
        }

        /// <summary>
        /// GetValSCRCRCamSDRecResolveNv3 の値を取得する（SetValSCRCRCamSDRecResolveNv3 の逆）
        /// </summary>
        protected virtual int GetValSCRCRCamSDRecResolveNv3(int index, int index2, ref int value)
        {
            value = m_sNv3SCHSCHRecCamSD[index, index2].Resolve;

            return 0;
        }

        /// <summary>
        /// GetValSCRCRCamSDRecTimeNv3 の値を取得する（SetValSCRCRCamSDRecTimeNv3 の逆）
        /// </summary>
        protected virtual int GetValSCRCRCamSDRecTimeNv3(int index, int index2, ref int value)
        {
            value = m_sNv3SCHSCHRecCamSD[index, index2].PrePostTime;

            return 0;
        }

        /// <summary>
        /// GetValSCRCSSpecialDayDateNv3 の値を取得する（SetValSCRCSSpecialDayDateNv3 の逆）
        /// </summary>
        protected virtual int GetValSCRCSSpecialDayDateNv3(int index, ref int value)
        {
            // Special-day entries are one-dimensional, so a single index picks the entry whose
            // Date, Day or Month member is returned.
            value = m_sNv3SCHSPDay[index].Date;

            return 0;
        }

        /// <summary>
        /// GetValSCRCSpecialDayDayNv3 の値を取得する（SetValSCRCSpecialDayDayNv3 の逆）
        /// </summary>
        protected virtual int GetValSCRCSpecialDayDayNv3(int index, ref int value)
        {
            value = m_sNv3SCHSPDay[index].Day;

            return 0;
        }

        /// <summary>
        /// GetValSCRCSpecialDayMonthNv3 の値を取得する（SetValSCRCSpecialDayMonthNv3 の逆）
        /// </summary>
        protected virtual int GetValSCRCSpecialDayMonthNv3(int index, ref int value)
        {
            value = m_sNv3SCHSPDay[index].Month;

            // Like every getter here, the month is returned as-is, with no conversion or range
            // adjustment.
            return 0;
        }
    }
}
