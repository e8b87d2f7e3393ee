/*
 * Builds the option tables and selected values that an advanced camera setting screen binds to,
 * and prepares the model names and lookups behind its compression and resolution lists.
 * GetDeviceViewModelInfo copies fields from the camera model into a new AdvancedSettingViewModel
 * and resolves the parent recorder's model ID and a resolution size through CameraSettingManager.
 * It then fills either the camera branch (compression, rate, JPEG, stream, SSL, MOR) or the
 * network-mic branch, and passes the result to CreateCameraInfo. GetCompressType and
 * GetMpegH264Resolution share one pattern: fill a Text/Value DataTable from a looked-up list, keep
 * the caller's selection only if the list contains it, and otherwise take the list's default.
 * AdjustModelName rewrites a model name, stripping prefixes and adding a mode suffix, before it is
 * passed to the recorder resolution lookup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Media;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using SSLType = Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel.AdvancedSettingViewModel.SSLType;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    public static partial class DeviceSettingAssistant
    {
        /// <summary>
        /// Creates a fresh view model on each call and returns it; nothing here writes back to cam
        /// or eq. The parameters catalogName, dispCatalogName and version describe the camera for
        /// the JPEG, auto-tracking and CreateCameraInfo lookups. parentDispCatalogName names the
        /// recorder, and resolution is a recorder parameter index, not a pixel size. rate,
        /// imageQuality and audioRecording are the caller's current selections, and they may be
        /// replaced when the option lists are built.
        /// </summary>
        private static AdvancedSettingViewModel GetDeviceViewModelInfo(
            AdvancedSettingTreeNodeViewModel eq, CameraModel cam, AdminConsole.AcDocument.RecProperties recProperty,
            Dictionary<string, string> setDataDic, string catalogName, string dispCatalogName, string version, string parentDispCatalogName, int resolution,
            int rate, int imageQuality, int audioRecording, RatioType ratio, EquipmentSettingType eqType, bool isOffline, string dispCatalogNameRec,
            string recCameraName)
        { 
            AdvancedSettingViewModel viewModel = new AdvancedSettingViewModel();
            // A root node has no parent, so the node is treated as its own parent device. Either
            // way the cast throws if the node is not an EquipmentSettingDataModel.
            if (eq.Parent != null)
            {
                viewModel.ParentDeviceInfo = (EquipmentSettingDataModel)eq.Parent;
            }
            else
            {
                viewModel.ParentDeviceInfo = (EquipmentSettingDataModel)eq;
            }
            viewModel.DeviceInfo = cam;
            viewModel.IsOffline = isOffline;
            viewModel.IPAddress = cam.IPAddress;
            viewModel.PortNumber = cam.HttpPortNo;
            viewModel.Model = cam.DispCatalogName;
            viewModel.SearchModelName = dispCatalogNameRec;
            viewModel.CameraTitle = cam.CameraName;
            viewModel.RecorderCameraTitle = recCameraName;
            viewModel.AsmCameraTitle = cam.CameraName;
            viewModel.CameraType = cam.PanTiltType;
            // This starting value survives only in the network-mic branch; the camera branch
            // overwrites it with cam.GetTarget.
            viewModel.Live = 1;

            // The recorder model ID is used throughout: it chooses the compression list source,
            // gates SSL, cipher and PC MOR, and is passed on to CreateCameraInfo.
            int parentModelID = GetRecorderModelIDForSetBin(parentDispCatalogName);
            int width = 0;
            int height = 0;
            // Width and height stay 0 unless both the recorder parameter for this index and its
            // resolution record are found, so camInfo may be looked up with a 0x0 size.
            recparameter data = CameraSettingManager.Instance.GetRecParamRecId(parentModelID, resolution);
            if (data != null)
            {
                resolution res = CameraSettingManager.Instance.GetResolutionByID(data.resolutionid);
                if (res != null)
                {
                    width = res.width;
                    height = res.height;
                }
            }
            // camInfo can be null. Later steps pass camInfo?.rate and camInfo?.quality, which may
            // be null, and the audio table is built only when camInfo is non-null and isecording
            // is set.
            CameraSettingManager.CamInfo camInfo = CameraSettingManager.Instance.GetCamInfo(viewModel.SearchModelName, viewModel.DeviceInfo.CompressType, width, height, 0);

            if (IsNetworkMic(dispCatalogName) == false)
            {
                // The rows are added in a fixed display order that does not follow their numeric
                // values. Each row pairs an icon and label with the pan/tilt type code it stores.
                viewModel.CameraTypeItem = new DataTable();
                viewModel.CameraTypeItem.Columns.Add("CameraIcon", typeof(System.Windows.Media.Brush));
                viewModel.CameraTypeItem.Columns.Add("Text", typeof(string));
                viewModel.CameraTypeItem.Columns.Add("Value", typeof(int));
                viewModel.CameraTypeItem.Rows.Add(ResourceAssistant.GetCameraIcon(1), SettingMessageResource.EQP_CTL_PANTILTTYPE_0, 1);
                viewModel.CameraTypeItem.Rows.Add(ResourceAssistant.GetCameraIcon(9), SettingMessageResource.EQP_CTL_PANTILTTYPE_8, 9);
                viewModel.CameraTypeItem.Rows.Add(ResourceAssistant.GetCameraIcon(10), SettingMessageResource.EQP_CTL_PANTILTTYPE_9, 10);
                viewModel.CameraTypeItem.Rows.Add(ResourceAssistant.GetCameraIcon(11), SettingMessageResource.EQP_CTL_PANTILTTYPE_10, 11);
                viewModel.CameraTypeItem.Rows.Add(ResourceAssistant.GetCameraIcon(6), SettingMessageResource.EQP_CTL_PANTILTTYPE_5, 6);
                viewModel.CameraTypeItem.Rows.Add(ResourceAssistant.GetCameraIcon(8), SettingMessageResource.EQP_CTL_PANTILTTYPE_7, 8);
                viewModel.CameraTypeItem.Rows.Add(ResourceAssistant.GetCameraIcon(13), SettingMessageResource.EQP_CTL_PANTILTTYPE_12, 13);
                viewModel.CameraTypeItem.Rows.Add(ResourceAssistant.GetCameraIcon(12), SettingMessageResource.EQP_CTL_PANTILTTYPE_11, 12);
                viewModel.CameraTypeItem.Rows.Add(ResourceAssistant.GetCameraIcon(17), SettingMessageResource.EQP_CTL_PANTILTTYPE_16, 17);
                viewModel.CameraTypeItem.Rows.Add(ResourceAssistant.GetCameraIcon(18), SettingMessageResource.EQP_CTL_PANTILTTYPE_17, 18);
                viewModel.CameraTypeItem.Rows.Add(ResourceAssistant.GetCameraIcon(24), SettingMessageResource.EQP_CTL_PANTILTTYPE_23, 24);
                viewModel.CameraTypeItem.Rows.Add(ResourceAssistant.GetCameraIcon(25), SettingMessageResource.EQP_CTL_PANTILTTYPE_24, 25);
                viewModel.CameraTypeItem.Rows.Add(ResourceAssistant.GetCameraIcon(2), SettingMessageResource.EQP_CTL_PANTILTTYPE_1, 2);
                viewModel.CameraTypeItem.Rows.Add(ResourceAssistant.GetCameraIcon(4), SettingMessageResource.EQP_CTL_PANTILTTYPE_3, 4);
                viewModel.CameraTypeItem.Rows.Add(ResourceAssistant.GetCameraIcon(5), SettingMessageResource.EQP_CTL_PANTILTTYPE_4, 5);
                viewModel.CameraTypeItem.Rows.Add(ResourceAssistant.GetCameraIcon(19), SettingMessageResource.EQP_CTL_PANTILTTYPE_25, 19);
                viewModel.CameraTypeItem.Rows.Add(ResourceAssistant.GetCameraIcon(20), SettingMessageResource.EQP_CTL_PANTILTTYPE_19, 20);
                viewModel.CameraTypeItem.Rows.Add(ResourceAssistant.GetCameraIcon(200), SettingMessageResource.EQP_CTL_PANTILTTYPE_199, 200);
                viewModel.CameraTypeItem.Rows.Add(ResourceAssistant.GetCameraIcon(201), SettingMessageResource.EQP_CTL_PANTILTTYPE_200, 201);

                // Only recorders get a live-target list, but LiveIsEnabled and the Live value
                // below are set for every non-mic device.
                if (eqType == EquipmentSettingType.Recorder)
                {
                    viewModel.LiveItem = new DataTable();
                    viewModel.LiveItem.Columns.Add("Text", typeof(string));
                    viewModel.LiveItem.Columns.Add("Value", typeof(int));
                    viewModel.LiveItem.Rows.Add(SettingMessageResource.EQP_CTL_GETTARGET_1, 1);
                    viewModel.LiveItem.Rows.Add(SettingMessageResource.EQP_CTL_GETTARGET_20, 2);
                }

                viewModel.Live = cam.GetTarget;
                // Cameras whose catalog name is "other", or which the manager reports as other
                // cameras, get their live-target choice disabled.
                if ((cam.CatalogName == "other") || (CameraSettingManager.Instance.IsOtherCamera(cam.DispCatalogName)))
                {
                    viewModel.LiveIsEnabled = 0;
                }
                //Stream2 Compress
                int compressType = viewModel.DeviceInfo.CompressType;
                // GetCompressType may replace compressType with the list default when the stored
                // value is not offered. That adjusted local is what the PC MOR block checks later.
                viewModel.CompressionTechnologyItem = GetCompressType(viewModel.SearchModelName, parentModelID, ref compressType);
                viewModel.CompressionTechnology = compressType;

                //Rate
                int selectedRate = rate;
                // This call and the JPEG, stream, internet-mode and quality calls that follow are
                // all given the device's stored CompressType, not the value GetCompressType may
                // have substituted. Each one works the same way: the chosen value goes in by ref,
                // and the call may rewrite it to a value its list contains.
                viewModel.RateItem = GetRate(viewModel.SearchModelName, (CompressType)(byte)viewModel.DeviceInfo.CompressType, 0, 0, ref selectedRate, camInfo?.rate);
                viewModel.Rate = selectedRate;

                //JPEG resolution
                int selectedJPEGVal = viewModel.DeviceInfo.ResolutionType;
                // From here on, the selectors take the Live value that was just set from
                // cam.GetTarget as their live target type.
                viewModel.JpegResolutionItem = GetJpegResolution(catalogName, dispCatalogName, version, eqType, (CompressType)(byte)viewModel.DeviceInfo.CompressType, (AdvancedSettingViewModel.LiveTargetType)viewModel.Live, ref selectedJPEGVal);
                viewModel.JpegResolution = selectedJPEGVal;

                //JPEG refresh
                float selectedJPEGRefreshVal = viewModel.DeviceInfo.FrameRate;
                viewModel.GetJpegImageUpdateSpeedItem = GetJpegRefresh(catalogName, dispCatalogName, version, eqType, (CompressType)(byte)viewModel.DeviceInfo.CompressType, (AdvancedSettingViewModel.LiveTargetType)viewModel.Live, ref selectedJPEGRefreshVal);
                viewModel.GetJpegImageUpdateSpeed = selectedJPEGRefreshVal;

                //Stream type
                int selectedStreamVal = viewModel.DeviceInfo.StreamType;
                viewModel.StreamTypeItem = GetStreamType(viewModel.DeviceInfo.CatalogName, viewModel.DeviceInfo.DispCatalogName, viewModel.DeviceInfo.VersionNo, eqType, (CompressType)(byte)viewModel.DeviceInfo.CompressType, (AdvancedSettingViewModel.LiveTargetType)viewModel.Live, ref selectedStreamVal);
                viewModel.StreamType = selectedStreamVal;

                //Internet Mode
                int selectedInternetModeVal = viewModel.DeviceInfo.InternetModeType;
                viewModel.InterNetModeItem = GetInternetModeItem(eqType, (CompressType)(byte)viewModel.DeviceInfo.CompressType, (AdvancedSettingViewModel.LiveTargetType)viewModel.Live, ref selectedInternetModeVal);
                viewModel.InterNetMode = selectedInternetModeVal;

                // Since && binds tighter than ||, this reads: the parent is MR_WV_SECO, or (a
                // recorder with Live 2), or an encoder. For example, a recorder with Live 1 under
                // a plain MR parent gets no SSL table, and SSL keeps its default.
                if (parentModelID == (int)Lorvolin.Bus.AdminConsole.AcDocument.RecType.MR_WV_SECO || eqType == EquipmentSettingType.Recorder && viewModel.Live == 2 || eqType == EquipmentSettingType.Encoder)
                {
                    viewModel.SSLItem = new DataTable();
                    viewModel.SSLItem.Columns.Add("Text", typeof(string));
                    viewModel.SSLItem.Columns.Add("Value", typeof(int));
                    viewModel.SSLItem.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045, (int)SSLType.Disable);
                    viewModel.SSLItem.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046, (int)SSLType.Enabled);
                    viewModel.SSL = viewModel.DeviceInfo.Ssl;
                }
                // The cipher table is built only under an MR_WV_SECO parent. It reuses the same
                // off/on labels as the SSL table, mapped to weak and strong cipher.
                if (parentModelID == (int)Lorvolin.Bus.AdminConsole.AcDocument.RecType.MR_WV_SECO)
                {
                    viewModel.CipherItem = new DataTable();
                    viewModel.CipherItem.Columns.Add("Text", typeof(string));
                    viewModel.CipherItem.Columns.Add("Value", typeof(int));
                    viewModel.CipherItem.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045, (int)CipherType.WeakCipher);
                    viewModel.CipherItem.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046, (int)CipherType.StrongCipher);
                    viewModel.Cipher = viewModel.DeviceInfo.Cipher;
                }

                //Auto Tracking
                int selectedAutoTrackingVal = viewModel.DeviceInfo.AutoTracking;
                viewModel.AutoTrackingItem = GetAutoTracking(catalogName, dispCatalogName, version, eqType, (AdvancedSettingViewModel.LiveTargetType)viewModel.Live, ref selectedAutoTrackingVal);
                viewModel.AutoTracking = selectedAutoTrackingVal;

                //Image Quality
                int selectedQualityVal = imageQuality;
                viewModel.ImageQualityItem = GetQuality(viewModel.SearchModelName, (CompressType)(byte)viewModel.DeviceInfo.CompressType, 0, 0, ref selectedQualityVal, camInfo?.quality);
                viewModel.ImageQuality = selectedQualityVal;
                
                // Without camera info, or when recording is not flagged, the audio table stays
                // unset and the audioRecording argument is ignored.
                if (camInfo != null && camInfo.isecording)
                {
                    viewModel.AudioRecordingItem = new DataTable();
                    viewModel.AudioRecordingItem.Columns.Add("Text", typeof(string));
                    viewModel.AudioRecordingItem.Columns.Add("Value", typeof(int));
                    viewModel.AudioRecordingItem.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045, (int)AdvancedSettingViewModel.AudioRecordingType.OFF);
                    viewModel.AudioRecordingItem.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046, (int)AdvancedSettingViewModel.AudioRecordingType.ON);
                    viewModel.AudioRecording = audioRecording;
                }

                //PC MOR
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PCMOR))
                {
                    // PC MOR settings need the licensed option, and also either an MR or
                    // MR_WV_SECO parent or a device of camera type; otherwise none of the MOR
                    // tables are built.
                    if (parentModelID == (int)Lorvolin.Bus.AdminConsole.AcDocument.RecType.MR ||
                        parentModelID == (int)Lorvolin.Bus.AdminConsole.AcDocument.RecType.MR_WV_SECO ||
                        eqType == EquipmentSettingType.Camera)
                    {
                        bool turboOn = false;
                        // The on/off table exists only for H.264 or H.265. For other codecs MOR is
                        // forced to OnlyAuto, and MORItem stays unset while the init and normal
                        // tables are still built.
                        if (compressType == (int)CompressType.H264 || compressType == (int)CompressType.H265)
                        {
                            viewModel.MORItem = new DataTable();
                            viewModel.MORItem.Columns.Add("Text", typeof(string));
                            viewModel.MORItem.Columns.Add("Value", typeof(int));
                            viewModel.MORItem.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045, (int)AdvancedSettingViewModel.PCMOROnOff.OnlyAuto);
                            viewModel.MORItem.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046, (int)AdvancedSettingViewModel.PCMOROnOff.BothManualAuto);
                            turboOn = true;
                        }
                        // Both the camera flag and a supported codec are needed. For example, a
                        // camera whose flag is set but which compresses in M-JPEG still gets
                        // OnlyAuto.
                        if (cam.PCMOREnableFlag && turboOn)
                        {
                            viewModel.MOR = (int)AdvancedSettingViewModel.PCMOROnOff.BothManualAuto;
                        }
                        else
                        {
                            viewModel.MOR = (int)AdvancedSettingViewModel.PCMOROnOff.OnlyAuto;
                        }

                        //MOR Initial
                        viewModel.MORInitItem = new DataTable();
                        viewModel.MORInitItem.Columns.Add("Text", typeof(string));
                        viewModel.MORInitItem.Columns.Add("Value", typeof(int));
                        // The init-learn choices depend on the component's PcMorFrameRate: one set
                        // for 1, another for 5, and a single row for any other value.
                        if (Lorvolin.Bus.Asx.Logic.Equipments.Common.PCMORComponent.Instance.PcMorFrameRate == 1)
                        {
                            viewModel.MORInitItem.Rows.Add(String.Format("{0}{1}", 30, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORInitLearnType.NTSC_Init_30);
                            viewModel.MORInitItem.Rows.Add(String.Format("{0}{1}", 60, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORInitLearnType.NTSC_Init_60);
                            viewModel.MORInitItem.Rows.Add(String.Format("{0}{1}", 100, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORInitLearnType.NTSC_Init_100);
                            viewModel.MORInitItem.Rows.Add(String.Format("{0}{1}", 200, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORInitLearnType.NTSC_Init_200);
                            viewModel.MORInitItem.Rows.Add(String.Format("{0}{1}", 300, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORInitLearnType.NTSC_Init_300);
                        }
                        else if (Lorvolin.Bus.Asx.Logic.Equipments.Common.PCMORComponent.Instance.PcMorFrameRate == 5)
                        {
                            viewModel.MORInitItem.Rows.Add(String.Format("{0}{1}", 30, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORInitLearnType.PAL_Init_30);
                            viewModel.MORInitItem.Rows.Add(String.Format("{0}{1}", 60, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORInitLearnType.PAL_Init_60);
                            viewModel.MORInitItem.Rows.Add(String.Format("{0}{1}", 100, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORInitLearnType.PAL_Init_100);
                        }
                        else
                        {
                            viewModel.MORInitItem.Rows.Add(String.Format("{0}{1}", 33, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORInitLearnType.PAL_Init_100);
                        }
                        // The stored value is assigned whether or not it matches a row in the
                        // table just built.
                        viewModel.MORInit = cam.PCMORInitialLearn;

                        //MOR Normal
                        viewModel.MORNormalItem = new DataTable();
                        viewModel.MORNormalItem.Columns.Add("Text", typeof(string));
                        viewModel.MORNormalItem.Columns.Add("Value", typeof(int));
                        // The normal-learn table follows the same three-way split on
                        // PcMorFrameRate as the init table, with its own counts and enum values.
                        if (Lorvolin.Bus.Asx.Logic.Equipments.Common.PCMORComponent.Instance.PcMorFrameRate == 1)
                        {
                            viewModel.MORNormalItem.Rows.Add(String.Format("{0}{1}", 100, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORNormalLearnType.NTSC_Init_30);
                            viewModel.MORNormalItem.Rows.Add(String.Format("{0}{1}", 180, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORNormalLearnType.NTSC_Init_60);
                            viewModel.MORNormalItem.Rows.Add(String.Format("{0}{1}", 240, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORNormalLearnType.NTSC_Init_100);
                            viewModel.MORNormalItem.Rows.Add(String.Format("{0}{1}", 300, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORNormalLearnType.NTSC_Init_200);
                            viewModel.MORNormalItem.Rows.Add(String.Format("{0}{1}", 600, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORNormalLearnType.NTSC_Init_300);
                            viewModel.MORNormalItem.Rows.Add(String.Format("{0}{1}", 900, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORNormalLearnType.NTSC_Init_900);
                            viewModel.MORNormalItem.Rows.Add(String.Format("{0}{1}", 1200, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORNormalLearnType.NTSC_Init_1200);
                            viewModel.MORNormalItem.Rows.Add(String.Format("{0}{1}", 1500, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORNormalLearnType.NTSC_Init_1500);
                        }
                        else if (Lorvolin.Bus.Asx.Logic.Equipments.Common.PCMORComponent.Instance.PcMorFrameRate == 5)
                        {
                            viewModel.MORNormalItem.Rows.Add(String.Format("{0}{1}", 100, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORNormalLearnType.PAL_Init_60);
                            viewModel.MORNormalItem.Rows.Add(String.Format("{0}{1}", 180, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORNormalLearnType.PAL_Init_100);
                            viewModel.MORNormalItem.Rows.Add(String.Format("{0}{1}", 240, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORNormalLearnType.PAL_Init_200);
                            viewModel.MORNormalItem.Rows.Add(String.Format("{0}{1}", 300, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORNormalLearnType.PAL_Init_300);
                        }
                        else
                        {
                            viewModel.MORNormalItem.Rows.Add(String.Format("{0}{1}", 100, SettingMessageResource.EQP_CTL_PC_MOR_LERAN_UNIT_TITLE), AdvancedSettingViewModel.PCMORNormalLearnType.PAL_Init_300);
                        }
                        viewModel.MORNormal = cam.PCMORNormalLearn;
                    }
                }
            }
            else
            {
                viewModel.Stream1Resolution = 1; // Stream1(ch1) 1280x960
                // Network mics skip every compression lookup and get a fixed compression value
                // here.
                viewModel.CompressionTechnology = 4;
                int selectedAvTimingCorrectionval = (int)AdvancedSettingViewModel.AvTimingCorrectionType.Off;

                // A CameraId of 0 skips the linkage lookup, so AV timing correction stays Off. It
                // also stays Off when no mic info comes back or its revision flag is false.
                if (viewModel.DeviceInfo.CameraId != 0)
                {// get micinfo
                    NetworkMicModel micInfo = null;
                    Lorvolin.Bus.Asx.Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetMicLinkageInfo(viewModel.DeviceInfo.CameraId, ref micInfo, true);
                    if (micInfo != null)
                    {
                        if (micInfo.AVTimingRevision == true)
                        {
                            selectedAvTimingCorrectionval = (int)AdvancedSettingViewModel.AvTimingCorrectionType.On;
                        }
                    }
                }

                // The mic branch builds only the AV timing correction table. The camera-type,
                // compression and MOR tables are left unset.
                viewModel.AVTimingCorrectionItem = new DataTable();
                viewModel.AVTimingCorrectionItem.Columns.Add("Text", typeof(string));
                viewModel.AVTimingCorrectionItem.Columns.Add("Value", typeof(int));
                viewModel.AVTimingCorrectionItem.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045, (int)AdvancedSettingViewModel.AvTimingCorrectionType.Off);
                viewModel.AVTimingCorrectionItem.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046, (int)AdvancedSettingViewModel.AvTimingCorrectionType.On);
                viewModel.AVTimingCorrection = selectedAvTimingCorrectionval;
            }

           // Both branches end here; the view model is passed by ref so CreateCameraInfo can fill
           // further camera details using the same parentModelID and resolution index.
           CreateCameraInfo(ref viewModel, setDataDic, catalogName, dispCatalogName, version, parentModelID, resolution);

            return viewModel;
        }

        /// <summary>
        /// Returns the compression choices for a model and corrects selectedValue in place. When no
        /// list is found, it returns an empty table and selectedValue is left unchanged.
        /// </summary>
        public static DataTable GetCompressType(string dispCatalogName, int parentModelID, ref int selectedValue)
        {
            APLog.PrintEx("ASM300", APLog.LogLevel.VERBOSE, "SelectedValue = " + selectedValue);

            DataTable dt = new DataTable();
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(int));
            
            CameraSettingManager.CompListInfo listInfo = null;
            // MR, MR_WV_SECO and the two listed numeric IDs take the recorder-specific list keyed
            // by parent and model. Every other parent uses the model's own list.
            if ((int)RecType.MR == parentModelID || (int)RecType.MR_WV_SECO == parentModelID || parentModelID == 20002 || parentModelID == 20001)
            {
                //MR
                listInfo = CameraSettingManager.Instance.GetRecorderCompressList(parentModelID, dispCatalogName);
            }
            else
            {
                listInfo = CameraSettingManager.Instance.GetCompList(dispCatalogName);
            }
            
            if (listInfo == null)
            {
                return dt;
            }

            // bak holds the incoming choice. If it appears anywhere in the list, selectedValue
            // keeps it; if not, it becomes defcomp. For example, an incoming 3 against a list {1,
            // 2} leaves selectedValue at the default.
            int bak = selectedValue;
            bool has = false;

            foreach (int comp in listInfo.complist)
            {
                CompressType cType;
                // A value is listed and can be matched only if Enum.TryParse accepts its number as
                // a CompressType.
                if (Enum.TryParse(comp.ToString(), out cType) == true)
                {
                    // Codes that none of the four cases match keep this starting label, so they
                    // show as M-JPEG text while storing their own number.
                    string modeStr = "M - JPEG";
                    switch ((CompressType)(Byte)comp)
                    {
                        case CompressType.MJPEG:
                            modeStr = "M - JPEG";
                            break;
                        case CompressType.H264:
                            modeStr = "H.264";
                            break;
                        case CompressType.MPEG4:
                            modeStr = "MPEG - 4";
                            break;
                        case CompressType.H265:
                            modeStr = "H.265";
                            break;
                    }

                    dt.Rows.Add(modeStr, comp);

                    if (bak == comp)
                    {
                        selectedValue = bak;
                        has = true;
                    }
                }
            }

            if (has == false)
            {
                selectedValue = listInfo.defcomp;
            }

            return dt;
        }
        
        /// <summary>
        /// Returns a lookup name for the recorder resolution list. Each listed prefix is removed
        /// with Replace, which removes every occurrence of that text and not just the leading one.
        /// </summary>
        private static string AdjustModelName(int modelID, string modelName, int fourStreamMode)
        {
            APLog.PrintEx("ASM300", APLog.LogLevel.VERBOSE, "Model name = " + modelName);

            string adjustedName = modelName;
            if (adjustedName.StartsWith("DG-"))
            {
                adjustedName = adjustedName.Replace("DG-", "");
            }
            if (adjustedName.StartsWith("WV-"))
            {
                adjustedName = adjustedName.Replace("WV-", "");
            }
            if (adjustedName.StartsWith("WJ-"))
            {
                adjustedName = adjustedName.Replace("WJ-", "");
            }
            if (adjustedName.StartsWith("BB-"))
            {
                adjustedName = adjustedName.Replace("BB-", "");
            }
            if (adjustedName.StartsWith("RP-"))
            {
                adjustedName = adjustedName.Replace("RP-", "");
            }
            if (adjustedName.StartsWith("**-"))
            {
                adjustedName = adjustedName.Replace("**-", "");
            }
            // The suffix step applies only for an MR recorder or model ID 0, and only to names
            // containing one of the listed model codes; other names come back with just their
            // prefixes removed.
            if (modelID == (int)RecType.MR || modelID == 0)
            {
                if (adjustedName.Contains("SFN480") || adjustedName.Contains("SFV481") || adjustedName.Contains("SF438") || adjustedName.Contains("SF448") || adjustedName.Contains("SW458"/*same as SF438*/))
                {
                    //delete '()'
                    int index = adjustedName.IndexOf('(');   // AdminConsole may add side text. ex:WJ-SFN481A(additional) 
                    // Everything from the first '(' on is cut away, so no bracketed text remains
                    // and the mode suffix below is always appended. Worked example: "WV-SF438(x)"
                    // with mode 1 becomes "SF438(x)", then "SF438", then "SF438(FE)".
                    if (index != -1)
                    {
                        adjustedName = adjustedName.Substring(0, index);
                    }
                    // Each mode from 1 to 8 maps to one suffix. Mode 9 appends "-1" unless the
                    // name already has a -1 to -4 part, and mode 0 or any unlisted mode adds
                    // nothing.
                    if (fourStreamMode == 1)    //WV-SFN480 FE
                    {
                        if (!adjustedName.Contains("(FE)"))
                        {
                            adjustedName += "(FE)";
                        }
                    }
                    else if (fourStreamMode == 2)   //WV-SFN480 FE+4PTZ
                    {
                        if (adjustedName.Contains("(FE+4PTZ)") == false)
                        {
                            adjustedName += "(FE+4PTZ)";
                        }
                    }
                    else if (fourStreamMode == 3)
                    {
                        if (adjustedName.Contains("(FE+DP)") == false)
                        {
                            adjustedName += "(FE+DP)";
                        }
                    }
                    else if (fourStreamMode == 4)
                    {
                        if (adjustedName.Contains("(FE+P)") == false)
                        {
                            adjustedName += "(FE+P)";
                        }
                    }
                    else if (fourStreamMode == 7)
                    {
                        if (adjustedName.Contains("(DP)") == false)
                        {
                            adjustedName += "(DP)";
                        }
                    }
                    else if (fourStreamMode == 8)
                    {
                        if (adjustedName.Contains("(P)") == false)
                        {
                            adjustedName += "(P)";
                        }
                    }
                    else if (fourStreamMode == 6)    //WV-SFN480 4PTZ
                    {
                        if (!adjustedName.Contains("(4PTZ)"))
                        {
                            adjustedName += "(4PTZ)";
                        }
                    }
                    else if (fourStreamMode == 5)   //1PTZ
                    {
                        if (!adjustedName.Contains("(1PTZ)"))
                        {
                            adjustedName += "(1PTZ)";
                        }
                    }
                    else if (fourStreamMode == 9)
                    {
                        if (!adjustedName.Contains("-1") && !adjustedName.Contains("-2") && !adjustedName.Contains("-3") && !adjustedName.Contains("-4"))
                        {
                            adjustedName += "-1";
                        }
                    }
                }
            }

            return adjustedName;
        }

        /// <summary>
        /// Returns the MPEG-4/H.264 resolution choices as a Text/Value table and corrects
        /// selectedValue in place. Which source fills the table depends on whether the parent
        /// device is a recorder, and only the non-recorder path uses the optional resInfo.
        /// </summary>
        public static DataTable GetMpegH264Resolution(string dispCatalogName, CompressType cType, int width, int height, AdvancedSettingViewModel vm, int parentModelID, ref int selectedValue, CameraSettingManager.ResolutionInfo resInfo = null)
        {
            APLog.PrintEx("ASM300", APLog.LogLevel.VERBOSE, "SelectedValue = " + selectedValue);

            DataTable dt = new DataTable();
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(int));

            // For MR all of MPEG-4/H264 resolution is same
            CameraSettingManager.ResolutionInfo info = resInfo;
            // For a recorder parent, the model ID comes from the parent's ModelName, not from
            // parentModelID. The name is adjusted with the view model's FourStreamMode before the
            // lookup.
            if (vm.ParentDeviceInfo.EquipmentType == EquipmentSettingType.Recorder)
            {
                int recorderModel = GetRecorderModelIDForSetBin(vm.ParentDeviceInfo.ModelName);
                string model1 = AdjustModelName(recorderModel, vm.SearchModelName, vm.FourStreamMode);
                CameraSettingManager.ResolutionInfo resInfo1 = CameraSettingManager.Instance.GetRecorderResolutionList(recorderModel, model1, (int)cType);

                if (info != null)
                {
                    // The caller's resInfo is dropped, not emptied, so its list stays as it was.
                    // If the recorder lookup also returns null, info stays null, the table gets
                    // no rows, and selectedValue is returned unchanged.
                    info = null;
                }
                if (resInfo1 != null)
                {
                    info = resInfo1;
                }
            }
            else
            {
                // For Encoder Stream MPEG-4 and stream H264 resolution not always same
                if (info == null)
                {
                    // With no list passed in, a nonzero parentModelID selects the recorder list
                    // for the adjusted name. Otherwise the generic list is keyed by catalog name,
                    // codec and the given width and height.
                    if (parentModelID != 0)
                    {
                        string model1 = AdjustModelName(parentModelID, vm.SearchModelName, vm.FourStreamMode);
                        info = CameraSettingManager.Instance.GetRecorderResolutionList(parentModelID, model1, (int)cType);
                    }
                    else
                    {
                        info = CameraSettingManager.Instance.GetResolutionList(dispCatalogName, (int)cType, width, height, null);
                    }
                }
            }

            if (info == null)
            {
                return dt;
            }

            // This is the same keep-or-default rule as GetCompressType. For example, if the list
            // holds ids {2, 5} and 5 comes in, 5 is kept; if 7 comes in, selectedValue becomes
            // defresolution.id.
            int bak = selectedValue;
            bool has = false;
            foreach (resolution resolution in info.resolutionlist)
            {
                dt.Rows.Add(resolution.display, resolution.id);
                if (bak == resolution.id)
                {
                    selectedValue = bak;
                    has = true;
                }
            }
            // When info has an empty resolution list, has stays false and selectedValue is still
            // replaced by the default's id.
            if (has == false)
            {
                selectedValue = info.defresolution.id;
            }

            return dt;
        }
    }
}
