/*
 * Fills an advanced camera settings view model from a key/value dictionary, and adds an encode
 * type entry to a CGI parameter list. CreateCameraInfo first derives capability flags from the
 * display catalog name, the version and the dictionary keys. It then fetches camera info for the
 * view model's model and compression, and passes both to GetAdvancedCameraSetting, which also
 * hands back a recorder resolution list. Next it overwrites view model fields from each recognized
 * dictionary key, turning text values into the numeric indices the view model stores and stream
 * sizes into resolution ids. Last, unless the VMD flag is set, a recorder parameter replaces the
 * stream 1 resolution; SetCgiEncodeType is independent and writes to the CGI list only for models
 * that CheckH265Function accepts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    /// <summary>
    /// 装置設定補助クラス
    /// </summary>
    public static partial class DeviceSettingAssistant
    {
        /// <summary>
        /// Works in passes: capability flags, then defaults from GetAdvancedCameraSetting, then
        /// dictionary overrides, and finally the recorder resolution. Each later pass overwrites
        /// fields an earlier one set, so the order matters. dispCatalogName must be non-null
        /// because Contains is called on it directly. dic may be null or empty, in which case only
        /// the defaults and the recorder step apply.
        /// </summary>
        private static void CreateCameraInfo(ref AdvancedSettingViewModel viewModel, Dictionary<string, string> dic, string catalogName, string dispCatalogName, string version, int modelID, int recResolution)
        {
            APLog.PrintEx("ASM300", APLog.LogLevel.PG_NORMAL, "Start");

            bool hasFishEye = false; // サポート機種以外は魚眼機能無効
            // Fisheye support is set when the shared capability check accepts the name and
            // version, or when the display name contains any listed model code. Contains matches
            // anywhere in the string, so a longer catalog name that embeds one of these codes also
            // qualifies.
            if (CapabilityInfoCommon.CheckFishEyeFunction(dispCatalogName, version) ||
                dispCatalogName.Contains("SFN480") || dispCatalogName.Contains("SFV481") ||
                dispCatalogName.Contains("SF438") || dispCatalogName.Contains("SF448") || dispCatalogName.Contains("SW458"))
            {
                hasFishEye = true;
            }

            bool hasCroppingMode = false;
            // Cropping support follows the same pattern: the capability check, or a substring
            // match on the listed codes. It is used below so that IMAGESELECT can set
            // FourStreamMode when fisheye mode does not apply.
            if (CapabilityInfoCommon.CheckCroppingModeFunction(dispCatalogName, version) ||
                dispCatalogName.Contains("SFV781") || dispCatalogName.Contains("SPV781"))
            {
                hasCroppingMode = true;
            }

            bool has4Stream = false;
            // Four-stream support also follows from the dictionary itself, because the mere
            // presence of a stream 3 or stream 4 key for either codec is enough, whatever its
            // value. For example, a dictionary with H264_3 set to 0 still sets has4Stream. The
            // null check keeps a null dic from throwing here.
            if (CapabilityInfoCommon.Check4StreamFunction(dispCatalogName, version) ||
                (dic != null && (dic.ContainsKey("H264_3") || dic.ContainsKey("MPEG_3") ||
                dic.ContainsKey("H264_4") || dic.ContainsKey("MPEG_4"))))
            {
                has4Stream = true;
            }

            bool isEnableHDRegion = false;
            // The HD region flag depends only on name substrings and is used only as an argument
            // to GetAdvancedCameraSetting.
            if (dispCatalogName.Contains("SW374") || dispCatalogName.Contains("SC364") ||
                dispCatalogName.Contains("SC384") || dispCatalogName.Contains("SC382"))
            {
                isEnableHDRegion = true;
            }

            bool isEnableVmd = false;
            // Besides being passed to GetAdvancedCameraSetting, this flag decides whether the
            // recorder resolution step at the end of the method runs.
            if (dispCatalogName.Contains("SMR10"))
            {
                isEnableVmd = true;
            }

            // The stream size lookups below resolve against this camera info's resolution list and
            // default resolution. Those lookups dereference selectCamInfo.resolution, so a null
            // result would throw once a size key for an enabled stream is present.
            CameraSettingManager.CamInfo selectCamInfo = CameraSettingManager.Instance.GetCamInfo(viewModel.SearchModelName, viewModel.CompressionTechnology, 0, 0, 0);

            // for recorder setting
            resolutionlist selectedRecResolution = null;
            // Runs before the dictionary is read, so any field it sets is only a default that a
            // matching dictionary key overwrites below. Its out value, selectedRecResolution, is
            // used only by the recorder step at the end of this method.
            GetAdvancedCameraSetting(ref viewModel, out selectedRecResolution, modelID, selectCamInfo, hasFishEye, hasCroppingMode, has4Stream, isEnableHDRegion, isEnableVmd, false);

            // Skipped entirely for a null or empty dictionary; the view model then keeps whatever
            // GetAdvancedCameraSetting produced.
            if (dic != null && dic.Count > 0)
            {
                // The ratio feeds every stream resolution lookup below. It starts at 16:9, so a
                // missing IMAGERATIO key or any unrecognized value behaves as 16:9.
                RatioType ratio = RatioType.RatioType16_9;
                if (dic.ContainsKey("IMAGERATIO"))
                {
                    switch (dic["IMAGERATIO"])
                    {
                        case "4_3":
                            ratio = RatioType.RatioType4_3;
                            break;

                        case "9_16":
                            ratio = RatioType.RatioType9_16;
                            break;

                        case "1_1":
                            ratio = RatioType.RatioType1_1;
                            break;

                        case "16_9":
                        default:
                            ratio = RatioType.RatioType16_9;
                            break;
                    }
                }

                #region Common

                if (dic.ContainsKey("CAMTITLE"))
                {
                    viewModel.CameraTitle = dic["CAMTITLE"];
                }

                if (dic.ContainsKey("OSDNAMEDISP"))
                {
                    // int.Parse throws FormatException for a non-numeric value. Any number other
                    // than 0 or 1 is stored as 0.
                    switch (int.Parse(dic["OSDNAMEDISP"]))
                    {
                        case 0:
                            viewModel.OsdNameDisp = 0;
                            break;

                        case 1:
                            viewModel.OsdNameDisp = 1;
                            break;

                        default:
                            viewModel.OsdNameDisp = 0;
                            break;
                    }
                }

                if (dic.ContainsKey("OSDNAME"))
                {
                    // Only trailing whitespace is removed, so a name padded on the right, such as
                    // "Door   ", is stored as "Door", while leading spaces stay.
                    viewModel.OsdName = dic["OSDNAME"].TrimEnd();
                }

                if (dic.ContainsKey("OSDPOSI"))
                {
                    // Corner codes map to 0 to 3 in the order ul, bl, ur, br. There is no default
                    // branch, so an unknown code leaves OsdNameDispPos as it was.
                    switch (dic["OSDPOSI"])
                    {
                        case "ul":
                            viewModel.OsdNameDispPos = 0;
                            break;

                        case "bl":
                            viewModel.OsdNameDispPos = 1;
                            break;

                        case "ur":
                            viewModel.OsdNameDispPos = 2;
                            break;

                        case "br":
                            viewModel.OsdNameDispPos = 3;
                            break;
                    }
                }

                if (dic.ContainsKey("TIMEDISP"))
                {
                    // off, 12 and 24 map to 0, 1 and 2. Unlike the position switch above, any
                    // other value falls back to 0.
                    switch (dic["TIMEDISP"])
                    {
                        case "off":
                            viewModel.TimeDisp = 0;
                            break;

                        case "12":
                            viewModel.TimeDisp = 1;
                            break;

                        case "24":
                            viewModel.TimeDisp = 2;
                            break;

                        default:
                            viewModel.TimeDisp = 0;
                            break;
                    }
                }

                #endregion

                #region Image

                // Fisheye mode wins over cropping: when FISHEYE_IMAGEMODE is present and the model
                // supports fisheye, IMAGESELECT is never read. If hasFishEye is false, the fisheye
                // key is ignored and the cropping branch may still apply. Index 9 is shared by the
                // 4stream fisheye mode and crop.
                if (dic.ContainsKey("FISHEYE_IMAGEMODE") && hasFishEye)
                {
                    // Several spellings map to one mode index; for example, both QuadPTZ and ptz_4
                    // give 6. Every value not listed falls into the default and gives 1, the same
                    // as fisheye.
                    switch (dic["FISHEYE_IMAGEMODE"])
                    {
                        case "4stream":
                            viewModel.FourStreamMode = 9;
                            break;

                        case "QuadPTZ":
                        case "ptz_4":
                            viewModel.FourStreamMode = 6;
                            break;

                        case "SinglePTZ":
                        case "ptz_1":
                            viewModel.FourStreamMode = 5;
                            break;

                        case "panorama":
                        case "1m_panorama":
                        case "panorama_QuadPTZ":
                        case "panorama_SinglePTZ":
                        case "panorama_1.3m_fisheye":
                        case "1m_panorama_1.3m_fisheye":
                            viewModel.FourStreamMode = 8;
                            break;

                        case "wpanorama":
                        case "1m_wpanorama":
                        case "wpanorama_QuadPTZ":
                        case "wpanorama_SinglePTZ":
                        case "wpanorama_1.3m_fisheye":
                        case "1m_wpanorama_1.3m_fisheye":
                            viewModel.FourStreamMode = 7;
                            break;

                        case "double_1_f":
                            viewModel.FourStreamMode = 4;
                            break;

                        case "double_2_f":
                            viewModel.FourStreamMode = 3;
                            break;

                        case "1.3m_fisheye_QuadPTZ":
                        case "double_f_4":
                            viewModel.FourStreamMode = 2;
                            break;

                        case "3m_fisheye":
                        case "1.3m_fisheye":
                        case "fisheye":
                        default:
                            viewModel.FourStreamMode = 1;
                            break;
                    }
                }
                else if (dic.ContainsKey("IMAGESELECT") && hasCroppingMode)
                {
                    var imgSelect = dic["IMAGESELECT"];
                    // Only the exact string crop selects 9, and any other value selects 1.
                    if (imgSelect == "crop")
                    {
                        viewModel.FourStreamMode = 9;
                    }
                    else
                    {
                        viewModel.FourStreamMode = 1;
                    }
                }

                #endregion

                #region Stream 1

                // If the H264 key exists at all, stream 1 reads the H264 key set, and only
                // otherwise the MPEG set. Because the else branch tests only for the key, an H264
                // value of 0 leaves stream 1 untouched even when MPEG is 1. Streams 2 to 4 instead
                // test the enable value inside the condition.
                if (dic.ContainsKey("H264"))
                {
                    // int.Parse throws for a non-numeric enable value. Only 1 applies the stream's
                    // settings.
                    if (int.Parse(dic["H264"]) == 1)
                    {
                        if (dic.ContainsKey("H264SIZE"))
                        {
                            var Size = int.Parse(dic["H264SIZE"]);
                            // The size value is taken as a width. A resolution matches when its
                            // width equals it and its height equals GetHeight for that width and
                            // the current ratio. The first match in list order gives the id. With
                            // no match, DefaultIfEmpty supplies the camera's default resolution
                            // id, so First never throws on an empty result.
                            viewModel.Stream1Resolution = selectCamInfo.resolution.resolutionlist
                                .Where(data => data.width == Size && data.height == GetHeight(Size, ratio))
                                .Select(data => data.id)
                                .DefaultIfEmpty(selectCamInfo.resolution.defresolution.id)
                                .First();
                        }

                        // The bit rate, control period, client bit rate and priority keys are each
                        // optional. An absent key leaves its field at the earlier value, and
                        // present values are stored as parsed, with no range check.
                        if (dic.ContainsKey("H264AVBRBWC"))
                        {
                            viewModel.Stream1MaxBitRate = int.Parse(dic["H264AVBRBWC"]);
                        }

                        if (dic.ContainsKey("H264AVBRCYC"))
                        {
                            viewModel.Stream1ControlPeriod = int.Parse(dic["H264AVBRCYC"]);
                        }

                        if (dic.ContainsKey("H264BWC"))
                        {
                            viewModel.Stream1ClientMaxBitRate = int.Parse(dic["H264BWC"]);
                        }

                        if (dic.ContainsKey("H264FPRIORITY"))
                        {
                            viewModel.StreamingMode1 = int.Parse(dic["H264FPRIORITY"]);
                        }
                    }
                }
                else if (dic.ContainsKey("MPEG"))
                {
                    if (int.Parse(dic["MPEG"]) == 1)
                    {
                        if (dic.ContainsKey("MPEGSIZE"))
                        {
                            var Size = int.Parse(dic["MPEGSIZE"]);
                            // Same width and ratio lookup as the H264 branch, falling back to the
                            // default resolution id when nothing matches.
                            viewModel.Stream1Resolution = selectCamInfo.resolution.resolutionlist
                                .Where(data => data.width == Size && data.height == GetHeight(Size, ratio))
                                .Select(data => data.id)
                                .DefaultIfEmpty(selectCamInfo.resolution.defresolution.id)
                                .First();
                        }

                        if (dic.ContainsKey("MPEGAVBRBWC"))
                        {
                            viewModel.Stream1MaxBitRate = int.Parse(dic["MPEGAVBRBWC"]);
                        }

                        if (dic.ContainsKey("MPEGAVBRCYC"))
                        {
                            viewModel.Stream1ControlPeriod = int.Parse(dic["MPEGAVBRCYC"]);
                        }

                        if (dic.ContainsKey("MPEGBWC"))
                        {
                            viewModel.Stream1ClientMaxBitRate = int.Parse(dic["MPEGBWC"]);
                        }

                        // For stream 1 the MPEG priority key is FPRIORITY, without the MPEG
                        // prefix, while the H264 one is H264FPRIORITY. Streams 2 to 4 use the same
                        // names with a numeric suffix.
                        if (dic.ContainsKey("FPRIORITY"))
                        {
                            viewModel.StreamingMode1 = int.Parse(dic["FPRIORITY"]);
                        }
                    }
                }

                #endregion

                #region Stream 2

                // Because && short-circuits, int.Parse runs only when H264_2 exists. Unlike stream
                // 1, an H264_2 value of 0 falls through to the MPEG_2 check, so a disabled H264
                // stream 2 with MPEG_2 set to 1 takes the MPEG values.
                if (dic.ContainsKey("H264_2") && int.Parse(dic["H264_2"]) == 1)
                {
                    if (dic.ContainsKey("H264SIZE_2"))
                    {
                        var Size = int.Parse(dic["H264SIZE_2"]);
                        // The stream 2 resolution uses the same lookup as stream 1, against the
                        // same camera info and ratio.
                        viewModel.Stream2Resolution = selectCamInfo.resolution.resolutionlist
                            .Where(data => data.width == Size && data.height == GetHeight(Size, ratio))
                            .Select(data => data.id)
                            .DefaultIfEmpty(selectCamInfo.resolution.defresolution.id)
                            .First();
                    }

                    if (dic.ContainsKey("H264AVBRBWC_2"))
                    {
                        viewModel.Stream2MaxBitRate = int.Parse(dic["H264AVBRBWC_2"]);
                    }

                    if (dic.ContainsKey("H264AVBRCYC_2"))
                    {
                        viewModel.Stream2ControlPeriod = int.Parse(dic["H264AVBRCYC_2"]);
                    }

                    if (dic.ContainsKey("H264BWC_2"))
                    {
                        viewModel.Stream2ClientMaxBitRate = int.Parse(dic["H264BWC_2"]);
                    }

                    if (dic.ContainsKey("H264FPRIORITY_2"))
                    {
                        viewModel.StreamingMode2 = int.Parse(dic["H264FPRIORITY_2"]);
                    }
                }
                else if (dic.ContainsKey("MPEG_2") && int.Parse(dic["MPEG_2"]) == 1)
                {
                    if (dic.ContainsKey("MPEGSIZE_2"))
                    {
                        var Size = int.Parse(dic["MPEGSIZE_2"]);
                        viewModel.Stream2Resolution = selectCamInfo.resolution.resolutionlist
                            .Where(data => data.width == Size && data.height == GetHeight(Size, ratio))
                            .Select(data => data.id)
                            .DefaultIfEmpty(selectCamInfo.resolution.defresolution.id)
                            .First();
                    }

                    if (dic.ContainsKey("MPEGAVBRBWC_2"))
                    {
                        viewModel.Stream2MaxBitRate = int.Parse(dic["MPEGAVBRBWC_2"]);
                    }

                    if (dic.ContainsKey("MPEGAVBRCYC_2"))
                    {
                        viewModel.Stream2ControlPeriod = int.Parse(dic["MPEGAVBRCYC_2"]);
                    }

                    if (dic.ContainsKey("MPEGBWC_2"))
                    {
                        viewModel.Stream2ClientMaxBitRate = int.Parse(dic["MPEGBWC_2"]);
                    }

                    if (dic.ContainsKey("FPRIORITY_2"))
                    {
                        viewModel.StreamingMode2 = int.Parse(dic["FPRIORITY_2"]);
                    }
                }

                #endregion

                #region Stream 3

                // Stream 3 repeats the stream 2 pattern with the _3 suffix. Its keys also set
                // has4Stream above, but this block applies whether or not has4Stream is true.
                if (dic.ContainsKey("H264_3") && int.Parse(dic["H264_3"]) == 1)
                {
                    if (dic.ContainsKey("H264SIZE_3"))
                    {
                        var Size = int.Parse(dic["H264SIZE_3"]);
                        viewModel.Stream3Resolution = selectCamInfo.resolution.resolutionlist
                            .Where(data => data.width == Size && data.height == GetHeight(Size, ratio))
                            .Select(data => data.id)
                            .DefaultIfEmpty(selectCamInfo.resolution.defresolution.id)
                            .First();
                    }

                    if (dic.ContainsKey("H264AVBRBWC_3"))
                    {
                        viewModel.Stream3MaxBitRate = int.Parse(dic["H264AVBRBWC_3"]);
                    }

                    if (dic.ContainsKey("H264AVBRCYC_3"))
                    {
                        viewModel.Stream3ControlPeriod = int.Parse(dic["H264AVBRCYC_3"]);
                    }

                    if (dic.ContainsKey("H264BWC_3"))
                    {
                        viewModel.Stream3ClientMaxBitRate = int.Parse(dic["H264BWC_3"]);
                    }

                    if (dic.ContainsKey("H264FPRIORITY_3"))
                    {
                        viewModel.StreamingMode3 = int.Parse(dic["H264FPRIORITY_3"]);
                    }
                }
                else if (dic.ContainsKey("MPEG_3") && int.Parse(dic["MPEG_3"]) == 1)
                {
                    if (dic.ContainsKey("MPEGSIZE_3"))
                    {
                        var Size = int.Parse(dic["MPEGSIZE_3"]);
                        viewModel.Stream3Resolution = selectCamInfo.resolution.resolutionlist
                            .Where(data => data.width == Size && data.height == GetHeight(Size, ratio))
                            .Select(data => data.id)
                            .DefaultIfEmpty(selectCamInfo.resolution.defresolution.id)
                            .First();
                    }

                    if (dic.ContainsKey("MPEGAVBRBWC_3"))
                    {
                        viewModel.Stream3MaxBitRate = int.Parse(dic["MPEGAVBRBWC_3"]);
                    }

                    if (dic.ContainsKey("MPEGAVBRCYC_3"))
                    {
                        viewModel.Stream3ControlPeriod = int.Parse(dic["MPEGAVBRCYC_3"]);
                    }

                    if (dic.ContainsKey("MPEGBWC_3"))
                    {
                        viewModel.Stream3ClientMaxBitRate = int.Parse(dic["MPEGBWC_3"]);
                    }

                    if (dic.ContainsKey("FPRIORITY_3"))
                    {
                        viewModel.StreamingMode3 = int.Parse(dic["FPRIORITY_3"]);
                    }
                }

                #endregion

                #region Stream 4

                // As with stream 3, settings are written only when the enable value is exactly 1.
                // A stream with no enable key keeps its earlier resolution and rates.
                if (dic.ContainsKey("H264_4") && int.Parse(dic["H264_4"]) == 1)
                {
                    if (dic.ContainsKey("H264SIZE_4"))
                    {
                        var Size = int.Parse(dic["H264SIZE_4"]);
                        viewModel.Stream4Resolution = selectCamInfo.resolution.resolutionlist
                            .Where(data => data.width == Size && data.height == GetHeight(Size, ratio))
                            .Select(data => data.id)
                            .DefaultIfEmpty(selectCamInfo.resolution.defresolution.id)
                            .First();
                    }

                    if (dic.ContainsKey("H264AVBRBWC_4"))
                    {
                        viewModel.Stream4MaxBitRate = int.Parse(dic["H264AVBRBWC_4"]);
                    }

                    if (dic.ContainsKey("H264AVBRCYC_4"))
                    {
                        viewModel.Stream4ControlPeriod = int.Parse(dic["H264AVBRCYC_4"]);
                    }

                    if (dic.ContainsKey("H264BWC_4"))
                    {
                        viewModel.Stream4ClientMaxBitRate = int.Parse(dic["H264BWC_4"]);
                    }

                    if (dic.ContainsKey("H264FPRIORITY_4"))
                    {
                        viewModel.StreamingMode4 = int.Parse(dic["H264FPRIORITY_4"]);
                    }
                }
                else if (dic.ContainsKey("MPEG_4") && int.Parse(dic["MPEG_4"]) == 1)
                {
                    if (dic.ContainsKey("MPEGSIZE_4"))
                    {
                        var Size = int.Parse(dic["MPEGSIZE_4"]);
                        viewModel.Stream4Resolution = selectCamInfo.resolution.resolutionlist
                            .Where(data => data.width == Size && data.height == GetHeight(Size, ratio))
                            .Select(data => data.id)
                            .DefaultIfEmpty(selectCamInfo.resolution.defresolution.id)
                            .First();
                    }

                    if (dic.ContainsKey("MPEGAVBRBWC_4"))
                    {
                        viewModel.Stream4MaxBitRate = int.Parse(dic["MPEGAVBRBWC_4"]);
                    }

                    if (dic.ContainsKey("MPEGAVBRCYC_4"))
                    {
                        viewModel.Stream4ControlPeriod = int.Parse(dic["MPEGAVBRCYC_4"]);
                    }

                    if (dic.ContainsKey("MPEGBWC_4"))
                    {
                        viewModel.Stream4ClientMaxBitRate = int.Parse(dic["MPEGBWC_4"]);
                    }

                    if (dic.ContainsKey("FPRIORITY_4"))
                    {
                        viewModel.StreamingMode4 = int.Parse(dic["FPRIORITY_4"]);
                    }
                }

                #endregion

                if (dic.ContainsKey("H264RINT"))
                {
                    // Parsed with the invariant culture, so a value such as 0.5 reads the same on
                    // systems whose decimal separator is a comma. Unlike the int.Parse calls,
                    // NumberStyles.Any also accepts signs, currency symbols and thousands
                    // separators.
                    var interval = Double.Parse(dic["H264RINT"], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                    // The interval is matched by exact double equality against 0.2, 0.5, 1, 2 and
                    // 3, giving 0 to 4. This works because parsing 0.2 yields the same double as
                    // the literal 0.2. Any other value, such as 1.5, leaves RefreshInterval
                    // unchanged.
                    if (interval == 0.2)
                    {
                        viewModel.RefreshInterval = 0;
                    }
                    else if (interval == 0.5)
                    {
                        viewModel.RefreshInterval = 1;
                    }
                    else if (interval == 1.0)
                    {
                        viewModel.RefreshInterval = 2;
                    }
                    else if (interval == 2.0)
                    {
                        viewModel.RefreshInterval = 3;
                    }
                    else if (interval == 3.0)
                    {
                        viewModel.RefreshInterval = 4;
                    }
                }

                if (dic.ContainsKey("UPSIDEDOWN"))
                {
                    // Numeric keys like this one are stored as parsed, with no mapping or range
                    // check. The stored index is whatever integer the dictionary holds.
                    viewModel.InstallationMethod = int.Parse(dic["UPSIDEDOWN"]);
                }

                if (dic.ContainsKey("PTZENDLESS"))
                {
                    viewModel.PanTiltFlip = int.Parse(dic["PTZENDLESS"]);
                }

                // MEGASD and WDR both write the same field. WDR is applied second, so when both
                // keys are present its value wins.
                if (dic.ContainsKey("MEGASD"))
                {
                    viewModel.SuperDynamic_WideDynamic = int.Parse(dic["MEGASD"]);
                }
                if (dic.ContainsKey("WDR"))
                {
                    viewModel.SuperDynamic_WideDynamic = int.Parse(dic["WDR"]);
                }

                if (dic.ContainsKey("DARKCOMP"))
                {
                    viewModel.DarkCorrection = int.Parse(dic["DARKCOMP"]);
                }

                if (dic.ContainsKey("LED"))
                {
                    viewModel.LumpDisp = int.Parse(dic["LED"]);
                }

                if (dic.ContainsKey("BLC"))
                {
                    viewModel.BackLightCorrection = int.Parse(dic["BLC"]);
                }

                if (dic.ContainsKey("ALCELC"))
                {
                    // flickeress_50 and flickeress_60 map to 1 and 2, and every other value resets
                    // the field to 0.
                    switch (dic["ALCELC"])
                    {
                        case "flickeress_50":
                            viewModel.AmountOfLightControl = 1;
                            break;

                        case "flickeress_60":
                            viewModel.AmountOfLightControl = 2;
                            break;

                        default:
                            viewModel.AmountOfLightControl = 0;
                            break;
                    }
                }

                if (dic.ContainsKey("SENSITIVITY"))
                {
                    // The listed values map to 1 to 5 in the order shown, and any other value
                    // gives 0.
                    switch (dic["SENSITIVITY"])
                    {
                        case "1_15":
                            viewModel.AutoSlowShutter = 1;
                            break;

                        case "1_7.5":
                            viewModel.AutoSlowShutter = 2;
                            break;

                        case "1_5":
                            viewModel.AutoSlowShutter = 3;
                            break;

                        case "1_3":
                            viewModel.AutoSlowShutter = 4;
                            break;

                        case "0.5333":
                            viewModel.AutoSlowShutter = 5;
                            break;

                        default:
                            viewModel.AutoSlowShutter = 0;
                            break;
                    }
                }

                if (dic.ContainsKey("BW"))
                {
                    // on, auto and auto1 share index 1. There is no default branch, so an unknown
                    // value leaves SwitchingBlackAndWhite unchanged.
                    switch (dic["BW"])
                    {
                        case "off":
                            viewModel.SwitchingBlackAndWhite = 0;
                            break;

                        case "on":
                        case "auto":
                        case "auto1":
                            viewModel.SwitchingBlackAndWhite = 1;
                            break;

                        case "auto2":
                            viewModel.SwitchingBlackAndWhite = 2;
                            break;
                    }
                }

                if (dic.ContainsKey("VMDSTATUS1"))
                {
                    // Only disable and enable are recognized. Any other value keeps the previous
                    // VmdAlarm.
                    switch (dic["VMDSTATUS1"])
                    {
                        case "disable":
                            viewModel.VmdAlarm = 0;
                            break;

                        case "enable":
                            viewModel.VmdAlarm = 1;
                            break;
                    }
                }

                if (dic.ContainsKey("VMDSENSE"))
                {
                    int tmpVmdSense;
                    // A numeric value is stored directly. Otherwise the word form is mapped from
                    // high3 as 1 down to low as 6, and an unrecognized word leaves VmdSensitivity
                    // unchanged. For example, "3" stores 3, the same index that high1 maps to.
                    if (int.TryParse(dic["VMDSENSE"], out tmpVmdSense))
                    {
                        viewModel.VmdSensitivity = tmpVmdSense;
                    }
                    else
                    {
                        switch (dic["VMDSENSE"])
                        {
                            case "high3":
                                viewModel.VmdSensitivity = 1;
                                break;

                            case "high2":
                                viewModel.VmdSensitivity = 2;
                                break;

                            case "high1":
                                viewModel.VmdSensitivity = 3;
                                break;

                            case "high":
                                viewModel.VmdSensitivity = 4;
                                break;

                            case "mid":
                                viewModel.VmdSensitivity = 5;
                                break;

                            case "low":
                                viewModel.VmdSensitivity = 6;
                                break;
                        }
                    }
                }

                if (dic.ContainsKey("MIC_SENS"))
                {
                    // Like the other int.Parse calls, this throws FormatException on a non-numeric
                    // value and stops the rest of the method.
                    viewModel.MicSensitivity = int.Parse(dic["MIC_SENS"]);
                }
            }

            // This step runs even when dic is null or empty. It comes after the dictionary so that
            // a recorder parameter overrides any Stream1Resolution from H264SIZE or MPEGSIZE. When
            // isEnableVmd is true the step is skipped, and the dictionary or default value stays.
            if (!isEnableVmd)
            {
                // Looks up the recorder parameter for the model id and recorder resolution passed
                // in. Both it and the list from GetAdvancedCameraSetting must be non-null for the
                // override to happen.
                recparameter recParam = CameraSettingManager.Instance.GetRecParamRecId(modelID, recResolution);
                if (recParam != null && selectedRecResolution != null)
                {
                    APLog.PrintEx("ASM300", APLog.LogLevel.PG_NORMAL, "Recorder ");
                    var selectedResolutionId = recParam.resolutionid;
                    // The recorder's resolution id is kept only if it appears in the recorder
                    // resolution list; otherwise the list's default id is used. Within this
                    // branch, Stream1Resolution therefore always ends up as an id from that list.
                    viewModel.Stream1Resolution = selectedRecResolution.resolution.Where(data => data.id == selectedResolutionId)
                        .Select(data => data.id)
                        .DefaultIfEmpty(selectedRecResolution.defaultid)
                        .First();
                }
            }
        }

        /// <summary>
        /// CGIリストの encode_type パラメータ値をカメラの対応コーデックを参考に設定
        /// </summary>
        /// <param name="camData">カメラ情報データ</param>
        /// <param name="cgikey">カメラ key</param>
        /// <param name="cgiList">CGIリスト</param>
        private static void SetCgiEncodeType(AdvancedSettingViewModel camData, string cgikey, ref Dictionary<string, Dictionary<string, string>> cgiList)
        {
            // Nothing is added for models that CheckH265Function rejects, so their CGI entry
            // carries no encode_type.
            if (CameraSettingManager.Instance.CheckH265Function(camData.SearchModelName))
            {
                // CompressionTechnology 5 gives encode_type 2, and every other value gives 1.
                // cgiList[cgikey] throws KeyNotFoundException if the entry does not already exist.
                // Dictionary.Add throws ArgumentException if encode_type is already in the entry,
                // so this method must run at most once per key.
                if (camData.CompressionTechnology == 5)
                {
                    cgiList[cgikey].Add("encode_type", "2");
                }
                else
                {
                    cgiList[cgikey].Add("encode_type", "1");
                }
            }
        }
    }
}
