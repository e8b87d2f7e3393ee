/*
 * A lazily created singleton holding recording capability items keyed by a normalized camera name.
 * Every public method that takes a camera name normalizes it the same way before touching the
 * dictionary: TrimStart strips leading characters found in each _excludeChars entry, then
 * SUFFIX_PATTERN deletes trailing uppercase letters. Add parses the CGI text into a key/value map
 * with SplitString and replaces any item with the same normalized name. Delete removes an item.
 * The Contains overloads and Get look up a key, then compare or split its comma-separated value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Text.RegularExpressions;
using System.IO.Compression;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 録画機能(i-Pro SX用)Capability情報取得クラス
    /// </summary>
    public class RecCapabilityInfoManager
    {
        /// <summary>
        /// Guards only instance creation in Instance.
        /// </summary>
        private static object _syncRoot = new object();	    // ロックオブジェクト
        private static RecCapabilityInfoManager _recCapabilityManager = null;          // 自クラスのインスタンスを格納する変数
        private Dictionary<string, RecCapabilityInfoItem> _xmlInfoDictionary = null;   // Capability情報が変換されたディクショナリー

        /// <summary>
        /// These entries are used with TrimStart, so each one removes any leading run of its
        /// characters rather than the literal prefix. Entries apply in order, so a later entry can
        /// trim what an earlier one exposed: "DG-WX1" becomes "WX1" after "DG-", then "X1" after
        /// "WJ-".
        /// </summary>
        private string[] _excludeChars =
        {
            "WV-"
            , "DG-"
            , "**-"
            , "WJ-"
            , "BB-"
            , "RP-"
            , "*"
        }; // カメラ名の先頭から取り除く文字
        private const string _delimiter = "<delimiter>";
        /// <summary>
        /// Case-sensitive and anchored at the end. "X100AB" loses "AB", but lowercase letters and
        /// names ending in a digit are kept; a name made only of capitals becomes empty.
        /// </summary>
        private const string SUFFIX_PATTERN = @"[A-Z]*$"; // 末尾の「C」などを消すための正規表現

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private RecCapabilityInfoManager()
        {
			_xmlInfoDictionary = new Dictionary<string, RecCapabilityInfoItem>();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~RecCapabilityInfoManager()
        {
        }

        /// <summary>
        /// 自クラスのインスタンスを返答
        /// </summary>
        public static RecCapabilityInfoManager Instance
        {
            get
            {
                // The lock is taken only while the instance is still null, and the inner test
                // prevents a second creation.
                if (_recCapabilityManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_recCapabilityManager == null)
                        {
                            _recCapabilityManager = new RecCapabilityInfoManager();
                        }
                    }
                }

                return _recCapabilityManager;
            }
        }
        
        /// <summary>
        /// Capability情報の名前がi-PROか判定
        /// </summary>
        /// <param name="name">検出録画機能名</param>
        /// <returns>True : 「i-PRO_Auto」または「i-PRO_Manual」を含む
        ///          False: 含まない
        ///  </returns>
        public bool IsRecCapabilityName(string name)
        {
            bool ret = false;
            // Null or empty names return false. The test is a case-sensitive substring match, so
            // longer names containing either marker also count.
            if ( string.IsNullOrEmpty(name) == false )
            {
                if ( name.Contains("i-PRO_Auto") || name.Contains("i-PRO_Manual") )
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// i-Proの名称を返します
        /// </summary>
        /// <returns>i-Proの名称(「i-PRO_Manual」という文字列)</returns>
        public string GetRecCapabilityName()
        {
            // Returns a fixed name that IsRecCapabilityName accepts.
            return "i-PRO_Manual";
        }

		/// <summary>
        /// レコーディング情報を追加
        /// </summary>
        /// <param name="dispCatalogName">カメラ名</param>
        /// <param name="data">CGIによって取得されたRecordingのデータ群</param>
        public void Add(string dispCatalogName, string data)
        {
            APLog.PrintEx("FW", APLog.LogLevel.Debug, string.Format("[{0}]", dispCatalogName));

            foreach (string chars in _excludeChars)
            {
                // A null name throws NullReferenceException here, and the same holds for the other
                // lookup methods.
                dispCatalogName = dispCatalogName.TrimStart(chars.ToCharArray());
            }

            // カメラ名末尾の「C」などを取り除く
            dispCatalogName = System.Text.RegularExpressions.Regex.Replace(dispCatalogName, SUFFIX_PATTERN, "");
            // Removing first makes Add a replace. "WV-X100" and "X100C" both normalize to "X100",
            // so adding both keeps only the later data.
            if (_xmlInfoDictionary.ContainsKey(dispCatalogName))
            {
                _xmlInfoDictionary.Remove(dispCatalogName);
            }

            // Dictionaryにデータを追加
            RecCapabilityInfoItem infoItem = new RecCapabilityInfoItem();
            infoItem.Name = dispCatalogName;
            infoItem.Data = data;
            // A null data argument throws inside SplitString, after any old item with this name
            // has already been removed.
            infoItem.ConvertedData = SplitString(data);

            _xmlInfoDictionary.Add(dispCatalogName, infoItem);
        }

        /// <summary>
        /// Capability情報削除
        /// </summary>
        /// <param name="dispCatalogName">カメラ名</param>
        public void Delete(string dispCatalogName)
        {
            APLog.PrintEx("FW", APLog.LogLevel.Debug, string.Format("[{0}]", dispCatalogName));

            foreach (string chars in _excludeChars)
            {
                dispCatalogName = dispCatalogName.TrimStart(chars.ToCharArray());
            }

            // カメラ名末尾の「C」などを取り除く
            dispCatalogName = System.Text.RegularExpressions.Regex.Replace(dispCatalogName, SUFFIX_PATTERN, "");
            // Deleting a name that has no item does nothing.
            if (_xmlInfoDictionary.ContainsKey(dispCatalogName))
            {
                _xmlInfoDictionary.Remove(dispCatalogName);
            }
        }

        /// <summary>
        /// Capability情報の存在をCamera名で確認
        /// </summary>
        /// <param name="dispCatalogName">カメラ名</param>
        /// <returns>True/False（存在する/しない）</returns>
        public bool Contains(string dispCatalogName)
        {
            APLog.PrintEx("FW", APLog.LogLevel.Debug, string.Format("[{0}]", dispCatalogName));

            foreach (string chars in _excludeChars)
            {
                dispCatalogName = dispCatalogName.TrimStart(chars.ToCharArray());
            }

            // カメラ名末尾の「C」などを取り除く
            dispCatalogName = System.Text.RegularExpressions.Regex.Replace(dispCatalogName, SUFFIX_PATTERN, "");
            if (_xmlInfoDictionary.ContainsKey(dispCatalogName))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Capability情報の存在をCamera名と転換後の情報をキーで確認
        /// </summary>
        /// <param name="dispCatalogName">カメラ名</param>
        /// <param name="key">KEY値</param>
        /// <returns>True/False（存在する/しない）</returns>
        public bool Contains(string dispCatalogName, string key)
        {
            APLog.PrintEx("FW", APLog.LogLevel.Debug, string.Format("[{0}] key={1}", dispCatalogName, key));

            foreach (string chars in _excludeChars)
            {
                dispCatalogName = dispCatalogName.TrimStart(chars.ToCharArray());
            }

            // カメラ名末尾の「C」などを取り除く
            dispCatalogName = System.Text.RegularExpressions.Regex.Replace(dispCatalogName, SUFFIX_PATTERN, "");
            // Both the normalized camera name and the key must exist. Keys match exactly as
            // SplitString trimmed them.
            if (_xmlInfoDictionary.ContainsKey(dispCatalogName) && _xmlInfoDictionary[dispCatalogName].ConvertedData.ContainsKey(key))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Capability情報の存在をCamera名と転換後の情報をキーで確認
        /// </summary>
        /// <param name="dispCatalogName">カメラ名</param>
        /// <param name="key">KEY値</param>
        /// <param name="value">VALUE値</param>
        /// <returns>True/False（存在する/しない）</returns>
        public bool Contains(string dispCatalogName, string key, string value)
        {
            APLog.PrintEx("FW", APLog.LogLevel.Debug, string.Format("[{0}], key={1}, value={2}", dispCatalogName, key, value));

            foreach (string chars in _excludeChars)
            {
                dispCatalogName = dispCatalogName.TrimStart(chars.ToCharArray());
            }

            // カメラ名末尾の「C」などを取り除く
            dispCatalogName = System.Text.RegularExpressions.Regex.Replace(dispCatalogName, SUFFIX_PATTERN, "");
            if (_xmlInfoDictionary.ContainsKey(dispCatalogName) && _xmlInfoDictionary[dispCatalogName].ConvertedData.ContainsKey(key))
            {
                // The stored value is a comma list whose entries are trimmed and compared exactly;
                // "640, 1280" matches the value "1280" but not "128".
                string[] values = _xmlInfoDictionary[dispCatalogName].ConvertedData[key].Split(',');
                for (int i = 0; i < values.Length; i++)
                {
                    values[i] = values[i].Trim();
                }

                if (values.Contains<string>(value))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 指定したCameraのKEYを転換後の情報を返答
        /// </summary>
        /// <param name="dispCatalogName">カメラ名</param>
        /// <param name="key">KEY値</param>
        /// <param name="arrayData">字列配列を格納する変数</param>
        /// <returns>True/False（存在する/しない）</returns>
        public bool Get(string dispCatalogName, string key, out string[] arrayData)
        {
            APLog.PrintEx("FW", APLog.LogLevel.Debug, string.Format("[{0}], key={1}", dispCatalogName, key));

            // Set to null first so that callers receive null whenever false is returned.
            arrayData = null;

            foreach (string chars in _excludeChars)
            {
                dispCatalogName = dispCatalogName.TrimStart(chars.ToCharArray());
            }

            // カメラ名末尾の「C」などを取り除く
            dispCatalogName = System.Text.RegularExpressions.Regex.Replace(dispCatalogName, SUFFIX_PATTERN, "");
            if (_xmlInfoDictionary.ContainsKey(dispCatalogName) && _xmlInfoDictionary[dispCatalogName].ConvertedData.ContainsKey(key))
            {
                string data = _xmlInfoDictionary[dispCatalogName].ConvertedData[key];
                // For "640, 1280", arrayData becomes { "640", "1280" }. A value without commas
                // gives a one-element array.
                arrayData = data.Split(',');
                for (int i = 0; i < arrayData.Length; i++)
                {
                    arrayData[i] = arrayData[i].Trim();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 文字列を指定条件で分解して、開示情報として追加
        /// </summary>
        /// <param name="cgiRetStr">文字列</param>
        private static Dictionary<string, string> SplitString(string cgiRetStr)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            // レコーディング能力情報は可変長データのため改行コードも区切りとする
            string[] enter = { "\r\n", "\n" };
            string[] eq = { "=" };

            // Splits on CRLF or LF and drops empty lines, so blank lines between entries are
            // ignored.
            foreach (string str in cgiRetStr.Split(enter, StringSplitOptions.RemoveEmptyEntries))
            {
                // Empty pieces are removed, so only the first two non-empty pieces count. "a=b=c"
                // stores "b" for "a", while "key=" and "=x" each leave one piece and are skipped.
                string[] val = str.Split(eq, StringSplitOptions.RemoveEmptyEntries);

                if (val.Length >= 2)
                {
                    // A repeated key keeps its first value. Keys and values are trimmed, so " fps
                    // = 30" is stored as fps with value 30.
                    if (!dic.ContainsKey(val[0].Trim()))
                    {
                        dic.Add(val[0].Trim(), val[1].Trim());
                    }
                }
            }
            return dic;
        }
    }
}
