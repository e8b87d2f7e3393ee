/*
 * Builds the Text/Value DataTable lists behind the advanced device settings selection boxes and
 * decides which value each box should show. Several builders take the current selection by ref,
 * keep it when it appears among the fetched entries, and otherwise replace it with a default. That
 * default comes from the camera settings manager, or from capability or catalog info depending on
 * the equipment type's CapabilityInfo flag. Many builders return null instead of a table when the
 * equipment type, live target or compression does not apply, so callers must handle a missing
 * list. SetRecorderSettingData ties the pieces together: it resolves the recorder model and camera
 * info once, then rebuilds each list and writes the chosen value back after the new list is in
 * place. The remaining methods return fixed recording time lists.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    /// <summary>
    /// 機器設定Assistantクラス
    /// </summary>
    public static partial class DeviceSettingAssistant
    {
        /// <summary>
        /// Mpeg4/H.264の解像度リストを取得する
        /// (AP300NEXT250/ED250用の取得処理)
        /// </summary>
        /// <param name="dispCatalogName">カタログ名</param>
        /// <param name="cType">圧縮方式</param>
        /// <param name="width">取得済みの幅</param>
        /// <param name="height">取得済みの高さ</param>
        /// <param name="vm">AdvanceViewModel</param>
        /// <param name="parentModelID">親モデルID</param>
        /// <param name="resInfo">解像度情報</param>
        /// <returns>解像度リスト</returns>
        public static Lorvolin.Bus.Asx.FW.Common.CameraSettingManager.ResolutionInfo GetMpegH264ResolutionList(
            string dispCatalogName,
            Lorvolin.Bus.Asx.Logic.Equipments.CompressType cType,
            int width,
            int height,
            AdvancedSettingViewModel vm,
            int parentModelID,
            Lorvolin.Bus.Asx.FW.Common.CameraSettingManager.ResolutionInfo resInfo = null
            )
        {
            // The result depends on the parent device. For an IP camera parent, the list is always
            // fetched again using the recorder model derived from the parent's model name. For
            // other parents, a supplied resInfo is returned untouched. A list is fetched only when
            // none is supplied: by parentModelID when it is nonzero, or else by catalog name,
            // compression, width and height. Width and height are used only in that last catalog
            // lookup.
            APLog.PrintEx("ASM300", APLog.LogLevel.Information, "Start");

            Lorvolin.Bus.Asx.FW.Common.CameraSettingManager.ResolutionInfo resolution_info = resInfo;

            // 親情報:IPカメラの場合、解像度リストを再取得する
            if (vm.ParentDeviceInfo.EquipmentType == EquipmentSettingType.IpCamera)
            {
                // The recorder model ID here comes from the parent's model name, not from its
                // recorder info.
                int recorderModelID = GetRecorderModelIDForSetBin(vm.ParentDeviceInfo.ModelName);
                string adjustModelName = AdjustModelName(recorderModelID, vm.SearchModelName, vm.FourStreamMode);
                var resolutionInfo = Lorvolin.Bus.Asx.FW.Common.CameraSettingManager.Instance.GetRecorderResolutionList(recorderModelID, adjustModelName, (int)cType);
                if (resolution_info != null)
                {
                    // Clearing happens before the fetch result is checked and empties the list
                    // inside the caller's own object. If the recorder lookup returns null, the
                    // caller gets that same object back with no entries.
                    resolution_info.resolutionlist.Clear();
                }

                if (resolutionInfo != null)
                {
                    resolution_info = resolutionInfo;
                }
            }
            else if (null == resolution_info)
            {
                // A parentModelID of 0 routes the lookup to the catalog name with the given width
                // and height instead of a recorder list.
                if (parentModelID != 0)
                {
                    // The adjusted name combines the model ID with the view model's search model
                    // name and four-stream mode, the same inputs used in the IP camera branch.
                    string adjustModelName = AdjustModelName(parentModelID, vm.SearchModelName, vm.FourStreamMode);
                    resolution_info = Lorvolin.Bus.Asx.FW.Common.CameraSettingManager.Instance.GetRecorderResolutionList(parentModelID, adjustModelName, (int)cType);
                }
                else
                {
                    resolution_info = Lorvolin.Bus.Asx.FW.Common.CameraSettingManager.Instance.GetResolutionList(dispCatalogName, (int)cType, width, height);
                }
            }

            // This is null when no info was supplied and the chosen lookup found nothing.
            return resolution_info;
        }

        /// <summary>
        /// 圧縮比（コンテキスト）を取得する
        /// </summary>
        /// <param name="dispCatalogName">カタログ名</param>
        /// <param name="cType">圧縮方式</param>
        /// <param name="width">横解像度</param>
        /// <param name="height">縦解像度</param>
        /// <param name="selectedValue">現在設定値</param>
        /// <param name="rateInfo">圧縮比情報</param>
        /// <returns>解像度リスト</returns>
        public static DataTable GetRate(
            string dispCatalogName,
            Lorvolin.Bus.Asx.Logic.Equipments.CompressType cType,
            int width,
            int height,
            ref int selectedValue,
            Lorvolin.Bus.Asx.FW.Common.CameraSettingManager.RateInfo rateInfo = null)
        {
            // Builds a two-column Text/Value table from the rate list and settles the caller's
            // selection. The current value is kept when any entry matches it; otherwise it is
            // replaced with the list's default rate. Example: with entries 1, 2 and 3, a default
            // of 2 and a current value of 5, selectedValue ends at 2; a current value of 3 stays
            // 3.
            APLog.PrintEx("ASM300", APLog.LogLevel.Information, "SelectedValue = " + selectedValue);
            DataTable rate_table = new DataTable();
            rate_table.Columns.Add("Text", typeof(string));
            rate_table.Columns.Add("Value", typeof(int));

            Lorvolin.Bus.Asx.FW.Common.CameraSettingManager.RateInfo rate_info = rateInfo;

            if (null == rate_info)
            {
                // A supplied rateInfo takes priority, so SetRecorderSettingData can pass the rate
                // list held in its camera info and skip this lookup.
                rate_info = Lorvolin.Bus.Asx.FW.Common.CameraSettingManager.Instance.GetRateList(dispCatalogName, (int)cType, width, height);
            }

            // ちゃんと取得できているかチェック
            if (null == rate_info)
            {
                // The empty table still carries both columns, so a bound list shows no entries,
                // and selectedValue is left exactly as passed in.
                return rate_table;
            }

            int current_val = selectedValue;

            bool settingFlg = false;
            // Every entry is added in list order, duplicates included. A match does not stop the
            // loop, so the table is always complete.
            foreach (Lorvolin.Bus.Asx.FW.Common.rate r in rate_info.ratelist)
            {
                rate_table.Rows.Add(r.display, r.value);

                // 現在設定値が存在していればそれを採用する
                if (current_val == r.value)
                {
                    selectedValue = current_val;
                    settingFlg = true;
                }
            }

            // 設定値なしの時はデフォルト値を採用する
            if (!settingFlg)
            {
                // This also runs when the rate list is empty; the table then has no rows, but the
                // selection still becomes the default.
                selectedValue = rate_info.defrate.value;
            }

            return rate_table;
        }

        /// <summary>
        /// 画質を取得する
        /// </summary>
        /// <param name="dispCatalogName">カタログ名</param>
        /// <param name="cType">圧縮方式</param>
        /// <param name="width">取得済みの幅</param>
        /// <param name="height">取得済みの高さ</param>
        /// <param name="selectedValue">選択済みの値</param>
        /// <param name="quaInfo">画質情報</param>
        /// <returns>解像度リスト</returns>
        public static DataTable GetQuality(
            string dispCatalogName,
            Lorvolin.Bus.Asx.Logic.Equipments.CompressType cType,
            int width,
            int height,
            ref int selectedValue,
            Lorvolin.Bus.Asx.FW.Common.CameraSettingManager.QualityInfo quaInfo = null)
        {
            // Follows the same steps as GetRate, applied to the quality list. Supplied info wins
            // over a lookup, and a null result yields an empty two-column table with the selection
            // untouched. A current value that is absent from the list is replaced with the default
            // quality.
            APLog.PrintEx("ASM300", APLog.LogLevel.Information, "SelectedValue = " + selectedValue);

            DataTable quality_table = new DataTable();
            quality_table.Columns.Add("Text", typeof(string));
            quality_table.Columns.Add("Value", typeof(int));

            Lorvolin.Bus.Asx.FW.Common.CameraSettingManager.QualityInfo quality_info = quaInfo;
            if (null == quality_info)
            {
                quality_info = Lorvolin.Bus.Asx.FW.Common.CameraSettingManager.Instance.GetQualityList(dispCatalogName, (int)cType, width, height);
            }

            // ちゃんと取得できているかチェック
            if (null == quality_info)
            {
                return quality_table;
            }

            int current_val = selectedValue;

            bool settingFlg = false;
            foreach (Lorvolin.Bus.Asx.FW.Common.quality q in quality_info.qualitylist)
            {
                quality_table.Rows.Add(q.display, q.value);

                // 現在設定値が存在していればそれを採用する
                if (current_val == q.value)
                {
                    selectedValue = current_val;
                    settingFlg = true;
                }
            }

            // 設定値なしの時はデフォルト値を採用する
            if (!settingFlg)
            {
                // Example: with qualities 0 to 4, a default of 2 and a current value of -1,
                // selectedValue is set to 2.
                selectedValue = quality_info.defquality.value;
            }

            return quality_table;
        }
        
        /// <summary>
        /// JpegResolutionを取得する
        /// </summary>
        /// <param name="catalogName">カタログ名</param>
        /// <param name="dispCatalogName">表示用カタログ名</param>
        /// <param name="version">バージョン</param>
        /// <param name="equipmentType">機器種別</param>
        /// <param name="compress">圧縮方式</param>
        /// <param name="liveType">ライブ画像種類</param>
        /// <param name="selectedValue">取得済みの値</param>
        /// <returns>データリスト</returns>
        public static DataTable GetJpegResolution(
            string catalogName,
            string dispCatalogName,
            string version,
            EquipmentSettingType equipmentType,
            CompressType compress,
            AdvancedSettingViewModel.LiveTargetType liveType,
            ref int selectedValue)
        {
            // A table is produced only for JPEG compression on an IP camera's Sub1 live target, or
            // on the SX800 and NX500 equipment types; every other case returns null with
            // selectedValue unchanged. Resolution types come from capability info, keyed by the
            // display catalog name, when the equipment type reports CapabilityInfo as "True".
            // Otherwise they come from catalog info, keyed by the catalog name.
            APLog.PrintEx("ASM300", APLog.LogLevel.Information, "SelectedValue = " + selectedValue);
            DataTable table = null;
            if (compress == Lorvolin.Bus.Asx.Logic.Equipments.CompressType.Jpeg)
            {
                if ((equipmentType == EquipmentSettingType.IpCamera && liveType == AdvancedSettingViewModel.LiveTargetType.Sub1) ||
                    equipmentType == EquipmentSettingType.SX800 ||
                    equipmentType == EquipmentSettingType.NX500)
                {
                    table = new DataTable();
                    table.Columns.Add("Text", typeof(string));
                    table.Columns.Add("Value", typeof(int));
                    Collection<Lorvolin.Bus.Asx.Logic.Equipments.ResolutionType> info;
                    // The string comparison is ordinal and case-sensitive, so any other text,
                    // including a null result, selects the catalog path.
                    if ("True" == EquipmentManager.Instance.GetEquipmentType(catalogName, version).GetInfo("CapabilityInfo"))
                    {
                        info = new Collection<Lorvolin.Bus.Asx.Logic.Equipments.ResolutionType>(Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon.GetResolutionTypes(
                            dispCatalogName, version));
                    }
                    else
                    {
                        info = Lorvolin.Bus.Asx.Logic.Equipments.Common.CatalogInfoCommon.GetResolutionTypes(
                            catalogName, version);
                    }
                    int currentVal = selectedValue;

                    // 複数言語対応としてコンボボックス名をリソースから読み込む
                    System.Resources.ResourceManager MessageResource =
                                                                        new System.Resources.ResourceManager(
                                                                        "Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.SettingMessageResource",
                                                                        typeof(DeviceSettingAssistant).Assembly);
                    bool isSettingSuccess = false;
                    foreach (Lorvolin.Bus.Asx.Logic.Equipments.ResolutionType r in info)
                    {
                        // Each row's text key is built from the numeric value of the resolution
                        // type; for example, a type with value 7 is looked up under
                        // EQP_CTL_RESOLUTIONTYPE_7. ResourceManager.GetString returns null for a
                        // missing key, so such a row gets no text.
                        string resourceName = string.Format(CultureInfo.InvariantCulture, "EQP_CTL_RESOLUTIONTYPE_{0}", (int)r);
                        table.Rows.Add(MessageResource.GetString(resourceName), (int)r);

                        // 現在設定値が存在していればそれを採用する
                        if (currentVal == (int)r)
                        {
                            selectedValue = currentVal;
                            isSettingSuccess = true;
                        }
                    }

                    // 設定値なしの時はデフォルト値を採用する
                    if (info.Count >= 1 && !isSettingSuccess)
                    {
                        if (info.Count == 1)
                        {
                            selectedValue = (int)info[0];
                        }

                        if ("True" == EquipmentManager.Instance.GetEquipmentType(catalogName, version).GetInfo("CapabilityInfo"))
                        {
                            // The default is read from the same source as the list, so with
                            // CapabilityInfo set it is keyed by the display catalog name.
                            selectedValue = (int)Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon.GetDefaultResolutionType(dispCatalogName, version);
                        }
                        else
                        {
                            selectedValue = (int)Lorvolin.Bus.Asx.Logic.Equipments.Common.CatalogInfoCommon.GetDefaultResolutionType(catalogName, version);
                        }
                    }
                }
            }

            // Null means the gating above did not match, while an empty table means it matched but
            // no resolution types were reported.
            return table;
        }

        /// <summary>
        /// JpegRefreshを取得する
        /// </summary>
        /// <param name="catalogName">カタログ名</param>
        /// <param name="dispCatalogName">表示用カタログ名</param>
        /// <param name="version">バージョン</param>
        /// <param name="equipmentType">機器種別</param>
        /// <param name="compress">圧縮方式</param>
        /// <param name="liveType">ライブ画像種類</param>
        /// <param name="selectedValue">取得済みの値</param>
        /// <returns>データリスト</returns>
        public static DataTable GetJpegRefresh(
            string catalogName,
            string dispCatalogName,
            string version,
            EquipmentSettingType equipmentType,
            CompressType compress,
            AdvancedSettingViewModel.LiveTargetType liveType,
            ref float selectedValue)
        {
            // Uses the same equipment, live target and JPEG gating as GetJpegResolution and
            // returns null otherwise. It lists frame rates as floats and picks a default
            // differently. A single-entry list selects that entry, while a longer list takes the
            // default frame rate from capability or catalog info.
            APLog.PrintEx("ASM300", APLog.LogLevel.Information, "SelectedValue = " + selectedValue);
            DataTable table = null;
            if (compress == Lorvolin.Bus.Asx.Logic.Equipments.CompressType.Jpeg)
            {
                if ((equipmentType == EquipmentSettingType.IpCamera && liveType == AdvancedSettingViewModel.LiveTargetType.Sub1) ||
                    equipmentType == EquipmentSettingType.SX800 ||
                    equipmentType == EquipmentSettingType.NX500)
                {
                    table = new DataTable();
                    table.Columns.Add("Text", typeof(string));
                    // The Value column is typed float to hold frame rates, matching the float
                    // selection passed by ref.
                    table.Columns.Add("Value", typeof(float));
                    Collection<float> info;
                    if ("True" == EquipmentManager.Instance.GetEquipmentType(catalogName, version).GetInfo("CapabilityInfo"))
                    {
                        info = Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon.GetFrameRates(
                            dispCatalogName, version);
                    }
                    else
                    {
                        info = Lorvolin.Bus.Asx.Logic.Equipments.Common.CatalogInfoCommon.GetFrameRates(
                            catalogName, version);
                    }

                    float currentVal = selectedValue;

                    bool isSettingSuccess = false;
                    foreach (float r in info)
                    {
                        // 表示名とセット値が異なる場合決め打ち対応
                        if (r == 0)
                        {
                            table.Rows.Add("AUTO", r);
                        }
                        else if (r == 30)
                        {
                            table.Rows.Add("ALL", r);
                        }
                        else
                        {
                            table.Rows.Add(r.ToString() + "ips", r);
                        }

                        // 現在設定値が存在していればそれを採用する
                        if (currentVal == r)
                        {
                            selectedValue = currentVal;
                            isSettingSuccess = true;
                        }
                    }

                    // 設定値なしの時はデフォルト値を採用する
                    if (info.Count >= 1 && !isSettingSuccess)
                    {
                        // An empty list skips this block, so the table has no rows and the
                        // selection stays as passed in.
                        if (info.Count == 1)
                        {
                            selectedValue = info[0];
                        }
                        else if ("True" == EquipmentManager.Instance.GetEquipmentType(catalogName, version).GetInfo("CapabilityInfo"))
                        {
                            // The cast applies to the default frame rate before the
                            // multiplication, so any fractional part is dropped before multiplying
                            // by 10. If the default were 3, the selection would become 30, stored
                            // in the float selection.
                            selectedValue = (int)Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon.GetDefaultFrameRate(dispCatalogName, version) * 10;
                        }
                        else
                        {
                            selectedValue = (int)Lorvolin.Bus.Asx.Logic.Equipments.Common.CatalogInfoCommon.GetDefaultFrameRate(catalogName, version) * 10;
                        }
                    }
                }
            }

            return table;
        }

        /// <summary>
        /// StreamTypeを取得する
        /// </summary>
        /// <param name="catalogName">カタログ名</param>
        /// <param name="dispCatalogName">表示用カタログ名</param>
        /// <param name="version">バージョン</param>
        /// <param name="equipmentType">機器種別</param>
        /// <param name="compress">圧縮方式</param>
        /// <param name="liveType">ライブ画像種類</param>
        /// <param name="selectedValue">取得済みの値</param>
        /// <returns>データリスト</returns>
        public static DataTable GetStreamType(
            string catalogName,
            string dispCatalogName,
            string version,
            EquipmentSettingType equipmentType,
            CompressType compress,
            AdvancedSettingViewModel.LiveTargetType liveType,
            ref int selectedValue)
        {
            // Applies only to non-JPEG compression, with the same equipment and live target gating
            // as the JPEG lists. Unlike the JPEG resolution list, an empty stream type list
            // returns null rather than an empty table. The selection is left unchanged in that
            // case and in every ungated case.
            APLog.PrintEx("ASM300", APLog.LogLevel.Information, "SelectedValue = " + selectedValue);
            DataTable table = null;
            if (compress != Lorvolin.Bus.Asx.Logic.Equipments.CompressType.Jpeg)
            {
                if ((equipmentType == EquipmentSettingType.IpCamera && liveType == AdvancedSettingViewModel.LiveTargetType.Sub1) ||
                    equipmentType == EquipmentSettingType.SX800 ||
                    equipmentType == EquipmentSettingType.NX500)
                {
                    Collection<Lorvolin.Bus.Asx.Logic.Equipments.StreamType> info;
                    // Stream types come from capability info keyed by the display catalog name, or
                    // from catalog info keyed by the catalog name, chosen by the exact "True"
                    // check.
                    if ("True" == EquipmentManager.Instance.GetEquipmentType(catalogName, version).GetInfo("CapabilityInfo"))
                    {
                        info = Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon.GetStreamTypes(
                            dispCatalogName, version);
                    }
                    else
                    {
                        info = Lorvolin.Bus.Asx.Logic.Equipments.Common.CatalogInfoCommon.GetStreamTypes(
                            catalogName, version);
                    }

                    int currentVal = selectedValue;

                    if (info.Count >= 1)
                    {
                        bool isSettingSuccess = false;
                        table = new DataTable();
                        table.Columns.Add("Text", typeof(string));
                        table.Columns.Add("Value", typeof(int));
                        foreach (Lorvolin.Bus.Asx.Logic.Equipments.StreamType r in info)
                        {
                            // The variable holds the display text itself, not a resource key.
                            // Stream types outside Stream1 to Stream5 keep the mode 0 text.
                            string resourceName = SettingMessageResource.EQP_CTL_STREAM_MODE_0;
                            switch (r)
                            {
                                case StreamType.Stream1:
                                    resourceName = SettingMessageResource.EQP_CTL_STREAM_MODE_1;
                                    break;
                                case StreamType.Stream2:
                                    resourceName = SettingMessageResource.EQP_CTL_STREAM_MODE_2;
                                    break;
                                case StreamType.Stream3:
                                    resourceName = SettingMessageResource.EQP_CTL_STREAM_MODE_3;
                                    break;
                                case StreamType.Stream4:
                                    resourceName = SettingMessageResource.EQP_CTL_STREAM_MODE_4;
                                    break;
                                case StreamType.Stream5:
                                    resourceName = SettingMessageResource.EQP_CTL_STREAM_MODE_5;
                                    break;
                            }

                            table.Rows.Add(resourceName, r);

                            // 現在設定値が存在していればそれを採用する
                            if (currentVal == (int)r)
                            {
                                selectedValue = currentVal;
                                isSettingSuccess = true;
                            }
                        }

                        // 設定値なしの時はデフォルト値を採用する
                        if (!isSettingSuccess)
                        {
                            // With a single stream type, that entry is selected directly.
                            // Otherwise the default comes from capability or catalog info, chosen
                            // by the same CapabilityInfo flag as the list.
                            if (info.Count == 1)
                            {
                                selectedValue = (int)info[0];
                            }
                            else if ("True" == EquipmentManager.Instance.GetEquipmentType(catalogName, version).GetInfo("CapabilityInfo"))
                            {
                                selectedValue = (int)Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon.GetDefaultStreamType(dispCatalogName, version);
                            }
                            else
                            {
                                selectedValue = (int)Lorvolin.Bus.Asx.Logic.Equipments.Common.CatalogInfoCommon.GetDefaultStreamType(catalogName, version);
                            }
                        }
                    }
                }
            }

            // Null here covers both the ungated cases and an empty stream type list.
            return table;
        }

        /// <summary>
        /// AutoTracking機能リストを取得する
        /// </summary>
        /// <param name="catalogName">カタログ名</param>
        /// <param name="dispCatalogName">表示用カタログ名</param>
        /// <param name="version">バージョン</param>
        /// <param name="equipmentType">機器種別</param>
        /// <param name="liveType">ライブ画像種類</param>
        /// <param name="selectedValue">取得済みの値</param>
        /// <returns>データリスト</returns>
        public static DataTable GetAutoTracking(
            string catalogName,
            string dispCatalogName,
            string version,
            EquipmentSettingType equipmentType,
            AdvancedSettingViewModel.LiveTargetType liveType,
            ref int selectedValue)
        {
            // Unlike the other gated lists, NX500 is not included and compression is not checked.
            // A table is built only when the equipment type reports CapabilityInfo as "True" and
            // capability info confirms the auto track 2 function for the display catalog name.
            // Otherwise null is returned and selectedValue is left as passed in.
            APLog.PrintEx("ASM300", APLog.LogLevel.Information, "SelectedValue = " + selectedValue);
            DataTable autoTracking = null;
            if ((equipmentType == EquipmentSettingType.IpCamera && liveType == AdvancedSettingViewModel.LiveTargetType.Sub1)
                || equipmentType == EquipmentSettingType.SX800)
            {
                if (
                    ("True" == EquipmentManager.Instance.GetEquipmentType(catalogName, version).GetInfo("CapabilityInfo"))
                    && (Lorvolin.Bus.Asx.Logic.Equipments.Common.CapabilityInfoCommon.CheckAutoTrack2Function(dispCatalogName, version))
                    )
                {
                    autoTracking = new DataTable();
                    autoTracking.Columns.Add("Text", typeof(string));
                    autoTracking.Columns.Add("Value", typeof(int));

                    // The row with value 2 comes first and value 1 second. GetInternetModeItem
                    // uses the same two resource texts with the same values, and the audio
                    // recording list uses them with values 0 and 1.
                    autoTracking.Rows.Add(Gui.ASM300AP.Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045, 2);
                    autoTracking.Rows.Add(Gui.ASM300AP.Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046, 1);

                    // Only 1 is kept; 0, 2 and every other value map to 2. For example, current
                    // values of 0 and of 5 both become 2.
                    switch (selectedValue)
                    {
                        case 1:
                            selectedValue = 1;
                            break;
                        case 0:
                        case 2:
                        default:
                            selectedValue = 2;
                            break;
                    }
                }
            }

            return autoTracking;
        }

        /// <summary>
        /// ネットワークインターネットモードリスト作成
        /// </summary>
        /// <param name="equipmentType">設定中機器種別</param>
        /// <param name="compressType">設定中圧縮方式</param>
        /// <param name="liveType">カメラ死活モード</param>
        /// <param name="selectedValue">選択中の値</param>
        /// <returns>DataTable</returns>
        public static DataTable GetInternetModeItem(
            EquipmentSettingType equipmentType,
            CompressType compressType,
            AdvancedSettingViewModel.LiveTargetType liveType,
            ref int selectedValue)
        {
            // A table is built only for an IP camera's Sub1 live target with H.264, MPEG4 or H.265
            // compression. JPEG and every other case return null and leave the selection alone.
            APLog.PrintEx("ASM300", APLog.LogLevel.Information, "Start");
            DataTable InterneMode = null;

            if (equipmentType == EquipmentSettingType.IpCamera && liveType == AdvancedSettingViewModel.LiveTargetType.Sub1)
            {
                // 圧縮方式がH.264,MPEG4の場合は、リストに以下を追加する。
                if (compressType == CompressType.H264 || compressType == CompressType.MPEG4
                    || compressType == CompressType.H265)
                {
                    InterneMode = new DataTable();
                    InterneMode.Columns.Add("Text", typeof(string));
                    InterneMode.Columns.Add("Value", typeof(int));

                    InterneMode.Rows.Add(Gui.ASM300AP.Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045, 2);
                    InterneMode.Rows.Add(Gui.ASM300AP.Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046, 1);

                    // Values 1 and 2 are kept as they are; anything else, such as 0 or -1, becomes
                    // 2, the value of the first row.
                    if (selectedValue != 1 && selectedValue != 2)
                    {
                        selectedValue = 2;
                    }
                }
            }

            return InterneMode;
        }

        /// <summary>
        /// 検索対象のモデル名を取得する
        /// </summary>
        /// <param name="currentSearchModelName">検索対象のモデル名</param>
        /// <param name="camModel">カメラのモデル情報</param>
        /// <param name="imagePattern">画像表示パターン</param>
        /// <returns>検索対象のモデル名</returns>
        public static string GetSearchModelName(string currentSearchModelName, CameraModel camModel, AdvancedSettingViewModel.ImagePatternType imagePattern)
        {
            // 現在のモデル名を取得
            string searchModelName = currentSearchModelName;

            // 画像表示パターンが「自動」以外且つカメラが魚眼の場合
            if (imagePattern != AdvancedSettingViewModel.ImagePatternType.Auto
                && camModel.CatalogName.Contains("FISHEYE_CAMERA"))
            {
                // 魚眼カメラ以外のモデル名を取得
                string modelName = SplitCameraModelName(camModel.DispCatalogName);

                // 画像表示パターンにより、【魚眼カメラ以外のモデル名】or【【魚眼カメラ以外のモデル名】-【ストリーム番号】】に分割する
                switch (imagePattern)
                {
                    // Each of Pattern1 to Pattern8 appends a fixed suffix to the split model name.
                    // For example, Pattern2 turns a split name M into M(FE+4PTZ), and Pattern5
                    // turns it into M(1PTZ).
                    case AdvancedSettingViewModel.ImagePatternType.Pattern1:
                        modelName += "(FE)";
                        break;
                    case AdvancedSettingViewModel.ImagePatternType.Pattern2:
                        modelName += "(FE+4PTZ)";
                        break;
                    case AdvancedSettingViewModel.ImagePatternType.Pattern3:
                        modelName += "(FE+DP)";
                        break;
                    case AdvancedSettingViewModel.ImagePatternType.Pattern4:
                        modelName += "(FE+P)";
                        break;
                    case AdvancedSettingViewModel.ImagePatternType.Pattern5:
                        modelName += "(1PTZ)";
                        break;
                    case AdvancedSettingViewModel.ImagePatternType.Pattern6:
                        modelName += "(4PTZ)";
                        break;
                    case AdvancedSettingViewModel.ImagePatternType.Pattern7:
                        modelName += "(DP)";
                        break;
                    case AdvancedSettingViewModel.ImagePatternType.Pattern8:
                        modelName += "(P)";
                        break;
                    // Pattern9 appends a stream number instead. An EncChannelId of 0 is treated as
                    // 1, so M becomes M-1, while an EncChannelId of 3 gives M-3.
                    case AdvancedSettingViewModel.ImagePatternType.Pattern9:
                        // EncChannelID保持
                        int strId = camModel.EncChannelId == 0 ? 1 : camModel.EncChannelId;

                        // モデル名にストリーム番号を追加する
                        modelName += "-" + strId;
                        break;
                    // Any other pattern adds no suffix, yet the split name still replaces the
                    // current search name below.
                    default:
                        break;
                }

                // The replacement happens only for a non-Auto pattern on a camera whose catalog
                // name contains FISHEYE_CAMERA, an ordinal, case-sensitive check. camModel is read
                // only when the pattern test passes, because that test comes first and
                // short-circuits.
                searchModelName = modelName;
            }

            // In every other case, the search model name passed in is returned unchanged, null
            // included.
            return searchModelName;
        }


        /// <summary>
        /// 録画装置の設定項目を更新する
        /// </summary>
        /// <param name="vm">AdvancedSettingViewModel</param>
        public static void SetRecorderSettingData(AdvancedSettingViewModel vm)
        {
            // Rebuilds the compression, stream 1 resolution, rate and quality lists on the view
            // model for the current recorder. It then adds an audio recording list when one is
            // needed. A null view model, or a search model name that IsNetworkMic accepts, ends
            // the method without changes.
            if (vm == null)
            {
                return;
            }

            if (IsNetworkMic(vm.SearchModelName))
            {
                return;
            }

            // The recorder model ID stays 0 when the parent device or its recorder info is
            // missing. It comes from the recorder's display catalog name, whereas
            // GetMpegH264ResolutionList derives its own ID from the parent's model name.
            int recorderModelID = 0;
            if (vm.ParentDeviceInfo != null && vm.ParentDeviceInfo.RecorderInfo != null)
            {
                recorderModelID = GetRecorderModelIDForSetBin(vm.ParentDeviceInfo.RecorderInfo.DispCatalogName);
            }

            // 解像度を取得する
            int width = 0;
            int height = 0;
            // Width and height stay 0 when the current stream 1 resolution ID is not found. Only
            // GetRate receives them; the resolution and quality lookups below get 0 for both.
            Lorvolin.Bus.Asx.FW.Common.resolution resolution = Lorvolin.Bus.Asx.FW.Common.CameraSettingManager.Instance.GetResolutionByID(vm.Stream1Resolution);
            if (resolution != null)
            {
                width = resolution.width;
                height = resolution.height;
            }

            // カメラ情報取得
            CameraSettingManager.CamInfo camInfo = Lorvolin.Bus.Asx.FW.Common.CameraSettingManager.Instance.GetCamInfo(vm.SearchModelName, vm.CompressionTechnology, width, height, 0);

            // 圧縮方式のリストを差し替え
            int compressType = vm.DeviceInfo.CompressType;
            // The camera info above was fetched with the compression value held before this reset.
            // The new list is seeded from the device info's compress type, not the current view
            // model value. The chosen value is written back only after the new list is assigned.
            vm.CompressionTechnology = -1; // 圧縮方式が変更されてしまうためマイナス値で初期化する。
            vm.CompressionTechnologyItem = GetCompressType(vm.SearchModelName, recorderModelID, ref compressType);
            vm.CompressionTechnology = compressType;

            // 解像度のリストを差し替え
            int stream1Resolution = vm.Stream1Resolution;
            vm.Stream1Resolution = -1; // 解像度が変更されてしまうためマイナス値で初期化する。
            // The compression value is narrowed through byte before becoming the compress type, so
            // the builders see the value just written back. When camera info exists, its
            // resolution list is handed over; otherwise null is passed.
            vm.Stream1ResolutionItem = GetMpegH264Resolution(vm.SearchModelName, (Lorvolin.Bus.Asx.Logic.Equipments.CompressType)(byte)vm.CompressionTechnology, 0, 0, vm, recorderModelID, ref stream1Resolution, camInfo == null ? null : camInfo.resolution);
            vm.Stream1Resolution = stream1Resolution;

            // 圧縮比のリストを差し替え
            int rate = vm.Rate;
            vm.Rate = -1; // 圧縮比が変更されてしまうためマイナス値で初期化する。
            // Rate uses the width and height resolved from the stream 1 resolution before that
            // list was rebuilt. It falls back to its own rate lookup when camera info is null.
            vm.RateItem = GetRate(vm.SearchModelName, (Lorvolin.Bus.Asx.Logic.Equipments.CompressType)(byte)vm.CompressionTechnology, width, height, ref rate, camInfo == null ? null : camInfo.rate);
            vm.Rate = rate;

            // 画質のリストを差し替え
            int quality = vm.ImageQuality;
            vm.ImageQuality = -1; // 画質が変更されてしまうためマイナス値で初期化する。
            // Quality is passed zero width and height, so without camera info its lookup depends
            // only on the search model name and compression.
            vm.ImageQualityItem = GetQuality(vm.SearchModelName, (Lorvolin.Bus.Asx.Logic.Equipments.CompressType)(byte)vm.CompressionTechnology, 0, 0, ref quality, camInfo == null ? null : camInfo.quality);
            vm.ImageQuality = quality;

            // 録音のリストを差し替え
            // 前回値がない場合、録画装置に合せて画面を生成する
            if (camInfo != null && camInfo.isecording && vm.AudioRecordingItem == null)
            {
                // An existing audio recording list is kept as it is. None is created when camera
                // info is missing or its isecording flag is false. A new list holds values 0 and 1
                // and starts with 0 selected.
                vm.AudioRecordingItem = new DataTable();
                vm.AudioRecordingItem.Columns.Add("Text", typeof(String));
                vm.AudioRecordingItem.Columns.Add("Value", typeof(int));
                vm.AudioRecordingItem.Rows.Add(Gui.ASM300AP.Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0045, 0);
                vm.AudioRecordingItem.Rows.Add(Gui.ASM300AP.Properties.SettingMessageResource.ADVANCED_SETTING_INNER_SETUP_RECORDING_0046, 1);
                vm.AudioRecording = 0;
            }
        }

        /// <summary>
        /// イベント記録:記録時間リスト作成
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable MakeEventRecTimeList()
        {
            // Returns a new fixed table on each call. The Value column holds the codes listed
            // here, which differ from the numbers in several resource names: the 20SEC row carries
            // 12 and the 15MIN row 24. Stored settings must therefore be compared against these
            // codes.
            DataTable eventRecTimeTable = new DataTable();
            eventRecTimeTable.Columns.Add("Text", typeof(string));
            eventRecTimeTable.Columns.Add("Value", typeof(int));
            eventRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_2SEC, 2);
            eventRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_5SEC, 5);
            eventRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_10SEC, 10);
            eventRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_20SEC, 12);
            eventRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_30SEC, 13);
            eventRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_1MIN, 14);
            eventRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_2MIN, 15);
            eventRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_3MIN, 16);
            eventRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_5MIN, 18);
            eventRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_10MIN, 23);
            eventRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_15MIN, 24);
            eventRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_MANUAL, 30);
            eventRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_EXT, 31);
            return eventRecTimeTable;
        }

        /// <summary>
        /// イベント記録:プレ記録時間リスト作成(NX300/NV300)
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable MakePreRecTimeList_NV300()
        {
            // Four fixed entries. Here the 15SEC row carries 11 rather than 15, so a stored
            // pre-record value of 15 matches no row in this table.
            DataTable preRecTimeTable = new DataTable();
            preRecTimeTable.Columns.Add("Text", typeof(string));
            preRecTimeTable.Columns.Add("Value", typeof(int));
            preRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_0SEC, 0);
            preRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_5SEC, 5);
            preRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_10SEC, 10);
            preRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_15SEC, 11);
            return preRecTimeTable;
        }

        /// <summary>
        /// イベント記録:プレ記録時間リスト作成(NX400/ND400)
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable MakePreRecTimeList_ND400()
        {
            // Five fixed entries: 0, plus the same codes the event record time list uses for its
            // 2SEC, 5SEC, 10SEC and 20SEC rows. This table has no 15SEC row, so a value of 11
            // taken from the NV300 list finds no match here.
            DataTable preRecTimeTable = new DataTable();
            preRecTimeTable.Columns.Add("Text", typeof(string));
            preRecTimeTable.Columns.Add("Value", typeof(int));
            preRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_0SEC, 0);
            preRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_2SEC, 2);
            preRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_5SEC, 5);
            preRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_10SEC, 10);
            preRecTimeTable.Rows.Add(SettingMessageResource.ADVANCED_SETTING_INNER_REC_TIME_20SEC, 12);
            return preRecTimeTable;
        }
    }
}
