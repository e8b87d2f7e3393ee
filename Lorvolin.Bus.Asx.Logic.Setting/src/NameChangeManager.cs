/*
 * Translates names through a before-to-after table read from namechange.xml in the application XML
 * folder. A single lazily created instance loads the file in its constructor, and that constructor
 * is the only place the table is filled. GetAfterName looks the name up in the table and, failing
 * that, strips a fixed prefix.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
     /*
      <?xml version="1.0" encoding="utf-8" ?>
            <namechange>
              <name before="" after="" />
            </namechange>
        初期XML：
            <namechange>
            </namechange>
      */
    /// <summary>
    /// PLC警報名称変換管理クラス
    /// </summary>
    public class NameChangeManager
    {
        
        #region Instance
        /// <summary>インスタンス</summary>
        static NameChangeManager _nameConversionManager;
        /// <summary>インスタンス</summary>
        public static NameChangeManager Instance
        {
            get
            {
                // The outer test skips the lock once the instance exists. The inner test stops two
                // threads that both passed the outer test from each building and loading an
                // instance.
                if (_nameConversionManager == null) {
                    lock (_syncRoot) {
                        if (_nameConversionManager == null) {
                            _nameConversionManager = new NameChangeManager();
                        }
                    }
                }
                return _nameConversionManager;
            }
        }

        #endregion

        #region 内部変数

        static string _fileName = ConstantManager.GetApplicationXmlPath() + "\\namechange.xml"; //変換表XMLファイル名
        static object _syncRoot = new object();
        private const string ELEMENT_NAME = "name";
        private const string ATTRIBUTE_BEFORE = "before";
        private const string ATTRIBUTE_AFTER = "after";
        /// <summary>
        /// Prefix that GetAfterName strips from names with no table entry.
        /// </summary>
        private const string DELETE_NAME = "**-";

        private Dictionary<string, string> _xmlTable = new Dictionary<string, string>();
        #endregion

        #region 内部関数
        private NameChangeManager()
        {
            APLog.Print("NameChangeManager", APLog.LogLevel.Trace, "NameChangeManager()");
            Load();
        }
        /// <summary>ファイルロード</summary>
        private void Load()
        {
            APLog.Print("NameChangeManager", APLog.LogLevel.Trace, "Load()");
            try {
                // Clearing happens before the file is read, so if reading fails partway the table
                // keeps only the entries added before the failure.
                _xmlTable.Clear();

                // XmlDocumentオブジェクトを作成
                XmlDocument xmlDoc = new XmlDocument();
                
                // XMLファイルの読み込み
                xmlDoc.Load(_fileName);

                // GetElementsByTagName finds name elements at any depth, and a missing before or
                // after attribute comes back as an empty string.
                XmlNodeList xmlNodeList = xmlDoc.GetElementsByTagName(ELEMENT_NAME);
                for (int index = 0; index < xmlNodeList.Count; index++)
                {
                    XmlElement name = (XmlElement)xmlNodeList.Item(index);
                    string strBefore = name.GetAttribute(ATTRIBUTE_BEFORE);
                    string strAfter = name.GetAttribute(ATTRIBUTE_AFTER);
                    // For a duplicated before value the first entry wins, and later ones are only
                    // logged.
                    if (!(_xmlTable.ContainsKey(strBefore))) {
                        _xmlTable.Add(strBefore, strAfter);
                    }
                    else {
                        APLog.Print("NameChangeManager", APLog.LogLevel.Trace, "Load() キーが重複しています。before=" + strBefore);
                    }
                }
            }
            catch (Exception e) {
                // Any failure, such as a missing or malformed file, is logged and swallowed.
                // GetAfterName then falls back to prefix stripping or to returning the input.
                APLog.Print("NameChangeManager", APLog.LogLevel.Trace, "Load() ロード失敗[" + _fileName + "]を確認してください。ex=" + e.ToString());
            }
        }

        #endregion

        #region 外部関数
        /// <summary>変換後の名称取得</summary>
        /// <param name="before">変更前の名称</param>
        /// <returns>変換後の名称、見つからない場合変わらず</returns>
        public string GetAfterName(string before)
        {
            APLog.Print("NameChangeManager", APLog.LogLevel.Trace, "GetAfterName()");

            if (!(string.IsNullOrEmpty(before))) {
                // A table match takes priority over the prefix rule, and the lookup is
                // case-sensitive.
                if (_xmlTable.ContainsKey(before)) {
                    return _xmlTable[before];
                }

                if (before.StartsWith(DELETE_NAME)) {
                    // Example: "**-Alarm1" with no table entry returns "Alarm1".
                    return before.Remove(0, DELETE_NAME.Length);
                }
            }

            // Null, empty and unmatched names are returned unchanged.
            return before;
        }

        #endregion
    }

}
