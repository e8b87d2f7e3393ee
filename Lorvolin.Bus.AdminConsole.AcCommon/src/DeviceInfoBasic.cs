/*
 * Holds one target device's connection, login and result data, and converts between model names
 * and pairs of device kind and model number. Every lookup reads the nested Hashtable
 * SharedInstance.ModelNameHash. Its outer keys are device kinds, and each kind's inner entries map
 * a model number to a name. The two-argument ChangeModelNo searches one kind. The three-argument
 * overload tries each kind in turn, and ChangeModelNoName cuts the model name out of a file name
 * before calling the two-argument form. Failed lookups return false or -1 and leave ref arguments
 * untouched.
 */
using System;
using System.Collections;
using System.Text;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 対象デバイスの基本情報（機種、接続先、認証情報、結果）
    /// </summary>
    public class DeviceInfoBasic
    {
        /// <summary>
        /// The name set through ModelName; while it is empty, the getter recomputes the name from
        /// DevType and ModelNo on every read.
        /// </summary>
        private string m_modelName = string.Empty;

        /// <summary>機器種別（eSaDeviceKinds の値）</summary>
        public int DevType { get; set; }
        /// <summary>機種番号</summary>
        public int ModelNo { get; set; }
        /// <summary>IPアドレス</summary>
        public System.Net.IPAddress IpAddress { get; set; }
        /// <summary>MACアドレス</summary>
        public byte[] MacAddr { get; set; }
        /// <summary>
        /// These defaults are the well-known HTTP, FTP and Telnet ports; setting Https leaves
        /// HttpPort at 80.
        /// </summary>
        public int HttpPort { get; set; } = 80;
        public int FtpPort { get; set; } = 21;
        public int TelnetPort { get; set; } = 23;
        public string UserName { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public string Version { get; set; } = string.Empty;
        public string SerialNo { get; set; } = string.Empty;
        /// <summary>結果:0　以外失敗(結果コード)</summary>
        public int Result { get; set; }
        public int Id { get; set; }
        public int State { get; set; }
        public string RegKey { get; set; } = string.Empty;
        public string MprId { get; set; } = string.Empty;
        /// <summary>HTTPS で接続する</summary>
        public bool Https { get; set; }

        /// <summary>
        /// 機種名。設定されていなければ機器種別と機種番号からモデル名テーブルを引く。
        /// </summary>
        public virtual string ModelName
        {
            get
            {
                // An empty string counts as unset, so assigning "" or null makes later reads fall
                // back to the table lookup.
                if (!string.IsNullOrEmpty(m_modelName))
                {
                    return m_modelName;
                }
                return SharedInstance.GetModelName((eSaDeviceKinds)DevType, ModelNo);
            }
            set { m_modelName = value; }
        }

        /// <summary>
        /// 機種名から機器種別と機種番号を求める（SharedInstance.ModelNameHash を逆引き）
        /// </summary>
        /// <returns>見つかった場合 true</returns>
        public static bool ChangeModelNo(string modelName, ref int deviceKind, ref int modelNo)
        {
            Hashtable table = SharedInstance.ModelNameHash;
            if (string.IsNullOrEmpty(modelName) || null == table)
            {
                return false;
            }
            // Hashtable enumeration order is undefined, so if one name sits under two kinds, which
            // kind is returned is not fixed.
            foreach (DictionaryEntry kind in table)
            {
                int no = ChangeModelNo((eSaDeviceKinds)kind.Key, modelName);
                // 0 is a valid model number; only the -1 from the inner lookup means not found.
                if (0 <= no)
                {
                    deviceKind = (int)(eSaDeviceKinds)kind.Key;
                    modelNo = no;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 機器種別内で機種名から機種番号を求める
        /// </summary>
        /// <returns>機種番号（見つからない場合は -1）</returns>
        public static int ChangeModelNo(eSaDeviceKinds deviceKind, string modelName)
        {
            Hashtable table = SharedInstance.ModelNameHash;
            // ContainsKey compares boxed keys by type as well as value, so the outer table must be
            // keyed by eSaDeviceKinds values; an int key with the same number does not match.
            if (string.IsNullOrEmpty(modelName) || null == table || !table.ContainsKey(deviceKind))
            {
                return -1;
            }
            // A kind whose entry is not a Hashtable is treated as having no models.
            Hashtable models = table[deviceKind] as Hashtable;
            if (null != models)
            {
                foreach (DictionaryEntry model in models)
                {
                    // The comparison is ordinal and case-insensitive, so "ab-1" matches a stored
                    // "AB-1"; a value that is not a string never matches.
                    if (string.Equals(model.Value as string, modelName, StringComparison.OrdinalIgnoreCase))
                    {
                        return (int)model.Key;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// 機種番号から機種名を求める
        /// </summary>
        public static bool ChangeModelNoToModelName(eSaDeviceKinds deviceKind, int modelNo, ref string modelName)
        {
            string name = SharedInstance.GetModelName(deviceKind, modelNo);
            if (string.IsNullOrEmpty(name))
            {
                return false;
            }
            modelName = name;
            return true;
        }

        /// <summary>
        /// ファイル名（"機種名_IPアドレス_vバージョン"）の先頭の機種名から機種番号と機種名を求める
        /// </summary>
        /// <returns>機種表にある機種名の場合 true</returns>
        public static bool ChangeModelNoName(eSaDeviceKinds deviceKind, string fileName, ref int modelNo, ref string modelName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            // Example: "M10_a_v2.cfg" loses ".cfg", then the text before the first underscore,
            // "M10", is looked up.
            string name = System.IO.Path.GetFileNameWithoutExtension(fileName);
            int pos = name.IndexOf('_');
            // Only an underscore after the first character splits the name; with none, or with one
            // at index 0, the whole base name is looked up.
            if (0 < pos)
            {
                name = name.Substring(0, pos);
            }
            int no = ChangeModelNo(deviceKind, name);
            if (0 > no)
            {
                return false;
            }
            modelNo = no;
            // modelName takes the file's spelling, which may differ in case from the table entry.
            modelName = name;
            return true;
        }

        /// <summary>
        /// 複数チャンネルのカメラか（機種ごとの表は持たないため、どの機種も 1 チャンネルとして扱う）
        /// </summary>
        public static bool IsModelMultiChannel(ModelCamera modelNo)
        {
            return false;
        }

        /// <summary>
        /// ユニファイド系のカメラの種類（0:対象外。機種ごとの表は持たないため 0）
        /// </summary>
        public static int IsModelUniphierS(ModelCamera modelNo)
        {
            return 0;
        }

        /// <summary>
        /// BB 系のカメラか（機種ごとの表は持たないため false）
        /// </summary>
        public static bool IsModelCameraBB(ModelCamera modelNo)
        {
            return false;
        }

        /// <summary>
        /// 数字以外の文字を取り除く
        /// </summary>
        public static string RemoveCharExceptForNumeric(string strText)
        {
            if (null == strText)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            foreach (char c in strText)
            {
                // Only ASCII 0 to 9 pass, so full-width digits are dropped as well; "v1.2.3" gives
                // "123", and text with no digits gives an empty string.
                if ('0' <= c && '9' >= c)
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
