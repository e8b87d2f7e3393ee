/*
 * Reads an XML file of categories into a table that maps an integer category value to a set of
 * byte ranges, each tagged with a CalbetoKind. The single shared object is reached through
 * Instance, and Load must run before GetRangeTable or ContainsCategoryKey, because the table field
 * stays null until then. Load reads each category element's value attribute in decimal. For each
 * child element it reads the min and max attributes in hexadecimal and maps the name attribute to
 * a kind, storing the ranges under keys 0, 1, 2 in document order. Lookups hand back the stored
 * range dictionary itself, not a copy.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using System;
using System.Collections.Generic;
using System.Xml;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// アラーム通知受信サービスの分類管理クラス
    /// </summary>
    internal class AlarmCategoryManager
    {
        /// <summary>
        /// 分類ファイルXMLの"category"要素名
        /// </summary>
        private const string ELEMENT_CATEGORY = "category";

        /// <summary>
        /// 分類ファイルXMLの"type"要素名
        /// </summary>
        private const string ELEMENT_TYPE = "type";

        /// <summary>
        /// 分類ファイルXMLの"value"属性名
        /// </summary>
        private const string ATTRIBUTE_VALUE = "value";

        /// <summary>
        /// 分類ファイルXMLの"name"属性名
        /// </summary>
        private const string ATTRIBUTE_NAME = "name";

        /// <summary>
        /// 分類ファイルXMLの"min"属性名
        /// </summary>
        private const string ATTRIBUTE_MIN = "min";

        /// <summary>
        /// 分類ファイルXMLの"max"属性名
        /// </summary>
        private const string ATTRIBUTE_MAX = "max";

        /// <summary>
        /// アラーム通知受信サービスの通知アラームへの変換名
        /// </summary>
        private const string NAME_ALARM = "alarm";

        /// <summary>
        /// アラーム通知受信サービスの通知エラーへの変換名
        /// </summary>
        private const string NAME_ERROR = "error";

        /// <summary>
        /// アラーム通知受信サービスの通知緊急アラームへの変換名
        /// </summary>
        private const string NAME_EMERGENCY = "emergency";

        /// <summary>
        /// アラーム通知受信サービスの通知アラーム解除への変換名
        /// </summary>
        private const string NAME_DELETE = "delete";

        /// <summary>
        /// 分類ファイルの完全パス名
        /// </summary>
        private static string _fileCategoryName = ConstantManager.GetApplicationXmlPath() + "\\AlarmCategory.xml";

        /// <summary>
        /// 分類テーブル
        /// </summary>
        private Dictionary<int, CategoryData> _categoryTable;

        /// <summary>
        /// Lock object;
        /// </summary>
        private static object _syncRoot = new Object();

        /// <summary>
        /// メンバ変数
        /// </summary>
        private static AlarmCategoryManager _alarmCategoryManager;

        /// <summary>
        /// AlarmCategoryManagerクラスのコンストラクタ
        /// </summary>
        private AlarmCategoryManager()
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AlarmCategoryManager.AlarmCategoryManager()");
        }

        /// <summary>
        /// XMLを読み込み、アラーム分類テーブルを作成する。<br />
        /// </summary>
        public void Load()
        {
            // Each call replaces the table with a new dictionary, so a reload drops every category
            // from the previous load. If parsing throws partway, the table holds only the
            // categories completed before the failure.
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AlarmCategoryManager.Load()");

            // アラーム分類テーブルを作成する。
            _categoryTable = new Dictionary<int, CategoryData>();

            // XMLファイルを読み込む
            XmlDocument xmldoc = new XmlDocument();
            // A missing or malformed file throws here, and nothing in Load catches it, so the
            // exception reaches the caller after the table has already been emptied.
            xmldoc.Load(_fileCategoryName);

            // ルート要素からcategory要素を取得し、順に処理していく
            XmlNodeList list = xmldoc.GetElementsByTagName(ELEMENT_CATEGORY);
            // GetElementsByTagName finds category elements at any depth below the root, in
            // document order.
            for (int loopCount = 0; loopCount < list.Count; ++loopCount)
            {
                XmlElement element = (XmlElement)list.Item(loopCount);
                // The value attribute below is parsed as decimal. A missing or non-numeric value
                // throws FormatException, and a repeated value makes the final Dictionary.Add
                // throw ArgumentException, which ends Load.
                CategoryData categoryData = new CategoryData();

                // 分類値を取得する。
                int value = System.Int32.Parse(element.GetAttribute(ATTRIBUTE_VALUE));

                // category要素配下のtype要素(range要素)を1つずつ取り出し順に処理していく
                XmlNodeList childList = element.ChildNodes;
                // ChildNodes holds only direct children, so elements nested deeper inside a type
                // element are not read as ranges.
                for (int childLoopCount = 0; childLoopCount < childList.Count; ++childLoopCount)
                {
                    // Only element nodes are processed; comment or whitespace nodes inside a
                    // category element are skipped.
                    XmlElement childElement = childList.Item(childLoopCount) as XmlElement;
                    if (childElement == null)
                    {
                        continue;
                    }

                    // type要素の属性値を取得する
                    string name = childElement.GetAttribute(ATTRIBUTE_NAME);
                    // min and max are read as hexadecimal bytes, so "1F" gives 31 and "ff" gives
                    // 255. A value above FF throws OverflowException, and an empty or absent
                    // attribute also throws rather than giving 0.
                    byte byteMin = System.Convert.ToByte(childElement.GetAttribute(ATTRIBUTE_MIN), 16);
                    byte byteMax = System.Convert.ToByte(childElement.GetAttribute(ATTRIBUTE_MAX), 16);

                    // 分類名別にデータを作成する。
                    RangeData rangeData = new RangeData();
                    // The range key used further down is the number of ranges already stored, so
                    // the type elements of one category get keys 0, 1 and 2 in the order they
                    // appear.
                    rangeData.Min = byteMin;
                    rangeData.Max = byteMax;
                    // BadMessageId is only a starting value: every name the switch accepts
                    // overwrites it and any other name throws, so no range stored by Load keeps
                    // that kind.
                    rangeData.Kind = CalbetoKind.BadMessageId; //初期化
                    switch (name)
                    {
                        case NAME_ALARM:
                            rangeData.Kind = CalbetoKind.Alarm;
                            break;
                        case NAME_ERROR:
                            rangeData.Kind = CalbetoKind.Error;
                            break;
                        case NAME_EMERGENCY:
                            rangeData.Kind = CalbetoKind.Emergency;
                            break;
                        case NAME_DELETE:
                            rangeData.Kind = CalbetoKind.Delete;
                            break;
                        default:
                            // Names are matched exactly and case-sensitively, so "Alarm" or an
                            // empty name aborts the whole Load with this exception.
                            throw new ArgumentException("name属性の値が異常です。");
                    }

                    // 変換した分類名を格納する
                    categoryData.Add(categoryData.GetValue().Count, rangeData);
                }

                // 分類テーブルに分類値・分類名テーブルを追加する。
                _categoryTable.Add(value, categoryData);
            }
        }

        /// <summary>
        /// Creates the object lazily with a check, lock, check-again pattern, so concurrent first
        /// callers end up with one object. It does not call Load.
        /// </summary>
        public static AlarmCategoryManager Instance
        {
            get
            {
                if (_alarmCategoryManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_alarmCategoryManager == null)
                        {
                            _alarmCategoryManager = new AlarmCategoryManager();
                        }
                    }
                }
                return _alarmCategoryManager;
            }
        }

        /// <summary>
        /// 範囲テーブルを取得する<br />
        /// 該当するキーが存在しない場合はnullが返る
        /// </summary>
        /// <param name="category">分類番号</param>
        /// <returns>範囲テーブル</returns>
        public Dictionary<int, RangeData> GetRangeTable(int category)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "AlarmCategoryManager.GetTable()");

            // An unknown category gives null rather than throwing. A known one returns the
            // category's own dictionary, so changes a caller makes to it show up in later lookups.
            if (_categoryTable.ContainsKey(category))
            {
                return _categoryTable[category].GetValue();
            }

            return null;
        }

        /// <summary>
        /// 分類テーブルに指定したカテゴリーが存在するかを返す
        /// </summary>
        /// <param name="category">分類</param>
        /// <returns>true:存在する false:存在しない</returns>
        public bool ContainsCategoryKey(int category)
        {
            // Throws NullReferenceException if Load has not run yet, because the table is created
            // only there.
            return _categoryTable.ContainsKey(category);
        }

        /// <summary>
        /// 範囲テーブルのデータを管理するクラス<br />
        /// </summary>
        public class RangeData
        {
            /// <summary>
            /// Min
            /// </summary>
            private byte _min;

            /// <summary>
            /// Max
            /// </summary>
            private byte _max;

            /// <summary>
            /// 種別
            /// </summary>
            private CalbetoKind _kind;

            /// <summary>
            /// Min
            /// </summary>
            public byte Min
            {
                // When filled by Load, Min and Max hold the bytes read from hexadecimal text, and
                // Kind is Alarm, Error, Emergency or Delete.
                get
                {
                    return _min;
                }
                set
                {
                    _min = value;
                }
            }

            /// <summary>
            /// Max
            /// </summary>
            public byte Max
            {
                get
                {
                    return _max;
                }
                set
                {
                    _max = value;
                }
            }

            /// <summary>
            /// 種別
            /// </summary>
            public CalbetoKind Kind
            {
                get
                {
                    return _kind;
                }
                set
                {
                    _kind = value;
                }
            }
        }

        /// <summary>
        /// 範囲テーブルのデータを管理するクラス<br />
        /// </summary>
        public class CategoryData
        {
            /// <summary>
            /// Returns the live dictionary that Add fills, which Load also reads to pick the next
            /// key.
            /// </summary>
            public Dictionary<int, RangeData> GetValue()
            {
                return _rangeTable;
            }

            public void Add(int key, RangeData data)
            {
                // Dictionary.Add throws on a repeated key; Load avoids this by passing the current
                // count as the key.
                _rangeTable.Add(key, data);
            }

            /// <summary>
            /// Created together with the object, so Add and GetValue never see null.
            /// </summary>
            private Dictionary<int, RangeData> _rangeTable = new Dictionary<int, RangeData>();
        }
    }
}
