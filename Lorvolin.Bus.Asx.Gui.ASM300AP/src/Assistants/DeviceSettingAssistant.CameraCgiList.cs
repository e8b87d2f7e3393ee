/*
 * Builds the full set of camera setting requests as a map from each cgi section name to its own
 * map of parameter names and string values, filled from one AdvancedSettingViewModel. The method
 * runs top to bottom in a fixed order, and each part writes into the sections it needs. Most
 * parameters are added only when the matching Item property of the view model is non-null; the
 * plain property of the same name supplies the value. Model or catalog names, and values read from
 * RegistryAssistant and CameraSettingManager, decide which key or section a value lands in. Some
 * sections must exist before later code writes into them, so the order of the blocks matters.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.FW.Common;


namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    /// <summary>
    /// カメラ設定補助のヘルパークラス
    /// </summary>
    public static partial class DeviceSettingAssistant
    {
        /// <summary>
        /// 送信するcgiリストを作成する
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> GetCameraCgiList(AdvancedSettingViewModel camData, string alarmDestinationIpAddr, int camCh)
        {
            // Writes an Info entry tagged ASM300 at entry, so each call of this builder can be
            // traced in the application log.
            APLog.PrintEx("ASM300", APLog.LogLevel.Info, "Start");
            // Outer key is a cgi section name and inner maps hold that section's parameters.
            // Dictionary.Add throws ArgumentException on a duplicate key, so each section and each
            // parameter may be added only once per call. Sections added later with a plain Add
            // rely on no earlier step having created them.
            Dictionary<string, Dictionary<string, string>> list = new Dictionary<string, Dictionary<string, string>>();
            //
            //  Setting.cgi
            list.Add(Camera_Setting_Basic_Cgi, new Dictionary<string, string>());
            //
            //  setting_camfunc.cgi
            list.Add(Camera_Setting_Camfunc_Cgi, new Dictionary<string, string>());

            //
            // add - cam_title
            switch (camCh)
            {
                // Channel 1 shares this branch with default, so any camCh outside 2 to 4, for
                // example 0, 5 or a negative number, writes the title under the unsuffixed key
                // cam_title.
                case 1:
                default:
                    {
                        //
                        //  Default Setting
                        list[Camera_Setting_Basic_Cgi].Add("cam_title", camData.CameraTitle);

                        break;
                    }
                // Channels 2 to 4 write the same CameraTitle under a key with the channel number
                // appended, for example camCh 3 gives cam_title3. Only one title key is ever added
                // per call.
                case 2:
                    {
                        //
                        //  Camera channel 2
                        list[Camera_Setting_Basic_Cgi].Add("cam_title2", camData.CameraTitle);

                        break;
                    }
                case 3:
                    {
                        //
                        //  Camera channel 3
                        list[Camera_Setting_Basic_Cgi].Add("cam_title3", camData.CameraTitle);

                        break;
                    }
                case 4:
                    {
                        //
                        //  Camera channel 4
                        list[Camera_Setting_Basic_Cgi].Add("cam_title4", camData.CameraTitle);
                        break;
                    }
            }

            //
            // add - OSD Display Position
            if (camData.OsdNameDispPosItem != null)
            {
                // The device model string is looked up in CameraSettingManager to get an integer
                // category. Here the category only picks which parameter name carries the OSD
                // position; the value itself is the same either way.
                string model = camData.Model;
                int category = CameraSettingManager.Instance.GetCategory(model);
                // Position index mapping: 0 gives ul, 1 gives bl, 2 gives ur, 3 gives br, and any
                // other value gives off. For example, OsdNameDispPos 2 on a category 5 device adds
                // camid_display_place=ur.
                switch (camData.OsdNameDispPos)
                {
                    case 0:
                        {
                            //
                            //  Left Top Position
                            if (category == 2 || category == 5)
                            {
                                // Categories 2 and 5 use camid_display_place as the key; every
                                // other category uses display_place. Only one of the two keys is
                                // added, never both.
                                list[Camera_Setting_Basic_Cgi].Add("camid_display_place", "ul");
                            }
                            else
                            {
                                list[Camera_Setting_Basic_Cgi].Add("display_place", "ul");
                            }
                            break;
                        }

                    case 1:
                        {
                            //
                            //  Left Bottom Position
                            if (category == 2 || category == 5)
                            {
                                list[Camera_Setting_Basic_Cgi].Add("camid_display_place", "bl");
                            }
                            else
                            {
                                list[Camera_Setting_Basic_Cgi].Add("display_place", "bl");
                            }
                            break;
                        }
                    case 2:
                        {
                            //
                            //  Right Top Position
                            if (category == 2 || category == 5)
                            {
                                list[Camera_Setting_Basic_Cgi].Add("camid_display_place", "ur");
                            }
                            else
                            {
                                list[Camera_Setting_Basic_Cgi].Add("display_place", "ur");
                            }
                            break;
                        }

                    case 3:
                        {
                            //
                            //  Right Bottom Position
                            if (category == 2 || category == 5)
                            {
                                list[Camera_Setting_Basic_Cgi].Add("camid_display_place", "br");
                            }
                            else
                            {
                                list[Camera_Setting_Basic_Cgi].Add("display_place", "br");
                            }

                            break;
                        }
                    // Any index other than 0 to 3, including negatives, turns the OSD name display
                    // off rather than leaving the parameter out.
                    default:
                        {
                            //
                            //  Disable OSD (Not Display)
                            if (category == 2 || category == 5)
                            {
                                list[Camera_Setting_Basic_Cgi].Add("camid_display_place", "off");
                            }
                            else
                            {
                                list[Camera_Setting_Basic_Cgi].Add("display_place", "off");
                            }

                            break;
                        }
                }
            }

            //
            // add - Display Time and the format ( TimeDisp )  - display_place parameter relate
            if (camData.TimeDispItem != null)
            {
                // TimeDisp 1 sends 12 and 2 sends 24. Zero and any other value fall through to
                // off, so time_display is always present when TimeDispItem is set.
                switch (camData.TimeDisp)
                {
                    case 1:
                        {
                            //
                            //  Time display in 12 hour format
                            list[Camera_Setting_Basic_Cgi].Add("time_display", "12");
                            break;
                        }

                    case 2:
                        {
                            //
                            //  Time display in 24 hour format
                            list[Camera_Setting_Basic_Cgi].Add("time_display", "24");
                            break;
                        }

                    //
                    //  TimeDisp == Display None
                    case 0:
                    // Zero shares the default branch, so an out-of-range TimeDisp value also
                    // disables the time display instead of raising an error.
                    default:
                        {
                            //
                            //  Time Display Disable
                            list[Camera_Setting_Basic_Cgi].Add("time_display", "off");
                            break;
                        }
                }
            }
            //
            // add - Date Format
            switch (RegistryAssistant.Instance.DateFormat)
            {
                // The date format comes from the application's registry settings, not from the
                // view model, and has no Item gate. display_format is therefore added on every
                // call. Each known format maps to a digit from 1 to 5.
                case AsDateFormat.YYYYMMDD:
                    {
                        //
                        //  YYYY/MM/DD (2009/8/7)
                        list[Camera_Setting_Basic_Cgi].Add("display_format", "1");
                        break;
                    }

                case AsDateFormat.MMDDYY:
                    {
                        //
                        //  M/DD/YY (8/7/09)
                        list[Camera_Setting_Basic_Cgi].Add("display_format", "2");
                        break;
                    }

                case AsDateFormat.YYYYahMMgatDDnichi:
                    {
                        //
                        //  YYYY(year)MM(month)DD(day)
                        list[Camera_Setting_Basic_Cgi].Add("display_format", "3");
                        break;
                    }

                case AsDateFormat.DDMMYY:
                    {
                        //
                        //  DD/MM/YY (07/08/09)
                        list[Camera_Setting_Basic_Cgi].Add("display_format", "4");
                        break;
                    }

                // Two named formats share the default branch with any unlisted format, and all of
                // them are sent as 5.
                case AsDateFormat.YYYYMgatDnichi:
                case AsDateFormat.YYYYMD:
                default:
                    {
                        //
                        //  YYYY-MM-DD (2009-08-07)
                        list[Camera_Setting_Basic_Cgi].Add("display_format", "5");
                        break;
                    }
            }

            //
            // add - camid_display -------------------------------------------
            // add - camid  --------------------------------------------------
            // ** In-house type has different parameters on the camera specific cgi, please check it
            //      `NW484, NS202, NS202A, NS950, NW960'
            if (camData.DeviceInfo.DispCatalogName.Contains("NW484") || camData.DeviceInfo.DispCatalogName.Contains("NS202") 
                || camData.DeviceInfo.DispCatalogName.Contains("NS202A") || camData.DeviceInfo.DispCatalogName.Contains("NS950") 
                || camData.DeviceInfo.DispCatalogName.Contains("NW960"))
            {
                // For catalog names containing any listed code, camid_display and camid go to the
                // camfunc section instead of the basic section. A name containing NS202A also
                // contains NS202, so both checks match such a name.
                if (camData.OsdNameDispItem != null)
                {
                    list[Camera_Setting_Camfunc_Cgi].Add("camid_display", camData.OsdNameDisp.ToString());
                }
                // camid has no Item gate, so it is added whenever this branch runs, in whichever
                // of the two sections the branch selects, using OsdName as it stands.
                list[Camera_Setting_Camfunc_Cgi].Add("camid", camData.OsdName);
            }
            else
            {
                //
                // add - camid_display -------------------------------------------
                if (camData.OsdNameDispItem != null)
                {
                    // Every catalog name not matched above places camid_display in the basic
                    // section, and only when OsdNameDispItem is set. camid below is added
                    // unconditionally.
                    list[Camera_Setting_Basic_Cgi].Add("camid_display", camData.OsdNameDisp.ToString());
                }

                //
                // add - camid  --------------------------------------------------
                list[Camera_Setting_Basic_Cgi].Add("camid", camData.OsdName);
            }


            //
            // add - upsidedown
            if (camData.InstallationMethodItem != null)
            {
                // This branch tests camData.Model, not DispCatalogName as the camid branch does,
                // so a device can have camid and upsidedown in different sections.
                string ModelName = camData.Model;
                if (ModelName.Contains("NW484") || ModelName.Contains("NS202A"))
                {
                    // Models whose name contains one of the two listed codes send the installation
                    // method to the camfunc section; all others send it to the basic section.
                    list[Camera_Setting_Camfunc_Cgi].Add("upsidedown", camData.InstallationMethod.ToString());
                }
                else
                {
                    list[Camera_Setting_Basic_Cgi].Add("upsidedown", camData.InstallationMethod.ToString());
                }
            }

            //
            // add - endless
            if (camData.PanTiltFlipItem != null)
            {
                // The pan/tilt flip value always goes to the camfunc section, whatever the model.
                list[Camera_Setting_Camfunc_Cgi].Add("endless", camData.PanTiltFlip.ToString());
            }

            //
            // add - led
            if (camData.LumpDispItem != null)
            {
                // The lamp display value is sent as the led parameter of the basic section,
                // formatted with ToString.
                list[Camera_Setting_Basic_Cgi].Add("led", camData.LumpDisp.ToString());
            }

            // This section is always created, even when it stays empty. Only the streammode block
            // below can add a parameter to it.
            list.Add(Camera_Setting_Change_H264_Mpeg_Cgi, new Dictionary<string, string>());

            //
            // add - streammode
            if (camData.CompressionTechnologyItem != null)
            {
                // streammode is added only for catalog names containing one of the listed codes.
                // Every other device gets an empty section here, even when
                // CompressionTechnologyItem is set.
                if (camData.DeviceInfo.DispCatalogName.Contains("GXE500") || camData.DeviceInfo.DispCatalogName.Contains("NP502")
                    || camData.DeviceInfo.DispCatalogName.Contains("NW502") || camData.DeviceInfo.DispCatalogName.Contains("SC384")
                    || camData.DeviceInfo.DispCatalogName.Contains("SC385") || camData.DeviceInfo.DispCatalogName.Contains("SF332")
                    || camData.DeviceInfo.DispCatalogName.Contains("SF334") || camData.DeviceInfo.DispCatalogName.Contains("SF335")
                    || camData.DeviceInfo.DispCatalogName.Contains("SF336") || camData.DeviceInfo.DispCatalogName.Contains("SF342")
                    || camData.DeviceInfo.DispCatalogName.Contains("SF346") || camData.DeviceInfo.DispCatalogName.Contains("SP302")
                    || camData.DeviceInfo.DispCatalogName.Contains("SP304") || camData.DeviceInfo.DispCatalogName.Contains("SP305")
                    || camData.DeviceInfo.DispCatalogName.Contains("SP306") || camData.DeviceInfo.DispCatalogName.Contains("SW314")
                    || camData.DeviceInfo.DispCatalogName.Contains("SW316") || camData.DeviceInfo.DispCatalogName.Contains("SW355")
                    || camData.DeviceInfo.DispCatalogName.Contains("SW352") || camData.DeviceInfo.DispCatalogName.Contains("SW395")
                    || camData.DeviceInfo.DispCatalogName.Contains("SW396"))
                {
                    // CompressionTechnology 2 sends streammode 0 and 3 sends streammode 1. Any
                    // other value, including 5, adds nothing, so the section stays empty.
                    switch (camData.CompressionTechnology)
                    {
                        case 2:
                            {
                                //mpeg
                                list[Camera_Setting_Change_H264_Mpeg_Cgi].Add("streammode", "0");
                            }
                            break;
                        case 3:
                            {
                                //H.264
                                list[Camera_Setting_Change_H264_Mpeg_Cgi].Add("streammode", "1");
                                break;
                            }
                    }
                }

            }
            //
            // H.264/MPEG4 Mode
            if (camData.StreamingMode1Item != null)
            {
                // Stream 1 builds either the H.264 or the MPEG section, depending on
                // CompressionTechnology. Values 3 and 5 both select H.264, 2 selects MPEG, and
                // anything else creates no stream 1 section.
                switch (camData.CompressionTechnology)
                {
                    case 3:
                    case 5:
                        {
                            //
                            //  H.264 Mode
                            // /cgi-bin/h264.cgi
                            {
                                //
                                // H.264 - Basic Setting
                                list.Add(Camera_Setting_H264_Cgi, new Dictionary<string, string>());

                                // The stream 1 H.264 section is created here with h264_transmit
                                // fixed to 1. A second Add of this section name in the same call
                                // would throw.
                                list[Camera_Setting_H264_Cgi].Add("h264_transmit", "1");

                                // add - f_priority ( StreamindMode1 ) --------
                                if (camData.StreamingMode1Item != null)
                                {
                                    // f_priority holds the StreamingMode1 value as text. Its
                                    // string form is compared later to decide whether nr_framerate
                                    // stays in the section.
                                    list[Camera_Setting_H264_Cgi].Add("f_priority", camData.StreamingMode1.ToString());
                                }

                                // add - h264_resolution
                                resolution resol;
                                // The resolution object is looked up by ID. A null result, or a
                                // null Stream1ResolutionItem, leaves h264_resolution out instead
                                // of failing.
                                resol = CameraSettingManager.Instance.GetResolutionByID(camData.Stream1Resolution);

                                if (camData.Stream1ResolutionItem != null && resol != null)
                                {
                                    // Only the width of the resolution is sent. For a resolution
                                    // 1280 wide, h264_resolution is 1280.
                                    list[Camera_Setting_H264_Cgi].Add("h264_resolution", resol.width.ToString());
                                }

                                // add - nr_framerate
                                if (camData.RateItem != null)
                                {
                                    // Rate is divided by 100 before formatting. For example, a
                                    // stored Rate of 3000 is sent as nr_framerate 30. This key may
                                    // be removed again by the f_priority check at the end of this
                                    // block.
                                    list[Camera_Setting_H264_Cgi].Add("nr_framerate", (camData.Rate / 100).ToString());
                                }

                                // add - h264_bandwidth
                                if (camData.Stream1MaxBitRateItem != null)
                                {
                                    // h264_bandwidth is gated by Stream1MaxBitRateItem but takes
                                    // its value from Stream1ClientMaxBitRate.
                                    list[Camera_Setting_H264_Cgi].Add("h264_bandwidth", camData.Stream1ClientMaxBitRate.ToString());
                                }

                                // add - h264_Ivop
                                if (camData.RefreshIntervalItem != null)
                                {
                                    // ConvertCGIParamIvop turns the RefreshInterval setting into
                                    // the string form expected for h264_Ivop. Every stream section
                                    // that has RefreshIntervalItem set shares this value.
                                    list[Camera_Setting_H264_Cgi].Add("h264_Ivop", ConvertCGIParamIvop(camData.RefreshInterval));
                                }

                                // add - avbr_control_cycle
                                if (camData.Stream1ControlPeriodItem != null)
                                {
                                    // The control period is sent unchanged as avbr_control_cycle,
                                    // gated by the stream 1 control period Item.
                                    list[Camera_Setting_H264_Cgi].Add("avbr_control_cycle", camData.Stream1ControlPeriod.ToString());
                                }

                                // add - avbr_bandwidth_max
                                if (camData.Stream1ClientMaxBitRateItem != null)
                                {
                                    // avbr_bandwidth_max is gated by Stream1ClientMaxBitRateItem
                                    // but takes its value from Stream1MaxBitRate.
                                    list[Camera_Setting_H264_Cgi].Add("avbr_bandwidth_max", camData.Stream1MaxBitRate.ToString());
                                }

                                // Only the H.264 branches call SetCgiEncodeType. It gets the whole
                                // map by ref, together with the name of the section just built. It
                                // runs after every basic key is in place and before the frame rate
                                // pruning below.
                                SetCgiEncodeType(camData, Camera_Setting_H264_Cgi, ref list);
                                
                                // When both f_priority and nr_framerate are present and f_priority
                                // is 0 or 2, the frame rate is taken back out of the section.
                                // Other f_priority values keep it.
                                if (list[Camera_Setting_H264_Cgi].ContainsKey("f_priority")
                                   && list[Camera_Setting_H264_Cgi].ContainsKey("nr_framerate"))
                                {
                                    string temp;
                                    list[Camera_Setting_H264_Cgi].TryGetValue("f_priority", out temp);
                                    // Example: StreamingMode1 of 0 with Rate 3000 first adds
                                    // nr_framerate 30, which is removed here. StreamingMode1 of 1
                                    // keeps the 30. The comparison is on strings, so only the
                                    // exact texts 0 and 2 match.
                                    if (temp == "0"
                                            || temp == "2")
                                    {
                                        list[Camera_Setting_H264_Cgi].Remove("nr_framerate");
                                    }
                                }
                            }
                            break;
                        }
                    // The MPEG branch is taken only for CompressionTechnology 2. It creates the
                    // stream 1 MPEG section with mpeg_transmit fixed to 1.
                    case 2:
                        {
                            //
                            //  MPEG4 Mode
                            // /cgi-bin/mpeg.cgi
                            {
                                //
                                // MPEG4 - Basic Setting
                                list.Add(Camera_Setting_Mpeg_Cgi, new Dictionary<string, string>());

                                // This section mirrors the H.264 one with mpeg_ prefixed keys, the
                                // same value sources and the same gates. It does not call
                                // SetCgiEncodeType.
                                list[Camera_Setting_Mpeg_Cgi].Add("mpeg_transmit", "1");

                                // add - f_priority ( StreamindMode1 ) --------
                                if (camData.StreamingMode1Item != null)
                                {
                                    list[Camera_Setting_Mpeg_Cgi].Add("f_priority", camData.StreamingMode1.ToString());
                                }

                                // add - mpeg_resolution
                                resolution resol;
                                // As in the H.264 branch, a null lookup result or a null
                                // resolution Item leaves mpeg_resolution out, and only the width
                                // is sent.
                                resol = CameraSettingManager.Instance.GetResolutionByID(camData.Stream1Resolution);

                                if (camData.Stream1ResolutionItem != null && resol != null)
                                {
                                    list[Camera_Setting_Mpeg_Cgi].Add("mpeg_resolution", resol.width.ToString());
                                }

                                // add - nr_framerate
                                if (camData.RateItem != null)
                                {
                                    // Same Rate divided by 100 as the H.264 branch, so Rate 2500
                                    // sends 25 unless the check below removes it.
                                    list[Camera_Setting_Mpeg_Cgi].Add("nr_framerate", (camData.Rate / 100).ToString());
                                }

                                // add - mpeg_bandwidth
                                if (camData.Stream1MaxBitRateItem != null)
                                {
                                    // mpeg_bandwidth follows the same gate and value source as
                                    // h264_bandwidth: Stream1MaxBitRateItem gates it, and
                                    // Stream1ClientMaxBitRate supplies the value.
                                    list[Camera_Setting_Mpeg_Cgi].Add("mpeg_bandwidth", camData.Stream1ClientMaxBitRate.ToString());
                                }

                                // add - mpeg_Ivop
                                if (camData.RefreshIntervalItem != null)
                                {
                                    list[Camera_Setting_Mpeg_Cgi].Add("mpeg_Ivop", ConvertCGIParamIvop(camData.RefreshInterval));
                                }

                                // add - avbr_control_cycle
                                if (camData.Stream1ControlPeriodItem != null)
                                {
                                    list[Camera_Setting_Mpeg_Cgi].Add("avbr_control_cycle", camData.Stream1ControlPeriod.ToString());
                                }

                                // add - avbr_bandwidth_max
                                if (camData.Stream1ClientMaxBitRateItem != null)
                                {
                                    list[Camera_Setting_Mpeg_Cgi].Add("avbr_bandwidth_max", camData.Stream1MaxBitRate.ToString());
                                }


                                // This is the same pruning rule as for H.264: nr_framerate is
                                // dropped when f_priority is 0 or 2.
                                if (list[Camera_Setting_Mpeg_Cgi].ContainsKey("f_priority")
                                    && list[Camera_Setting_Mpeg_Cgi].ContainsKey("nr_framerate"))
                                {
                                    string temp;
                                    list[Camera_Setting_Mpeg_Cgi].TryGetValue("f_priority", out temp);
                                    if (temp == "0"
                                            || temp == "2")
                                    {
                                        list[Camera_Setting_Mpeg_Cgi].Remove("nr_framerate");
                                    }
                                }
                            }
                            break;
                        }
                    // Compression values other than 2, 3 and 5 add no stream 1 section at all, so
                    // no transmit flag or stream parameter is sent for stream 1.
                    default:
                        {
                            break;
                        }
                }
            }

            // Stream 2 repeats the stream 1 logic into its own section, gated by
            // StreamingMode2Item. It still uses the shared CompressionTechnology, RateItem and
            // RefreshInterval, so all streams share one codec choice and one frame rate.
            if (camData.StreamingMode2Item != null)
            {
                switch (camData.CompressionTechnology)
                {
                    case 3:
                    case 5:
                        {
                            //
                            //  H.264 Mode
                            // /cgi-bin/h264_2.cgi
                            {
                                //
                                // H.264 - Basic Setting
                                list.Add(Camera_Setting_H264_2_Cgi, new Dictionary<string, string>());

                                // The stream 2 H.264 section starts with h264_transmit set to 1,
                                // like stream 1 but under its own section name.
                                list[Camera_Setting_H264_2_Cgi].Add("h264_transmit", "1");

                                // add - f_priority ( StreamindMode2 ) --------
                                if (camData.StreamingMode2Item != null)
                                {
                                    list[Camera_Setting_H264_2_Cgi].Add("f_priority", camData.StreamingMode2.ToString());
                                }

                                // add - h264_resolution
                                resolution resol;
                                // Resolution comes from Stream2Resolution and is gated by
                                // Stream2ResolutionItem, so each stream can send its own width.
                                resol = CameraSettingManager.Instance.GetResolutionByID(camData.Stream2Resolution);

                                if (camData.Stream2ResolutionItem != null && resol != null)
                                {
                                    list[Camera_Setting_H264_2_Cgi].Add("h264_resolution", resol.width.ToString());
                                }

                                // add - nr_framerate
                                if (camData.RateItem != null)
                                {
                                    // The frame rate is computed from the same Rate as every other
                                    // stream. A Rate of 1500 sends 15 to each stream section it is
                                    // not pruned from.
                                    list[Camera_Setting_H264_2_Cgi].Add("nr_framerate", (camData.Rate / 100).ToString());
                                }

                                // add - h264_bandwidth
                                if (camData.Stream2MaxBitRateItem != null)
                                {
                                    // As for stream 1, h264_bandwidth is gated by the stream 2
                                    // MaxBitRate Item and takes its value from
                                    // Stream2ClientMaxBitRate.
                                    list[Camera_Setting_H264_2_Cgi].Add("h264_bandwidth", camData.Stream2ClientMaxBitRate.ToString());
                                }

                                // add - h264_Ivop
                                if (camData.RefreshIntervalItem != null)
                                {
                                    list[Camera_Setting_H264_2_Cgi].Add("h264_Ivop", ConvertCGIParamIvop(camData.RefreshInterval));
                                }

                                // add - avbr_control_cycle
                                if (camData.Stream2ControlPeriodItem != null)
                                {
                                    list[Camera_Setting_H264_2_Cgi].Add("avbr_control_cycle", camData.Stream2ControlPeriod.ToString());
                                }

                                // add - avbr_bandwidth_max
                                if (camData.Stream2ClientMaxBitRateItem != null)
                                {
                                    list[Camera_Setting_H264_2_Cgi].Add("avbr_bandwidth_max", camData.Stream2MaxBitRate.ToString());
                                }

                                // The encode type is set for the stream 2 section before its frame
                                // rate pruning, in the same order as stream 1.
                                SetCgiEncodeType(camData, Camera_Setting_H264_2_Cgi, ref list);
                                if (list[Camera_Setting_H264_2_Cgi].ContainsKey("f_priority")
                                    && list[Camera_Setting_H264_2_Cgi].ContainsKey("nr_framerate"))
                                {
                                    string temp;
                                    list[Camera_Setting_H264_2_Cgi].TryGetValue("f_priority", out temp);
                                    // f_priority here is StreamingMode2, so stream 2 can keep its
                                    // frame rate while stream 1 loses it, or the other way round.
                                    if (temp == "0"
                                        || temp == "2")
                                    {
                                        list[Camera_Setting_H264_2_Cgi].Remove("nr_framerate");
                                    }
                                }
                            }
                            break;
                        }

                    // Stream 2 MPEG section, taken only when CompressionTechnology is 2. It has
                    // the same keys and gates as the stream 1 MPEG branch, using the stream 2
                    // values.
                    case 2:
                        {
                            //
                            //  MPEG4 Mode
                            // /cgi-bin/mpeg_2.cgi
                            {
                                //
                                // MPEG4 - Basic Setting
                                list.Add(Camera_Setting_Mpeg_2_Cgi, new Dictionary<string, string>());

                                list[Camera_Setting_Mpeg_2_Cgi].Add("mpeg_transmit", "1");

                                // add - f_priority ( StreamindMode2 ) --------
                                if (camData.StreamingMode2Item != null)
                                {
                                    list[Camera_Setting_Mpeg_2_Cgi].Add("f_priority", camData.StreamingMode2.ToString());
                                }

                                // add - mpeg_resolution
                                resolution resol;
                                // Looks up the stream 2 resolution. A null result omits
                                // mpeg_resolution.
                                resol = CameraSettingManager.Instance.GetResolutionByID(camData.Stream2Resolution);

                                if (camData.Stream2ResolutionItem != null && resol != null)
                                {
                                    list[Camera_Setting_Mpeg_2_Cgi].Add("mpeg_resolution", resol.width.ToString());
                                }

                                // add - nr_framerate
                                if (camData.RateItem != null)
                                {
                                    // Same shared Rate divided by 100 as the other streams.
                                    list[Camera_Setting_Mpeg_2_Cgi].Add("nr_framerate", (camData.Rate / 100).ToString());
                                }

                                // add - mpeg_bandwidth
                                if (camData.Stream2MaxBitRateItem != null)
                                {
                                    list[Camera_Setting_Mpeg_2_Cgi].Add("mpeg_bandwidth", camData.Stream2ClientMaxBitRate.ToString());
                                }

                                // add - mpeg_Ivop
                                if (camData.RefreshIntervalItem != null)
                                {
                                    list[Camera_Setting_Mpeg_2_Cgi].Add("mpeg_Ivop", ConvertCGIParamIvop(camData.RefreshInterval));
                                }

                                // add - avbr_control_cycle
                                if (camData.Stream2ControlPeriodItem != null)
                                {
                                    list[Camera_Setting_Mpeg_2_Cgi].Add("avbr_control_cycle", camData.Stream2ControlPeriod.ToString());
                                }

                                // add - avbr_bandwidth_max
                                if (camData.Stream2ClientMaxBitRateItem != null)
                                {
                                    list[Camera_Setting_Mpeg_2_Cgi].Add("avbr_bandwidth_max", camData.Stream2MaxBitRate.ToString());
                                }

                                if (list[Camera_Setting_Mpeg_2_Cgi].ContainsKey("f_priority")
                                    && list[Camera_Setting_Mpeg_2_Cgi].ContainsKey("nr_framerate"))
                                {
                                    string temp;
                                    list[Camera_Setting_Mpeg_2_Cgi].TryGetValue("f_priority", out temp);
                                    // Drops the stream 2 MPEG frame rate when StreamingMode2 is 0
                                    // or 2.
                                    if (temp == "0"
                                        || temp == "2")
                                    {
                                        list[Camera_Setting_Mpeg_2_Cgi].Remove("nr_framerate");
                                    }
                                }
                            }
                            break;
                        }
                    // Other compression values add no stream 2 section.
                    default:
                        {
                            break;
                        }
                }

            }
            // Stream 3 repeats the same pattern, gated by StreamingMode3Item. It fills its own
            // H.264 or MPEG section from the Stream3 properties and the shared codec, rate and
            // refresh settings.
            if (camData.StreamingMode3Item != null)
            {
                switch (camData.CompressionTechnology)
                {
                    case 3:
                    case 5:
                        {
                            //
                            //  H.264 Mode
                            // /cgi-bin/h264_3.cgi
                            {
                                //
                                // H.264 - Basic Setting
                                list.Add(Camera_Setting_H264_3_Cgi, new Dictionary<string, string>());

                                list[Camera_Setting_H264_3_Cgi].Add("h264_transmit", "1");

                                // add - f_priority ( StreamindMode3 ) --------
                                if (camData.StreamingMode3Item != null)
                                {
                                    list[Camera_Setting_H264_3_Cgi].Add("f_priority", camData.StreamingMode3.ToString());
                                }

                                // add - h264_resolution
                                resolution resol;
                                // Looks up the stream 3 resolution. A null result, or a null
                                // Stream3ResolutionItem, leaves h264_resolution out.
                                resol = CameraSettingManager.Instance.GetResolutionByID(camData.Stream3Resolution);

                                if (camData.Stream3ResolutionItem != null && resol != null)
                                {
                                    list[Camera_Setting_H264_3_Cgi].Add("h264_resolution", resol.width.ToString());
                                }

                                // add - nr_framerate
                                if (camData.RateItem != null)
                                {
                                    list[Camera_Setting_H264_3_Cgi].Add("nr_framerate", (camData.Rate / 100).ToString());
                                }

                                // add - h264_bandwidth
                                if (camData.Stream3MaxBitRateItem != null)
                                {
                                    // h264_bandwidth for stream 3 is gated by
                                    // Stream3MaxBitRateItem and takes its value from
                                    // Stream3ClientMaxBitRate.
                                    list[Camera_Setting_H264_3_Cgi].Add("h264_bandwidth", camData.Stream3ClientMaxBitRate.ToString());
                                }

                                // add - h264_Ivop
                                if (camData.RefreshIntervalItem != null)
                                {
                                    list[Camera_Setting_H264_3_Cgi].Add("h264_Ivop", ConvertCGIParamIvop(camData.RefreshInterval));
                                }

                                // add - avbr_control_cycle
                                if (camData.Stream3ControlPeriodItem != null)
                                {
                                    list[Camera_Setting_H264_3_Cgi].Add("avbr_control_cycle", camData.Stream3ControlPeriod.ToString());
                                }

                                // add - avbr_bandwidth_max
                                if (camData.Stream3ClientMaxBitRateItem != null)
                                {
                                    list[Camera_Setting_H264_3_Cgi].Add("avbr_bandwidth_max", camData.Stream3MaxBitRate.ToString());
                                }

                                // The encode type is set for the stream 3 H.264 section before its
                                // frame rate pruning.
                                SetCgiEncodeType(camData, Camera_Setting_H264_3_Cgi, ref list);
                                if (list[Camera_Setting_H264_3_Cgi].ContainsKey("f_priority")
                                    && list[Camera_Setting_H264_3_Cgi].ContainsKey("nr_framerate"))
                                {
                                    string temp;
                                    list[Camera_Setting_H264_3_Cgi].TryGetValue("f_priority", out temp);
                                    // Drops the stream 3 frame rate when StreamingMode3 is 0 or 2.
                                    if (temp == "0"
                                        || temp == "2")
                                    {
                                        list[Camera_Setting_H264_3_Cgi].Remove("nr_framerate");
                                    }
                                }
                            }
                            break;
                        }

                    // Stream 3 MPEG section, taken only for CompressionTechnology 2, with the same
                    // layout as the other MPEG sections.
                    case 2:
                        {
                            //
                            //  MPEG4 Mode
                            // /cgi-bin/mpeg_3.cgi
                            {
                                //
                                // MPEG4 - Basic Setting
                                list.Add(Camera_Setting_Mpeg_3_Cgi, new Dictionary<string, string>());

                                list[Camera_Setting_Mpeg_3_Cgi].Add("mpeg_transmit", "1");

                                // add - f_priority ( StreamindMode3 ) --------
                                if (camData.StreamingMode3Item != null)
                                {
                                    list[Camera_Setting_Mpeg_3_Cgi].Add("f_priority", camData.StreamingMode3.ToString());
                                }

                                // add - mpeg_resolution
                                resolution resol;
                                // Looks up the stream 3 resolution for the MPEG section. A null
                                // result omits mpeg_resolution.
                                resol = CameraSettingManager.Instance.GetResolutionByID(camData.Stream3Resolution);

                                if (camData.Stream3ResolutionItem != null && resol != null)
                                {
                                    list[Camera_Setting_Mpeg_3_Cgi].Add("mpeg_resolution", resol.width.ToString());
                                }

                                // add - nr_framerate
                                if (camData.RateItem != null)
                                {
                                    list[Camera_Setting_Mpeg_3_Cgi].Add("nr_framerate", (camData.Rate / 100).ToString());
                                }

                                // add - mpeg_bandwidth
                                if (camData.Stream3MaxBitRateItem != null)
                                {
                                    list[Camera_Setting_Mpeg_3_Cgi].Add("mpeg_bandwidth", camData.Stream3ClientMaxBitRate.ToString());
                                }

                                // add - mpeg_Ivop
                                if (camData.RefreshIntervalItem != null)
                                {
                                    list[Camera_Setting_Mpeg_3_Cgi].Add("mpeg_Ivop", ConvertCGIParamIvop(camData.RefreshInterval));
                                }

                                // add - avbr_control_cycle
                                if (camData.Stream3ControlPeriodItem != null)
                                {
                                    list[Camera_Setting_Mpeg_3_Cgi].Add("avbr_control_cycle", camData.Stream3ControlPeriod.ToString());
                                }

                                // add - avbr_bandwidth_max
                                if (camData.Stream3ClientMaxBitRateItem != null)
                                {
                                    list[Camera_Setting_Mpeg_3_Cgi].Add("avbr_bandwidth_max", camData.Stream3MaxBitRate.ToString());
                                }

                                if (list[Camera_Setting_Mpeg_3_Cgi].ContainsKey("f_priority")
                                    && list[Camera_Setting_Mpeg_3_Cgi].ContainsKey("nr_framerate"))
                                {
                                    string temp;
                                    list[Camera_Setting_Mpeg_3_Cgi].TryGetValue("f_priority", out temp);
                                    // Drops the stream 3 MPEG frame rate when StreamingMode3 is 0
                                    // or 2.
                                    if (temp == "0"
                                        || temp == "2")
                                    {
                                        list[Camera_Setting_Mpeg_3_Cgi].Remove("nr_framerate");
                                    }
                                }
                            }
                            break;
                        }
                    // Other compression values add no stream 3 section.
                    default:
                        {
                            break;
                        }
                }

            }
            // Stream 4 follows the same pattern, gated by StreamingMode4Item and reading the
            // Stream4 properties.
            if (camData.StreamingMode4Item != null)
            {
                switch (camData.CompressionTechnology)
                {
                    case 3:
                    case 5:
                        {
                            //
                            //  H.264 Mode
                            // /cgi-bin/h264_4.cgi
                            {
                                //
                                // H.264 - Basic Setting
                                list.Add(Camera_Setting_H264_4_Cgi, new Dictionary<string, string>());

                                list[Camera_Setting_H264_4_Cgi].Add("h264_transmit", "1");

                                // add - f_priority ( StreamindMode4 ) --------
                                if (camData.StreamingMode4Item != null)
                                {
                                    list[Camera_Setting_H264_4_Cgi].Add("f_priority", camData.StreamingMode4.ToString());
                                }

                                // add - h264_resolution
                                resolution resol;
                                // Looks up the stream 4 resolution. A null result omits
                                // h264_resolution.
                                resol = CameraSettingManager.Instance.GetResolutionByID(camData.Stream4Resolution);

                                if (camData.Stream4ResolutionItem != null && resol != null)
                                {
                                    list[Camera_Setting_H264_4_Cgi].Add("h264_resolution", resol.width.ToString());
                                }

                                // add - nr_framerate
                                if (camData.RateItem != null)
                                {
                                    list[Camera_Setting_H264_4_Cgi].Add("nr_framerate", (camData.Rate / 100).ToString());
                                }

                                // add - h264_bandwidth
                                if (camData.Stream4MaxBitRateItem != null)
                                {
                                    // h264_bandwidth for stream 4 is gated by
                                    // Stream4MaxBitRateItem and takes its value from
                                    // Stream4ClientMaxBitRate.
                                    list[Camera_Setting_H264_4_Cgi].Add("h264_bandwidth", camData.Stream4ClientMaxBitRate.ToString());
                                }

                                // add - h264_Ivop
                                if (camData.RefreshIntervalItem != null)
                                {
                                    list[Camera_Setting_H264_4_Cgi].Add("h264_Ivop", ConvertCGIParamIvop(camData.RefreshInterval));
                                }

                                // add - avbr_control_cycle
                                if (camData.Stream4ControlPeriodItem != null)
                                {
                                    list[Camera_Setting_H264_4_Cgi].Add("avbr_control_cycle", camData.Stream4ControlPeriod.ToString());
                                }

                                // add - avbr_bandwidth_max
                                if (camData.Stream4ClientMaxBitRateItem != null)
                                {
                                    list[Camera_Setting_H264_4_Cgi].Add("avbr_bandwidth_max", camData.Stream4MaxBitRate.ToString());
                                }


                                // The encode type is set for the stream 4 H.264 section. As in the
                                // other H.264 branches, this comes after all basic keys and before
                                // the frame rate check.
                                SetCgiEncodeType(camData, Camera_Setting_H264_4_Cgi, ref list);

                                if (list[Camera_Setting_H264_4_Cgi].ContainsKey("f_priority")
                                   && list[Camera_Setting_H264_4_Cgi].ContainsKey("nr_framerate"))
                                {
                                    string temp;
                                    list[Camera_Setting_H264_4_Cgi].TryGetValue("f_priority", out temp);
                                    // Drops the stream 4 frame rate when StreamingMode4 is 0 or 2.
                                    if (temp == "0"
                                        || temp == "2")
                                    {
                                        list[Camera_Setting_H264_4_Cgi].Remove("nr_framerate");
                                    }
                                }
                            }
                            break;
                        }

                    // Stream 4 MPEG section, taken only for CompressionTechnology 2, with the same
                    // layout as the other MPEG sections.
                    case 2:
                        {
                            //
                            //  MPEG4 Mode
                            // /cgi-bin/mpeg_4.cgi
                            {
                                //
                                // MPEG4 - Basic Setting
                                list.Add(Camera_Setting_Mpeg_4_Cgi, new Dictionary<string, string>());

                                list[Camera_Setting_Mpeg_4_Cgi].Add("mpeg_transmit", "1");

                                // add - f_priority ( StreamindMode4 ) --------
                                if (camData.StreamingMode4Item != null)
                                {
                                    list[Camera_Setting_Mpeg_4_Cgi].Add("f_priority", camData.StreamingMode4.ToString());
                                }

                                // add - mpeg_resolution
                                resolution resol;
                                // Looks up the stream 4 resolution for the MPEG section. A null
                                // result omits mpeg_resolution.
                                resol = CameraSettingManager.Instance.GetResolutionByID(camData.Stream4Resolution);

                                if (camData.Stream4ResolutionItem != null && resol != null)
                                {
                                    list[Camera_Setting_Mpeg_4_Cgi].Add("mpeg_resolution", resol.width.ToString());
                                }

                                // add - nr_framerate
                                if (camData.RateItem != null)
                                {
                                    list[Camera_Setting_Mpeg_4_Cgi].Add("nr_framerate", (camData.Rate / 100).ToString());
                                }

                                // add - mpeg_bandwidth
                                if (camData.Stream4MaxBitRateItem != null)
                                {
                                    list[Camera_Setting_Mpeg_4_Cgi].Add("mpeg_bandwidth", camData.Stream4ClientMaxBitRate.ToString());
                                }

                                // add - mpeg_Ivop
                                if (camData.RefreshIntervalItem != null)
                                {
                                    list[Camera_Setting_Mpeg_4_Cgi].Add("mpeg_Ivop", ConvertCGIParamIvop(camData.RefreshInterval));
                                }

                                // add - avbr_control_cycle
                                if (camData.Stream4ControlPeriodItem != null)
                                {
                                    list[Camera_Setting_Mpeg_4_Cgi].Add("avbr_control_cycle", camData.Stream4ControlPeriod.ToString());
                                }

                                // add - avbr_bandwidth_max
                                if (camData.Stream4ClientMaxBitRateItem != null)
                                {
                                    list[Camera_Setting_Mpeg_4_Cgi].Add("avbr_bandwidth_max", camData.Stream4MaxBitRate.ToString());
                                }

                                if (list[Camera_Setting_Mpeg_4_Cgi].ContainsKey("f_priority")
                                   && list[Camera_Setting_Mpeg_4_Cgi].ContainsKey("nr_framerate"))
                                {
                                    string temp;
                                    list[Camera_Setting_Mpeg_4_Cgi].TryGetValue("f_priority", out temp);
                                    // Drops the stream 4 MPEG frame rate when StreamingMode4 is 0
                                    // or 2.
                                    if (temp == "0"
                                        || temp == "2")
                                    {
                                        list[Camera_Setting_Mpeg_4_Cgi].Remove("nr_framerate");
                                    }
                                }
                            }
                            break;
                        }
                    // Other compression values add no stream 4 section.
                    default:
                        {
                            break;
                        }
                }

            }

            //
            // add - dark_revise
            //     - blc
            //     - alc_elc
            //     - slowshutter
            //     - sAeSelect
            {
                //
                // camera_setting_adjust.cgi
                list.Add(Camera_Setting_Adjust_Cgi, new Dictionary<string, string>());

                // add - dark_revise
                if (camData.DarkCorrectionItem != null)
                {
                    // The adjust section was created just above, without a condition, so it always
                    // exists. The sd parameter added much later also depends on this. Dark
                    // correction is sent as its ToString value.
                    list[Camera_Setting_Adjust_Cgi].Add("dark_revise", camData.DarkCorrection.ToString());
                }

                // add - blc
                if (camData.BackLightCorrectionItem != null)
                {
                    // Backlight correction is sent as the blc parameter of the same adjust
                    // section.
                    list[Camera_Setting_Adjust_Cgi].Add("blc", camData.BackLightCorrection.ToString());
                }

                // add alc_elc , sAeSelect parameters
                // ** Auto Iris Setting
                if (camData.AmountOfLightControlItem != null)
                {
                    // The light control setting is converted by a helper that also receives the
                    // catalog name, so the same setting can produce different strings for
                    // different devices.
                    string alcValue = ConvertCGIParamAmountOfLightControl(camData.DeviceInfo.DispCatalogName, camData.AmountOfLightControl);
                    // An empty or null conversion result adds neither key. A non-empty result is
                    // written to both alc_elc and sAeSelect with the same value.
                    if (!String.IsNullOrEmpty(alcValue))
                    {
                        // ** add - alc_elc
                        list[Camera_Setting_Adjust_Cgi].Add("alc_elc", alcValue);

                        // ** add - sAeSelect
                        list[Camera_Setting_Adjust_Cgi].Add("sAeSelect", alcValue);
                    }
                }

                //
                // add - Auto SlowShutter Setting
                if (camData.AutoSlowShutterItem != null)
                {
                    // The model string is read here only for the off case below, which decides
                    // between two spellings of a disabled slow shutter.
                    string model = camData.Model;
                    // Settings 1 to 5 map to fixed shutter strings, for example 3 gives 1_5. Zero
                    // and any unlisted value fall through to the disabled case.
                    switch (camData.AutoSlowShutter)
                    {
                        case 1:
                            {
                                //  1/8 sec.
                                list[Camera_Setting_Adjust_Cgi].Add("slowshutter", "1_15");
                                break;
                            }

                        case 2:
                            {
                                //  1/4 sec.
                                list[Camera_Setting_Adjust_Cgi].Add("slowshutter", "1_7.5");
                                break;
                            }

                        case 3:
                            {
                                //  1/3 sec.
                                list[Camera_Setting_Adjust_Cgi].Add("slowshutter", "1_5");
                                break;
                            }

                        case 4:
                            {
                                //  1/2 sec.
                                list[Camera_Setting_Adjust_Cgi].Add("slowshutter", "1_3");
                                break;
                            }

                        case 5:
                            {
                                //  2/3 sec.
                                list[Camera_Setting_Adjust_Cgi].Add("slowshutter", "0.5333");
                                break;
                            }

                        // Zero and any value outside 1 to 5 mean disabled. The text sent for
                        // disabled depends on the model.
                        case 0:
                        default:
                            {
                                //  off
                                // Change the `disable' to `off' for use in set-cgi
                                //  `NP244/NF284/NW484/NS202A/NS954/NF302/SP304/SF334/SP105/SP102/SC385/SC384/SW355/SW352
                                if (model.Contains("NP244") || model.Contains("NF284") || model.Contains("NW484") || model.Contains("NS202A") 
                                    || model.Contains("NS954") || model.Contains("NF302") || model.Contains("SP304") || model.Contains("SF334") 
                                    || model.Contains("SP105") || model.Contains("SP102") || model.Contains("SC385") || model.Contains("SC384") 
                                    || model.Contains("SW355") || model.Contains("SW352"))
                                {
                                    // Models whose name contains any listed code receive the
                                    // literal off.
                                    list[Camera_Setting_Adjust_Cgi].Add("slowshutter", "off");
                                }
                                else
                                {
                                    // Every other model receives 1_30 for the disabled case
                                    // instead of off.
                                    list[Camera_Setting_Adjust_Cgi].Add("slowshutter", "1_30");
                                }
                                break;
                            }
                    }
                }
            }

            // The guard keeps Dictionary.Add from throwing if an earlier step already created the
            // camctrl section.
            if (!list.ContainsKey(Camera_Setting_CamCtrl_Cgi))
            {
                list.Add(Camera_Setting_CamCtrl_Cgi, new Dictionary<string, string>());
            }

            //
            // add - black_white
            if (camData.SwitchingBlackAndWhiteItem != null)
            {
                string catalogName = camData.DeviceInfo.DispCatalogName;
                // The black and white value is converted with the catalog name. An empty or null
                // result means no black_white parameter is sent.
                string blackAndWhiteValue = ConvertCGIParamSwitchingBlackAndWhite(catalogName, camData.SwitchingBlackAndWhite);
                if (!String.IsNullOrEmpty(blackAndWhiteValue))
                {
                    list[Camera_Setting_CamCtrl_Cgi].Add("black_white", blackAndWhiteValue);
                }
            }

            //
            // add - sd
            if (camData.SuperDynamic_WideDynamicItem != null)
            {
                // sd is written to the adjust section, not to camctrl. It works only because that
                // section was created unconditionally earlier.
                list[Camera_Setting_Adjust_Cgi].Add("sd", camData.SuperDynamic_WideDynamic.ToString());
            }

            //
            // add - VMD Setting
            {
                // The VMD area section is always created, even when neither VMD Item is set.
                list.Add(Camera_Setting_Vmdarea_Cgi, new Dictionary<string, string>());
                // VMD Alarm
                if (camData.VmdAlarmItem != null)
                {
                    string modelName = camData.Model;
                    int ulx;
                    int uly;
                    int brx;
                    int bry;

                    // The detection area is one rectangle with inclusive corner pixels chosen by
                    // model. For example, 0 to 319 by 0 to 239 covers a full 320 by 240 frame.
                    // Models that match no branch get 0 to 639 by 0 to 479.
                    if (modelName.Contains("NP244") || modelName.Contains("NF282") || modelName.Contains("NP1000"))
                    {
                        //
                        // 320x240
                        ulx = 0;
                        uly = 0;
                        brx = 319;
                        bry = 239;
                    }
                    else if (modelName.Contains("NS202") || modelName.Contains("NW484") || modelName.Contains("NS202A")
                        || modelName.Contains("NS950") || modelName.Contains("NS960") || modelName.Contains("NF302") 
                        || modelName.Contains("NF304"))
                    {
                        //
                        // 640x480
                        ulx = 0;
                        // For this model group the rectangle starts at row 48 and ends at row 438,
                        // so it covers 391 of the 480 rows (438 - 48 + 1) at the full 640 width.
                        uly = 48;
                        brx = 639;
                        bry = 438;
                    }
                    else if (modelName.Contains("SFN480") || modelName.Contains("SFV481"))
                    {
                        //
                        // 640x640
                        ulx = 0;
                        uly = 0;
                        brx = 639;
                        bry = 639;
                    }
                    else
                    {
                        //
                        // 640x480
                        ulx = 0;
                        uly = 0;
                        brx = 639;
                        bry = 479;
                    }

                    // Only a VmdAlarm of exactly 1 enables area 1; any other value, including 2 or
                    // a negative number, sends disable. The four corner values follow as decimal
                    // strings.
                    list[Camera_Setting_Vmdarea_Cgi].Add("area1_state", (camData.VmdAlarm == 1 ? "enable" : "disable"));
                    list[Camera_Setting_Vmdarea_Cgi].Add("area1_ulx", ulx.ToString());
                    list[Camera_Setting_Vmdarea_Cgi].Add("area1_uly", uly.ToString());
                    list[Camera_Setting_Vmdarea_Cgi].Add("area1_brx", brx.ToString());
                    list[Camera_Setting_Vmdarea_Cgi].Add("area1_bry", bry.ToString());
                }

                if (camData.VmdSensitivityItem != null)
                {
                    // Sensitivity is sent for the whole area as area_sens. It is gated separately,
                    // so it can be sent without any area rectangle.
                    list[Camera_Setting_Vmdarea_Cgi].Add("area_sens", camData.VmdSensitivity.ToString());
                }
            }

            // REGADDRLIST
            {
                // The notification address section is always created. It is filled only when
                // VmdAlarmItem is set, the same gate as the area rectangle.
                list.Add(Camera_Setting_RegAddr_Cgi, new Dictionary<string, string>());

                // VMD Alarm
                if (camData.VmdAlarmItem != null)
                {
                    // The caller-supplied alarm destination address is sent as given.
                    // notice1_onoff carries the raw VmdAlarm number, not the enable/disable text
                    // used for the area state.
                    list[Camera_Setting_RegAddr_Cgi].Add("notice1_addr", alarmDestinationIpAddr);
                    list[Camera_Setting_RegAddr_Cgi].Add("notice1_onoff", camData.VmdAlarm.ToString());
                }

            }

            // Setdata must exist before the four-stream helpers and the mic sensitivity step write
            // into it. The guard avoids a duplicate Add if an earlier step created it.
            if (!list.ContainsKey(Camera_Setting_Setdata_Cgi))
            {
                list.Add(Camera_Setting_Setdata_Cgi, new Dictionary<string, string>());
            }
            // The image mode section is likewise created before the four-stream helpers run, and
            // only if no earlier step made it.
            if (!list.ContainsKey(Camera_Setting_ImageMode_Cgi))
            {
                list.Add(Camera_Setting_ImageMode_Cgi, new Dictionary<string, string>());
            }

            //
            // 4CH Mode
            if (camData.FourStreamModeItem != null)
            {
                // Main Image Mode - SFN480/SFV481
                if (camData.DeviceInfo.DispCatalogName.Contains("SFN480") || camData.DeviceInfo.DispCatalogName.Contains("SFV481"))
                {
                    // Each four-stream helper receives the same map object and can add to any of
                    // its sections. Catalog names matching none of the three groups add no
                    // four-stream parameters, even when FourStreamModeItem is set.
                    CreateCGIParameterFourStreamModeType1(list, camData);
                }
                // ADD new type 4 steam setting. 
                else if (camData.DeviceInfo.DispCatalogName.Contains("SF438") || camData.DeviceInfo.DispCatalogName.Contains("SF448") || camData.DeviceInfo.DispCatalogName.Contains("SW458") )
                {
                    CreateCGIParameterFourStreamModeType2(list,camData);
                }
                // ADD new type 4 steam setting. 2014.03.18
                else if (camData.DeviceInfo.DispCatalogName.Contains("SFV781") || camData.DeviceInfo.DispCatalogName.Contains("SPV781"))
                {
                    CreateCGIParameterFourStreamModeType3(list,camData);
                }
            }

            // MIC SENSITIVITY Setting
            if (camData.MicSensitivityItem != null)
            {
                // Relies on the Setdata section created above, whether or not a four-stream helper
                // has already written to it.
                list[Camera_Setting_Setdata_Cgi].Add("MIC_DYNAMIC_SENSITIVITY", camData.MicSensitivity.ToString());
            }
            //
            // 20101206 - add langtxt
            {
                // The language section is always created and always receives exactly one
                // changelangtxt value, chosen from the application's culture setting.
                list.Add(Camera_Setting_Change_Langtxt_Cgi, new Dictionary<string, string>());

                // add - changelangtxt
                switch (RegistryAssistant.Instance.Culture)
                {
                    // Culture codes map to fixed numbers: ja 1, it 5, fr 7, de 9, es 11, zh-CN 12
                    // and ru 13. Matching is exact and case-sensitive, so ja-JP or JA falls to the
                    // default.
                    case "ja":
                        {
                            list[Camera_Setting_Change_Langtxt_Cgi].Add("changelangtxt", "1");
                            break;
                        }

                    case "it":
                        {
                            list[Camera_Setting_Change_Langtxt_Cgi].Add("changelangtxt", "5");
                            break;
                        }

                    case "fr":
                        {
                            list[Camera_Setting_Change_Langtxt_Cgi].Add("changelangtxt", "7");
                            break;
                        }

                    case "de":
                        {
                            list[Camera_Setting_Change_Langtxt_Cgi].Add("changelangtxt", "9");
                            break;
                        }

                    case "es":
                        {
                            list[Camera_Setting_Change_Langtxt_Cgi].Add("changelangtxt", "11");
                            break;
                        }
                    case "zh-CN":
                        {
                            list[Camera_Setting_Change_Langtxt_Cgi].Add("changelangtxt", "12");
                            break;
                        }
                    case "ru":
                        {
                            list[Camera_Setting_Change_Langtxt_Cgi].Add("changelangtxt", "13");
                            break;
                        }

                    // en, th and any unlisted or regional culture string send 0.
                    case "en":
                    case "th":
                    default:
                        {
                            // en
                            list[Camera_Setting_Change_Langtxt_Cgi].Add("changelangtxt", "0");
                            break;
                        }
                }
            }
            // The caller gets every section built above. Several of them can be empty maps, such
            // as camfunc, the streammode section or the camctrl section, and stream sections
            // appear only for streams whose Item was set and whose codec matched.
            return list;
        }
    }
}
