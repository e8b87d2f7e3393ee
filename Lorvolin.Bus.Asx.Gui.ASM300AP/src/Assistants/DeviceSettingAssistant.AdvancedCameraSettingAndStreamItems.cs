/*
 * Fills an advanced camera or microphone settings view model with the option tables its selectors
 * list, then sets a fixed default for every setting. GetAdvancedCameraSetting is the entry point.
 * For a camera it builds the resolution tables, from either the full resolution list or a
 * model-specific one, and calls the Create*Items builders to fill each option property, skipping
 * some according to stream count, pan-tilt support and model number. For a mic it builds only the
 * mic sensitivity table. Each builder returns a new two-column DataTable: a string Text column for
 * display and a Value column holding the stored code. Several defaults written at the end match
 * Value entries built here, such as 1024 for the client bit rate.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using System.Data;
using DeviceEditorDataModel = Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    public static partial class DeviceSettingAssistant
    {
        /// <summary>
        /// Builds option lists and defaults in place on viewModel and hands back through reslist
        /// the resolution list that was used. isMic picks the microphone path over the camera path.
        /// isFourStream controls whether stream 3 and 4 lists are built. isFishEye, isCropping and
        /// isMaster decide whether the four-stream mode list is built. The default values at the
        /// end are written on every path, so a mic call also resets all camera values.
        /// </summary>
        public static void GetAdvancedCameraSetting(
                                ref DeviceEditorDataModel.AdvancedSettingViewModel viewModel,
                                out resolutionlist reslist,
                                int modelID,
                                CameraSettingManager.CamInfo info,
                                bool isFishEye,
                                bool isCropping,
                                bool isFourStream,
                                bool isPanTiltFlip,
                                bool isMic,
                                bool isMaster = false)
        {
            // The out parameter has to be assigned on every path. It stays null for a mic, because
            // only the camera branch replaces it.
            reslist = null;
            // The camera branch builds every camera list. The else branch builds only the mic
            // sensitivity list.
            if (!isMic)
            {
                viewModel.OsdNameDispItem = CreateOpeNameDispItems();
                viewModel.OsdNameDispPosItem = CreateOpeNamePosItems();
                viewModel.TimeDispItem = CreateTimeDispItems();
                // Uses non-short-circuit | on bools, so both sides are evaluated. A fish-eye
                // device always gets the mode list. A cropping device gets it only when it is not
                // the master.
                if (isFishEye | (isCropping && !isMaster))
                {
                    // The list depends on substrings of viewModel.Model. For a model matching none
                    // of the known names it is empty.
                    viewModel.FourStreamModeItem = CreateFourStreamItems(viewModel.Model);
                }

                // The full resolution list is the fallback. When camera info is present it is
                // fetched and then replaced below.
                reslist = CameraSettingManager.Instance.GetAllResorution();

                // A model-specific list is used only when camera info was supplied. Otherwise the
                // generic list from the previous step is kept.
                if (info != null)
                {
                    // Inside this branch info is non-null, so info.resolution is what gets passed.
                    // The compress type goes through a byte conversion before becoming the enum,
                    // and the two zero arguments are passed as they stand.
                    var ret = GetMpegH264ResolutionList(viewModel.SearchModelName,
                    (CompressType)(byte)viewModel.DeviceInfo.CompressType, 0,
                    0,
                    viewModel, modelID,
                    info == null ? null : info.resolution);

                    // Rebuilds reslist from the lookup result. Its default id comes from the
                    // returned default resolution, and the resolution list from the returned list.
                    reslist = new resolutionlist();
                    reslist.defaultid = ret.defresolution.id;
                    reslist.resolution = ret.resolutionlist;
                }

                // The tables are built only when a resolution list exists. Otherwise the stream
                // resolution item properties keep whatever they held before.
                if (reslist != null)
                {
                    // Streams 1 and 2 always get their own table with the same Text/Value layout
                    // as the other option lists, holding the display string and the resolution id.
                    viewModel.Stream1ResolutionItem = new DataTable();
                    viewModel.Stream1ResolutionItem.Columns.Add("Text", typeof(string));
                    viewModel.Stream1ResolutionItem.Columns.Add("Value", typeof(int));

                    viewModel.Stream2ResolutionItem = new DataTable();
                    viewModel.Stream2ResolutionItem.Columns.Add("Text", typeof(string));
                    viewModel.Stream2ResolutionItem.Columns.Add("Value", typeof(int));

                    // Stream 3 and 4 tables are created only for four-stream devices. The loop
                    // below relies on the same flag, so they are never touched when they were not
                    // created.
                    if (isFourStream)
                    {
                        viewModel.Stream3ResolutionItem = new DataTable();
                        viewModel.Stream3ResolutionItem.Columns.Add("Text", typeof(string));
                        viewModel.Stream3ResolutionItem.Columns.Add("Value", typeof(int));

                        viewModel.Stream4ResolutionItem = new DataTable();
                        viewModel.Stream4ResolutionItem.Columns.Add("Text", typeof(string));
                        viewModel.Stream4ResolutionItem.Columns.Add("Value", typeof(int));
                    }

                    // Each resolution becomes one row in every stream table, in list order. Every
                    // stream therefore offers an identical set of choices.
                    foreach (var item in reslist.resolution)
                    {
                        // Preselects the default resolution for all streams. If no item has
                        // defaultid, the Stream*Resolution values are left unchanged. If several
                        // items share it, the last one wins.
                        if (item.id == reslist.defaultid)
                        {
                            viewModel.Stream1Resolution = item.id;
                            viewModel.Stream2Resolution = item.id;
                            if (isFourStream)
                            {
                                viewModel.Stream3Resolution = item.id;
                                viewModel.Stream4Resolution = item.id;
                            }
                        }

                        // Rows.Add takes the values in column order, so display goes to Text and
                        // id goes to Value.
                        viewModel.Stream1ResolutionItem.Rows.Add(item.display, item.id);
                        viewModel.Stream2ResolutionItem.Rows.Add(item.display, item.id);
                        if (isFourStream)
                        {
                            viewModel.Stream3ResolutionItem.Rows.Add(item.display, item.id);
                            viewModel.Stream4ResolutionItem.Rows.Add(item.display, item.id);
                        }
                    }
                }

                // Each stream gets its own fresh tables from separate builder calls, so no
                // DataTable instance is shared between streams.
                viewModel.StreamingMode1Item = CreateStreamingMode1Items();
                viewModel.Stream1MaxBitRateItem = CreateStream1MaxBitRateItems();
                viewModel.Stream1ControlPeriodItem = CreateStream1ControlPeriodItems();
                viewModel.Stream1ClientMaxBitRateItem = CreateStream1ClientMaxBitRateItems();

                viewModel.StreamingMode2Item = CreateStreamingMode2Items();
                viewModel.Stream2MaxBitRateItem = CreateStream2MaxBitRateItems();
                viewModel.Stream2ControlPeriodItem = CreateStream2ControlPeriodItems();
                viewModel.Stream2ClientMaxBitRateItem = CreateStream2ClientMaxBitRateItems();

                // The stream 3 and 4 option lists are skipped for two-stream devices, although
                // their default values are still written in the region below.
                if (isFourStream)
                {
                    viewModel.StreamingMode3Item = CreateStreamingMode3Items();
                    viewModel.Stream3MaxBitRateItem = CreateStream3MaxBitRateItems();
                    viewModel.Stream3ControlPeriodItem = CreateStream3ControlPeriodItems();
                    viewModel.Stream3ClientMaxBitRateItem = CreateStream3ClientMaxBitRateItems();

                    viewModel.StreamingMode4Item = CreateStreamingMode4Items();
                    viewModel.Stream4MaxBitRateItem = CreateStream4MaxBitRateItems();
                    viewModel.Stream4ControlPeriodItem = CreateStream4ControlPeriodItems();
                    viewModel.Stream4ClientMaxBitRateItem = CreateStream4ClientMaxBitRateItems();
                }

                // The pan-tilt-flip list exists only for devices that support it. Its default
                // below is guarded the same way.
                if (isPanTiltFlip)
                {
                    viewModel.PanTiltFlipItem = CreatePanTiltFlipItems();
                }

                viewModel.RefreshIntervalItem = CreateRefreshIntervalItems();
                viewModel.InstallationMethodItem = CreateInstallationMethodItems();

                viewModel.SuperDynamic_WideDynamicItem = CreateSuperDynamic_WideDynamicItems();
                viewModel.DarkCorrectionItem = CreateDarkCorrectionItems();
                viewModel.LumpDispItem = CreateLumpDispItems();
                viewModel.BackLightCorrectionItem = CreateBackLightCorrectionItems();
                viewModel.AmountOfLightControlItem = CreateAmountOfLightControlItems();

                // Compares the lower-cased model number against three model substrings, using
                // non-short-circuit &. Any match leaves AutoSlowShutterItem unset. AutoSlowShutter
                // is still given its default below.
                if (!viewModel.DeviceInfo.modelNo.ToLower().Contains("cw454") & !viewModel.DeviceInfo.modelNo.ToLower().Contains("cw474") & !viewModel.DeviceInfo.modelNo.ToLower().Contains("cw494"))
                {
                    viewModel.AutoSlowShutterItem = CreateSlowShutterItems();
                }

                // Models whose number contains this substring get no black-and-white switching
                // list. The default value is still assigned later.
                if (!viewModel.DeviceInfo.modelNo.ToLower().Contains("wj-nd300"))
                {
                    viewModel.SwitchingBlackAndWhiteItem = CreateSwitchingBlackAndWhiteItems();
                }

                viewModel.VmdAlarmItem = CreateVmdAlarmItems();
                viewModel.VmdSensitivityItem = CreateVmdSensitivityItems();

                // A master camera also gets the mic sensitivity list alongside its camera lists.
                if (isMaster)
                {
                    viewModel.MicSensitivityItem = CreateMicSensitivityItems();
                }
            }
            else
            {
                // The microphone path builds only this list. Every camera default below is still
                // assigned for a mic.
                viewModel.MicSensitivityItem = CreateMicSensitivityItems();
            }

            #region Column

            // Runs for every call, whatever the device type, and overwrites any earlier values
            // with fixed defaults. Name display and time display start at 0, which is the first
            // row of each list built above. The name text starts empty.
            viewModel.OsdNameDisp = 0;
            viewModel.OsdName = string.Empty;
            viewModel.OsdNameDispPos = 0;
            viewModel.TimeDisp = 0;
            // Unlike the item-list condition above, isMaster is not checked here, so any fish-eye
            // or cropping device starts at mode 1. Value 1 exists in each of the three model
            // branches of CreateFourStreamItems.
            if (isFishEye | isCropping)
            {
                viewModel.FourStreamMode = 1;
            }

            // Streaming mode 3 selects the row whose text is
            // ADVANCED_SETTING_CAMERA_DETAIL_MODE_0001, the fourth row of the mode list. Max bit
            // rate 1 selects the second bit-rate row.
            viewModel.StreamingMode1 = 3;
            viewModel.Stream1MaxBitRate = 1;
            // 24 matches the "24h" row, whose Value is 24 in the stream 2 to 4 period lists.
            // Stream 1's period list uses the StreamControlPeriodType enum as its Value type
            // instead.
            viewModel.Stream1ControlPeriod = 24;
            // 1024 matches the "1024kbps*" row, whose Value is the kbps figure itself. The same
            // default is repeated for all four streams, even when streams 3 and 4 have no lists.
            viewModel.Stream1ClientMaxBitRate = 1024;
            viewModel.StreamingMode2 = 3;
            viewModel.Stream2MaxBitRate = 1;
            viewModel.Stream2ControlPeriod = 24;
            viewModel.Stream2ClientMaxBitRate = 1024;
            viewModel.StreamingMode3 = 3;
            viewModel.Stream3MaxBitRate = 1;
            viewModel.Stream3ControlPeriod = 24;
            viewModel.Stream3ClientMaxBitRate = 1024;
            viewModel.StreamingMode4 = 3;
            viewModel.Stream4MaxBitRate = 1;
            viewModel.Stream4ControlPeriod = 24;
            viewModel.Stream4ClientMaxBitRate = 1024;
            viewModel.RefreshInterval = 2;
            viewModel.InstallationMethod = 0;
            if (isPanTiltFlip)
            {
                viewModel.PanTiltFlip = 0;
            }

            viewModel.SuperDynamic_WideDynamic = 0;
            viewModel.DarkCorrection = 1;
            viewModel.LumpDisp = 1;
            viewModel.BackLightCorrection = 1;
            viewModel.AmountOfLightControl = 1;
            // Assigned even for the model numbers that got no slow shutter list above. The same
            // holds for SwitchingBlackAndWhite on the next lines.
            viewModel.AutoSlowShutter = 2;
            viewModel.SwitchingBlackAndWhite = 1;
            viewModel.VmdAlarm = 0;
            viewModel.VmdSensitivity = 1;
            // Mic sensitivity is always set to 3, including for cameras that built no mic list.
            viewModel.MicSensitivity = 3;

            #endregion
        }

        /// <summary>
        /// Two-entry name display list: value 0 and value 1. Its value 0 text is the same resource
        /// string used for value 0 in the time display list.
        /// </summary>
        public static DataTable CreateOpeNameDispItems()
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            result.Columns.Add("Value", typeof(int));

            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_CAMERA_REGISTER_0013, 0);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_CAMERA_REGISTER_0014, 1);

            return result;
        }

        /// <summary>
        /// Value 0 shares its text with the name display "0" entry. Values 1 and 2 are labelled 12h
        /// and 24h.
        /// </summary>
        public static DataTable CreateTimeDispItems()
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            result.Columns.Add("Value", typeof(int));

            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_CAMERA_REGISTER_0013, 0);
            result.Rows.Add("12h", 1);
            result.Rows.Add("24h", 2);

            return result;
        }

        /// <summary>
        /// Values run 0 to 3 in row order, but the resource keys are not in that order (POSITION_0,
        /// 3, 2, 5). Reordering rows therefore changes which position each stored value means.
        /// </summary>
        public static DataTable CreateOpeNamePosItems()
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            result.Columns.Add("Value", typeof(int));

            result.Rows.Add(SettingMessageResource.SYS_CTL_BASIC_TEXT_SET_POSITION_0, 0);
            result.Rows.Add(SettingMessageResource.SYS_CTL_BASIC_TEXT_SET_POSITION_3, 1);
            result.Rows.Add(SettingMessageResource.SYS_CTL_BASIC_TEXT_SET_POSITION_2, 2);
            result.Rows.Add(SettingMessageResource.SYS_CTL_BASIC_TEXT_SET_POSITION_5, 3);

            return result;
        }

        /// <summary>
        /// Picks rows by substring matches on the model name, checked in order, so the first
        /// matching branch wins. The match is case-sensitive, and a null model name would throw on
        /// Contains. A name matching none of the branches yields an empty table with only the two
        /// columns.
        /// </summary>
        public static DataTable CreateFourStreamItems(string modelName)
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            result.Columns.Add("Value", typeof(int));

            // This branch offers all nine entries, with values 1 to 9 each paired with resource
            // 0001 to 0009.
            if (modelName.Contains("SFN480") || modelName.Contains("SFV481"))
            {
                result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0001, 1);
                result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0002, 2);
                result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0003, 3);
                result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0004, 4);
                result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0005, 5);
                result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0006, 6);
                result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0007, 7);
                result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0008, 8);
                result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0009, 9);
            }
            else if (modelName.Contains("SF438") || modelName.Contains("SF448") || modelName.Contains("SW458"))
            {
                // This branch drops values 3 and 4 and keeps 1, 2 and 5 to 9, each with its
                // same-numbered resource text.
                result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0001, 1);
                result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0002, 2);
                result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0005, 5);
                result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0006, 6);
                result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0007, 7);
                result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0008, 8);
                result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0009, 9);
            }
            else if (modelName.Contains("SFV781") || modelName.Contains("SPV781"))
            {
                // Only two entries, listed as value 9 first and then value 1. They use resources
                // 0010 and 0011, so their text differs from the same values in the other branches.
                result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0010, 9);
                result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_FISHEYE_CAMERA_0011, 1);
            }

            return result;
        }

        /// <summary>
        /// Five streaming modes with values 0 to 4. Value 3 carries MODE_0001's text, so text
        /// numbering and values do not line up. The builders for streams 2 to 4 produce identical
        /// rows.
        /// </summary>
        public static DataTable CreateStreamingMode1Items()
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            result.Columns.Add("Value", typeof(int));

            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0002, 0);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0003, 1);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0004, 2);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0001, 3);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0005, 4);

            return result;
        }

        /// <summary>
        /// Three max bit-rate choices with values 0, 1 and 2, each paired with BIT_RATE_0001 to
        /// 0003 in order.
        /// </summary>
        public static DataTable CreateStream1MaxBitRateItems()
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            result.Columns.Add("Value", typeof(int));

            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_BIT_RATE_0001, 0);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_BIT_RATE_0002, 1);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_BIT_RATE_0003, 2);

            return result;
        }

        /// <summary>
        /// Stream 1's period list, with the same four labels as the other streams.
        /// </summary>
        public static DataTable CreateStream1ControlPeriodItems()
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            // The Value column is typed as StreamControlPeriodType rather than int, so rows hold
            // enum members instead of the hour counts (1, 6, 24, 168) used by the stream 2 to 4
            // lists.
            result.Columns.Add("Value", typeof(DeviceEditorDataModel.AdvancedSettingViewModel.StreamControlPeriodType));

            result.Rows.Add("1h", DeviceEditorDataModel.AdvancedSettingViewModel.StreamControlPeriodType.Period_1h);
            result.Rows.Add("6h", DeviceEditorDataModel.AdvancedSettingViewModel.StreamControlPeriodType.Period_6h);
            result.Rows.Add("24h", DeviceEditorDataModel.AdvancedSettingViewModel.StreamControlPeriodType.Period_24h);
            result.Rows.Add("1week", DeviceEditorDataModel.AdvancedSettingViewModel.StreamControlPeriodType.Period_1week);

            return result;
        }

        /// <summary>
        /// Seventeen client bit-rate choices from 64 to 16384 kbps, with each Value equal to the
        /// number in its label. For example, "1536kbps*" stores 1536.
        /// </summary>
        public static DataTable CreateStream1ClientMaxBitRateItems()
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            result.Columns.Add("Value", typeof(int));

            result.Rows.Add("64kbps*", 64);
            result.Rows.Add("128kbps*", 128);
            result.Rows.Add("256kbps*", 256);
            result.Rows.Add("384kbps*", 384);

            result.Rows.Add("512kbps*", 512);
            result.Rows.Add("768kbps*", 768);
            result.Rows.Add("1024kbps*", 1024);
            result.Rows.Add("1536kbps*", 1536);

            result.Rows.Add("2048kbps*", 2048);
            result.Rows.Add("3072kbps*", 3072);
            result.Rows.Add("4096kbps*", 4096);
            result.Rows.Add("6144kbps*", 6144);

            result.Rows.Add("8192kbps*", 8192);
            result.Rows.Add("10240kbps*", 10240);
            result.Rows.Add("12288kbps*", 12288);
            result.Rows.Add("14336kbps*", 14336);

            result.Rows.Add("16384kbps*", 16384);

            return result;
        }

        /// <summary>
        /// Same five modes and values as stream 1. It is built separately so stream 2 gets its own
        /// table.
        /// </summary>
        public static DataTable CreateStreamingMode2Items()
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            result.Columns.Add("Value", typeof(int));

            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0002, 0);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0003, 1);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0004, 2);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0001, 3);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0005, 4);

            return result;
        }

        public static DataTable CreateStream2MaxBitRateItems()
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            result.Columns.Add("Value", typeof(int));

            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_BIT_RATE_0001, 0);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_BIT_RATE_0002, 1);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_BIT_RATE_0003, 2);

            return result;
        }

        /// <summary>
        /// Period values are in hours, so each label's value follows from its unit.
        /// </summary>
        public static DataTable CreateStream2ControlPeriodItems()
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            result.Columns.Add("Value", typeof(int));

            result.Rows.Add("1h", 1);
            result.Rows.Add("6h", 6);
            result.Rows.Add("24h", 24);
            // One week is stored as 7 × 24 = 168 hours.
            result.Rows.Add("1week", 168);

            return result;
        }

        /// <summary>
        /// Same seventeen kbps rows as stream 1, 64 through 16384, in a separate table instance.
        /// </summary>
        public static DataTable CreateStream2ClientMaxBitRateItems()
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            result.Columns.Add("Value", typeof(int));

            result.Rows.Add("64kbps*", 64);
            result.Rows.Add("128kbps*", 128);
            result.Rows.Add("256kbps*", 256);
            result.Rows.Add("384kbps*", 384);

            result.Rows.Add("512kbps*", 512);
            result.Rows.Add("768kbps*", 768);
            result.Rows.Add("1024kbps*", 1024);
            result.Rows.Add("1536kbps*", 1536);

            result.Rows.Add("2048kbps*", 2048);
            result.Rows.Add("3072kbps*", 3072);
            result.Rows.Add("4096kbps*", 4096);
            result.Rows.Add("6144kbps*", 6144);

            result.Rows.Add("8192kbps*", 8192);
            result.Rows.Add("10240kbps*", 10240);
            result.Rows.Add("12288kbps*", 12288);
            result.Rows.Add("14336kbps*", 14336);

            result.Rows.Add("16384kbps*", 16384);

            return result;
        }

        /// <summary>
        /// Built only for four-stream devices. The rows match the stream 1 mode list exactly.
        /// </summary>
        public static DataTable CreateStreamingMode3Items()
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            result.Columns.Add("Value", typeof(int));

            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0002, 0);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0003, 1);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0004, 2);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0001, 3);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0005, 4);

            return result;
        }

        public static DataTable CreateStream3MaxBitRateItems()
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            result.Columns.Add("Value", typeof(int));

            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_BIT_RATE_0001, 0);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_BIT_RATE_0002, 1);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_BIT_RATE_0003, 2);

            return result;
        }

        /// <summary>
        /// Hour-valued periods like stream 2: 1, 6, 24, and 168 for one week.
        /// </summary>
        public static DataTable CreateStream3ControlPeriodItems()
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            result.Columns.Add("Value", typeof(int));

            result.Rows.Add("1h", 1);
            result.Rows.Add("6h", 6);
            result.Rows.Add("24h", 24);
            result.Rows.Add("1week", 168);

            return result;
        }

        public static DataTable CreateStream3ClientMaxBitRateItems()
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            result.Columns.Add("Value", typeof(int));

            result.Rows.Add("64kbps*", 64);
            result.Rows.Add("128kbps*", 128);
            result.Rows.Add("256kbps*", 256);
            result.Rows.Add("384kbps*", 384);

            result.Rows.Add("512kbps*", 512);
            result.Rows.Add("768kbps*", 768);
            result.Rows.Add("1024kbps*", 1024);
            result.Rows.Add("1536kbps*", 1536);

            result.Rows.Add("2048kbps*", 2048);
            result.Rows.Add("3072kbps*", 3072);
            result.Rows.Add("4096kbps*", 4096);
            result.Rows.Add("6144kbps*", 6144);

            result.Rows.Add("8192kbps*", 8192);
            result.Rows.Add("10240kbps*", 10240);
            result.Rows.Add("12288kbps*", 12288);
            result.Rows.Add("14336kbps*", 14336);

            result.Rows.Add("16384kbps*", 16384);

            return result;
        }

        /// <summary>
        /// Stream 4 mode list, requested only when isFourStream is set. It has the same five rows
        /// as the other streams.
        /// </summary>
        public static DataTable CreateStreamingMode4Items()
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            result.Columns.Add("Value", typeof(int));

            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0002, 0);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0003, 1);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0004, 2);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0001, 3);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_MODE_0005, 4);

            return result;
        }

        public static DataTable CreateStream4MaxBitRateItems()
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            result.Columns.Add("Value", typeof(int));

            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_BIT_RATE_0001, 0);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_BIT_RATE_0002, 1);
            result.Rows.Add(SettingMessageResource.ADVANCED_SETTING_CAMERA_DETAIL_BIT_RATE_0003, 2);

            return result;
        }

        /// <summary>
        /// Stream 4 periods in hours, ending with 168 for one week.
        /// </summary>
        public static DataTable CreateStream4ControlPeriodItems()
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            result.Columns.Add("Value", typeof(int));

            result.Rows.Add("1h", 1);
            result.Rows.Add("6h", 6);
            result.Rows.Add("24h", 24);
            result.Rows.Add("1week", 168);

            return result;
        }

        /// <summary>
        /// Last stream's client bit-rate list, again 64 to 16384 kbps with the Value equal to the
        /// labelled figure.
        /// </summary>
        public static DataTable CreateStream4ClientMaxBitRateItems()
        {
            DataTable result = new DataTable();
            result.Columns.Add("Text", typeof(string));
            result.Columns.Add("Value", typeof(int));

            result.Rows.Add("64kbps*", 64);
            result.Rows.Add("128kbps*", 128);
            result.Rows.Add("256kbps*", 256);
            result.Rows.Add("384kbps*", 384);

            result.Rows.Add("512kbps*", 512);
            result.Rows.Add("768kbps*", 768);
            result.Rows.Add("1024kbps*", 1024);
            result.Rows.Add("1536kbps*", 1536);

            result.Rows.Add("2048kbps*", 2048);
            result.Rows.Add("3072kbps*", 3072);
            result.Rows.Add("4096kbps*", 4096);
            result.Rows.Add("6144kbps*", 6144);

            result.Rows.Add("8192kbps*", 8192);
            result.Rows.Add("10240kbps*", 10240);
            result.Rows.Add("12288kbps*", 12288);
            result.Rows.Add("14336kbps*", 14336);

            result.Rows.Add("16384kbps*", 16384);

            return result;
        }
    }
}
