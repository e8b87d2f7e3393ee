/*
 * Fills a caller-owned dictionary of CGI parameter sets in place, keyed first by CGI constant and
 * then by parameter name. One method walks the channel tree nodes and writes, for each channel,
 * the camera title and JPEG settings, and for encoders also a per-channel copy of the
 * motion-detection area set. The other three methods turn the four-stream mode, and in some modes
 * a resolution code, into image-pattern, image-mode and layout strings, each in a different
 * parameter style. Nothing is returned: both the results and the failures pass through the shared
 * dictionary, because Dictionary.Add throws on a duplicate key and the indexer throws on a missing
 * outer key.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    public static partial class DeviceSettingAssistant
    {
        /// <summary>
        /// Adds per-channel entries for every node in turn. Most writes use Add, so the caller
        /// should pass each channel at most once per call and start from a dictionary that does not
        /// already hold these keys. Otherwise an ArgumentException stops the loop partway, leaving
        /// the dictionary partly filled.
        /// </summary>
        public static void CreateCgiListForEachChannel(EquipmentSettingType equipmentSettingType, ObservableCollection<AdvancedSettingTreeNodeViewModel> nodes, Dictionary<string, Dictionary<string, string>> dicCGI)
        {
            foreach (AdvancedSettingTreeNodeViewModel nodeCamData in nodes)
            {
                // Get cam channel.
                int camChannel = 0;
                // Encoders number their inputs by EncChannelId, while cameras use ChannelId. For
                // example, an encoder node with EncChannelId 2 and ChannelId 1 is handled as
                // channel 2.
                if (equipmentSettingType == EquipmentSettingType.ENCODER)
                {
                    camChannel = nodeCamData.CamModel.EncChannelId; // EncoderChannelId.
                }
                else
                {
                    camChannel = nodeCamData.CamModel.ChannelId; // CameraChannelId.
                }

                // Check if exists cgi.
                if (!dicCGI.ContainsKey(Camera_Setting_Basic_Cgi))
                {
                    // The basic set is created once, on the first node, before the channel switch.
                    // A node whose channel falls outside 1–4 still leaves this entry behind, even
                    // if it is empty.
                    dicCGI.Add(Camera_Setting_Basic_Cgi, new Dictionary<string, string>());
                }

                AdvancedSettingViewModel advancedViewModel = nodeCamData.AdvancedViewModel;

                // Only channels 1 to 4 are handled; any other value, such as 0, adds nothing for
                // that node. The four cases run the same steps and differ only in the key suffix
                // ("", "2", "3", "4" or "_ch2" and so on) and in which encoder VMD constant they
                // use.
                switch (camChannel)
                {
                    case 1:
                        // Remove before Add makes this an overwrite, because Add throws when the
                        // key is already present. If two nodes share channel 1, the later node's
                        // title wins here, but the JPEG Add calls below would still throw.
                        dicCGI[Camera_Setting_Basic_Cgi].Remove("cam_title");
                        dicCGI[Camera_Setting_Basic_Cgi].Add("cam_title", nodeCamData.AdvancedViewModel.CameraTitle);
                        // If select encoder => Set VMD to cgi.
                        if (equipmentSettingType == EquipmentSettingType.ENCODER && dicCGI.ContainsKey(Camera_Setting_Vmdarea_Cgi))
                        {
                            // The copy constructor gives this encoder channel its own copy of the
                            // shared VMD area parameters, so the edits below do not change the
                            // base set or the other channels. Add throws if this channel's VMD key
                            // already exists in the dictionary.
                            dicCGI.Add(Camera_Setting_Vmdarea_Encoder1_Cgi, new Dictionary<string, string>(dicCGI[Camera_Setting_Vmdarea_Cgi]));

                            // The base VMD set must not already contain "ch", since Add on the
                            // copy would throw. "area1_state" is removed first for the same
                            // reason, because the base set may already carry it.
                            dicCGI[Camera_Setting_Vmdarea_Encoder1_Cgi].Add("ch", "1");
                            dicCGI[Camera_Setting_Vmdarea_Encoder1_Cgi].Remove("area1_state");
                            // Only a VmdAlarm of exactly 1 gives "enable". Any other value, such
                            // as 0 or 2, gives "disable".
                            dicCGI[Camera_Setting_Vmdarea_Encoder1_Cgi].Add("area1_state",
                                nodeCamData.AdvancedViewModel.VmdAlarm == 1 ? "enable" : "disable");
                        }
                        // The JPEG set is shared by all four channels and created by whichever
                        // channel is handled first. Each channel then adds its own suffixed keys
                        // to it.
                        if (!dicCGI.ContainsKey(Camera_Setting_SetJpeg_Each_Channel))
                        {
                            dicCGI.Add(Camera_Setting_SetJpeg_Each_Channel, new Dictionary<string, string>());
                        }
                        // The null check is on the selected item, but the value converted is
                        // JpegResolution. So the parameter is written only when the view model has
                        // a selection.
                        if (advancedViewModel.JpegResolutionItem != null)
                        {
                            // Channel 1 uses the unsuffixed key "jpeg_resolution". Channels 2–4
                            // add "_ch2" to "_ch4", so all four can live in the one JPEG set
                            // without clashing.
                            dicCGI[Camera_Setting_SetJpeg_Each_Channel].Add("jpeg_resolution", ConvertCGIParamJpegResolution(advancedViewModel.JpegResolution));
                        }
                        
                        // The interval follows the same rule as the resolution: it is written only
                        // when an update-speed item is selected, and its value comes from
                        // GetJpegImageUpdateSpeed.
                        if (nodeCamData.AdvancedViewModel.GetJpegImageUpdateSpeedItem != null)
                        {
                            dicCGI[Camera_Setting_SetJpeg_Each_Channel].Add("jpeg_interval", ConvertCGIParamJpegImageUpdateSpeed(nodeCamData.AdvancedViewModel.GetJpegImageUpdateSpeed));
                        }
                        break;
                    // Same steps as channel 1, with keys suffixed "2" or "_ch2" and the encoder-2
                    // VMD key.
                    case 2:
                        dicCGI[Camera_Setting_Basic_Cgi].Remove("cam_title2");
                        dicCGI[Camera_Setting_Basic_Cgi].Add("cam_title2", nodeCamData.AdvancedViewModel.CameraTitle);
                        // If select encoder => Set VMD to cgi.
                        if (equipmentSettingType == EquipmentSettingType.ENCODER && dicCGI.ContainsKey(Camera_Setting_Vmdarea_Cgi))
                        {
                            dicCGI.Add(Camera_Setting_Vmdarea_Encoder2_Cgi, new Dictionary<string, string>(dicCGI[Camera_Setting_Vmdarea_Cgi]));
                            // The channel number is written as a string. Here it is "2", which
                            // tells this copy apart from the other channels' copies of the same
                            // base area set.
                            dicCGI[Camera_Setting_Vmdarea_Encoder2_Cgi].Add("ch", "2");
                            dicCGI[Camera_Setting_Vmdarea_Encoder2_Cgi].Remove("area1_state");
                            dicCGI[Camera_Setting_Vmdarea_Encoder2_Cgi].Add("area1_state",
                                nodeCamData.AdvancedViewModel.VmdAlarm == 1 ? "enable" : "disable");
                        }
                        if (!dicCGI.ContainsKey(Camera_Setting_SetJpeg_Each_Channel))
                        {
                            dicCGI.Add(Camera_Setting_SetJpeg_Each_Channel, new Dictionary<string, string>());
                        }
                        if (advancedViewModel.JpegResolutionItem != null)
                        {
                            // For example, a channel-2 node with a selected resolution adds
                            // "jpeg_resolution_ch2", holding the converted resolution value, to
                            // the shared JPEG set.
                            dicCGI[Camera_Setting_SetJpeg_Each_Channel].Add("jpeg_resolution_ch2", ConvertCGIParamJpegResolution(advancedViewModel.JpegResolution));
                        }

                        if (nodeCamData.AdvancedViewModel.GetJpegImageUpdateSpeedItem != null)
                        {
                            dicCGI[Camera_Setting_SetJpeg_Each_Channel].Add("jpeg_interval_ch2", ConvertCGIParamJpegImageUpdateSpeed(nodeCamData.AdvancedViewModel.GetJpegImageUpdateSpeed));
                        }
                        break;
                    // Same steps as channel 1, with keys suffixed "3" or "_ch3" and the encoder-3
                    // VMD key.
                    case 3:
                        dicCGI[Camera_Setting_Basic_Cgi].Remove("cam_title3");
                        dicCGI[Camera_Setting_Basic_Cgi].Add("cam_title3", nodeCamData.AdvancedViewModel.CameraTitle);
                        // If select encoder => Set VMD to cgi.
                        if (equipmentSettingType == EquipmentSettingType.ENCODER && dicCGI.ContainsKey(Camera_Setting_Vmdarea_Cgi))
                        {
                            dicCGI.Add(Camera_Setting_Vmdarea_Encoder3_Cgi, new Dictionary<string, string>(dicCGI[Camera_Setting_Vmdarea_Cgi]));
                            dicCGI[Camera_Setting_Vmdarea_Encoder3_Cgi].Add("ch", "3");
                            dicCGI[Camera_Setting_Vmdarea_Encoder3_Cgi].Remove("area1_state");
                            dicCGI[Camera_Setting_Vmdarea_Encoder3_Cgi].Add("area1_state",
                                nodeCamData.AdvancedViewModel.VmdAlarm == 1 ? "enable" : "disable");
                        }
                        if (!dicCGI.ContainsKey(Camera_Setting_SetJpeg_Each_Channel))
                        {
                            dicCGI.Add(Camera_Setting_SetJpeg_Each_Channel, new Dictionary<string, string>());
                        }
                        if (advancedViewModel.JpegResolutionItem != null)
                        {
                            dicCGI[Camera_Setting_SetJpeg_Each_Channel].Add("jpeg_resolution_ch3", ConvertCGIParamJpegResolution(advancedViewModel.JpegResolution));
                        }

                        if (nodeCamData.AdvancedViewModel.GetJpegImageUpdateSpeedItem != null)
                        {
                            dicCGI[Camera_Setting_SetJpeg_Each_Channel].Add("jpeg_interval_ch3", ConvertCGIParamJpegImageUpdateSpeed(nodeCamData.AdvancedViewModel.GetJpegImageUpdateSpeed));
                        }
                        break;
                    // Same steps as channel 1, with keys suffixed "4" or "_ch4" and the encoder-4
                    // VMD key.
                    case 4:
                        dicCGI[Camera_Setting_Basic_Cgi].Remove("cam_title4");
                        dicCGI[Camera_Setting_Basic_Cgi].Add("cam_title4", nodeCamData.AdvancedViewModel.CameraTitle);
                        // If select encoder => Set VMD to cgi.
                        if (equipmentSettingType == EquipmentSettingType.ENCODER && dicCGI.ContainsKey(Camera_Setting_Vmdarea_Cgi))
                        {
                            dicCGI.Add(Camera_Setting_Vmdarea_Encoder4_Cgi, new Dictionary<string, string>(dicCGI[Camera_Setting_Vmdarea_Cgi]));
                            dicCGI[Camera_Setting_Vmdarea_Encoder4_Cgi].Add("ch", "4");
                            dicCGI[Camera_Setting_Vmdarea_Encoder4_Cgi].Remove("area1_state");
                            dicCGI[Camera_Setting_Vmdarea_Encoder4_Cgi].Add("area1_state",
                                nodeCamData.AdvancedViewModel.VmdAlarm == 1 ? "enable" : "disable");
                        }
                        if (!dicCGI.ContainsKey(Camera_Setting_SetJpeg_Each_Channel))
                        {
                            dicCGI.Add(Camera_Setting_SetJpeg_Each_Channel, new Dictionary<string, string>());
                        }
                        if (advancedViewModel.JpegResolutionItem != null)
                        {
                            dicCGI[Camera_Setting_SetJpeg_Each_Channel].Add("jpeg_resolution_ch4", ConvertCGIParamJpegResolution(advancedViewModel.JpegResolution));
                        }

                        if (nodeCamData.AdvancedViewModel.GetJpegImageUpdateSpeedItem != null)
                        {
                            dicCGI[Camera_Setting_SetJpeg_Each_Channel].Add("jpeg_interval_ch4", ConvertCGIParamJpegImageUpdateSpeed(nodeCamData.AdvancedViewModel.GetJpegImageUpdateSpeed));
                        }
                        break;
                }
            }

            // Remove Vmd CGI
            if (equipmentSettingType == EquipmentSettingType.ENCODER && dicCGI.ContainsKey(Camera_Setting_Vmdarea_Cgi))
            {
                // The base VMD set is removed only after the loop, because every encoder channel
                // copies from it. Removing it sooner would make the ContainsKey check fail for
                // later channels, and they would get no VMD entry. For non-encoder equipment the
                // base set is left in place.
                dicCGI.Remove(Camera_Setting_Vmdarea_Cgi);
            }
        }

        /// <summary>
        /// Writes IMG_MODE, IMG_PATTERN and LAYOUT into the Setdata set. The caller must have
        /// already created that set, or the indexer throws KeyNotFoundException. The set must also
        /// not already hold these keys, since Add throws on a duplicate.
        /// </summary>
        public static void CreateCGIParameterFourStreamModeType1(Dictionary<string, Dictionary<string, string>> dicCgiList, AdvancedSettingViewModel camData)
        {
            // Modes 1–4 pick IMG_MODE from Stream1Resolution. Modes 5–9 use fixed values.
            switch (camData.FourStreamMode)
            {
                case 1:
                    // Only a resolution of 202 gives "4m". Codes 201 and 204, and every other
                    // value, give "9m". For example, mode 2 with resolution 202 gives "4m",
                    // "double_f_4" and "ceiling".
                    switch (camData.Stream1Resolution)
                    {
                        case 201:
                        case 204:
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_MODE", "9m");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_PATTERN", "fisheye");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("LAYOUT", "ceiling");
                            break;
                        case 202:
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_MODE", "4m");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_PATTERN", "fisheye");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("LAYOUT", "ceiling");
                            break;
                        default:
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_MODE", "9m");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_PATTERN", "fisheye");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("LAYOUT", "ceiling");
                            break;
                    }
                    break;
                case 2:
                    switch (camData.Stream1Resolution)
                    {
                        case 201:
                        case 204:
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_MODE", "9m");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_PATTERN", "double_f_4");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("LAYOUT", "ceiling");
                            break;
                        case 202:
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_MODE", "4m");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_PATTERN", "double_f_4");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("LAYOUT", "ceiling");
                            break;
                        default:
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_MODE", "9m");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_PATTERN", "double_f_4");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("LAYOUT", "ceiling");
                            break;
                    }
                    break;
                case 3:
                    switch (camData.Stream1Resolution)
                    {
                        case 201:
                        case 204:
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_MODE", "9m");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_PATTERN", "double_2_f");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("LAYOUT", "ceiling");
                            break;
                        case 202:
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_MODE", "4m");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_PATTERN", "double_2_f");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("LAYOUT", "ceiling");
                            break;
                        default:
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_MODE", "9m");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_PATTERN", "double_2_f");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("LAYOUT", "ceiling");
                            break;
                    }
                    break;
                case 4:
                    switch (camData.Stream1Resolution)
                    {
                        case 201:
                        case 204:
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_MODE", "9m");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_PATTERN", "double_1_f");
                            // Mode 4 is one of only two modes, with mode 8, whose layout is "wall"
                            // instead of "ceiling".
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("LAYOUT", "wall");
                            break;
                        case 202:
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_MODE", "4m");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_PATTERN", "double_1_f");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("LAYOUT", "wall");
                            break;
                        default:
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_MODE", "9m");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_PATTERN", "double_1_f");
                            dicCgiList[Camera_Setting_Setdata_Cgi].Add("LAYOUT", "wall");
                            break;
                    }
                    break;
                // Modes 5 to 9 ignore the resolution and always send "9m". Only the pattern
                // changes, with layout "wall" for mode 8 alone.
                case 5:
                    dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_MODE", "9m");
                    dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_PATTERN", "ptz_1");
                    dicCgiList[Camera_Setting_Setdata_Cgi].Add("LAYOUT", "ceiling");
                    break;
                case 6:
                    dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_MODE", "9m");
                    dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_PATTERN", "ptz_4");
                    dicCgiList[Camera_Setting_Setdata_Cgi].Add("LAYOUT", "ceiling");
                    break;
                case 7:
                    dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_MODE", "9m");
                    dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_PATTERN", "wpanorama");
                    dicCgiList[Camera_Setting_Setdata_Cgi].Add("LAYOUT", "ceiling");
                    break;
                case 8:
                    dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_MODE", "9m");
                    dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_PATTERN", "panorama");
                    dicCgiList[Camera_Setting_Setdata_Cgi].Add("LAYOUT", "wall");
                    break;
                case 9:
                    dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_MODE", "9m");
                    dicCgiList[Camera_Setting_Setdata_Cgi].Add("IMG_PATTERN", "4stream");
                    dicCgiList[Camera_Setting_Setdata_Cgi].Add("LAYOUT", "ceiling");
                    break;
                default:
                    // Any other mode, such as 0 or 10, is logged as an error and adds no keys. The
                    // Setdata set is then left without IMG_MODE, IMG_PATTERN and LAYOUT.
                    APLog.PrintEx("ASM300", APLog.LogLevel.Error, string.Format("Bad parameter for [FourStreamMode] property.", camData.FourStreamMode));
                    break;
            }
        }

        /// <summary>
        /// Writes only IMG_PATTERN and LAYOUT, with no IMG_MODE, into the ImageMode set. The set
        /// must already exist and must not hold these keys.
        /// </summary>
        public static void CreateCGIParameterFourStreamModeType2(Dictionary<string, Dictionary<string, string>> dicCgiList, AdvancedSettingViewModel camData)
        {
            switch (camData.FourStreamMode)
            {
                case 1:
                    // Mode 1 gives "3m_fisheye" only when CompressionTechnology is 1 and
                    // JpegResolution is 5. Every other combination gives "1.3m_fisheye". For
                    // example, CompressionTechnology 1 with JpegResolution 4 gives "1.3m_fisheye".
                    if (camData.CompressionTechnology != 1)
                    {
                        dicCgiList[Camera_Setting_ImageMode_Cgi].Add("IMG_PATTERN", "1.3m_fisheye");
                        dicCgiList[Camera_Setting_ImageMode_Cgi].Add("LAYOUT", "ceiling");
                    }
                    else
                    {
                        switch (camData.JpegResolution)
                        {
                            case 5:
                                dicCgiList[Camera_Setting_ImageMode_Cgi].Add("IMG_PATTERN", "3m_fisheye");
                                dicCgiList[Camera_Setting_ImageMode_Cgi].Add("LAYOUT", "ceiling");
                                break;
                            default:
                                dicCgiList[Camera_Setting_ImageMode_Cgi].Add("IMG_PATTERN", "1.3m_fisheye");
                                dicCgiList[Camera_Setting_ImageMode_Cgi].Add("LAYOUT", "ceiling");
                                break;
                        }
                    }
                    break;
                case 2:
                    dicCgiList[Camera_Setting_ImageMode_Cgi].Add("IMG_PATTERN", "double_f_4");
                    dicCgiList[Camera_Setting_ImageMode_Cgi].Add("LAYOUT", "ceiling");
                    break;
                case 3:
                    dicCgiList[Camera_Setting_ImageMode_Cgi].Add("IMG_PATTERN", "double_2_f");
                    dicCgiList[Camera_Setting_ImageMode_Cgi].Add("LAYOUT", "ceiling");
                    break;
                case 4:
                    dicCgiList[Camera_Setting_ImageMode_Cgi].Add("IMG_PATTERN", "double_1_f");
                    dicCgiList[Camera_Setting_ImageMode_Cgi].Add("LAYOUT", "wall");
                    break;
                case 5:
                    dicCgiList[Camera_Setting_ImageMode_Cgi].Add("IMG_PATTERN", "ptz_1");
                    dicCgiList[Camera_Setting_ImageMode_Cgi].Add("LAYOUT", "ceiling");
                    break;
                case 6:
                    dicCgiList[Camera_Setting_ImageMode_Cgi].Add("IMG_PATTERN", "ptz_4");
                    dicCgiList[Camera_Setting_ImageMode_Cgi].Add("LAYOUT", "ceiling");
                    break;
                case 7:
                    // In modes 7 and 8, only resolution 103 adds the "1m_" prefix to the pattern.
                    // Codes 101, 102 and 104, and any other value, use the plain name. For
                    // example, mode 8 with 103 gives "1m_panorama" and "wall".
                    switch (camData.Stream1Resolution)
                    {
                        case 101:
                        case 102:
                        case 104:
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("IMG_PATTERN", "wpanorama");
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("LAYOUT", "ceiling");
                            break;
                        case 103:
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("IMG_PATTERN", "1m_wpanorama");
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("LAYOUT", "ceiling");
                            break;
                        default:
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("IMG_PATTERN", "wpanorama");
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("LAYOUT", "ceiling");
                            break;
                    }
                    break;
                case 8:
                    switch (camData.Stream1Resolution)
                    {
                        case 101:
                        case 102:
                        case 104:
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("IMG_PATTERN", "panorama");
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("LAYOUT", "wall");
                            break;
                        case 103:
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("IMG_PATTERN", "1m_panorama");
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("LAYOUT", "wall");
                            break;
                        default:
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("IMG_PATTERN", "panorama");
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("LAYOUT", "wall");
                            break;
                    }
                    break;
                case 9:
                    dicCgiList[Camera_Setting_ImageMode_Cgi].Add("IMG_PATTERN", "4stream");
                    dicCgiList[Camera_Setting_ImageMode_Cgi].Add("LAYOUT", "ceiling");
                    break;
                default:
                    // Modes outside 1–9 are logged and add nothing to the ImageMode set.
                    APLog.PrintEx("ASM300", APLog.LogLevel.Error, string.Format("Bad parameter for [FourStreamMode] property.", camData.FourStreamMode));
                    break;
            }
        }

        /// <summary>
        /// Writes lowercase img_mode, imgratio and img_fps into the ImageMode set. Only modes 1 and
        /// 9 are handled; modes 2–8 fall to the error log. As with the other methods, the set must
        /// already exist and be free of these keys.
        /// </summary>
        public static void CreateCGIParameterFourStreamModeType3(Dictionary<string, Dictionary<string, string>> dicCgiList, AdvancedSettingViewModel camData)
        {
            switch (camData.FourStreamMode)
            {
                case 1:
                    // In mode 1, Stream1Resolution picks one of four settings. For example, 104
                    // gives "4m", "16_9" and "30", and 5 gives "5m", "4_3" and "30".
                    switch (camData.Stream1Resolution)
                    {
                        // Code 7 is the only case with 15 fps, giving "12m" at "4_3".
                        case 7:
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("img_mode", "12m");
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("imgratio", "4_3");
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("img_fps", "15");
                            break;
                        case 106:
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("img_mode", "8m_30");
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("imgratio", "16_9");
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("img_fps", "30");
                            break;
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("img_mode", "5m");
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("imgratio", "4_3");
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("img_fps", "30");
                            break;
                        case 103:
                        case 104:
                        case 105:
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("img_mode", "4m");
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("imgratio", "16_9");
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("img_fps", "30");
                            break;
                        // Unlisted codes get the same settings as 106: "8m_30", "16_9" and "30".
                        default:
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("img_mode", "8m_30");
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("imgratio", "16_9");
                            dicCgiList[Camera_Setting_ImageMode_Cgi].Add("img_fps", "30");
                            break;
                    }
                    break;
                // Mode 9 ignores the resolution and always sends "crop" at "16_9" and 30 fps.
                case 9:
                    dicCgiList[Camera_Setting_ImageMode_Cgi].Add("img_mode", "crop");
                    dicCgiList[Camera_Setting_ImageMode_Cgi].Add("imgratio", "16_9");
                    dicCgiList[Camera_Setting_ImageMode_Cgi].Add("img_fps", "30");
                    break;
                default:
                    // Any mode other than 1 or 9 is logged and adds nothing.
                    APLog.PrintEx("ASM300", APLog.LogLevel.Error, string.Format("Bad parameter for [FourStreamMode] property.", camData.FourStreamMode));
                    break;
            }
        }
    }
}
