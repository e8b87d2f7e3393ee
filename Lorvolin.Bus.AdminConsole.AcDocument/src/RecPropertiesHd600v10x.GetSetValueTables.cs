/*
 * Fills two keyed tables, m_fGetValue and m_fSetValue, that map each RecPropertyKey, cast to int,
 * to a delegate bound to one GetVal or SetVal method. Both builders let the base class fill its
 * table first and then add this class's entries, so these entries extend or replace what the base
 * registered. Most keys go in with a plain Add. The preset and preset-display keys of the terminal
 * and site triggers are checked with ContainsKey, so they replace a base entry when one exists.
 * Each builder ends with RegisterRemoteValues: true after the get table, false after the set
 * table.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	public partial class RecPropertiesHd600v10x : RecPropertiesHd600
	{
		/// <summary>
		/// Must run after the base builder has created and filled m_fGetValue, which the base call
		/// below does first. Every key added here with a plain Add relies on the base not having
		/// registered it. Only the four keys guarded by ContainsKey may already be present.
		/// </summary>
		protected override void CreateGetValueTable()
		{
            // b_v is compared with the result of ContainsKey rather than used on its own. While it
            // is true, a key that is present takes the indexer branch and a missing key takes the
            // Add branch. Setting it false swaps which branch each case takes.
            System.Boolean	b_v = true;	// true - Overwrite,false - Addition(both are Add method)

            // Base entries must exist before this line's successors run. The ContainsKey guards
            // below can only see keys the base has already added, and the indexer assignments
            // replace base delegates only because they come after them.
            base.CreateGetValueTable();

			// Each delegate kind must match the signature of the method it wraps, or the
			// construction fails to compile. Changing a GetVal method's parameters therefore means
			// changing the kind on its line here, and the mirrored kind in CreateSetValueTable.
			m_fGetValue.Add((int)RecPropertyKey.SimpleSetupInfo_ChangeFlagStatus                          , new RecProperties.GetValInt(GetValSimpleSetupChangeFlag));
			m_fGetValue.Add((int)RecPropertyKey.SimpleSetupInfo_Resolution                                , new RecProperties.GetValInt(GetValSimpleSetupResolution));
			// The time-table date start and end entries are the only DateTime-valued kind in this
			// method, using GetValDateTime_Idx. CreateSetValueTable registers SetValDateTime_Idx
			// under the same two keys.
			m_fGetValue.Add((int)RecPropertyKey.SimpleSetupInfo_TimeTableDateStart                        , new RecProperties.GetValDateTime_Idx(GetValSimpleSetupTimeTableDateStart));
			m_fGetValue.Add((int)RecPropertyKey.SimpleSetupInfo_TimeTableDateEnd                          , new RecProperties.GetValDateTime_Idx(GetValSimpleSetupTimeTableDateEnd));
			// Week, record rate and record quality all use GetValInt_Idx, where the change flag
			// and resolution above use the plain GetValInt. Whatever reads the table must invoke
			// each entry with the signature of the kind stored under that key.
			m_fGetValue.Add((int)RecPropertyKey.SimpleSetupInfo_TimeTableWeek                             , new RecProperties.GetValInt_Idx(GetValSimpleSetupTimeTableWeek));
			m_fGetValue.Add((int)RecPropertyKey.SimpleSetupInfo_TimeTableRecRate                          , new RecProperties.GetValInt_Idx(GetValSimpleSetupTimeTableRecRate));
			m_fGetValue.Add((int)RecPropertyKey.SimpleSetupInfo_TimeTableRecQuality                       , new RecProperties.GetValInt_Idx(GetValSimpleSetupTimeTableRecQuality));

			// A one-entry group. Its set counterpart under the same key is SetValInt bound to
			// SetValEmeRecResolution.
			m_fGetValue.Add((int)RecPropertyKey.RecordingSchedule_EmergencyResolution                     , new RecProperties.GetValInt(GetValEmeRecResolution));

			// The embedded title and embedded time/date entries are plain int getters. The set
			// table pairs them with SetValRecBasEmbeddedTitle and SetValRecBasEmbeddedTimeDate.
			m_fGetValue.Add((int)RecPropertyKey.RecordingFunctionsBasicInfo_EmbeddedTitle                 , new RecProperties.GetValInt(GetValRecBasEmbeddedTitle));
			m_fGetValue.Add((int)RecPropertyKey.RecordingFunctionsBasicInfo_EmbeddedTimeDate              , new RecProperties.GetValInt(GetValRecBasEmbeddedTimeDate));

			// Each audio channel key is bound to its own method rather than to one indexed
			// delegate. Adding a channel therefore needs a new key, a new getter, and a matching
			// SetValInt entry.
			m_fGetValue.Add((int)RecPropertyKey.AudioSetting_ch1                                          , new RecProperties.GetValInt(GetValAudioAudio1));
			m_fGetValue.Add((int)RecPropertyKey.AudioSetting_ch2                                          , new RecProperties.GetValInt(GetValAudioAudio2));
			m_fGetValue.Add((int)RecPropertyKey.AudioSetting_ch3                                          , new RecProperties.GetValInt(GetValAudioAudio3));
			m_fGetValue.Add((int)RecPropertyKey.AudioSetting_ch4                                          , new RecProperties.GetValInt(GetValAudioAudio4));
			// Audio_Interrupt sits with the channel keys but has its own getter,
			// GetValAudioRcvIntForPC. It is mirrored by SetValAudioRcvIntForPC.
			m_fGetValue.Add((int)RecPropertyKey.Audio_Interrupt                                           , new RecProperties.GetValInt(GetValAudioRcvIntForPC));

			// Unlike the plain int entries around it, this key uses GetValInt_Idx. Its getter must
			// therefore have the _Idx signature, and its setter the SetValInt_Idx one.
			m_fGetValue.Add((int)RecPropertyKey.EmergencyRecording_CameraQuality                          , new RecProperties.GetValInt_Idx(GetValEmeCamRecQuality));

			// The alarm auto reset and disarm time entries are single plain int getters with no
			// index kind.
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_AlarmAutoReset                              , new RecProperties.GetValInt(GetValEveAlarmAutoReset));
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_AlarmDisarmTime                             , new RecProperties.GetValInt(GetValEveAlarmDisarmTime));

			// The terminal-trigger group mixes three kinds: a plain int for the operation mode,
			// _Idx for the terminal setup, and _dIdx for monitor operation and recording. The
			// table stores only the delegate, so the kind decides how an entry can be called.
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_TermTrigOperationMode                       , new RecProperties.GetValInt(GetValEveTermTrmOperationMode));
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_TermTrigSetup                               , new RecProperties.GetValInt_Idx(GetValEveTermTrmTerminalSetup));
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_TermTrigCameraMonitorOperation              , new RecProperties.GetValInt_dIdx(GetValEveTermTrmMonitorAction));
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_TermTrigCameraRecording                     , new RecProperties.GetValInt_dIdx(GetValEveTermTrmRecCam));
            // Worked case: if the base registered EventFunction_TermTrigCameraPreset, ContainsKey
            // returns true and true == true holds. The indexer then replaces the base delegate
            // with GetValEveTermTrmPreset. If the base did not register it, false == true fails
            // and Add inserts it. Either way the key ends bound to this class's getter once.
            if (b_v == m_fGetValue.ContainsKey((int)RecPropertyKey.EventFunction_TermTrigCameraPreset))
            {
                // The indexer overwrites the value already stored under the key. Add is used only
                // in the branch where, with b_v true, the key is absent.
                m_fGetValue[((int)RecPropertyKey.EventFunction_TermTrigCameraPreset)] = new RecProperties.GetValInt_dIdx(GetValEveTermTrmPreset);
            }
            else
            {
                // Reached only when the key is absent, so this Add inserts a fresh entry rather
                // than meeting one the base created.
                m_fGetValue.Add((int)RecPropertyKey.EventFunction_TermTrigCameraPreset, new RecProperties.GetValInt_dIdx(GetValEveTermTrmPreset));
            }
            // The guard is per key, so the preset-display key is checked separately from the
            // preset key. A base that registered only one of the two still ends with both bound to
            // this class's methods.
            if (b_v == m_fGetValue.ContainsKey((int)RecPropertyKey.EventFunction_TermTrigCameraPresetDisplay))
            {
                // The display variant's value kind is GetValString_dIdx, a string getter, where
                // the preset itself is GetValInt_dIdx. The set table mirrors this with
                // SetValString_dIdx.
                m_fGetValue[((int)RecPropertyKey.EventFunction_TermTrigCameraPresetDisplay)] = new RecProperties.GetValString_dIdx(GetValEveTermTrmPresetDisp);
            }
            else
            {
                m_fGetValue.Add((int)RecPropertyKey.EventFunction_TermTrigCameraPresetDisplay, new RecProperties.GetValString_dIdx(GetValEveTermTrmPresetDisp));
            }

			// In this site-trigger group, recording is added before monitor operation, while the
			// set table adds them the other way round. For keyed lookups the insertion order does
			// not change which delegate a key returns.
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_SiteTrigOperationMode                       , new RecProperties.GetValInt(GetValEveSiteOperationMode));
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_SiteTrigCameraRecording                     , new RecProperties.GetValInt_dIdx(GetValEveSiteRecCam));
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_SiteTrigCameraMonitorOperation              , new RecProperties.GetValInt_dIdx(GetValEveSiteMonitorAction));

            // The site preset keys repeat the guarded pattern used for the terminal trigger. The
            // video and VMD preset keys further down go in with a plain Add and rely on the base
            // leaving them unregistered.
            if (b_v == m_fGetValue.ContainsKey((int)RecPropertyKey.EventFunction_SiteTrigCameraPreset))
            {
                // Same replacement as the terminal preset: a base delegate under
                // EventFunction_SiteTrigCameraPreset is swapped for GetValEveSiteCamPreset.
                m_fGetValue[((int)RecPropertyKey.EventFunction_SiteTrigCameraPreset)] = new RecProperties.GetValInt_dIdx(GetValEveSiteCamPreset);
            }
            else
            {
                m_fGetValue.Add((int)RecPropertyKey.EventFunction_SiteTrigCameraPreset, new RecProperties.GetValInt_dIdx(GetValEveSiteCamPreset));
            }
            // The last guarded key in this method. After this block every key is added outright,
            // so a base entry for any of them would collide with the Add.
            if (b_v == m_fGetValue.ContainsKey((int)RecPropertyKey.EventFunction_SiteTrigCameraPresetDisplay))
            {
                m_fGetValue[((int)RecPropertyKey.EventFunction_SiteTrigCameraPresetDisplay)] = new RecProperties.GetValString_dIdx(GetValEveSiteCamPresetDisp);
            }
            else
            {
                m_fGetValue.Add((int)RecPropertyKey.EventFunction_SiteTrigCameraPresetDisplay, new RecProperties.GetValString_dIdx(GetValEveSiteCamPresetDisp));
            }

			// The video event group has the same shape as the VMD group below: a channel entry
			// with _Idx, recording, preset and monitor entries with _dIdx, a string preset
			// display, and a plain int operation mode.
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_VideoCameraChannel                          , new RecProperties.GetValInt_Idx(GetValEveVideoCamCh));
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_VideoCameraRecording                        , new RecProperties.GetValInt_dIdx(GetValEveVideoRecCam));
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_VideoCameraPreset                           , new RecProperties.GetValInt_dIdx(GetValEveVideoCamPreset));
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_VideoCameraPresetDisplay                    , new RecProperties.GetValString_dIdx(GetValEveVideoCamPresetDisp));
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_VideoOperationMode                          , new RecProperties.GetValInt(GetValEveVideoOperationMode));
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_VideoCameraMonitorOperation                 , new RecProperties.GetValInt_dIdx(GetValEveVideoMonitorAction));

			// The VMD group uses _Idx for the channel, output, detect and area-all entries, and
			// _dIdx for recording, preset, monitor, sensitivity and rectangle. Keep the set
			// table's kinds for the same keys identical.
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_VMD_CameraChannel                           , new RecProperties.GetValInt_Idx(GetValEveVmdCamCh));
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_VMD_CameraRecording                         , new RecProperties.GetValInt_dIdx(GetValEveVmdRecCam));
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_VMD_CameraPreset                            , new RecProperties.GetValInt_dIdx(GetValEveVmdCamPreset));
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_VMD_CameraPresetDisplay                     , new RecProperties.GetValString_dIdx(GetValEveVmdCamPresetDisp));
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_VMD_OperationMode                           , new RecProperties.GetValInt(GetValEveVmdOperationMode));
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_VMD_CameraMonitorOperation                  , new RecProperties.GetValInt_dIdx(GetValEveVmdMonitorAction));
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_VMD_CameraOutput                            , new RecProperties.GetValInt_Idx(GetValEveVmdCamOutput));
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_VMD_CameraDetect                            , new RecProperties.GetValInt_Idx(GetValEveVmdCamDetect));
			// The area-all entry is _Idx while sensitivity and rectangle below are _dIdx. Changing
			// one of these signatures means changing the kind here and in the matching SetVal
			// line.
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_VMD_Area_AreaAll                            , new RecProperties.GetValInt_Idx(GetValEveVmdAreaAll));
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_VMD_Area_Sensitivity                        , new RecProperties.GetValInt_dIdx(GetValEveVmdAreaSensitivity));
			// The only rectangle-valued kind in either table, GetValRectangle_dIdx. The set table
			// pairs it with SetValRectangle_dIdx under the same key.
			m_fGetValue.Add((int)RecPropertyKey.EventFunction_VMD_Area_Rectangle                          , new RecProperties.GetValRectangle_dIdx(GetValEveVmdAreaRectangle));

			// Schedule camera resolution is _Idx, while the four quality entries that follow
			// (manual, schedule prealarm, equipment-alarm prealarm and postalarm) are all _dIdx.
			m_fGetValue.Add((int)RecPropertyKey.ScheduleCameraSetting_Resolution                          , new RecProperties.GetValInt_Idx(GetValSchCamResolution));
			m_fGetValue.Add((int)RecPropertyKey.ScheduleCameraSetting_ManualRecQuality                    , new RecProperties.GetValInt_dIdx(GetValSchCamManualQuality));
			m_fGetValue.Add((int)RecPropertyKey.ScheduleCameraSetting_SchedulePrealarmRecQuality          , new RecProperties.GetValInt_dIdx(GetValSchCamScheduleQuality));
			m_fGetValue.Add((int)RecPropertyKey.ScheduleCameraSetting_EquipmentAlarmPrealarmRecQuality          , new RecProperties.GetValInt_dIdx(GetValSchCamEvtPreQuality));
			m_fGetValue.Add((int)RecPropertyKey.ScheduleCameraSetting_EquipmentAlarmPostalarmRecQuality          , new RecProperties.GetValInt_dIdx(GetValSchCamEvtPostQuality));

			// The display-method block is the longest group. Position, border and black-belt
			// values are plain ints; the set-screen enable is _Idx and the set-screen camera
			// display is _dIdx.
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_CamTimeDisplayPosition               , new RecProperties.GetValInt(GetValDispCamTimePosition));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_CamTitleDisplayPosition              , new RecProperties.GetValInt(GetValDispCamTitlePosition));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_BoarderMode                          , new RecProperties.GetValInt(GetValDispBoarderMode));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_BlackBelt                            , new RecProperties.GetValInt(GetValDispBlackBelt));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_SetScreenEnable                      , new RecProperties.GetValInt_Idx(GetValDispSetScreenEnable));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_SetScreenCameraDisplay               , new RecProperties.GetValInt_dIdx(GetValDispSetScreenCamDisp));
			// The Mon1 flags for time/date, camera title, alarm, login screen and secret view are
			// plain int getters, one method per key.
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1TimeDateDisplay                  , new RecProperties.GetValInt(GetValDispMon1TimeDateDisplay));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1CameraTitleDisplay               , new RecProperties.GetValInt(GetValDispMon1CameraTitleDisplay));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1AlarmDisplay                     , new RecProperties.GetValInt(GetValDispMon1AlarmDisplay));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1LoginScreen                      , new RecProperties.GetValInt(GetValDispMon1LoginScreen));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1SecretView                       , new RecProperties.GetValInt(GetValDispMon1SecretView));
			// Each live sequence registers screen, preset and dwell time as GetValInt_Idx and the
			// preset display as GetValString_Idx. Mon1, Mon2 and network sequence 1 all follow
			// this four-entry pattern.
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1LiveSequenceScreen               , new RecProperties.GetValInt_Idx(GetValDispMon1LiveSeqScreen));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1LiveSequencePreset               , new RecProperties.GetValInt_Idx(GetValDispMon1LiveSeqPreset));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1LiveSequencePresetDisplay        , new RecProperties.GetValString_Idx(GetValDispMon1LiveSeqPresetDisp));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1LiveSequenceDwellTime            , new RecProperties.GetValInt_Idx(GetValDispMon1LiveSeqDwellTime));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1SequenceTiming                   , new RecProperties.GetValInt(GetValDispMon1SequenceTiming));
			// Mon2 has fewer flag keys than Mon1: status display, camera title and login screen.
			// Its live-sequence and sequence-timing entries match Mon1's kinds.
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon2StatusDisplay                    , new RecProperties.GetValInt(GetValDispMon2StatusDisplay));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon2CameraTitleDisplay               , new RecProperties.GetValInt(GetValDispMon2CameraTitleDisplay));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon2LoginScreen                      , new RecProperties.GetValInt(GetValDispMon2LoginScreen));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon2LiveSequenceScreen               , new RecProperties.GetValInt_Idx(GetValDispMon2LiveSeqScreen));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon2LiveSequencePreset               , new RecProperties.GetValInt_Idx(GetValDispMon2LiveSeqPreset));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon2LiveSequencePresetDisplay        , new RecProperties.GetValString_Idx(GetValDispMon2LiveSeqPresetDisp));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon2LiveSequenceDwellTime            , new RecProperties.GetValInt_Idx(GetValDispMon2LiveSeqDwellTime));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon2SequenceTiming                   , new RecProperties.GetValInt(GetValDispMon2SequenceTiming));
			// The camera title display and embedded-record title are string getters with the _Idx
			// kind, unlike the per-monitor title flags, which are plain ints.
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_CameraTitleDisplay                   , new RecProperties.GetValString_Idx(GetValDispCamtitleDisplay));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_CameraTitleEmebeddedRecord           , new RecProperties.GetValString_Idx(GetValDispCamtitleEmbeddedRec));
			// The cascade entries come before the network group here but after it in the set
			// table. Both tables still register the same two keys with matching plain int kinds.
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_CascadeDisplay                       , new RecProperties.GetValInt(GetValDispCascade));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_CascadeSequenceTiming                , new RecProperties.GetValInt(GetValDispCascadeSequence));

			// Network live sequence 1 registers all four entries of the live-sequence pattern.
			// Sequence 4 registers only screen and dwell time, so it has no preset or
			// preset-display keys in either table.
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_NetworkMethodSequenceTiming          , new RecProperties.GetValInt(GetValDispNetMethodSequence));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_NetworkLiveSequence1Screen           , new RecProperties.GetValInt_Idx(GetValDispNetLiveSeq1Screen));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_NetworkLiveSequence1Preset           , new RecProperties.GetValInt_Idx(GetValDispNetLiveSeq1Preset));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_NetworkLiveSequence1PresetDisplay    , new RecProperties.GetValString_Idx(GetValDispNetLiveSeq1PresetDisp));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_NetworkLiveSequence1DwellTime        , new RecProperties.GetValInt_Idx(GetValDispNetLiveSeq1DwellTime));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_NetworkLiveSequence4Screen           , new RecProperties.GetValInt_Idx(GetValDispNetLiveSeq4Screen));
			m_fGetValue.Add((int)RecPropertyKey.DisplayMethodSetting_NetworkLiveSequence4DwellTime        , new RecProperties.GetValInt_Idx(GetValDispNetLiveSeq4DwellTime));

			// In the RS-232 group, the network camera company and model use _Idx. The PSData
			// serial parameters are plain ints, except camera number setup, which is _Idx.
			m_fGetValue.Add((int)RecPropertyKey.Equipment_Rs232_NetworkCamera_Companyname                 , new RecProperties.GetValInt_Idx(GetValNetCamCtrlComp));
			m_fGetValue.Add((int)RecPropertyKey.Equipment_Rs232_NetworkCamera_Model                       , new RecProperties.GetValInt_Idx(GetValNetCamCtrlType));
			m_fGetValue.Add((int)RecPropertyKey.Equipment_Rs232_PSData_UnitAddressSystem                  , new RecProperties.GetValInt(GetValNetPSDataUnitAddressSystem));
			m_fGetValue.Add((int)RecPropertyKey.Equipment_Rs232_PSData_UnitAddressController              , new RecProperties.GetValInt(GetValNetPSDataUnitAddressController));
			m_fGetValue.Add((int)RecPropertyKey.Equipment_Rs232_PSData_BaudRate                           , new RecProperties.GetValInt(GetValNetPSDataBaudRate));
			m_fGetValue.Add((int)RecPropertyKey.Equipment_Rs232_PSData_DataBit                            , new RecProperties.GetValInt(GetValNetPSDataDataBit));
			m_fGetValue.Add((int)RecPropertyKey.Equipment_Rs232_PSData_Parity                             , new RecProperties.GetValInt(GetValNetPSDataParity));
			m_fGetValue.Add((int)RecPropertyKey.Equipment_Rs232_PSData_StopBit                            , new RecProperties.GetValInt(GetValNetPSDataStopBit));
			m_fGetValue.Add((int)RecPropertyKey.Equipment_Rs232_PSData_ResendTimingSetting                , new RecProperties.GetValInt(GetValNetPSDataRetryTiming));
			m_fGetValue.Add((int)RecPropertyKey.Equipment_Rs232_PSData_AlarmData                          , new RecProperties.GetValInt(GetValNetPSDataAlarmData));
			m_fGetValue.Add((int)RecPropertyKey.Equipment_Rs232_PSData_CameraNumberSetup                  , new RecProperties.GetValInt_Idx(GetValNetPSDataCameraNumberSetup));
			// The RS-485 protocol and line parameters are plain int getters. Only the
			// camera-control entry uses _Idx, matching SetValNetRS485ControlCameraCh in the set
			// table.
			m_fGetValue.Add((int)RecPropertyKey.Equipment_Rs232_RS485_Protocol                            , new RecProperties.GetValInt(GetValNetRS485Protocol));
			m_fGetValue.Add((int)RecPropertyKey.Equipment_Rs232_RS485_BaudRate                            , new RecProperties.GetValInt(GetValNetRS485BaudRate));
			m_fGetValue.Add((int)RecPropertyKey.Equipment_Rs232_RS485_DataBit                             , new RecProperties.GetValInt(GetValNetRS485DataBit));
			m_fGetValue.Add((int)RecPropertyKey.Equipment_Rs232_RS485_Parity                              , new RecProperties.GetValInt(GetValNetRS485Parity));
			m_fGetValue.Add((int)RecPropertyKey.Equipment_Rs232_RS485_StopBit                             , new RecProperties.GetValInt(GetValNetRS485StopBit));
			m_fGetValue.Add((int)RecPropertyKey.Equipment_Rs232_RS485_CameraControl                       , new RecProperties.GetValInt_Idx(GetValNetRS485ControlCameraCh));

			// The four transmission entries are all plain int getters. The method names and key
			// names on the last line differ, and the set table keeps the same pairing.
			m_fGetValue.Add((int)RecPropertyKey.TransmissionSetting_LiveVideoImageResolution              , new RecProperties.GetValInt(GetValNetTrnsLiveVideoResolution));
			m_fGetValue.Add((int)RecPropertyKey.TransmissionSetting_LiveVideoImageRateRecResolution       , new RecProperties.GetValInt(GetValNetTrnsLiveVideoRateRecResolution));
			m_fGetValue.Add((int)RecPropertyKey.TransmissionSetting_LiveVideoImageQualityRecResolution    , new RecProperties.GetValInt(GetValNetTrnsLiveVideoQualityRecResolution));
			m_fGetValue.Add((int)RecPropertyKey.TransmissionSetting_LiveVideoImageQualityQVGA             , new RecProperties.GetValInt(GetValNetTrnsLiveVideoRateQVGA));

			// The auto-login user and PSD user are the only entries in this method with the plain
			// GetValString kind, taking no index. The remaining front-panel entries are ints.
			m_fGetValue.Add((int)RecPropertyKey.UserAndBasicFunction_FrontPanel_AutoLoginUser             , new RecProperties.GetValString(GetValUsrBaseFrontPanelAutoLoginUser));
			m_fGetValue.Add((int)RecPropertyKey.UserAndBasicFunction_FrontPanel_AutoLogin                 , new RecProperties.GetValInt(GetValUsrBaseFrontPanelAutoLogin));
			m_fGetValue.Add((int)RecPropertyKey.UserAndBasicFunction_FrontPanel_AutoLogout                , new RecProperties.GetValInt(GetValUsrBaseFrontPanelAutoLogout));
			m_fGetValue.Add((int)RecPropertyKey.UserAndBasicFunction_FrontPanel_QuickLogin                , new RecProperties.GetValInt(GetValUsrBaseFrontPanelQuickLogin));
			// The last table entry. The RegisterRemoteValues call that follows runs only after
			// every entry above, including the guarded replacements, is in place.
			m_fGetValue.Add((int)RecPropertyKey.UserAndBasicFunction_PSData_PSDuser                       , new RecProperties.GetValString(GetValUsrBasePSDataPSDuser));
			// HD600's own remote-setting values its setters keep up to date (PropIndexRemote)
			RegisterRemoteValues(true);
        }

		/// <summary>
		/// Builds m_fSetValue the same way CreateGetValueTable builds m_fGetValue. It registers a
		/// SetVal entry for each key that method registers, with the mirrored kind: SetValInt for
		/// GetValInt, SetValString_dIdx for GetValString_dIdx, and so on. A key added to only one
		/// table leaves the two out of step.
		/// </summary>
		protected override void CreateSetValueTable()
		{
            // A separate local with the same meaning as in CreateGetValueTable. Both must stay
            // true for their guarded keys to take the overwrite-if-present branch.
            System.Boolean	b_v = true;	// true - Overwrite,false - Addition(both are Add method)

			// As in the get builder, the base entries must be in place first, so the guarded keys
			// below can detect and replace them.
			base.CreateSetValueTable();

			// The simple-setup setters pair one-for-one with their getters, including
			// SetValDateTime_Idx for the two time-table dates.
			m_fSetValue.Add((int)RecPropertyKey.SimpleSetupInfo_ChangeFlagStatus                         , new RecProperties.SetValInt(SetValSimpleSetupChangeFlag));
			m_fSetValue.Add((int)RecPropertyKey.SimpleSetupInfo_Resolution                               , new RecProperties.SetValInt(SetValSimpleSetupResolution));
			m_fSetValue.Add((int)RecPropertyKey.SimpleSetupInfo_TimeTableDateStart                       , new RecProperties.SetValDateTime_Idx(SetValSimpleSetupTimeTableDateStart));
			m_fSetValue.Add((int)RecPropertyKey.SimpleSetupInfo_TimeTableDateEnd                         , new RecProperties.SetValDateTime_Idx(SetValSimpleSetupTimeTableDateEnd));
			m_fSetValue.Add((int)RecPropertyKey.SimpleSetupInfo_TimeTableWeek                            , new RecProperties.SetValInt_Idx(SetValSimpleSetupTimeTableWeek));
			m_fSetValue.Add((int)RecPropertyKey.SimpleSetupInfo_TimeTableRecRate                         , new RecProperties.SetValInt_Idx(SetValSimpleSetupTimeTableRecRate));
			m_fSetValue.Add((int)RecPropertyKey.SimpleSetupInfo_TimeTableRecQuality                      , new RecProperties.SetValInt_Idx(SetValSimpleSetupTimeTableRecQuality));

			// One emergency-resolution setter. The emergency camera quality setter below uses
			// SetValInt_Idx, like its getter.
			m_fSetValue.Add((int)RecPropertyKey.RecordingSchedule_EmergencyResolution                    , new RecProperties.SetValInt(SetValEmeRecResolution));

			m_fSetValue.Add((int)RecPropertyKey.RecordingFunctionsBasicInfo_EmbeddedTitle                , new RecProperties.SetValInt(SetValRecBasEmbeddedTitle));
			m_fSetValue.Add((int)RecPropertyKey.RecordingFunctionsBasicInfo_EmbeddedTimeDate             , new RecProperties.SetValInt(SetValRecBasEmbeddedTimeDate));

			// One setter per audio channel, mirroring the getters. Audio_Interrupt follows with
			// its own setter.
			m_fSetValue.Add((int)RecPropertyKey.AudioSetting_ch1                                         , new RecProperties.SetValInt(SetValAudioAudio1));
			m_fSetValue.Add((int)RecPropertyKey.AudioSetting_ch2                                         , new RecProperties.SetValInt(SetValAudioAudio2));
			m_fSetValue.Add((int)RecPropertyKey.AudioSetting_ch3                                         , new RecProperties.SetValInt(SetValAudioAudio3));
			m_fSetValue.Add((int)RecPropertyKey.AudioSetting_ch4                                         , new RecProperties.SetValInt(SetValAudioAudio4));
			m_fSetValue.Add((int)RecPropertyKey.Audio_Interrupt                                          , new RecProperties.SetValInt(SetValAudioRcvIntForPC));

			m_fSetValue.Add((int)RecPropertyKey.EmergencyRecording_CameraQuality                         , new RecProperties.SetValInt_Idx(SetValEmeCamRecQuality));

			// The alarm auto reset and disarm time setters are plain SetValInt entries with no
			// index kind.
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_AlarmAutoReset                             , new RecProperties.SetValInt(SetValEveAlarmAutoReset));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_AlarmDisarmTime                            , new RecProperties.SetValInt(SetValEveAlarmDisarmTime));

			// The terminal-trigger setters use the same kinds as their getters: plain for the
			// mode, _Idx for the setup, and _dIdx for monitor and recording.
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_TermTrigOperationMode                      , new RecProperties.SetValInt(SetValEveTermTrmOperationMode));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_TermTrigSetup                              , new RecProperties.SetValInt_Idx(SetValEveTermTrmTerminalSetup));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_TermTrigCameraMonitorOperation             , new RecProperties.SetValInt_dIdx(SetValEveTermTrmMonitorAction));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_TermTrigCameraRecording                    , new RecProperties.SetValInt_dIdx(SetValEveTermTrmRecCam));
            // Same guard as on the get side: with b_v true, an existing base setter for the
            // terminal preset is replaced through the indexer. Otherwise SetValEveTermTrmPreset is
            // added.
            if (b_v == m_fSetValue.ContainsKey((int)RecPropertyKey.EventFunction_TermTrigCameraPreset))
            {
                m_fSetValue[((int)RecPropertyKey.EventFunction_TermTrigCameraPreset)] = new RecProperties.SetValInt_dIdx(SetValEveTermTrmPreset);
            }
            else
            {
                m_fSetValue.Add((int)RecPropertyKey.EventFunction_TermTrigCameraPreset, new RecProperties.SetValInt_dIdx(SetValEveTermTrmPreset));
            }
            // The preset-display setter is SetValString_dIdx and is guarded independently of the
            // preset key above.
            if (b_v == m_fSetValue.ContainsKey((int)RecPropertyKey.EventFunction_TermTrigCameraPresetDisplay))
            {
                m_fSetValue[((int)RecPropertyKey.EventFunction_TermTrigCameraPresetDisplay)] = new RecProperties.SetValString_dIdx(SetValEveTermTrmPresetDisp);
            }
            else
            {
                m_fSetValue.Add((int)RecPropertyKey.EventFunction_TermTrigCameraPresetDisplay, new RecProperties.SetValString_dIdx(SetValEveTermTrmPresetDisp));
            }

			// Here monitor operation is registered before recording, the reverse of the get table.
			// Each key still receives the setter that matches its getter.
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_SiteTrigOperationMode                      , new RecProperties.SetValInt(SetValEveSiteOperationMode));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_SiteTrigCameraMonitorOperation             , new RecProperties.SetValInt_dIdx(SetValEveSiteMonitorAction));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_SiteTrigCameraRecording                    , new RecProperties.SetValInt_dIdx(SetValEveSiteRecCam));
            // The site preset and preset-display setters are the last guarded keys in this method.
            // Every later key is added with a plain Add and relies on the base not having
            // registered it.
            if (b_v == m_fSetValue.ContainsKey((int)RecPropertyKey.EventFunction_SiteTrigCameraPreset))
            {
                m_fSetValue[((int)RecPropertyKey.EventFunction_SiteTrigCameraPreset)] = new RecProperties.SetValInt_dIdx(SetValEveSiteCamPreset);
            }
            else
            {
                m_fSetValue.Add((int)RecPropertyKey.EventFunction_SiteTrigCameraPreset, new RecProperties.SetValInt_dIdx(SetValEveSiteCamPreset));
            }
            if (b_v == m_fSetValue.ContainsKey((int)RecPropertyKey.EventFunction_SiteTrigCameraPresetDisplay))
            {
                m_fSetValue[((int)RecPropertyKey.EventFunction_SiteTrigCameraPresetDisplay)] = new RecProperties.SetValString_dIdx(SetValEveSiteCamPresetDisp);
            }
            else
            {
                m_fSetValue.Add((int)RecPropertyKey.EventFunction_SiteTrigCameraPresetDisplay, new RecProperties.SetValString_dIdx(SetValEveSiteCamPresetDisp));
            }

			// The video event setters use the same kinds as the video getters, including
			// SetValString_dIdx for the preset display.
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_VideoCameraChannel                         , new RecProperties.SetValInt_Idx(SetValEveVideoCamCh));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_VideoCameraRecording                       , new RecProperties.SetValInt_dIdx(SetValEveVideoRecCam));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_VideoCameraPreset                          , new RecProperties.SetValInt_dIdx(SetValEveVideoCamPreset));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_VideoCameraPresetDisplay                   , new RecProperties.SetValString_dIdx(SetValEveVideoCamPresetDisp));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_VideoOperationMode                         , new RecProperties.SetValInt(SetValEveVideoOperationMode));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_VideoCameraMonitorOperation                , new RecProperties.SetValInt_dIdx(SetValEveVideoMonitorAction));

			// The VMD setters keep the get-side split between _Idx (channel, output, detect,
			// area-all) and _dIdx (recording, preset, monitor, sensitivity).
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_VMD_CameraChannel                          , new RecProperties.SetValInt_Idx(SetValEveVmdCamCh));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_VMD_CameraRecording                        , new RecProperties.SetValInt_dIdx(SetValEveVmdRecCam));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_VMD_CameraPreset                           , new RecProperties.SetValInt_dIdx(SetValEveVmdCamPreset));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_VMD_CameraPresetDisplay                    , new RecProperties.SetValString_dIdx(SetValEveVmdCamPresetDisp));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_VMD_OperationMode                          , new RecProperties.SetValInt(SetValEveVmdOperationMode));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_VMD_CameraMonitorOperation                 , new RecProperties.SetValInt_dIdx(SetValEveVmdMonitorAction));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_VMD_CameraOutput                           , new RecProperties.SetValInt_Idx(SetValEveVmdCamOutput));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_VMD_CameraDetect                           , new RecProperties.SetValInt_Idx(SetValEveVmdCamDetect));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_VMD_Area_AreaAll                           , new RecProperties.SetValInt_Idx(SetValEveVmdAreaAll));
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_VMD_Area_Sensitivity                       , new RecProperties.SetValInt_dIdx(SetValEveVmdAreaSensitivity));
			// The rectangle setter kind SetValRectangle_dIdx pairs with GetValRectangle_dIdx under
			// the same key.
			m_fSetValue.Add((int)RecPropertyKey.EventFunction_VMD_Area_Rectangle                         , new RecProperties.SetValRectangle_dIdx(SetValEveVmdAreaRectangle));

			// Schedule camera resolution is _Idx and the four quality setters are _dIdx, as on the
			// get side.
			m_fSetValue.Add((int)RecPropertyKey.ScheduleCameraSetting_Resolution                         , new RecProperties.SetValInt_Idx(SetValSchCamResolution));
			m_fSetValue.Add((int)RecPropertyKey.ScheduleCameraSetting_ManualRecQuality                   , new RecProperties.SetValInt_dIdx(SetValSchCamManualQuality));
			m_fSetValue.Add((int)RecPropertyKey.ScheduleCameraSetting_SchedulePrealarmRecQuality         , new RecProperties.SetValInt_dIdx(SetValSchCamScheduleQuality));
			m_fSetValue.Add((int)RecPropertyKey.ScheduleCameraSetting_EquipmentAlarmPrealarmRecQuality         , new RecProperties.SetValInt_dIdx(SetValSchCamEvtPreQuality));
			m_fSetValue.Add((int)RecPropertyKey.ScheduleCameraSetting_EquipmentAlarmPostalarmRecQuality         , new RecProperties.SetValInt_dIdx(SetValSchCamEvtPostQuality));

			// The display-method setters follow the get table, except that the cascade pair is
			// moved after the network sequence group further down.
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_CamTimeDisplayPosition              , new RecProperties.SetValInt(SetValDispCamTimePosition));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_CamTitleDisplayPosition             , new RecProperties.SetValInt(SetValDispCamTitlePosition));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_BoarderMode                         , new RecProperties.SetValInt(SetValDispBoarderMode));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_BlackBelt                           , new RecProperties.SetValInt(SetValDispBlackBelt));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_SetScreenEnable                     , new RecProperties.SetValInt_Idx(SetValDispSetScreenEnable));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_SetScreenCameraDisplay              , new RecProperties.SetValInt_dIdx(SetValDispSetScreenCamDisp));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1TimeDateDisplay                 , new RecProperties.SetValInt(SetValDispMon1TimeDateDisplay));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1CameraTitleDisplay              , new RecProperties.SetValInt(SetValDispMon1CameraTitleDisplay));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1AlarmDisplay                    , new RecProperties.SetValInt(SetValDispMon1AlarmDisplay));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1LoginScreen                     , new RecProperties.SetValInt(SetValDispMon1LoginScreen));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1SecretView                      , new RecProperties.SetValInt(SetValDispMon1SecretView));
			// The Mon1 live-sequence setters use SetValInt_Idx for screen, preset and dwell time,
			// and SetValString_Idx for the preset display.
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1LiveSequenceScreen              , new RecProperties.SetValInt_Idx(SetValDispMon1LiveSeqScreen));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1LiveSequencePreset              , new RecProperties.SetValInt_Idx(SetValDispMon1LiveSeqPreset));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1LiveSequencePresetDisplay       , new RecProperties.SetValString_Idx(SetValDispMon1LiveSeqPresetDisp));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1LiveSequenceDwellTime           , new RecProperties.SetValInt_Idx(SetValDispMon1LiveSeqDwellTime));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon1SequenceTiming                  , new RecProperties.SetValInt(SetValDispMon1SequenceTiming));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon2StatusDisplay                   , new RecProperties.SetValInt(SetValDispMon2StatusDisplay));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon2CameraTitleDisplay              , new RecProperties.SetValInt(SetValDispMon2CameraTitleDisplay));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon2LoginScreen                     , new RecProperties.SetValInt(SetValDispMon2LoginScreen));
			// The Mon2 live-sequence setters mirror Mon1's kinds for the same four entries.
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon2LiveSequenceScreen              , new RecProperties.SetValInt_Idx(SetValDispMon2LiveSeqScreen));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon2LiveSequencePreset              , new RecProperties.SetValInt_Idx(SetValDispMon2LiveSeqPreset));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon2LiveSequencePresetDisplay       , new RecProperties.SetValString_Idx(SetValDispMon2LiveSeqPresetDisp));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon2LiveSequenceDwellTime           , new RecProperties.SetValInt_Idx(SetValDispMon2LiveSeqDwellTime));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_Mon2SequenceTiming                  , new RecProperties.SetValInt(SetValDispMon2SequenceTiming));
			// The camera title and embedded-record title setters are SetValString_Idx, matching
			// their string getters.
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_CameraTitleDisplay                  , new RecProperties.SetValString_Idx(SetValDispCamtitleDisplay));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_CameraTitleEmebeddedRecord          , new RecProperties.SetValString_Idx(SetValDispCamtitleEmbeddedRec));

			// Network sequence 1 registers four setters and sequence 4 only two, matching the keys
			// present in the get table.
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_NetworkMethodSequenceTiming          , new RecProperties.SetValInt(SetValDispNetMethodSequence));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_NetworkLiveSequence1Screen           , new RecProperties.SetValInt_Idx(SetValDispNetLiveSeq1Screen));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_NetworkLiveSequence1Preset           , new RecProperties.SetValInt_Idx(SetValDispNetLiveSeq1Preset));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_NetworkLiveSequence1PresetDisplay    , new RecProperties.SetValString_Idx(SetValDispNetLiveSeq1PresetDisp));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_NetworkLiveSequence1DwellTime        , new RecProperties.SetValInt_Idx(SetValDispNetLiveSeq1DwellTime));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_NetworkLiveSequence4Screen           , new RecProperties.SetValInt_Idx(SetValDispNetLiveSeq4Screen));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_NetworkLiveSequence4DwellTime        , new RecProperties.SetValInt_Idx(SetValDispNetLiveSeq4DwellTime));

			// The cascade setters appear here rather than beside the other display entries. For
			// keyed lookups this placement makes no difference.
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_CascadeDisplay                       , new RecProperties.SetValInt(SetValDispCascade));
			m_fSetValue.Add((int)RecPropertyKey.DisplayMethodSetting_CascadeSequenceTiming                , new RecProperties.SetValInt(SetValDispCascadeSequence));

			// The RS-232 setters mirror the getters: _Idx for network camera company, model and
			// PSData camera number setup, and plain ints for the serial parameters.
			m_fSetValue.Add((int)RecPropertyKey.Equipment_Rs232_NetworkCamera_Companyname                 , new RecProperties.SetValInt_Idx(SetValNetCamCtrlComp));
			m_fSetValue.Add((int)RecPropertyKey.Equipment_Rs232_NetworkCamera_Model                       , new RecProperties.SetValInt_Idx(SetValNetCamCtrlType));
			m_fSetValue.Add((int)RecPropertyKey.Equipment_Rs232_PSData_UnitAddressSystem                  , new RecProperties.SetValInt(SetValNetPSDataUnitAddressSystem));
			m_fSetValue.Add((int)RecPropertyKey.Equipment_Rs232_PSData_UnitAddressController              , new RecProperties.SetValInt(SetValNetPSDataUnitAddressController));
			m_fSetValue.Add((int)RecPropertyKey.Equipment_Rs232_PSData_BaudRate                           , new RecProperties.SetValInt(SetValNetPSDataBaudRate));
			m_fSetValue.Add((int)RecPropertyKey.Equipment_Rs232_PSData_DataBit                            , new RecProperties.SetValInt(SetValNetPSDataDataBit));
			m_fSetValue.Add((int)RecPropertyKey.Equipment_Rs232_PSData_Parity                             , new RecProperties.SetValInt(SetValNetPSDataParity));
			m_fSetValue.Add((int)RecPropertyKey.Equipment_Rs232_PSData_StopBit                            , new RecProperties.SetValInt(SetValNetPSDataStopBit));
			m_fSetValue.Add((int)RecPropertyKey.Equipment_Rs232_PSData_ResendTimingSetting                , new RecProperties.SetValInt(SetValNetPSDataRetryTiming));
			m_fSetValue.Add((int)RecPropertyKey.Equipment_Rs232_PSData_AlarmData                          , new RecProperties.SetValInt(SetValNetPSDataAlarmData));
			m_fSetValue.Add((int)RecPropertyKey.Equipment_Rs232_PSData_CameraNumberSetup                  , new RecProperties.SetValInt_Idx(SetValNetPSDataCameraNumberSetup));
			// The RS-485 setters are plain ints, except the camera-control setter, which is
			// SetValInt_Idx.
			m_fSetValue.Add((int)RecPropertyKey.Equipment_Rs232_RS485_Protocol                            , new RecProperties.SetValInt(SetValNetRS485Protocol));
			m_fSetValue.Add((int)RecPropertyKey.Equipment_Rs232_RS485_BaudRate                            , new RecProperties.SetValInt(SetValNetRS485BaudRate));
			m_fSetValue.Add((int)RecPropertyKey.Equipment_Rs232_RS485_DataBit                             , new RecProperties.SetValInt(SetValNetRS485DataBit));
			m_fSetValue.Add((int)RecPropertyKey.Equipment_Rs232_RS485_Parity                              , new RecProperties.SetValInt(SetValNetRS485Parity));
			m_fSetValue.Add((int)RecPropertyKey.Equipment_Rs232_RS485_StopBit                             , new RecProperties.SetValInt(SetValNetRS485StopBit));
			m_fSetValue.Add((int)RecPropertyKey.Equipment_Rs232_RS485_CameraControl                       , new RecProperties.SetValInt_Idx(SetValNetRS485ControlCameraCh));

			// The transmission setters keep the same key-to-method pairing as the getters,
			// including the last line, whose key and method names differ.
			m_fSetValue.Add((int)RecPropertyKey.TransmissionSetting_LiveVideoImageResolution              , new RecProperties.SetValInt(SetValNetTrnsLiveVideoResolution));
			m_fSetValue.Add((int)RecPropertyKey.TransmissionSetting_LiveVideoImageRateRecResolution       , new RecProperties.SetValInt(SetValNetTrnsLiveVideoRateRecResolution));
			m_fSetValue.Add((int)RecPropertyKey.TransmissionSetting_LiveVideoImageQualityRecResolution    , new RecProperties.SetValInt(SetValNetTrnsLiveVideoQualityRecResolution));
			m_fSetValue.Add((int)RecPropertyKey.TransmissionSetting_LiveVideoImageQualityQVGA             , new RecProperties.SetValInt(SetValNetTrnsLiveVideoRateQVGA));

			// The two string-valued user setters are SetValString, and the front-panel login
			// setters are SetValInt.
			m_fSetValue.Add((int)RecPropertyKey.UserAndBasicFunction_FrontPanel_AutoLoginUser             , new RecProperties.SetValString(SetValUsrBaseFrontPanelAutoLoginUser));
			m_fSetValue.Add((int)RecPropertyKey.UserAndBasicFunction_FrontPanel_AutoLogin                 , new RecProperties.SetValInt(SetValUsrBaseFrontPanelAutoLogin));
			m_fSetValue.Add((int)RecPropertyKey.UserAndBasicFunction_FrontPanel_AutoLogout                , new RecProperties.SetValInt(SetValUsrBaseFrontPanelAutoLogout));
			m_fSetValue.Add((int)RecPropertyKey.UserAndBasicFunction_FrontPanel_QuickLogin                , new RecProperties.SetValInt(SetValUsrBaseFrontPanelQuickLogin));
			// The last set entry. The RegisterRemoteValues(false) call after it runs only once the
			// whole set table, including the guarded replacements, is built.
			m_fSetValue.Add((int)RecPropertyKey.UserAndBasicFunction_PSData_PSDuser                       , new RecProperties.SetValString(SetValUsrBasePSDataPSDuser));
			// HD600's own remote-setting values its setters keep up to date (PropIndexRemote)
			RegisterRemoteValues(false);
		}
	}
}
