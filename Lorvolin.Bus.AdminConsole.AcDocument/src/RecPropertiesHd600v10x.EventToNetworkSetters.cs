/*
 * Writes single configuration values into the in-memory recorder records held by the base class:
 * event entries for terminal alarms, sites, video loss and VMD, schedule time tables and
 * per-camera recording settings, display and live-sequence settings, network cameras, mail,
 * pseudo-serial, RS485 and DHCP. Each setter picks a record by its index arguments and narrows an
 * integer value to byte or ushort, or stores a string or Rectangle as given, then returns 0 on
 * success. A few setters keep related fields in step: a record channel with its per-channel flags,
 * pre-event and post-event rates and qualities, a VMD area count rebuilt through GetValue and
 * SetValue, and a schedule update marker set after time-table and camera edits. Where a setter
 * reads back state that its own write just changed, the write has to come first.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcCommon;
using System.Drawing;


namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecPropertiesHd600v10x : RecPropertiesHd600
    {
        /// <summary>
        /// Drives RecOnOff from a 1-based channel number, where 0 means no channel. For example,
        /// value 3 stores RecChannel 3, clears the flags and sets RecOnOff[2] to 1.
        /// SetValEveTermTrmRecCam does the reverse and derives RecChannel from the flags. The value
        /// must lie between 0 and the RecOnOff length.
        /// </summary>
        protected override int SetValEveTermTrmCh(int trmIndex, int value)
        {
            // The channel is written before the flags are touched. If marking the flag fails on a
            // bad index, RecChannel and the cleared flags have already changed. The byte cast
            // keeps only the low 8 bits, so 259 is stored as 3 while the flag index still uses
            // 258.
            m_eveAlarmTrmCmd[trmIndex].RecChannel = (byte)value;

            // The clearing loop runs a fixed 16 times rather than RecOnOff.Length times. RecOnOff
            // therefore needs at least 16 entries, and any entries past the 16th keep their old
            // values.
            int i = 0;
            do
            {
                m_eveAlarmTrmCmd[trmIndex].RecOnOff[i] = (byte)0;
                ++i;
            } while (i < 16);

            // A zero value leaves every flag cleared. A non-zero value marks the entry at
            // value - 1.
            if (0 != value)
            {
                m_eveAlarmTrmCmd[trmIndex].RecOnOff[value - 1] = (byte)1;
            }

            return 0;
        }

        /// <summary>
        /// Writes the same Preset slot as SetValEveTermTrmPresetDisp, so whichever call runs last
        /// wins. The ushort cast keeps the low 16 bits, so 65537 becomes 1.
        /// </summary>
        protected virtual int SetValEveTermTrmPreset(int trmIndex, int camIndex, int value)
        {
            m_eveAlarmTrmCmd[trmIndex].Preset[camIndex] = (ushort)value;

            return 0;
        }

        protected virtual int SetValEveTermTrmPresetDisp(int trmIndex, int camIndex, string value)
        //--------------------------------------
        // VC3.0 # event/%s/camera/%s/presetDisp
        //--------------------------------------
        {
            // A null or empty string resets the preset to 0 instead of being parsed.
            if (String.IsNullOrEmpty(value))
            {
                m_eveAlarmTrmCmd[trmIndex].Preset[camIndex] = 0;
            }
            else
            {
                // Int32.Parse uses the current culture and accepts surrounding whitespace and a
                // sign. Non-numeric text throws FormatException and leaves the slot unchanged.
                // Parsed numbers are cut to 16 bits, so "70000" stores 4464 and "-1" stores 65535.
                ushort preset = (ushort)Int32.Parse(value);
                m_eveAlarmTrmCmd[trmIndex].Preset[camIndex] = preset;
            }

            return 0;
        }

        protected override int SetValEveTermTrmOutput(int index, int value)
        {
            // The index picks the terminal record, and only its output byte changes.
            m_eveAlarmTrmCmd[index].OutTrm = (byte)value;

            return 0;
        }

        protected override int SetValEveTermTrmTerminalSetup(int index, int value)
        {
            m_eveAlarmTrmCmd[index].TerminalSetup = (byte)value;

            return 0;
        }

        protected override int SetValEveTermTrmOperationMode(int value)
        {
            // One operation mode covers all terminal alarm entries, so this setter takes no index.
            m_EveAlarmTrmCmdOperationMode = (byte)value;

            return 0;
        }

        /// <summary>
        /// camIndex selects the terminal record, and monitorNo selects a slot in its
        /// MonitorActions. Unlike the other monitor-action setters here, this one turns a too-large
        /// index into an AdminConsoleException with EC_PPKOBJ_IDX_ERROR. A negative index passes
        /// both checks and fails at the array access instead.
        /// </summary>
        protected override int SetValEveTermTrmMonitorAction(int camIndex, int monitorNo, int value)
        {
            // Arrays are reference types, so the local names the same array. The bounds checks and
            // the write act on the same records.
            AlarmSetHD600TrmCmd[] m_eveAlarmTrmCmdTmp = m_eveAlarmTrmCmd;

            //IndexOutOfBounds
            if (camIndex >= m_eveAlarmTrmCmdTmp.Length)
            {
                throw new AdminConsoleException((int)AdminConsoleErrorEnum.EC_PPKOBJ_IDX_ERROR);
            }

            if (monitorNo >= m_eveAlarmTrmCmdTmp[camIndex].MonitorActions.Length)
            {
                throw new AdminConsoleException((int)AdminConsoleErrorEnum.EC_PPKOBJ_IDX_ERROR);
            }

            m_eveAlarmTrmCmd[camIndex].MonitorActions[monitorNo] = (byte)value;

            return 0;
        }

        /// <summary>
        /// Sets one recording flag and then recomputes RecChannel from all flags, the reverse of
        /// SetValEveTermTrmCh. For example, if only RecOnOff[4] is 1 the channel becomes 5. With no
        /// flags set it becomes 0.
        /// </summary>
        protected override int SetValEveTermTrmRecCam(int trmIndex, int camIndex, int value)
        {
            //録画対象チャンネルの設定
            m_eveAlarmTrmCmd[trmIndex].RecOnOff[camIndex] = (byte)value;

            //recChannel設定
            int chNo;
            List<byte> recChannelList = new List<byte>();
            int imageSegmentMax = m_eveAlarmTrmCmd[trmIndex].RecOnOff.Length;
            for (chNo = 0; chNo < imageSegmentMax; chNo++)
            {
                // Only a flag equal to exactly 1 counts. Other non-zero values are stored in the
                // flag but ignored when the channel is rebuilt.
                if (1 == m_eveAlarmTrmCmd[trmIndex].RecOnOff[chNo])
                {
                    recChannelList.Add((byte)chNo);
                }
            }


            // When two or more flags are set, neither branch runs and RecChannel keeps its
            // previous value. For example, flags at 1 and 6 leave an earlier channel of 2
            // unchanged.
            if (0 == recChannelList.Count)
            {
                m_eveAlarmTrmCmd[trmIndex].RecChannel = (byte)0;
            }
            else if (1 == recChannelList.Count)
            {
                // Adding 1 turns the 0-based flag position into the 1-based channel number, so
                // flag 0 becomes channel 1.
                m_eveAlarmTrmCmd[trmIndex].RecChannel = (byte)(recChannelList[0] + 1);
            }

            return 0;
        }

        /// <summary>
        /// Sets the site's record channel and resets its 16 flags. A non-zero value marks the flag
        /// at value - 1.
        /// </summary>
        protected override int SetValEveSiteCamCh(int siteIndex, int value)
        {
            //recChannel設定
            m_eveAlarmSite[siteIndex].RecChannel = (byte)value;

            // Works in the same order as SetValEveTermTrmCh but on m_eveAlarmSite. RecChannel is
            // written first, so a value past the flag array still changes the channel before the
            // marking step fails.
            int i = 0;
            do
            {
                m_eveAlarmSite[siteIndex].RecOnOff[i] = (byte)0;
                ++i;
            } while (i < 16);

            if (0 != value)
            {
                m_eveAlarmSite[siteIndex].RecOnOff[value - 1] = (byte)1;
            }

            return 0;
        }

        /// <summary>
        /// Writes the same Preset slot as SetValEveSiteCamPresetDisp, so the later call wins.
        /// Values are cut to 16 bits.
        /// </summary>
        protected virtual int SetValEveSiteCamPreset(int siteIndex, int camIndex, int value)
        {
            m_eveAlarmSite[siteIndex].Preset[camIndex] = (ushort)value;
            return 0;
        }

        protected virtual int SetValEveSiteCamPresetDisp(int siteIndex, int camIndex, string value)
        //--------------------------------------
        // VC3.0 # event/%s/camera/%s/presetDisp
        //--------------------------------------
        {
            // The rules match SetValEveTermTrmPresetDisp: null or empty stores 0, and other text
            // goes through Int32.Parse and is cut to 16 bits, so "65536" stores 0.
            if (String.IsNullOrEmpty(value))
            {
                m_eveAlarmSite[siteIndex].Preset[camIndex] = 0;
            }
            else
            {
                ushort preset = (ushort)Int32.Parse(value);
                m_eveAlarmSite[siteIndex].Preset[camIndex] = preset;
            }

            return 0;
        }

        protected override int SetValEveSiteCamOutput(int index, int value)
        {
            // The index picks the site record, and only its output byte changes.
            m_eveAlarmSite[index].OutTrm = (byte)value;

            return 0;
        }

        protected override int SetValEveSiteOperationMode(int value)
        {
            // One mode covers all site entries, so this setter takes no index.
            m_EveAlarmSiteOperationMode = (byte)value;

            return 0;
        }

        protected override int SetValEveSiteMonitorAction(int siteIndex, int monitorNo, int value)
        {
            // There is no explicit bounds check here, so a bad siteIndex or monitorNo surfaces as
            // IndexOutOfRangeException from the array access.
            m_eveAlarmSite[siteIndex].MonitorActions[monitorNo] = (byte)value;
            return 0;
        }

        /// <summary>
        /// Works like SetValEveTermTrmRecCam on the site records. A single flag at camIndex 0 gives
        /// RecChannel 1, and two or more flags leave RecChannel unchanged.
        /// </summary>
        protected override int SetValEveSiteRecCam(int siteIndex, int camIndex, int value)
        {
            //録画対象チャンネルの設定
            m_eveAlarmSite[siteIndex].RecOnOff[camIndex] = (byte)value;

            //recChannel設定
            int chNo;
            List<byte> recChannelList = new List<byte>();
            int imageSegmentMax = m_eveAlarmSite[siteIndex].RecOnOff.Length;
            for (chNo = 0; chNo < imageSegmentMax; chNo++)
            {
                // Only flags equal to 1 are collected, so storing 2 through this setter sets a
                // flag that the channel rebuild ignores.
                if (1 == m_eveAlarmSite[siteIndex].RecOnOff[chNo])
                {
                    recChannelList.Add((byte)chNo);
                }
            }


            if (0 == recChannelList.Count)
            {
                m_eveAlarmSite[siteIndex].RecChannel = (byte)0;
            }
            else if (1 == recChannelList.Count)
            {
                m_eveAlarmSite[siteIndex].RecChannel = (byte)(recChannelList[0] + 1);
            }
            return 0;
        }



        /// <summary>
        /// Works like the terminal and site channel setters, but on the video-loss records. The
        /// channel is written first, then 16 flags are cleared, then the flag at value - 1 is set
        /// when value is non-zero.
        /// </summary>
        protected virtual int SetValEveVideoCamCh(int videoLossIndex, int value)
        {
            m_eveAlarmVideo[videoLossIndex].RecChannel = (byte)value;

            int i = 0;
            do
            {
                m_eveAlarmVideo[videoLossIndex].RecOnOff[i] = (byte)0;
                ++i;
            } while (i < 16);

            if (0 != value)
            {
                m_eveAlarmVideo[videoLossIndex].RecOnOff[value - 1] = (byte)1;
            }

            return 0;
        }

        /// <summary>
        /// Works like the other RecCam setters, on m_eveAlarmVideo. Call this after
        /// SetValEveVideoCamCh if both are applied, because this one derives the channel from the
        /// flags and the channel setter resets them.
        /// </summary>
        protected virtual int SetValEveVideoRecCam(int videoLossIndex, int camIndex, int value)
        {
            //録画対象チャンネルの設定
            m_eveAlarmVideo[videoLossIndex].RecOnOff[camIndex] = (byte)value;

            //recChannel設定
            int chNo;
            List<byte> recChannelList = new List<byte>();
            int imageSegmentMax = m_eveAlarmVideo[videoLossIndex].RecOnOff.Length;
            for (chNo = 0; chNo < imageSegmentMax; chNo++)
            {
                if (1 == m_eveAlarmVideo[videoLossIndex].RecOnOff[chNo])
                {
                    recChannelList.Add((byte)chNo);
                }
            }


            if (0 == recChannelList.Count)
            {
                m_eveAlarmVideo[videoLossIndex].RecChannel = (byte)0;
            }
            else if (1 == recChannelList.Count)
            {
                m_eveAlarmVideo[videoLossIndex].RecChannel = (byte)(recChannelList[0] + 1);
            }

            return 0;
        }

        protected virtual int SetValEveVideoCamPreset(int videoLossIndex, int camIndex, int value)
        //--------------------------------------
        // VC3.0 # event/videoLoss/%s/camera/%s/preset
        //--------------------------------------
        {
            // Writes the same Preset slot as the presetDisp setter that follows, so the last call
            // wins.
            m_eveAlarmVideo[videoLossIndex].Preset[camIndex] = (ushort)value;
            return 0;
        }

        protected virtual int SetValEveVideoCamPresetDisp(int videoLossIndex, int camIndex, string value)
        //--------------------------------------
        // VC3.0 # event/videoLoss/%s/camera/%s/presetDisp
        //--------------------------------------
        {
            // Null or empty stores 0. Otherwise the text is parsed as Int32 and cut to 16 bits, so
            // parse errors throw before the slot is touched.
            if (String.IsNullOrEmpty(value))
            {
                m_eveAlarmVideo[videoLossIndex].Preset[camIndex] = 0;
            }
            else
            {
                ushort preset = (ushort)Int32.Parse(value);
                m_eveAlarmVideo[videoLossIndex].Preset[camIndex] = preset;
            }

            return 0;
        }

        protected virtual int SetValEveVideoOperationMode(int value)
        //--------------------------------------
        // VC3.0 # event/videoLoss/operationMode
        //--------------------------------------
        {
            // One mode covers all video-loss entries, so this setter takes no index.
            m_EveAlarmVideoOperationMode = (byte)value;
            return 0;
        }

        protected virtual int SetValEveVideoMonitorAction(int videoLossIndex, int monitorNo, int value)
        //--------------------------------------
        // VC3.0 # event/%s/monitorXAction
        //--------------------------------------
        {
            // An out-of-range videoLossIndex or monitorNo surfaces as IndexOutOfRangeException.
            m_eveAlarmVideo[videoLossIndex].MonitorActions[monitorNo] = (byte)value;
            return 0;
        }

        /// <summary>
        /// Works like the other channel setters, on the VMD records. For example, value 1 stores
        /// RecChannel 1 and sets only RecOnOff[0].
        /// </summary>
        protected virtual int SetValEveVmdCamCh(int vmdIndex, int value)
        {
            m_eveAlarmVmd[vmdIndex].RecChannel = (byte)value;

            int i = 0;
            do
            {
                m_eveAlarmVmd[vmdIndex].RecOnOff[i] = (byte)0;
                ++i;
            } while (i < 16);

            if (0 != value)
            {
                m_eveAlarmVmd[vmdIndex].RecOnOff[value - 1] = (byte)1;
            }

            return 0;
        }

        /// <summary>
        /// Works like the other RecCam setters, on m_eveAlarmVmd. Exactly one flag equal to 1 at
        /// position n gives RecChannel n + 1, no flag gives 0, and more than one keeps the old
        /// channel.
        /// </summary>
        protected virtual int SetValEveVmdRecCam(int vmdIndex, int camIndex, int value)
        {
            //録画対象チャンネルの設定
            m_eveAlarmVmd[vmdIndex].RecOnOff[camIndex] = (byte)value;

            //recChannel設定
            int chNo;
            List<byte> recChannelList = new List<byte>();
            int imageSegmentMax = m_eveAlarmVmd[vmdIndex].RecOnOff.Length;
            for (chNo = 0; chNo < imageSegmentMax; chNo++)
            {
                if (1 == m_eveAlarmVmd[vmdIndex].RecOnOff[chNo])
                {
                    recChannelList.Add((byte)chNo);
                }
            }

            if (0 == recChannelList.Count)
            {
                m_eveAlarmVmd[vmdIndex].RecChannel = (byte)0;
            }
            else if (1 == recChannelList.Count)
            {
                m_eveAlarmVmd[vmdIndex].RecChannel = (byte)(recChannelList[0] + 1);
            }
            return 0;
        }

        protected virtual int SetValEveVmdCamPreset(int vmdIndex, int camIndex, int value)
        //--------------------------------------
        // VC3.0 # event/vmd/%s/camera/%s/preset
        //--------------------------------------
        {
            // Writes the same slot as SetValEveVmdCamPresetDisp, and the later call wins.
            m_eveAlarmVmd[vmdIndex].Preset[camIndex] = (ushort)value;
            return 0;
        }

        protected virtual int SetValEveVmdCamPresetDisp(int vmdIndex, int camIndex, string value)
        //--------------------------------------
        // VC3.0 # event/vmd/%s/camera/%s/presetDisp
        //--------------------------------------
        {
            // Null or empty stores 0. Other text is parsed with Int32.Parse and cut to 16 bits.
            if (String.IsNullOrEmpty(value))
            {
                m_eveAlarmVmd[vmdIndex].Preset[camIndex] = 0;
            }
            else
            {
                ushort preset = (ushort)Int32.Parse(value);
                m_eveAlarmVmd[vmdIndex].Preset[camIndex] = preset;
            }

            return 0;
        }

        protected virtual int SetValEveVmdOperationMode(int value)
        //--------------------------------------
        // VC3.0 # event/vmd/operationMode
        //--------------------------------------
        {
            // One mode covers all VMD entries, so this setter takes no index.
            m_EveAlarmVmdOperationMode = (byte)value;
            return 0;
        }

        protected virtual int SetValEveVmdMonitorAction(int vmdIndex, int monitorNo, int value)
        //--------------------------------------
        // VC3.0 # event/vmd/%s/monitorXAction
        //--------------------------------------
        {
            // There is no explicit bounds check, so bad indexes throw IndexOutOfRangeException.
            m_eveAlarmVmd[vmdIndex].MonitorActions[monitorNo] = (byte)value;
            return 0;
        }

        protected virtual int SetValEveVmdCamOutput(int vmdIndex, int value)
        //--------------------------------------
        // VC3.0 # event/vmd/%s/output
        //--------------------------------------
        {
            // The index picks the VMD record, and only its output byte changes.
            m_eveAlarmVmd[vmdIndex].OutTrm = (byte)value;
            return 0;
        }

        protected virtual int SetValEveVmdCamDetect(int vmdIndex, int value)
        //--------------------------------------
        // VC3.0 # event/vmd/%s/detect
        //--------------------------------------
        {
            // Stores the detect byte, with values cut to the low 8 bits.
            m_eveAlarmVmd[vmdIndex].Detect = (byte)value;
            return 0;
        }


        protected virtual int SetValEveVmdAreaAll(int vmdIndex, int value)
        {
            // Stores the whole-area setting on its own. It does not touch the per-area rectangles
            // or the area count.
            m_eveAlarmVmd[vmdIndex].VmdAreaAll = (byte)value;
            return 0;
        }

        protected virtual int SetValEveVmdAreaSensitivity(int vmdIndex, int vmdAreaIndex, int value)
        //--------------------------------------
        // VC3.0 # event/vmd/%s/area/%s/sensitivity
        //--------------------------------------
        {
            // vmdAreaIndex picks one area's sensitivity within the VMD entry.
            m_eveAlarmVmd[vmdIndex].VmdAreaSensitivity[vmdAreaIndex] = (byte)value;
            return 0;
        }


        /// <summary>
        /// Stores one area rectangle, then recounts how many areas of this VMD entry differ from
        /// the off-state rectangle and writes that count to VMD_AREACOUNT. For example, with 4
        /// areas where areas 0 and 2 differ from the off rectangle, the count written is 2.
        /// </summary>
        protected virtual int SetValEveVmdAreaRectangle(int vmdIndex, int vmdAreaIndex, Rectangle value)
        {
            // The rectangle has to be stored before the recount below, because the loop reads
            // every area back through GetValue, including this one.
            m_eveAlarmVmd[vmdIndex].VmdArea[vmdAreaIndex] = value;

            int vmdAreaCount = 0;
            int vmdAreaCountMax;//ＶＭＤエリアの最大数
            int vmdAreaIndexLocal;//索引用カウンタ
            Rectangle vmdArea;
            // Rectangle.Equals compares X, Y, Width and Height. An area counts as enabled if any
            // of the four differs from the rectangle GetOption fills in here.
            Rectangle rectangleDisabled = new Rectangle();//初期値矩形(エリアON/OFFの判断基準のため)

            //rectangleDisabled取得
            GetOption(PropIndexNW30.VMD_AREA, ref rectangleDisabled);

            //ＶＭＤエリアの最大数取得
            vmdAreaCountMax = 0;
            // vmdAreaCountMax starts at 0, so if the lookup leaves it unchanged the loop is
            // skipped and a count of 0 is written.
            GetArrayLength(PropIndexNW30.VMD_AREA, ref vmdAreaCountMax);

            //main処理
            vmdArea = new Rectangle();
            // Walk areas 0 to vmdAreaCountMax - 1 of this VMD entry and count those that differ
            // from the off-state rectangle.
            for (vmdAreaIndexLocal = 0; vmdAreaIndexLocal < vmdAreaCountMax; ++vmdAreaIndexLocal)
            {
                // The same Rectangle variable is reused for each area, and GetValue overwrites it
                // through the ref argument on each pass.
                GetValue(PropIndexNW30.VMD_AREA, vmdIndex, vmdAreaIndexLocal, ref vmdArea);//VmdArea矩形取得

                // Every area not equal to the off-state rectangle is counted as enabled.
                if (false == rectangleDisabled.Equals(vmdArea))
                {
                    ++vmdAreaCount;
                }
            }

            // The count is written once after the loop, so it always reflects the full set of
            // areas as read back.
            SetValue(PropIndexRemote.VMD_AREACOUNT, vmdIndex, vmdAreaCount);

            return 0;
        }

        // schedule
        protected override int SetValSchTimeStartHour(int index, int index2, int value)
        {
            // Each time-table and per-camera schedule setter below follows this write with the
            // same SetValue call. After any of these edits, the
            // SCH_SATELLITE_TIME_UPDATE_SUPPORTID property holds the V2 constant.
            m_schTimeTable[index, index2].StartHour = (byte)value;
            // Passes the constant SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID as the value for
            // SCH_SATELLITE_TIME_UPDATE_SUPPORTID, not a value derived from the hour.
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);

            return 0;
        }
        protected override int SetValSchTimeStartMin(int index, int index2, int value)
        {
            m_schTimeTable[index, index2].StartMin = (byte)value;
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);

            return 0;
        }
        protected override int SetValSchTimeEndHour(int index, int index2, int value)
        {
            // The end hour goes into StopHour. The setter names say End while the record fields
            // say Stop.
            m_schTimeTable[index, index2].StopHour = (byte)value;
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);

            return 0;
        }
        protected override int SetValSchTimeEndMin(int index, int index2, int value)
        {
            m_schTimeTable[index, index2].StopMin = (byte)value;
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);

            return 0;
        }

        protected override int SetValSchTimeProgram(int index, int index2, int value)
        {
            m_schTimeTable[index, index2].ScheduleMode = (byte)value;
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);

            return 0;
        }
        protected override int SetValSchTimeEvent(int index, int index2, bool value)
        {
            // Booleans are stored as 1 for true and 0 for false, a pattern repeated in the flag
            // setters that follow.
            m_schTimeTable[index, index2].EventMode = (byte)((value ? 1 : 0));
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);

            return 0;
        }
        protected override int SetValSchTimeFtpIntSend(int index, int index2, bool value)
        {
            m_schTimeTable[index, index2].FtpIntSend = (byte)((value ? 1 : 0));
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);

            return 0;
        }
        protected override int SetValSchTimeFtpAlmSend(int index, int index2, bool value)
        {
            m_schTimeTable[index, index2].FtpAlmSend = (byte)((value ? 1 : 0));
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);

            return 0;
        }
        protected override int SetValSchTimeAlmPopup(int index, int index2, bool value)
        {
            m_schTimeTable[index, index2].AlmPopup = (byte)((value ? 1 : 0));
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);

            return 0;
        }
        protected override int SetValSchTimePanpSend(int index, int index2, bool value)
        {
            m_schTimeTable[index, index2].PANPSend = (byte)((value ? 1 : 0));
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);

            return 0;
        }

        protected override int SetValSchTimeAlmMailSend(int index, int index2, bool value)
        {
            m_schTimeTable[index, index2].AlmMail = (byte)((value ? 1 : 0));
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);

            return 0;
        }

        // schedule/cam
        protected override int SetValSchCamManualRate(int index, int index2, int value)
        {
            // index picks the schedule program and index2 the camera in the two-dimensional
            // m_schRecCam table.
            m_schRecCam[index, index2].ManualRate = (byte)value;
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);

            return 0;
        }
        protected override int SetValSchCamScheduleRate(int index, int index2, int value)
        {
            m_schRecCam[index, index2].ScheduleRate = (byte)value;
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);

            return 0;
        }
        protected override int SetValSchCamEvtPreRate(int index, int index2, int value)
        {
            // Setting the pre-event rate also sets the post-event rate to the same value, so after
            // either rate setter the two are equal.
            byte rate = (byte)value;
            m_schRecCam[index, index2].EventPreRecRate = rate;
            m_schRecCam[index, index2].EventPostRecRate = rate;
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);

            return 0;
        }
        protected override int SetValSchCamEvtPreTime(int index, int index2, int value)
        {
            // Only the pre-event time is set here. The post-event time is kept separately by
            // SetValSchCamEvtPostTime.
            m_schRecCam[index, index2].EventPreRecTime = (byte)value;
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);

            // A pre-event time of 0 also resets the pre-event rate to 0. This leaves the
            // post-event rate as it was, so the two rates can differ afterwards.
            if (0 == value)
            {
                int ret;
                int isRate = 0;
                // A non-zero return from this lookup is passed back to the caller. The time and
                // the update marker have already been written at that point, but the rate has not.
                ret = GetValue(PropIndexRemote.SCH_CAM_ENABLE_RATE_ADD_RATE, ref isRate);
                if (0 != ret) { return ret; }

                // Both branches store 0, so once the lookup succeeds the flag's value does not
                // change the outcome.
                if (1 == isRate)
                {
                    m_schRecCam[index, index2].EventPreRecRate = (byte)0;
                }
                else
                {
                    m_schRecCam[index, index2].EventPreRecRate = (byte)0;
                }
            }

            return 0;
        }
        protected override int SetValSchCamEvtPostRate(int index, int index2, int value)
        {
            byte rate = (byte)value;
            // Mirrors SetValSchCamEvtPreRate: the post-event rate is copied into the pre-event
            // rate as well.
            m_schRecCam[index, index2].EventPostRecRate = rate;
            m_schRecCam[index, index2].EventPreRecRate = rate;
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);

            return 0;
        }
        protected override int SetValSchCamEvtPostTime(int index, int index2, int value)
        {
            // The post-event time is not mirrored, and a value of 0 here leaves both rates alone.
            m_schRecCam[index, index2].EventPostRecTime = (byte)value;
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);

            return 0;
        }

        // schedule/cam
        protected virtual int SetValSchCamResolution(int programIdex, int value)
        //--------------------------------------
        // VC3.0 # schedule/%s/cam/%s/resolution
        //--------------------------------------
        {
            // Resolution is kept per program only, with no camera index, so one call sets it for
            // all cameras of that program.
            m_SchCamResolution[programIdex] = (byte)value;
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);
            return 0;
        }

        protected virtual int SetValSchCamManualQuality(int programIdex, int camIndex, int value)
        //--------------------------------------
        // VC3.0 # schedule/%s/cam/%s/manualQuality
        //--------------------------------------
        {
            m_schRecCam[programIdex, camIndex].ManualQuality = (byte)value;
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);
            return 0;
        }

        protected virtual int SetValSchCamScheduleQuality(int programIdex, int camIndex, int value)
        //--------------------------------------
        // VC3.0 # schedule/%s/cam/%s/scheduleQuality
        //--------------------------------------
        {
            m_schRecCam[programIdex, camIndex].ScheduleQuality = (byte)value;
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);
            return 0;
        }

        protected virtual int SetValSchCamEvtPreQuality(int programIdex, int camIndex, int value)
        {
            byte quality = (byte)value;
            // Pre-event and post-event qualities are kept equal, just like the rates.
            m_schRecCam[programIdex, camIndex].EventPreQuality = quality;
            m_schRecCam[programIdex, camIndex].EventPostQuality = quality;
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);
            return 0;
        }

        protected virtual int SetValSchCamEvtPostQuality(int programIdex, int camIndex, int value)
        {
            byte quality = (byte)value;
            // Same mirroring in the other direction: the post-event quality is copied into the
            // pre-event quality.
            m_schRecCam[programIdex, camIndex].EventPostQuality = quality;
            m_schRecCam[programIdex, camIndex].EventPreQuality = quality;
            SetValue(PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_SUPPORTID, PropIndexRemote.SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID);
            return 0;
        }

        protected override int SetValSchSpecialMonth(int index, int value)
        {
            // The special-day setters update m_schSpDay without the schedule update marker that
            // the time-table setters write.
            m_schSpDay[index].Month = (byte)value;
            return 0;
        }
        protected override int SetValSchSpecialDay(int index, int value)
        {
            m_schSpDay[index].Day = (byte)value;
            return 0;
        }
        protected override int SetValSchSpecialDate(int index, int value)
        {
            m_schSpDay[index].Date = (byte)value;
            return 0;
        }

        // display
        protected virtual int SetValDispCamTimePosition(int value)
        {
            // The display setters from here on store a byte each and do not write the schedule
            // update marker.
            m_CamTimePosition = (byte)value;
            return 0;
        }

        protected virtual int SetValDispCamTitlePosition(int value)
        {
            m_CamTitlePosition = (byte)value;
            return 0;
        }

        protected virtual int SetValDispBoarderMode(int value)
        {
            m_BoarderMode = (byte)value;
            return 0;
        }

        protected virtual int SetValDispBlackBelt(int value)
        {
            m_BlackBelt = (byte)value;
            return 0;
        }

        protected virtual int SetValDispSetScreenEnable(int dispIndex, int value)
        //--------------------------------------
        // VC3.0 # display/%s/setScreen/enable
        //--------------------------------------
        {
            // dispIndex picks the set-screen entry, and only its on/off byte changes.
            m_DispSetScreen[dispIndex].OnOFF = (byte)value;
            return 0;
        }

        protected virtual int SetValDispSetScreenCamDisp(int dispIndex, int camIndex, int value)
        //--------------------------------------
        // VC3.0 # display/%s/setScreen/camDisp/%s
        //--------------------------------------
        {
            // camIndex picks a position in the DisplayCamera array of that set-screen entry.
            m_DispSetScreen[dispIndex].DisplayCamera[camIndex] = (byte)value;
            return 0;
        }

        //--monitor1

        protected virtual int SetValDispMon1TimeDateDisplay(int value)
        {
            m_DispMon1TimeDateDisplay = (byte)value;
            return 0;
        }

        //Display-Monitor1-Camera Title Display
        protected virtual int SetValDispMon1CameraTitleDisplay(int value)
        {
            m_DispMon1CameraTitleDisplay = (byte)value;
            return 0;
        }

        //Display-Monitor1-Alarm List
        protected virtual int SetValDispMon1AlarmDisplay(int value)
        {
            m_DispMon1AlarmDisplay = (byte)value;
            return 0;
        }

        //Display-Monitor1-Login Screen
        protected virtual int SetValDispMon1LoginScreen(int value)
        //--------------------------------------
        // VC3.0 # display/monitor_1/loginScreen
        //--------------------------------------
        {
            m_DispMon1LoginScreen = (byte)value;
            return 0;
        }

        //Display-Monitor1-Secret View
        protected virtual int SetValDispMon1SecretView(int value)
        {
            m_DispMon1SecretView = (byte)value;
            return 0;
        }

        //Display-Monitor1-Live Sequence	Live Sequence Screen
        protected virtual int SetValDispMon1LiveSeqScreen(int stepNo, int value)
        //--------------------------------------
        // VC3.0 # display/monitor_1/seq/%s/screen
        //--------------------------------------
        {
            // stepNo picks one step of the monitor 1 live sequence.
            m_DispMon1LiveSequence[stepNo].Screen = (byte)value;
            return 0;
        }

        //Display-Monitor1-Live Sequence	Preset No.
        protected virtual int SetValDispMon1LiveSeqPreset(int stepNo, int value)
        //--------------------------------------
        // VC3.0 # display/monitor_1/seq/%s/preset
        //--------------------------------------
        {
            // Shares the Preset field with SetValDispMon1LiveSeqPresetDisp, and the later call
            // wins. Values are cut to 16 bits.
            m_DispMon1LiveSequence[stepNo].Preset = (ushort)value;
            return 0;
        }

        protected virtual int SetValDispMon1LiveSeqPresetDisp(int stepNo, string value)
        //--------------------------------------
        // VC3.0 # display/monitor_1/seq/%s/presetDisp
        //--------------------------------------
        {
            // Null or empty stores 0. Other text is parsed as Int32, so "abc" throws
            // FormatException with the step unchanged, and "70000" is stored as 4464.
            if (String.IsNullOrEmpty(value))
            {
                m_DispMon1LiveSequence[stepNo].Preset = 0;
            }
            else
            {
                ushort preset = (ushort)Int32.Parse(value);
                m_DispMon1LiveSequence[stepNo].Preset = preset;
            }

            return 0;
        }

        //Display-Monitor1-Live Sequence	Dwell Time
        protected virtual int SetValDispMon1LiveSeqDwellTime(int stepNo, int value)
        //--------------------------------------
        // VC3.0 # display/monitor_1/seq/%s/dwellTime
        //--------------------------------------
        {
            // The dwell time is cut to 8 bits, so 256 stores 0.
            m_DispMon1LiveSequence[stepNo].DwellTime = (byte)value;
            return 0;
        }

        //Display-Monitor1-Live Sequence-Sequence Timing
        protected virtual int SetValDispMon1SequenceTiming(int value)
        //--------------------------------------
        // VC3.0 # display/monitor_1/seqTiming
        //--------------------------------------
        {
            m_DispMon1SequenceTiming = (byte)value;
            return 0;
        }

        // monitor2
        //Display-Monitor2-Status Display
        protected virtual int SetValDispMon2StatusDisplay(int value)
        //--------------------------------------
        // VC3.0 # display/monitor_2/statusDisplay
        //--------------------------------------
        {
            m_DispMon2StatusDisplay = (byte)value;
            return 0;
        }

        //Display-Monitor2-Camera Title Display
        protected virtual int SetValDispMon2CameraTitleDisplay(int value)
        //--------------------------------------
        // VC3.0 # display/monitor_2/camTitleDisplay
        //--------------------------------------
        {
            m_DispMon2CameraTitleDisplay = (byte)value;
            return 0;
        }

        //Display-Monitor2-Login Screen	Login Screen 
        protected virtual int SetValDispMon2LoginScreen(int value)
        //--------------------------------------
        // VC3.0 # display/monitor_2/loginScreen
        //--------------------------------------
        {
            m_DispMon2LoginScreen = (byte)value;
            return 0;
        }

        //Display-Monitor2-Live Sequence	Live Sequence Screen 
        protected virtual int SetValDispMon2LiveSeqScreen(int stepNo, int value)
        //--------------------------------------
        // VC3.0 # display/monitor_2/seq/%s/screen
        //--------------------------------------
        {
            // Monitor 2 keeps its own sequence array, so these steps are independent of monitor 1.
            m_DispMon2LiveSequence[stepNo].Screen = (byte)value;
            return 0;
        }

        //Display-Monitor2-Live Sequence	Preset No.
        protected virtual int SetValDispMon2LiveSeqPreset(int stepNo, int value)
        //--------------------------------------
        // VC3.0 # display/monitor_2/seq/%s/preset
        //--------------------------------------
        {
            m_DispMon2LiveSequence[stepNo].Preset = (ushort)value;
            return 0;
        }

        protected virtual int SetValDispMon2LiveSeqPresetDisp(int stepNo, string value)
        //--------------------------------------
        // VC3.0 # display/monitor_2/seq/%s/presetDisp
        //--------------------------------------
        {
            // Same rules as the monitor 1 presetDisp setter, applied to m_DispMon2LiveSequence.
            if (String.IsNullOrEmpty(value))
            {
                m_DispMon2LiveSequence[stepNo].Preset = 0;
            }
            else
            {
                ushort preset = (ushort)Int32.Parse(value);
                m_DispMon2LiveSequence[stepNo].Preset = preset;
            }

            return 0;
        }

        //Display-Monitor2-Live Sequence	Dwell Time
        protected virtual int SetValDispMon2LiveSeqDwellTime(int stepNo, int value)
        //--------------------------------------
        // VC3.0 # display/monitor_2/seq/%s/dwellTime
        //--------------------------------------
        {
            m_DispMon2LiveSequence[stepNo].DwellTime = (byte)value;
            return 0;
        }

        //Display-Monitor2-Live Sequence-Sequence Timing
        protected virtual int SetValDispMon2SequenceTiming(int value)
        //--------------------------------------
        // VC3.0 # display/monitor_2/seqTiming
        //--------------------------------------
        {
            m_DispMon2SequenceTiming = (byte)value;
            return 0;
        }

        protected virtual int SetValDispCamtitleDisplay(int chNo, string value)
        //--------------------------------------
        // VC3.0 # display/camtitle/%s/display
        //--------------------------------------
        {
            // The string is stored as given, with no length or null check, and a null stays null.
            m_DispCamtitleDisplay[chNo] = value;
            return 0;
        }

        protected virtual int SetValDispCamtitleEmbeddedRec(int chNo, string value)
        //--------------------------------------
        // VC3.0 # display/camtitle/%s/embeddedRec
        //--------------------------------------
        {
            m_DispCamtitleEmbeddedRec[chNo] = value;
            return 0;
        }

        //Display-Network-Method
        protected virtual int SetValDispNetMethodSequence(int value)
        //--------------------------------------
        // VC3.0 # display/network/methodSequence
        //--------------------------------------
        {
            m_DispNetMethodSequence = (byte)value;
            return 0;
        }

        protected virtual int SetValDispNetLiveSeq1Screen(int stepNo, int value)
        //--------------------------------------
        // VC3.0 # display/network/seq/1/%s/screen
        //--------------------------------------
        {
            // The network display keeps separate step arrays for the 1-screen and 4-screen
            // sequences.
            m_DispNetLiveSeqScrn1[stepNo].Screen = (byte)value;
            return 0;
        }

        protected virtual int SetValDispNetLiveSeq1Preset(int stepNo, int value)
        //--------------------------------------
        // VC3.0 # display/network/seq/1/%s/preset
        //--------------------------------------
        {
            m_DispNetLiveSeqScrn1[stepNo].Preset = (ushort)value;
            return 0;
        }

        protected virtual int SetValDispNetLiveSeq1PresetDisp(int stepNo, string value)
        //--------------------------------------
        // VC3.0 # display/network/seq/1/%s/presetDisp
        //--------------------------------------
        {
            // Null or empty stores 0. Otherwise the text is parsed as Int32 and cut to 16 bits.
            if (String.IsNullOrEmpty(value))
            {
                m_DispNetLiveSeqScrn1[stepNo].Preset = 0;
            }
            else
            {
                ushort preset = (ushort)Int32.Parse(value);
                m_DispNetLiveSeqScrn1[stepNo].Preset = preset;
            }
            return 0;
        }

        protected virtual int SetValDispNetLiveSeq1DwellTime(int stepNo, int value)
        //--------------------------------------
        // VC3.0 # display/network/seq/1/%s/dwellTime
        //--------------------------------------
        {
            m_DispNetLiveSeqScrn1[stepNo].DwellTime = (byte)value;
            return 0;
        }

        protected virtual int SetValDispNetLiveSeq4Screen(int stepNo, int value)
        //--------------------------------------
        // VC3.0 # display/network/seq/4/%s/screen
        //--------------------------------------
        {
            // The 4-screen sequence steps hold a screen and a dwell time, set through the two
            // setters here.
            m_DispNetLiveSeqScrn4[stepNo].Screen = (byte)value;
            return 0;
        }

        protected virtual int SetValDispNetLiveSeq4DwellTime(int stepNo, int value)
        //--------------------------------------
        // VC3.0 # display/network/seq/4/%s/dwellTime
        //--------------------------------------
        {
            m_DispNetLiveSeqScrn4[stepNo].DwellTime = (byte)value;
            return 0;
        }

        protected virtual int SetValDispCascade(int value)
        {
            m_DispCascade = (byte)value;
            return 0;
        }

        protected virtual int SetValDispCascadeSequence(int value)
        {
            m_DispCascadeSequence = (byte)value;
            return 0;
        }

        protected override int SetValCamIfNo(int index, int value)
        {
            // index picks the network camera. Each setter that follows changes one field of that
            // entry.
            NetworkCameras[index].CamIFNo = (byte)value;
            return 0;
        }
        protected override int SetValCamNetModelCompress(int index, int value)
        {
            NetworkCameras[index].CamModel = (byte)value;
            return 0;
        }
        protected override int SetValCamNetAddress(int index, string value)
        {
            NetworkCameras[index].Address = value;
            return 0;
        }
        protected override int SetValCamNetPort(int index, int value)
        {
            // The port is cut to 16 bits, so 65536 stores 0 and 65535 is the largest value kept as
            // given.
            NetworkCameras[index].HttpPort = (ushort)value;
            return 0;
        }
        protected override int SetValCamNetGroup(int index, int value)
        {
            NetworkCameras[index].GroupNo = (byte)value;
            return 0;
        }
        protected override int SetValCamNetTitle(int index, string value)
        {
            NetworkCameras[index].Title = value;
            return 0;
        }
        protected override int SetValCamNetUser(int index, string value)
        {
            NetworkCameras[index].UserName = value;
            return 0;
        }
        protected override int SetValCamNetPassword(int index, string value)
        {
            // The string is stored as given in the camera entry.
            NetworkCameras[index].Password = value;
            return 0;
        }
        protected override int SetValCamNetTimeZome(int index, int value)
        {
            // The time zone is cut to 8 bits like the other byte fields.
            NetworkCameras[index].TimeZone = (byte)value;
            return 0;
        }
        protected override int SetValCamGroupTitle(int index, string value)
        {
            m_camGroupTitle[index] = value;
            return 0;
        }
        protected override int SetValCamStepScreen1seq(int index, int value)
        {
            // The step's screen choice is kept in CamChannel.
            m_cam1Sequence[index].CamChannel = (byte)value;
            return 0;
        }
        protected override int SetValCamStepPreset1seq(int index, int value)
        {
            // The preset number for a 1-screen step is kept in the Address field.
            m_cam1Sequence[index].Address = (ushort)value;
            return 0;
        }
        protected override int SetValCamStepPresetDis1seq(int index, string value)
        {
            // Null or empty stores 0. Other text is parsed as Int32 and cut to 16 bits before it
            // goes into Address.
            if (String.IsNullOrEmpty(value))
            {
                m_cam1Sequence[index].Address = 0;
            }
            else
            {
                m_cam1Sequence[index].Address = (ushort)Int32.Parse(value);
            }
            return 0;
        }
        protected override int SetValCamStepInterval1seq(int index, int value)
        {
            // The step interval goes into Duration, cut to 8 bits.
            m_cam1Sequence[index].Duration = (byte)value;
            return 0;
        }
        protected override int SetValCamStepScreen4seq(int index, int value)
        {
            m_cam4Sequence[index].CamChannel = (byte)value;
            return 0;
        }
        protected override int SetValCamStepInterval4seq(int index, int value)
        {
            m_cam4Sequence[index].Duration = (byte)value;
            return 0;
        }
        protected override int SetValSrvFtpIntCamCh(int index, bool value)
        {
            // Stores 1 or 0 per camera index.
            m_srvFtpIntCam[index] = (byte)((value ? 1 : 0));
            return 0;
        }
        protected override int SetValSrvMailSmtpPortNum(int value)
        {
            m_srvMailSmtpPort = (ushort)value;
            return 0;
        }
        protected override int SetValSrvMailSmtpSrvAdr(string value)
        {
            m_srvMailSmtpAddress = value;
            return 0;
        }
        protected override int SetValSrvMailPopSrvAdr(string value)
        {
            m_srvMailPopAddress = value;
            return 0;
        }
        protected override int SetValSrvMailAuthMethod(int value)
        {
            // The authentication method value is kept in m_srvMailBeforeChk.
            m_srvMailBeforeChk = (byte)value;
            return 0;
        }
        protected override int SetValSrvMailToAddress(int index, string value)
        {
            // index picks the recipient entry. Its error and alarm flags are set by the two
            // setters after this one.
            m_srvMailToAddress[index].MailAddress = value;
            return 0;
        }
        protected override int SetValSrvMailErrMail(int index, bool value)
        {
            m_srvMailToAddress[index].ErrorMail = (byte)((value ? 1 : 0));
            return 0;
        }
        protected override int SetValSrvMailAlmMail(int index, bool value)
        {
            m_srvMailToAddress[index].AlarmMail = (byte)((value ? 1 : 0));

            return 0;
        }
        protected virtual int SetValNetCamCtrlComp(int index, int value)
        {
            // The value is stored per index, cut to 8 bits.
            m_NetCamCtrlComp[index] = (byte)value;
            return 0;
        }
        protected virtual int SetValNetCamCtrlType(int index, int value)
        {
            m_NetCamCtrlType[index] = (byte)value;
            return 0;
        }

        // network/pseudoserial
        protected virtual int SetValNetPSDataUnitAddressSystem(int value)
        {
            // The pseudo-serial setters each store one byte in their own field, with no
            // cross-field checks.
            m_NetPSDataUnitAddressSystem = (byte)value;
            return 0;
        }
        protected virtual int SetValNetPSDataUnitAddressController(int value)
        {
            m_NetPSDataUnitAddressController = (byte)value;
            return 0;
        }
        protected virtual int SetValNetPSDataBaudRate(int value)
        {
            m_NetPSDataBaudRate = (byte)value;
            return 0;
        }
        protected virtual int SetValNetPSDataDataBit(int value)
        {
            m_NetPSDataDataBit = (byte)value;
            return 0;
        }
        protected virtual int SetValNetPSDataParity(int value)
        {
            m_NetPSDataParity = (byte)value;
            return 0;
        }
        protected virtual int SetValNetPSDataStopBit(int value)
        {
            m_NetPSDataStopBit = (byte)value;
            return 0;
        }
        protected virtual int SetValNetPSDataRetryTiming(int value)
        {
            m_NetPSDataRetryTiming = (byte)value;
            return 0;
        }
        protected virtual int SetValNetPSDataAlarmData(int value)
        {
            m_NetPSDataAlarmData = (byte)value;
            return 0;
        }

        protected virtual int SetValNetPSDataCameraNumberSetup(int chNo, int value)
        {
            // Camera numbers are stored per channel as ushort, so 65536 becomes 0.
            m_NetPSDataCameraNumberSetup[chNo] = (ushort)value;
            return 0;
        }

        // network/rs485
        protected virtual int SetValNetRS485Protocol(int value)
        {
            // The RS485 settings are stored independently of the pseudo-serial ones above.
            m_NetRS485Protocol = (byte)value;
            return 0;
        }

        protected virtual int SetValNetRS485BaudRate(int value)
        {
            m_NetRS485BaudRate = (byte)value;
            return 0;
        }

        protected virtual int SetValNetRS485DataBit(int value)
        {
            m_NetRS485DataBit = (byte)value;
            return 0;
        }
        protected virtual int SetValNetRS485Parity(int value)
        {
            m_NetRS485Parity = (byte)value;
            return 0;
        }

        protected virtual int SetValNetRS485StopBit(int value)
        {
            m_NetRS485StopBit = (byte)value;
            return 0;
        }

        protected virtual int SetValNetRS485ControlCameraCh(int chNo, int value)
        {
            // on which camera is to be controlled
            m_NetRS485ControlCameraCh[chNo] = (byte)value;
            return 0;
        }


        // network
        protected override int SetValNetIpv4CamDhcp(bool value)
        {
            // Only the first IPv4 entry is written, as 1 for true and 0 for false.
            m_netV4Ip[0].Dhcp = (byte)((value ? 1 : 0));
            return 0;
        }
    }
}
