/*
 * Reads per-model video capability lists and defaults from the info entries of an equipment type,
 * which EquipmentManager looks up by catalog name and version. Every public getter goes through
 * Values. Values returns the comma-split entries, or an empty array when the model is unknown, the
 * entry is missing or its text is empty. Parse turns the entries into enum members and skips any
 * it cannot parse. Default and GetDefaultFrameRate use only the first entry and fall back to 0.
 * Nothing is cached, so each call looks the type up again.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 機種ごとの既定の映像設定（能力情報のない機種で、Equipments.xml のその機種の info 行から読む。
    /// "DefaultPanTiltType" と同じ形で "DefaultCompressType" 等は数値、"ResolutionType" 等は ',' 区切りの並び）。
    /// 行のない機種は 0 / 空の並び。
    /// </summary>
    public static class CatalogInfoCommon
    {
        /// <summary>選べる解像度（"ResolutionType": 解像度名の並び）</summary>
        public static Collection<ResolutionType> GetResolutionTypes(string catalogName, string version)
        {
            return Parse<ResolutionType>(catalogName, version, "ResolutionType");
        }

        /// <summary>選べるストリーム（"StreamType": ストリーム名の並び）</summary>
        public static Collection<StreamType> GetStreamTypes(string catalogName, string version)
        {
            return Parse<StreamType>(catalogName, version, "StreamType");
        }

        /// <summary>選べる圧縮方式（"CompressType": 圧縮方式名の並び）（051 の機器登録）</summary>
        public static Collection<CompressType> GetCompressTypes(string catalogName, string version)
        {
            return Parse<CompressType>(catalogName, version, "CompressType");
        }

        /// <summary>選べるフレームレート（"FrameRate": 数値の並び、0 は AUTO）</summary>
        public static Collection<float> GetFrameRates(string catalogName, string version)
        {
            Collection<float> list = new Collection<float>();
            // Entries are parsed with the invariant culture, so "7.5" reads as 7.5 on any machine
            // locale. An entry that is not a number is dropped instead of failing the whole list.
            foreach (string value in Values(catalogName, version, "FrameRate"))
            {
                float rate;
                if (float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out rate))
                {
                    list.Add(rate);
                }
            }
            return list;
        }

        /// <summary>既定の圧縮方式（"DefaultCompressType"）</summary>
        public static CompressType GetDefaultCompressType(string catalogName, string version)
        {
            return (CompressType)Default(catalogName, version, "DefaultCompressType");
        }

        /// <summary>既定のストリーム（"DefaultStreamType"）</summary>
        public static StreamType GetDefaultStreamType(string catalogName, string version)
        {
            return (StreamType)Default(catalogName, version, "DefaultStreamType");
        }

        /// <summary>既定の解像度（"DefaultResolutionType"）</summary>
        public static ResolutionType GetDefaultResolutionType(string catalogName, string version)
        {
            return (ResolutionType)Default(catalogName, version, "DefaultResolutionType");
        }

        /// <summary>既定のフレームレート（"DefaultFrameRate"）</summary>
        public static float GetDefaultFrameRate(string catalogName, string version)
        {
            string[] values = Values(catalogName, version, "DefaultFrameRate");
            float rate;
            // Only the first entry counts: "15,30" yields 15, and an unparsable or missing value
            // yields 0.
            return 0 < values.Length && float.TryParse(values[0], NumberStyles.Float, CultureInfo.InvariantCulture, out rate) ? rate : 0;
        }

        private static Collection<T> Parse<T>(string catalogName, string version, string name) where T : struct
        {
            Collection<T> list = new Collection<T>();
            foreach (string value in Values(catalogName, version, name))
            {
                T type;
                // Matching ignores case, and a numeric entry such as "3" also succeeds even if no
                // member has that value.
                if (Enum.TryParse(value, true, out type))
                {
                    list.Add(type);
                }
            }
            return list;
        }

        private static int Default(string catalogName, string version, string name)
        {
            string[] values = Values(catalogName, version, name);
            int value;
            // int.TryParse here uses the current culture, and an entry that is a name rather than
            // a number, such as "H264", gives 0.
            return 0 < values.Length && int.TryParse(values[0], out value) ? value : 0;
        }

        private static string[] Values(string catalogName, string version, string name)
        {
            EquipmentType type = EquipmentManager.Instance.GetEquipmentType(catalogName, version);
            string value;
            if (type == null || !type.TryGetInfo(name, out value) || string.IsNullOrEmpty(value))
            {
                return new string[0];
            }
            // RemoveEmptyEntries drops blanks, so "A,,B" yields two entries and "," yields none;
            // spaces around entries are not trimmed here.
            return value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
