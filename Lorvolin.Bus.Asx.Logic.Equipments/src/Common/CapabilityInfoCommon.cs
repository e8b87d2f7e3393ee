/*
 * Answers per-model feature questions from the capability info held by CapabilityInfoManager. Most
 * public methods pass a key to Check, which tests whether Value returns 1. Value parses the first
 * value found by Search as an integer and defaults to 0. Search rejects an empty model name and
 * null values before anything is parsed. The list getters parse every value into an enum or a
 * float and drop those that fail to parse. The Dictionary overloads read capability data fetched
 * from a device through IntValue, which reports absence as null instead of 0.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 機種ごとの機能の有無（CapabilityInfoManager が読む機種の能力情報 capabilityinfo.xml の
    /// "名前=値" の行）。機能は値が 1 の行があるときだけ有り、能力情報のない機種は機能なしとして扱う。
    /// </summary>
    public static class CapabilityInfoCommon
    {
        /// <summary>RS-485 の旋回台制御</summary>
        public static bool CheckRS485Function(string dispCatalogName, string version)
        {
            // Like every Check-based wrapper, this gives false when the model is unknown, the key
            // is absent, the first value is not an integer, or the value is any integer other than
            // 1, such as "2".
            return Check(dispCatalogName, version, "RS485");
        }

        /// <summary>S2 Amba 系の機種（ダウンロードの方式を分けるのに読む: 019, 009, 017）</summary>
        public static bool CheckS2AmbaFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "S2Amba");
        }

        /// <summary>カメラ制御</summary>
        public static bool CheckCamCtrlFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "CamCtrl");
        }

        /// <summary>オートモード（オートパン等の自動動作）</summary>
        public static bool CheckAutoModeFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "AutoMode");
        }

        /// <summary>ワイパー</summary>
        public static bool CheckWiperFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "Wiper");
        }

        /// <summary>アイリス</summary>
        public static bool CheckIrisFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "Iris");
        }

        /// <summary>ズーム</summary>
        public static bool CheckZoomFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "Zoom");
        }

        /// <summary>16段階のダイレクト制御</summary>
        public static bool CheckDirectCtrl16Function(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "DirectCtrl16");
        }

        /// <summary>256段階のダイレクト制御</summary>
        public static bool CheckDirectCtrl256dFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "DirectCtrl256d");
        }

        /// <summary>ダイレクト制御</summary>
        public static bool CheckDirectCtrlFunction(string dispCatalogName, string version)
        {
            // DirectCtrl, DirectCtrl16 and DirectCtrl256d are separate keys, so a model may report
            // any combination of them.
            return Check(dispCatalogName, version, "DirectCtrl");
        }

        /// <summary>ドラッグズーム</summary>
        public static bool CheckDragZoomFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "DragZoom");
        }

        /// <summary>AUX</summary>
        public static bool CheckAuxFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "Aux");
        }

        /// <summary>フォーカス</summary>
        public static bool CheckFocusFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "Focus");
        }

        /// <summary>オートフォーカス</summary>
        public static bool CheckAutoFocusFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "AutoFocus");
        }

        /// <summary>プリセット</summary>
        public static bool CheckPresetFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "Preset");
        }

        /// <summary>プリセットシーケンス</summary>
        public static bool CheckPresetSequenceFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "PresetSequence");
        }

        /// <summary>パトロール</summary>
        public static bool CheckPatrolFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "Patrol");
        }

        /// <summary>拡張パトロール</summary>
        public static bool CheckPatrolExtendFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "PatrolExtend");
        }

        /// <summary>オートパン</summary>
        public static bool CheckAutoPanFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "AutoPan");
        }

        /// <summary>オートソート</summary>
        public static bool CheckAutoSortFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "AutoSort");
        }

        /// <summary>オートトラッキング</summary>
        public static bool CheckAutoTrackFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "AutoTrack");
        }

        /// <summary>オートトラッキング2</summary>
        public static bool CheckAutoTrack2Function(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "AutoTrack2");
        }

        /// <summary>クリックセンタリング</summary>
        public static bool CheckClickCenteringFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "ClickCentering");
        }

        /// <summary>ズームリセット</summary>
        public static bool CheckZoomResetFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "ZoomReset");
        }

        /// <summary>逆光補正</summary>
        public static bool CheckCompensation(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "Compensation");
        }

        /// <summary>スーパーダイナミック</summary>
        public static bool CheckSuperDynamic(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "SuperDynamic");
        }

        /// <summary>オートバックフォーカス</summary>
        public static bool CheckAutoBackFocus(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "AutoBackFocus");
        }

        /// <summary>SDメモリーの再生</summary>
        public static bool CheckSDPlay(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "SDPlay");
        }

        /// <summary>SDメモリーの2スロット（017 SDログ画面）</summary>
        public static bool CheckSD2Slot(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "SD2Slot");
        }

        /// <summary>4ストリーム</summary>
        public static bool Check4StreamFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "4Stream");
        }

        /// <summary>プリセット番号がその機種のプリセット数（"PresetNumber"）の範囲にあるか</summary>
        public static bool CheckPresetNumberFunction(string dispCatalogName, string version, int presetNo)
        {
            int max = Value(dispCatalogName, version, "PresetNumber");
            // A missing or non-integer PresetNumber gives max 0, which makes every preset number
            // false. With PresetNumber=64, numbers 1 to 64 pass and 0 and 65 fail.
            return 0 < presetNo && presetNo <= max;
        }

        /// <summary>音声の対応（"Audio" の値、なければ 0: 音声なし）</summary>
        public static int CheckAudioFunction(string dispCatalogName, string version)
        {
            // The raw integer is returned rather than a bool, so callers can tell levels apart; a
            // missing or non-integer value gives 0.
            return Value(dispCatalogName, version, "Audio");
        }

        /// <summary>SDログの形式（"SDLogForm" の値、なければ 0: 標準のSDログ画面）</summary>
        public static int CheckSDLogForm(string dispCatalogName, string version)
        {
            return Value(dispCatalogName, version, "SDLogForm");
        }

        /// <summary>選べる解像度（"Resolution" の値: 解像度名の並び）</summary>
        public static List<ResolutionType> GetResolutionTypes(string dispCatalogName, string version)
        {
            List<ResolutionType> list = new List<ResolutionType>();
            string[] values;
            if (Search(dispCatalogName, version, "Resolution", out values))
            {
                foreach (string value in values)
                {
                    ResolutionType type;
                    // Names are matched ignoring case and unknown names are skipped. Enum.TryParse
                    // also accepts a numeric string such as "99", even when no member has that
                    // value.
                    if (Enum.TryParse(value, true, out type))
                    {
                        list.Add(type);
                    }
                }
            }
            // When the key is missing, an empty list is returned, never null.
            return list;
        }

        /// <summary>全方位（魚眼）カメラ</summary>
        public static bool CheckFishEyeFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "FishEye");
        }

        /// <summary>4K2K カメラ</summary>
        public static bool Check4K2KCameraFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "4K2K");
        }

        /// <summary>H.265</summary>
        public static bool CheckH265Function(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "H265");
        }

        /// <summary>切り出しモード</summary>
        public static bool CheckCroppingModeFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "CroppingMode");
        }

        /// <summary>その機種（どの版でも）の能力情報があるか</summary>
        public static bool ExistCapabilityInfo(string dispCatalogName)
        {
            // An empty model name returns false without asking the manager.
            return !string.IsNullOrEmpty(dispCatalogName) && CapabilityInfoManager.Instance.Search(dispCatalogName);
        }

        /// <summary>その機種・版の能力情報があるか</summary>
        public static bool ExistCapabilityInfo(string dispCatalogName, string version)
        {
            return !string.IsNullOrEmpty(dispCatalogName) && CapabilityInfoManager.Instance.Search(dispCatalogName, version);
        }

        /// <summary>能力情報がカメラのものか（"Camera" が 1）</summary>
        public static bool CheckCamera(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "Camera");
        }

        /// <summary>機器から取得した能力情報がカメラのものか（"Camera" が 1）</summary>
        public static bool CheckCamera(Dictionary<string, string> capabilityData)
        {
            // IntValue returns null when the key is absent, and null == 1 is false, so absent and
            // non-integer values both mean "not a camera".
            return IntValue(capabilityData, "Camera") == 1;
        }

        /// <summary>能力情報に既定のパンチルト種別（"PanTiltType" の数値）があるか</summary>
        public static bool CheckDefaultPanTiltType(string dispCatalogName, string version)
        {
            string[] values;
            int value;
            // Search already guarantees values is non-null, and the Length check guards an empty
            // array. The parsed number is discarded because only its presence is tested.
            return Search(dispCatalogName, version, "PanTiltType", out values) && 0 < values.Length && int.TryParse(values[0], out value);
        }

        /// <summary>機器から取得した能力情報に既定のパンチルト種別（"PanTiltType" の数値）があるか</summary>
        public static bool CheckDefaultPanTiltType(Dictionary<string, string> capabilityData)
        {
            // Any integer, including 0, counts as present; only a missing or non-integer value
            // fails. This differs from Value, which cannot tell 0 from absent.
            return IntValue(capabilityData, "PanTiltType") != null;
        }

        /// <summary>能力情報に既定の圧縮方式（"CompressType" の数値）があるか</summary>
        public static bool CheckDefaultCompressType(string dispCatalogName, string version)
        {
            string[] values;
            int value;
            return Search(dispCatalogName, version, "CompressType", out values) && 0 < values.Length && int.TryParse(values[0], out value);
        }

        /// <summary>機器から取得した能力情報に既定の圧縮方式（"CompressType" の数値）があるか</summary>
        public static bool CheckDefaultCompressType(Dictionary<string, string> capabilityData)
        {
            return IntValue(capabilityData, "CompressType") != null;
        }

        /// <summary>
        /// Looks the key up in device-supplied data through the manager's Dictionary overload. It
        /// returns null when the data is null, the key is missing, there are no values, or the
        /// first value is not an integer.
        /// </summary>
        private static int? IntValue(Dictionary<string, string> capabilityData, string subKey)
        {
            string[] values;
            int value;
            // The null check on capabilityData comes first, so the manager is never asked about a
            // null dictionary.
            if (capabilityData != null && CapabilityInfoManager.Instance.Search(capabilityData, subKey, out values)
                && 0 < values.Length && int.TryParse(values[0], out value))
            {
                return value;
            }
            return null;
        }

        /// <summary>SD 録画のメタデータ種別（016 LiveMonitorIP）</summary>
        public static bool CheckMetaTypeSdrec(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "MetaTypeSdrec");
        }

        /// <summary>SD 録画のストリーム2（016）</summary>
        public static bool CheckSDStream2(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "SDStream2");
        }

        /// <summary>SD 録画情報の取得（016）</summary>
        public static bool CheckSDInfomation(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "SDInfomation");
        }

        /// <summary>既定の旋回台種別（"DefaultPanTiltType" の値、なければ 0）（016）</summary>
        public static int GetDefaultPanTiltType(string dispCatalogName, string version)
        {
            // DefaultPanTiltType is a different key from the PanTiltType that
            // CheckDefaultPanTiltType tests, so one can be present without the other.
            return Value(dispCatalogName, version, "DefaultPanTiltType");
        }

        /// <summary>機器から取得した能力情報に RS-485 の旋回台制御があるか（"RS485" が 1）（017）</summary>
        public static bool CheckRS485Function(Dictionary<string, string> capabilityData)
        {
            // Same rule as the model-name overload, but applied to data read from the device.
            return IntValue(capabilityData, "RS485") == 1;
        }

        /// <summary>ヒートマップ（017 HeatmapManager）</summary>
        public static bool CheckHeatmapFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "Heatmap");
        }

        /// <summary>ヒートマップのメタデータの時間単位の範囲指定（017）</summary>
        public static bool CheckHeatmapMetaDataRangeModeHourFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "HeatmapMetaDataRangeModeHour");
        }

        /// <summary>人数カウント（017）</summary>
        public static bool CheckPeopleCountFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "PeopleCount");
        }

        /// <summary>人数カウントのメタデータの時間単位の範囲指定（017）</summary>
        public static bool CheckPeopleCountMetaDataRangeModeHourFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "PeopleCountMetaDataRangeModeHour");
        }

        private static bool Check(string dispCatalogName, string version, string subKey)
        {
            // Only an exact integer 1 enables a feature.
            return Value(dispCatalogName, version, subKey) == 1;
        }

        private static int Value(string dispCatalogName, string version, string subKey)
        {
            string[] values;
            int value;
            // Only values[0] is parsed; any further values for the key are ignored.
            if (Search(dispCatalogName, version, subKey, out values) && 0 < values.Length && int.TryParse(values[0], out value))
            {
                return value;
            }
            // Absent, empty and unparsable values all collapse to 0, the same as an explicit "0".
            return 0;
        }

        private static bool Search(string dispCatalogName, string version, string subKey, out string[] values)
        {
            // values is set before the short-circuit, so the out parameter is assigned even when
            // the model name is empty. A true result therefore always comes with non-null values.
            values = null;
            return !string.IsNullOrEmpty(dispCatalogName)
                && CapabilityInfoManager.Instance.Search(dispCatalogName, version, subKey, out values) && values != null;
        }
        /// <summary>既定の圧縮方式（"CompressType" の数値）</summary>
        public static CompressType GetDefaultCompressType(string dispCatalogName, string version)
        {
            // The cast does not check that the number is a defined member. A missing key gives
            // (CompressType)0, and a value such as 7 gives (CompressType)7 even if no member has
            // that value.
            return (CompressType)Value(dispCatalogName, version, "CompressType");
        }

        /// <summary>既定のストリーム（"StreamType" の数値）</summary>
        public static StreamType GetDefaultStreamType(string dispCatalogName, string version)
        {
            // The same unchecked cast applies here, and a missing key gives (StreamType)0.
            return (StreamType)Value(dispCatalogName, version, "StreamType");
        }

        /// <summary>既定の解像度（"ResolutionType" の数値）</summary>
        public static ResolutionType GetDefaultResolutionType(string dispCatalogName, string version)
        {
            // A missing key gives (ResolutionType)0.
            return (ResolutionType)Value(dispCatalogName, version, "ResolutionType");
        }

        /// <summary>既定のフレームレート（"DefaultFrameRate" の数値、なければ 0）</summary>
        public static float GetDefaultFrameRate(string dispCatalogName, string version)
        {
            string[] values;
            float rate;
            // The invariant culture makes "7.5" parse as 7.5 whatever the system locale is. A
            // missing or unparsable value gives 0.
            return Search(dispCatalogName, version, "DefaultFrameRate", out values) && 0 < values.Length
                && float.TryParse(values[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out rate) ? rate : 0;
        }

        /// <summary>選べるストリーム（"Stream" の値: ストリーム名の並び）</summary>
        public static System.Collections.ObjectModel.Collection<StreamType> GetStreamTypes(string dispCatalogName, string version)
        {
            // This uses the same filtering as GetResolutionTypes but returns a Collection; unknown
            // names are dropped and numeric strings are accepted.
            System.Collections.ObjectModel.Collection<StreamType> list = new System.Collections.ObjectModel.Collection<StreamType>();
            string[] values;
            if (Search(dispCatalogName, version, "Stream", out values))
            {
                foreach (string value in values)
                {
                    StreamType type;
                    if (Enum.TryParse(value, true, out type))
                    {
                        list.Add(type);
                    }
                }
            }
            return list;
        }

        /// <summary>Mikami（3D 急速操作・全方位急速操作）（051 の機器登録、011）</summary>
        public static bool CheckMikamiFunction(string dispCatalogName, string version)
        {
            return Check(dispCatalogName, version, "Mikami");
        }

        /// <summary>選べる圧縮方式（"Compress" の値: 圧縮方式名の並び）（051 の機器登録）</summary>
        public static System.Collections.ObjectModel.Collection<CompressType> GetCompressTypes(string dispCatalogName, string version)
        {
            // Compress is a separate key from CompressType, which holds the single default read by
            // GetDefaultCompressType.
            System.Collections.ObjectModel.Collection<CompressType> list = new System.Collections.ObjectModel.Collection<CompressType>();
            string[] values;
            if (Search(dispCatalogName, version, "Compress", out values))
            {
                foreach (string value in values)
                {
                    CompressType type;
                    if (Enum.TryParse(value, true, out type))
                    {
                        list.Add(type);
                    }
                }
            }
            return list;
        }

        /// <summary>選べるフレームレート（"FrameRate" の値: 数値の並び、0 は AUTO）</summary>
        public static System.Collections.ObjectModel.Collection<float> GetFrameRates(string dispCatalogName, string version)
        {
            System.Collections.ObjectModel.Collection<float> list = new System.Collections.ObjectModel.Collection<float>();
            string[] values;
            if (Search(dispCatalogName, version, "FrameRate", out values))
            {
                foreach (string value in values)
                {
                    float rate;
                    // Values "30", "15", "7.5", "0" give [30, 15, 7.5, 0], with 0 kept as the AUTO
                    // entry. A value such as "abc" is skipped.
                    if (float.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out rate))
                    {
                        list.Add(rate);
                    }
                }
            }
            return list;
        }
    }
}
