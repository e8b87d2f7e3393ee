/*
 * Fills and converts advanced camera and recorder settings for the device editor's view models.
 * The private ConvertCGIParam methods turn raw integer or float setting codes into display
 * strings. GetRecorderModelIDForSetBin turns a parent catalog name into a numeric recorder model
 * ID; GetRecorderSettingDataModel uses that ID to read camera data from a recorder bin for
 * registered devices, and otherwise reads rate, aspect ratio and image pattern from the node's
 * SetDataDic. It then builds a camera type label and passes everything to GetDeviceViewModelInfo.
 * AdvancedCopy and SetAdvancedDataFromDB overwrite an existing AdvancedSettingViewModel, either
 * from another view model or from the database record plus a CameraModel. The class keeps no state
 * of its own, but GetRecorderSettingDataModel can change the caller's SetDataDic and CamModel.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using static Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel.AdvancedSettingViewModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using System.Collections.Generic;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    public static partial class DeviceSettingAssistant
    {
        /// <summary>
        /// COBÔΩ~NV`lÉIgÖÏ·³ét.
        /// </summary>
        /// <param name="ivopValue">woÍÌÝèÀï¾Ô.</param>
        /// <returns>ÏïÌ\¦l</returns>
        private static string ConvertCGIParamIvop(int ivopValue)
        {
            // Every case assigns a value and a default exists, so the empty start value is never
            // returned.
            string dispValue = string.Empty;

            // The mapping is 0 → "0.2", 1 → "0.5", 3 → "2" and 4 → "3"; all remaining codes are
            // handled together with code 2.
            switch (ivopValue)
            {
                case 0:
                    dispValue = "0.2";
                    break;
                case 1:
                    dispValue = "0.5";
                    break;
                // Code 2 shares the default branch, so any unlisted value, such as -1 or 7, also
                // gives "1".
                case 2:
                default:
                    dispValue = "1";
                    break;
                case 3:
                    dispValue = "2";
                    break;
                case 4:
                    dispValue = "3";
                    break;
            }

            return dispValue;
        }

        /// <summary>
        /// CGI Âè¾ñlÉAvP[VÅgptB[hð·é`Ø·ÖÝèÌl.
        /// (0:auto, 1:mono, 2:color, 3:Cam_Standard)
        /// </summary>
        /// <param name="cameraModelName">BÍJClÌÊ.</param>
        /// <param name="switchingBlackAndWhiteValue">B&WØÖð¾ñlÌl.</param>
        /// <returns>AvP[VÅgptB[hÇÝÝÝèÌstring.</returns>
        private static string ConvertCGIParamSwitchingBlackAndWhite(string cameraModelName, int switchingBlackAndWhiteValue)
        {
            // The result is always one of four enum member names, so the empty start value never
            // survives.
            string dispValue = string.Empty;

            switch (switchingBlackAndWhiteValue)
            {
                // ToString on the enum gives the member name, so code 3 yields "CamStandard" and
                // not "Cam_Standard".
                case 0:
                    dispValue = SwitchingBlackAndWhiteType.Auto.ToString();
                    break;
                // Code 1 and every unlisted code, for example 9, fall through to Mono.
                case 1:
                default:
                    dispValue = SwitchingBlackAndWhiteType.Mono.ToString();
                    break;
                case 2:
                    dispValue = SwitchingBlackAndWhiteType.Color.ToString();
                    break;
                case 3:
                    dispValue = SwitchingBlackAndWhiteType.CamStandard.ToString();
                    break;
            }

            return dispValue;
        }

        /// <summary>
        /// CGI Âè¾ñlÉAvP[VÅÆõèÝèðð·é`Ø·ÖÝèÌl.
        /// 0: shutter
        /// 1: flickeress
        /// 2: flickeress_60
        /// </summary>
        /// <param name="cameraModelName">BÍJClÌÊ.</param>
        /// <param name="amountOfLightControlValue"></param>
        /// <returns>AvP[VÅgptB[hÇÝÝÝèÌstring.</returns>
        private static string ConvertCGIParamAmountOfLightControl(string cameraModelName, int amountOfLightControlValue)
        {
            string dispValue = string.Empty;

            // There is no default branch, so any code other than 0, 1 or 2 (for example 5) returns
            // an empty string to the caller.
            switch (amountOfLightControlValue)
            {
                case 1:
                    dispValue = "flickeress";
                    break;
                case 2:
                    dispValue = "flickeress_60";
                    break;
                case 0:
                    dispValue = "shutter";
                    break;
            }

            return dispValue;
        }

        /// <summary>
        /// CGI Âè¾ñlÉAvP[VÅJpeg¾ñxïðð·é`Ø·ÖÝèÌl.
        /// </summary>
        /// <param name="JpegResolutionValue"></param>
        /// <returns>AvP[VÅgptB[hÇÝÝÝèÌstring.</returns>
        private static string ConvertCGIParamJpegResolution(int JpegResolutionValue)
        {
            string dispValue = string.Empty;

            // The codes are not in numeric order of the widths they give; for example 6 → "800"
            // and 19 → "160".
            switch (JpegResolutionValue)
            {
                case 19:
                    dispValue = "160";
                    break;
                case 8:
                    dispValue = "320";
                    break;
                case 20:
                    dispValue = "400";
                    break;
                case 6:
                    dispValue = "800";
                    break;
                case 15:
                    dispValue = "1280";
                    break;
                case 21:
                    dispValue = "1600";
                    break;
                case 16:
                    dispValue = "1920";
                    break;
                case 5:
                    dispValue = "2048";
                    break;
                // Any code not listed above, such as 7, falls back to "640".
                default:
                    dispValue = "640";
                    break;
            }

            return dispValue;
        }

        /// <summary>
        /// CGI Âè¾ñlÉAvP[VÅBõèpÇÝÝÝèð·é`Ø·ÖÝèÌl.
        /// </summary>
        /// <param name="jpegImageUpdateSpeedValue">Bõè«¦(»Ûp).</param>
        /// <returns>AvP[VÅgptB[hÇÝÝÝèÌstring.</returns>
        private static string ConvertCGIParamJpegImageUpdateSpeed(float jpegImageUpdateSpeedValue)
        {
            string dispValue = string.Empty;

            // Values under 1 are formatted with one decimal place, so 0.5f gives "0.5".
            if (jpegImageUpdateSpeedValue < 1.0f)
            {
                dispValue = string.Format("{0:F1}", jpegImageUpdateSpeedValue);
            }
            else
            {
                // Values of 1 or more use float.ToString, so 5f gives "5" and 2.5f gives "2.5".
                // Both branches format with the current thread culture, so the decimal separator
                // follows that culture.
                dispValue = jpegImageUpdateSpeedValue.ToString();
            }

            return dispValue;
        }

        /// <summary>
        /// binÀÐÊIDæ¾pÌï½èÆBÖÉRfobp}bsOÇÁ··é.
        /// </summary>
        /// <param name="dispCatalogName">BÌvÌie[u¼.</param>
        /// <returns>ÔIDÌaÔÜ½ÍO.</returns>
        public static int GetRecorderModelIDForSetBin(string dispCatalogName)
        {
            APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG_LOG1, "Display catalog name = " + dispCatalogName);

            int recorderModelId = 0;

            // Upper-casing before the Contains checks means "nd4" and "ND4" match alike. A null
            // name throws here.
            string upperCaseName = dispCatalogName.ToUpper();

            // The checks run in order and the first substring found wins. A name containing none
            // of the tokens, including the empty default that GetRecorderSettingDataModel passes
            // when no parent name is given, gives 0.
            if (upperCaseName.Contains("ND4"))
            {
                recorderModelId = 20000;
            }
            else if (upperCaseName.Contains("NV25"))
            {
                recorderModelId = 20002;
            }
            else if (upperCaseName.Contains("NV3"))
            {
                recorderModelId = 20001;
            }
            else if (upperCaseName.Contains("NX4"))
            {
                recorderModelId = 20011;
            }
            else
            {
                recorderModelId = 0;
            }

            APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG_LOG1, "Recorder Id = " + recorderModelId);

            return recorderModelId;
        }

        /// <summary>
        /// AdvancedÌCX^XÌleðVCX^XÉ|¢&#8288;.
        /// </summary>
        /// <param name="target">ansettingIXg.</param>
        /// <param name="source">News¾èÄÈ¢setting.</param>
        public static void AdvancedCopy(ref AdvancedSettingViewModel target, AdvancedSettingViewModel source)
        {
            // Each setting is copied as a pair: its ...Item property first, then its value. Plain
            // assignment is used, so where a property holds an object, target and source refer to
            // the same object afterwards.
            target.AmountOfLightControlItem = source.AmountOfLightControlItem;
            target.AmountOfLightControl = source.AmountOfLightControl;
            target.AsmCameraTitle = source.AsmCameraTitle;
            target.AudioRecordingItem = source.AudioRecordingItem;
            target.AudioRecording = source.AudioRecording;
            target.AutoSlowShutterItem = source.AutoSlowShutterItem;
            target.AutoSlowShutter = source.AutoSlowShutter;
            target.AutoTrackingItem = source.AutoTrackingItem;
            target.AutoTracking = source.AutoTracking;
            target.AVTimingCorrectionItem = source.AVTimingCorrectionItem;
            target.AVTimingCorrection = source.AVTimingCorrection;
            target.BackLightCorrectionItem = source.BackLightCorrectionItem;
            target.BackLightCorrection = source.BackLightCorrection;
            target.CameraModelName = source.CameraModelName;
            target.CameraTypeIcon = source.CameraTypeIcon;
            target.CameraTitle = source.CameraTitle;
            target.CameraTypeItem = source.CameraTypeItem;
            target.CameraType = source.CameraType;
            target.CameraTypeText = source.CameraTypeText;
            target.CipherItem = source.CipherItem;
            target.Cipher = source.Cipher;
            target.CompressionTechnologyItem = source.CompressionTechnologyItem;
            target.CompressionTechnology = source.CompressionTechnology;
            target.DarkCorrectionItem = source.DarkCorrectionItem;
            target.DarkCorrection = source.DarkCorrection;
            // DeviceInfo, ParentDeviceInfo, ScheduleData and Tag are copied by assignment like the
            // setting pairs.
            target.DeviceInfo = source.DeviceInfo;
            target.FourStreamModeItem = source.FourStreamModeItem;
            target.FourStreamMode = source.FourStreamMode;
            target.GetJpegImageUpdateSpeedItem = source.GetJpegImageUpdateSpeedItem;
            target.GetJpegImageUpdateSpeed = source.GetJpegImageUpdateSpeed;
            target.ImageQualityItem = source.ImageQualityItem;
            target.ImageQuality = source.ImageQuality;
            target.InstallationMethodItem = source.InstallationMethodItem;
            target.InstallationMethod = source.InstallationMethod;
            target.InterNetModeItem = source.InterNetModeItem;
            target.InterNetMode = source.InterNetMode;
            target.IPAddress = source.IPAddress;
            target.IsChecked = source.IsChecked;
            target.IsMaster = source.IsMaster;
            target.IsOffline = source.IsOffline;
            target.JpegResolutionItem = source.JpegResolutionItem;
            target.JpegResolution = source.JpegResolution;
            target.LinkedCameraItem = source.LinkedCameraItem;
            target.LinkedCamera = source.LinkedCamera;
            target.LiveItem = source.LiveItem;
            // LiveIsEnabled has no ...Item partner and is copied together with the Live pair.
            target.LiveIsEnabled = source.LiveIsEnabled;
            target.Live = source.Live;
            target.LumpDispItem = source.LumpDispItem;
            target.LumpDisp = source.LumpDisp;
            target.MicSensitivityItem = source.MicSensitivityItem;
            target.MicSensitivity = source.MicSensitivity;
            target.Model = source.Model;
            target.MORItem = source.MORItem;
            target.MOR = source.MOR;
            target.MORInitItem = source.MORInitItem;
            target.MORInit = source.MORInit;
            target.MORNormalItem = source.MORNormalItem;
            target.MORNormal = source.MORNormal;
            target.OsdName = source.OsdName;
            target.OsdNameDispItem = source.OsdNameDispItem;
            target.OsdNameDisp = source.OsdNameDisp;
            target.OsdNameDispPosItem = source.OsdNameDispPosItem;
            target.OsdNameDispPos = source.OsdNameDispPos;
            target.PanTiltFlipItem = source.PanTiltFlipItem;
            target.PanTiltFlip = source.PanTiltFlip;
            target.ParentDeviceInfo = source.ParentDeviceInfo;
            target.RateItem = source.RateItem;
            target.Rate = source.Rate;
            target.RecorderCameraTitle = source.RecorderCameraTitle;
            target.RefreshIntervalItem = source.RefreshIntervalItem;
            target.RefreshInterval = source.RefreshInterval;
            target.ScheduleData = source.ScheduleData;
            target.SSLItem = source.SSLItem;
            target.SSL = source.SSL;
            target.Stream1ClientMaxBitRateItem = source.Stream1ClientMaxBitRateItem;
            target.Stream1ClientMaxBitRate = source.Stream1ClientMaxBitRate;
            target.Stream1ControlPeriodItem = source.Stream1ControlPeriodItem;
            target.Stream1ControlPeriod = source.Stream1ControlPeriod;
            target.Stream1MaxBitRateItem = source.Stream1MaxBitRateItem;
            target.Stream1MaxBitRate = source.Stream1MaxBitRate;
            target.Stream1ResolutionItem = source.Stream1ResolutionItem;
            target.Stream1Resolution = source.Stream1Resolution;
            target.Stream2ClientMaxBitRateItem = source.Stream2ClientMaxBitRateItem;
            target.Stream2ClientMaxBitRate = source.Stream2ClientMaxBitRate;
            target.Stream2ControlPeriodItem = source.Stream2ControlPeriodItem;
            target.Stream2ControlPeriod = source.Stream2ControlPeriod;
            target.Stream2MaxBitRateItem = source.Stream2MaxBitRateItem;
            target.Stream2MaxBitRate = source.Stream2MaxBitRate;
            target.Stream2ResolutionItem = source.Stream2ResolutionItem;
            target.Stream2Resolution = source.Stream2Resolution;
            target.Stream3ClientMaxBitRateItem = source.Stream3ClientMaxBitRateItem;
            target.Stream3ClientMaxBitRate = source.Stream3ClientMaxBitRate;
            target.Stream3ControlPeriodItem = source.Stream3ControlPeriodItem;
            target.Stream3ControlPeriod = source.Stream3ControlPeriod;
            target.Stream3MaxBitRateItem = source.Stream3MaxBitRateItem;
            target.Stream3MaxBitRate = source.Stream3MaxBitRate;
            target.Stream3ResolutionItem = source.Stream3ResolutionItem;
            target.Stream3Resolution = source.Stream3Resolution;
            target.Stream4ClientMaxBitRateItem = source.Stream4ClientMaxBitRateItem;
            target.Stream4ClientMaxBitRate = source.Stream4ClientMaxBitRate;
            target.Stream4ControlPeriodItem = source.Stream4ControlPeriodItem;
            target.Stream4ControlPeriod = source.Stream4ControlPeriod;
            target.Stream4MaxBitRateItem = source.Stream4MaxBitRateItem;
            target.Stream4MaxBitRate = source.Stream4MaxBitRate;
            target.Stream4ResolutionItem = source.Stream4ResolutionItem;
            target.Stream4Resolution = source.Stream4Resolution;
            target.StreamingMode1Item = source.StreamingMode1Item;
            target.StreamingMode1 = source.StreamingMode1;
            target.StreamingMode2Item = source.StreamingMode2Item;
            target.StreamingMode2 = source.StreamingMode2;
            target.StreamingMode3Item = source.StreamingMode3Item;
            target.StreamingMode3 = source.StreamingMode3;
            target.StreamingMode4Item = source.StreamingMode4Item;
            target.StreamingMode4 = source.StreamingMode4;
            target.StreamTypeItem = source.StreamTypeItem;
            target.StreamType = source.StreamType;
            target.SuperDynamic_WideDynamicItem = source.SuperDynamic_WideDynamicItem;
            target.SuperDynamic_WideDynamic = source.SuperDynamic_WideDynamic;
            target.SwitchingBlackAndWhiteItem = source.SwitchingBlackAndWhiteItem;
            target.SwitchingBlackAndWhite = source.SwitchingBlackAndWhite;
            target.Tag = source.Tag;
            target.TimeDispItem = source.TimeDispItem;
            target.TimeDisp = source.TimeDisp;
            target.VmdAlarmItem = source.VmdAlarmItem;
            target.VmdAlarm = source.VmdAlarm;
            target.VmdSensitivityItem = source.VmdSensitivityItem;
            target.VmdSensitivity = source.VmdSensitivity;
            target.PortNumber = source.PortNumber;
        }

        /// <summary>
        /// BîñàOfflineÌJCp[^[Ý.
        /// </summary>
        /// <param name="advanced">r[f«.</param>
        /// <param name="offlineCameraID">ASDBÌIDLsÁÄ¢é½ßAVÊÉæèæ¾·éKvª éêÂÉ·é.</param>
        /// <param name="offlineCameraModel">INÌÛéîñ.</param>
        /// <returns>ðíÁ½Û.</returns>
        public static bool SetAdvancedDataFromDB(ref AdvancedSettingViewModel advanced, int offlineCameraID, CameraModel offlineCameraModel)
        {
            // ret starts true and becomes false either when the database call throws or when no
            // record comes back.
            bool ret = true;

            AdvancedSettingDataModel dbData = null;

            try
            {
                // The remote call fills dbData through the ref argument; dbData starts as null so
                // that a missing record can be detected below.
                ASDBRemoteObjectManager.Instance.ASDB.GetAdvancedSetting(offlineCameraID, ref dbData);
            }
            catch (System.Exception e)
            {
                // The exception is only logged at debug level and not rethrown, so callers learn
                // of the failure only through the false return value.
                APLog.PrintEx("ASM300.Assistants", APLog.LogLevel.DEBUG_LOG1, "Error : " + e);
                ret = false;
            }

            // The copy depends only on dbData, not on ret. If dbData had already been assigned
            // when the call threw, the values are still copied but false is returned.
            if (dbData != null)
            {
                // Only the value properties are set here; the ...Item properties of advanced are
                // left as they were.
                advanced.AmountOfLightControl = dbData.AmountOfLightControl;
                advanced.AsmCameraTitle = dbData.AsmCameraTitle;
                advanced.AudioRecording = dbData.AudioRecording;
                advanced.AutoSlowShutter = dbData.AutoSlowShutter;
                advanced.AutoTracking = dbData.AutoTracking;
                advanced.AVTimingCorrection = dbData.AVTimingCorrection;
                advanced.BackLightCorrection = dbData.BackLightCorrection;
                // The database field named CameraModel goes into CameraModelName.
                advanced.CameraModelName = dbData.CameraModel;
                advanced.CameraTitle = dbData.CameraTitle;
                advanced.CameraType = dbData.CameraType;
                advanced.CameraTypeText = dbData.CameraTypeText;
                advanced.Cipher = dbData.Cipher;
                advanced.CompressionTechnology = dbData.CompressionTechnology;
                advanced.DarkCorrection = dbData.DarkCorrection;
                advanced.GetJpegImageUpdateSpeed = dbData.GetJpegImageUpdateSpeed;
                advanced.ImageQuality = dbData.ImageQuality;
                advanced.InstallationMethod = dbData.InstallationMethod;
                advanced.InterNetMode = dbData.InterNetMode;
                advanced.IsChecked = dbData.IsChecked;
                advanced.IsMaster = dbData.IsMaster;
                advanced.IsOffline = dbData.IsOffline;
                advanced.JpegResolution = dbData.JpegResolution;
                advanced.LinkedCamera = dbData.LinkedCamera;
                advanced.Live = dbData.Live;
                advanced.LumpDisp = dbData.LumpDisp;
                advanced.MicSensitivity = dbData.MicSensitivity;
                advanced.Model = dbData.Model;
                advanced.MOR = dbData.MOR;
                advanced.MORInit = dbData.MORInit;
                advanced.MORNormal = dbData.MORNormal;
                advanced.OsdName = dbData.OsdName;
                advanced.OsdNameDisp = dbData.OsdNameDisp;
                advanced.OsdNameDispPos = dbData.OsdNameDispPos;
                advanced.PanTiltFlip = dbData.PanTiltFlip;
                advanced.Rate = dbData.Rate;
                advanced.RecorderCameraTitle = dbData.RecorderCameraTitle;
                advanced.RefreshInterval = dbData.RefreshInterval;
                advanced.SSL = dbData.SSL;
                advanced.Stream1ClientMaxBitRate = dbData.Stream1ClientMaxBitRate;
                advanced.Stream1ControlPeriod = dbData.Stream1ControlPeriod;
                advanced.Stream1MaxBitRate = dbData.Stream1MaxBitRate;
                advanced.Stream1Resolution = dbData.Stream1Resolution;
                advanced.Stream2ClientMaxBitRate = dbData.Stream2ClientMaxBitRate;
                advanced.Stream2ControlPeriod = dbData.Stream2ControlPeriod;
                advanced.Stream2MaxBitRate = dbData.Stream2MaxBitRate;
                advanced.Stream2Resolution = dbData.Stream2Resolution;
                advanced.Stream3ClientMaxBitRate = dbData.Stream3ClientMaxBitRate;
                advanced.Stream3ControlPeriod = dbData.Stream3ControlPeriod;
                advanced.Stream3MaxBitRate = dbData.Stream3MaxBitRate;
                advanced.Stream3Resolution = dbData.Stream3Resolution;
                advanced.Stream4ClientMaxBitRate = dbData.Stream4ClientMaxBitRate;
                advanced.Stream4ControlPeriod = dbData.Stream4ControlPeriod;
                advanced.Stream4MaxBitRate = dbData.Stream4MaxBitRate;
                advanced.Stream4Resolution = dbData.Stream4Resolution;
                advanced.StreamingMode1 = dbData.StreamingMode1;
                advanced.StreamingMode2 = dbData.StreamingMode2;
                advanced.StreamingMode3 = dbData.StreamingMode3;
                advanced.StreamingMode4 = dbData.StreamingMode4;
                advanced.SuperDynamic_WideDynamic = dbData.SuperDynamic_WideDynamic;
                advanced.SwitchingBlackAndWhite = dbData.SwitchingBlackAndWhite;
                advanced.TimeDisp = dbData.TimeDisp;
                advanced.VmdAlarm = dbData.VmdAlarm;
                advanced.VmdSensitivity = dbData.VmdSensitivity;

                // CameraModelÌîñ
                advanced.AsmCameraTitle = offlineCameraModel.CameraName;
                // This block runs after the database copy, so for AsmCameraTitle (set on the line
                // above), CameraType, Live, InterNetMode, CompressionTechnology, JpegResolution,
                // GetJpegImageUpdateSpeed, SSL, Cipher and AutoTracking the camera model's values
                // replace the database ones. IPAddress, FourStreamMode and StreamType come only
                // from the camera model. A null offlineCameraModel throws here.
                advanced.CameraType = offlineCameraModel.PanTiltType;
                advanced.IPAddress = offlineCameraModel.IPAddress;
                advanced.Live = offlineCameraModel.GetTarget;
                advanced.InterNetMode = offlineCameraModel.InternetModeType;
                advanced.FourStreamMode = offlineCameraModel.FourStreamMode;
                advanced.CompressionTechnology = offlineCameraModel.CompressType;
                advanced.JpegResolution = offlineCameraModel.ResolutionType;
                advanced.GetJpegImageUpdateSpeed = offlineCameraModel.FrameRate;
                advanced.StreamType = offlineCameraModel.StreamType;
                advanced.SSL = offlineCameraModel.Ssl;
                advanced.Cipher = offlineCameraModel.Cipher;
                advanced.AutoTracking = offlineCameraModel.AutoTracking;
            }
            else
            {
                // No record was returned, so advanced is left untouched and false is returned.
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// [_[ÌÝèðÊðgAdvancedSettingTreeNodeViewModel}ÉÞB.
        /// </summary>
        /// <param name="eqType">²¨³ê½V[guÌè¿èp(J/[_[).</param>
        /// <param name="srcVM">pÌ\[XGgè.</param>
        /// <param name="recProperty">[_[IN.</param>
        /// <param name="isOffline">IÌA.</param>
        /// <param name="audioDic">³§.</param>
        /// <param name="isEasy">V[gÏ·ÌøÊðg™pÏ·é½ß??.</param>
        /// <param name="parentDispCatalogName">eæ¼.</param>
        /// <returns>DeviceEditorÉXÅÌÝèl.</returns>
        public static AdvancedSettingViewModel GetRecorderSettingDataModel(EquipmentSettingType eqType, AdvancedSettingTreeNodeViewModel srcVM, RecProperties recProperty, bool isOffline, Dictionary<int, bool> audioDic, bool isEasy, string parentDispCatalogName = "")
        {
            APLog.PrintEx("ASM300", APLog.LogLevel.DEBUG_LOG1, "IsEasy = " + isEasy.ToString());

            AdvancedSettingViewModel ret = null;

            // When the node has no CamModel, none of the work below runs and null is returned.
            var srcModel = srcVM.CamModel;

            if (srcModel != null)
            {
                // [_[
                int hddQuota = 0;
                // These values stay 0 unless a branch sets them; hddQuota and trans are set only
                // by the recorder bin branch.
                int rate = 0;
                int streamType = 0;
                int trans = 0;
                string camType = string.Empty;

                string prefix = string.Empty;
                // The display name starts as the camera name and is replaced by the bin data in
                // the registered recorder branch.
                string dispName = srcModel.CameraName;
                // 16:9 is the ratio used when IMAGERATIO is missing, unknown, or not read at all.
                RatioType resize = RatioType.Img_16_9;

                // [_[ÌÀx
                var data = srcVM.SetDataDic;

                // The bin branch needs both a non-null recProperty and a registered node.
                // Otherwise the dictionary branch runs when SetDataDic is non-null. If neither
                // applies, every value keeps its default.
                if (recProperty != null && srcVM.IsRegisted)
                {
                    // bint@CðÇÝÞÛ
                    // o^Ï 
                    var recModelID = GetRecorderModelIDForSetBin(parentDispCatalogName);
                    var cameraList = srcModel.ChannelId;
                    int deviceId = 0;
                    string rtspPath = string.Empty;
                    string recCatalogName = string.Empty;
                    int recHddQuota = 0;
                    string strResizeInfo = string.Empty;
                    string recCamType = string.Empty;
                    string trans_type_3G = string.Empty;
                    int recCamConnection = 0;
                    int physicStreamType = 0;

                    // GetCameraData writes all results through out parameters. It overwrites
                    // dispName and sets rate, hddQuota and trans directly, and physicStreamType is
                    // copied into streamType below. audioDic is passed through unchanged.
                    RecorderBinFileComponent.GetCameraData(recModelID, recProperty, cameraList, out deviceId, out rtspPath, out dispName, out recCatalogName, out recHddQuota, out strResizeInfo, out recCamType, out trans_type_3G, out recCamConnection, out hddQuota, out rate, out physicStreamType, out trans, audioDic);

                    var cameraDat = new SettingCameraData().GetCameraData(recModelID);
                    // The null-conditional and ?? operators give an empty camType when the lookup
                    // finds no entry. An empty camType later falls back to dispCatalog.
                    camType = cameraDat.GetCameraCatalogNameFromModelID(deviceId)?.ModelName ?? string.Empty;

                    // In this branch rate is taken as GetCameraData returns it; the multiplication
                    // by 100 happens only in the dictionary branch.
                    streamType = physicStreamType;
                }
                else if (data != null)
                {
                    // Ã¢pÃÒ
                    // üwÉ½µÄãForeachÅ·×Ä· 
                    // ü½¾µmæè¾µ½ãâíÈ¢ 
                    if (data.ContainsKey("IMAGERATIO"))
                    {
                        // Only the three listed ratio strings change resize; any other text keeps
                        // 16:9.
                        switch (data["IMAGERATIO"])
                        {
                            // 16:9
                            case "16_9":
                                resize = RatioType.Img_16_9;
                                break;

                            // 4:3
                            case "4_3":
                                resize = RatioType.Img_4_3;

                                break;

                            // 1:1
                            case "1_1":
                                resize = RatioType.Img_1_1;
                                break;

                            default:
                                break;
                        }
                    }

                    string imagePattern = string.Empty;
                    // IMG_PATTERN wins when both keys exist; IMAGEPATTERN is read only when
                    // IMG_PATTERN is absent.
                    if (data.ContainsKey("IMG_PATTERN"))
                    {
                        imagePattern = data["IMG_PATTERN"];
                    }
                    else if (data.ContainsKey("IMAGEPATTERN"))
                    {
                        imagePattern = data["IMAGEPATTERN"];
                    }

                    if (imagePattern != string.Empty)
                    {
                        // Each pattern maps to a suffix that is appended to the camera type label
                        // further down. A pattern not listed leaves prefix empty.
                        switch (imagePattern)
                        {
                            // The pattern text with a trailing comma and the one without it both
                            // give "(FE)".
                            case "fisheye,":
                            case "fisheye":
                                prefix = "(FE)";
                                break;
                            case "wpanorama":
                                prefix = "(DP)";
                                break;
                            case "panorama":
                                prefix = "(P)";
                                break;
                            case "ptz_4":
                                prefix = "(4PTZ)";
                                break;
                            case "ptz_1":
                                prefix = "(1PTZ)";
                                break;
                            case "double_1_f":
                                prefix = "(FE+P)";
                                break;
                            case "double_2_f":
                                prefix = "(FE+DP)";
                                break;
                            case "double_f_4":
                                prefix = "(FE+4PTZ)";
                                break;

                            // XñZXÅÍP-1UüåÊð³Á©è@Õ¤ÝèðÏXÌà1Éµ½¢

                            // 3g[hÍEÚQÅÔÕÑÜæÁÄüÎoðÄ¢é½ßóÊÉͺÆBû½éàÌÌAg^[Ì8±«ð±±©çåóÊiÖOÈÇÍÅxgpÌçµ¢½ßA
                            // ±±ÉIèLq
                            case "4stream":
                                if (srcModel != null)
                                {
                                    // Channel 0 is shown as 1, so EncChannelId 0 gives "-1" and 3
                                    // gives "-3". Unlike the other patterns, this suffix starts
                                    // with a dash instead of parentheses.
                                    int encChannelId = (srcModel.EncChannelId == 0) ? 1 : srcModel.EncChannelId;
                                    prefix = "-" + encChannelId.ToString();
                                }

                                break;
                        }
                    }

                    // The MPEG keys are read only when the H264 key is absent altogether, so H264
                    // "0" together with MPEG "1" leaves rate at 0. int.Parse throws on text that
                    // is not an integer.
                    if (data.ContainsKey("H264"))
                    {
                        if (int.Parse(data["H264"]) == 1)
                        {
                            // The frame rate is parsed with the invariant culture and cast to int,
                            // which truncates: "29.97" becomes 29, and the multiplication by 100
                            // after the branch makes it 2900. With no usable key, rate stays 0.
                            if (data.ContainsKey("H264NRFRAMERATE"))
                            {
                                // ptB[h
                                rate = (int)double.Parse(data["H264NRFRAMERATE"], NumberStyles.Any, CultureInfo.InvariantCulture);
                            }
                        }
                    }
                    else
                    {
                        if (data.ContainsKey("MPEG"))
                        {
                            if (int.Parse(data["MPEG"]) == 1)
                            {
                                if (data.ContainsKey("MPEGNRFRAMERATE"))
                                {
                                    // ptB[h
                                    rate = (int)double.Parse(data["MPEGNRFRAMERATE"], NumberStyles.Any, CultureInfo.InvariantCulture);
                                }
                            }
                        }
                    }

                    // 100{ðÄîñÉÏ·é.
                    rate = rate * 100;
                }

                // TB[hZbg AZbg»è[H
                if (isEasy)
                {
                    // Easy mode overrides the results of both branches above with stream type 2
                    // and rate 1000.
                    streamType = 2;
                    rate = 1000;

                    // The 4K2K rewrite needs the catalog name to contain the token, a non-null
                    // dictionary and an IMAGESELECT entry.
                    if (srcModel.CatalogName.Contains("CAMERA_4K2K") && data != null && data.ContainsKey("IMAGESELECT"))
                    {
                        string val = data["IMAGESELECT"];

                        // "crop" causes a write into data, which is the caller's SetDataDic
                        // object, and a change to the caller's CamModel. The "4stream" suffix was
                        // already built above, so it still uses the channel ID from before this
                        // reset.
                        if (val == "crop")
                        {
                            // ¼¶ó¯oº8096Ì³§æð8193Ìªyêïæ¦nhÉút»ªèüèµÈ¢êÍXÎÌàÌÉæÁÄSîñÍã«·éßÇ
                            data["IMAGESELECT"] = ImagePatternType.Align_Out.ToString();

                            // ªè|®Äüé¢c¶ó¯oºÆßXæèú¢ÅûÇÄÆé¢c
                            srcModel.FourStreamMode = 2;
                            srcModel.EncChannelId = 0;
                        }
                    }
                }

                // »®
                var cameraCatlog = srcModel.CatalogName;
                // cameraCatlog keeps the raw catalog name, while dispCatalog may be replaced below
                // when the node is offline.
                var dispCatalog = srcModel.DispCatalogName;
                var verNo = srcModel.VersionNo;

                // The first entry in list order that contains the current display catalog name
                // replaces it, so the order of GetCameraModelNameList decides between several
                // matches.
                if (srcVM.OffLineFlag)
                {
                    // RfobÌÌÊÉOÑì©çnãÅ·é»Ì½ßAÒ ÛpA°ÍEÁÄéÌÅâÁÄéÉ.
                    var list = GetCameraModelNameList();

                    foreach (var d in list)
                    {
                        if (d.Contains(dispCatalog))
                        {
                            dispCatalog = d;
                            break;
                        }
                    }
                }

                // eÛÝèüçµ¢Ìt.
                if (isOffline)
                {
                    // fisheye_cameraÅ3Dðæ¢ÄÔÜ¢©Ä»é¢c
                    if (srcModel.CatalogName.Contains("FISHEYE_CAMERA"))
                    {
                        // For offline fisheye catalogs this replaces any suffix chosen earlier,
                        // including a "-n" channel suffix.
                        prefix = "(FE)";
                    }
                }

                // An empty camType (no bin lookup, or a failed one) falls back to the display
                // catalog name, which may have been replaced above.
                if (camType == string.Empty)
                {
                    // Or|b vp÷¹È¢ÆNegASƵ½Í#I
                    camType = dispCatalog;
                }

                if (prefix != string.Empty)
                {
                    // For example, a camType of "ABC" with prefix "(FE)" becomes "ABC(FE)", and
                    // with prefix "-2" it becomes "ABC-2".
                    camType = camType + prefix;
                }

                // All the gathered values go to GetDeviceViewModelInfo, and its result is what
                // this method returns.
                ret = GetDeviceViewModelInfo(srcVM, srcModel, recProperty, data, cameraCatlog, dispCatalog, verNo, parentDispCatalogName, hddQuota, rate, streamType, trans, resize, eqType, isOffline, camType, dispName);
            }

            return ret;
        }

        /// <summary>
        /// æêœæ¾(¢judçðlªèµÄüéu3×ïèv­ÆðªÉÁèÔÈA[Eg­ú)
        /// </summary>
        /// <param name="width">è³</param>
        /// <param name="ratio">ioÊ</param>
        /// <returns>5Ïa</returns>
        private static int GetHeight(int width, RatioType ratio)
        {
            // Ratios without a case, if any exist, return height 0.
            int height = 0;

            switch (ratio)
            {
                case RatioType.Img_1_1:
                    height = width;
                    break;
                case RatioType.Img_4_3:
                    // The division by 4 is done in integers before the multiplication, so 640
                    // gives 160 * 3 = 480, and 1000 gives 250 * 3 = 750.
                    height = width / 4 * 3;
                    break;
                case RatioType.Img_16_9:
                    // The division truncates first: 1920 gives 120 * 9 = 1080, but 1000 gives 62 *
                    // 9 = 558, so the remainder of the division is lost.
                    height = width / 16 * 9;
                    break;
                case RatioType.Img_9_16:
                    // For the portrait ratio the height is larger than the width: 1080 gives 120 *
                    // 16 = 1920.
                    height = width / 9 * 16;
                    break;
            }

            return height;
        }
    }
}
