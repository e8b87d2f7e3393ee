/*
 * Reads per-culture XML definition files from an "aplxml" folder next to the executing assembly
 * and turns them into in-memory lists. One list holds default search condition groups, each with
 * ordered items carrying a main id, a sub id and a value; the other holds combo-box entries
 * pairing an id with a resource key and a resource string. DefaultSearchConditionManager is a
 * lazily created single instance, and both reader methods pick a file from a culture code, load it
 * into a fresh XmlDocument and walk a clone of it by tag name. Results live in static fields
 * shared by every caller: GetDefaultInfo rebuilds its list on every call, while the combo-box list
 * is built once and then returned for any culture. CheckList inspects that cached combo list, so
 * it needs GetSearchConditionComboBoxItemResource to have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Xml;

namespace Lorvolin.Bus.Asx.FW.POSTransaction
{
    /// <summary>
    ///     デフォルト検索条件情報を保持するクラス
    /// </summary>
    public class DefaultSearchCondition
    {
        /// <summary>
        ///     //リストの並び順を保持する変数
        /// </summary>
        private Byte _order;

        /// <summary>
        ///     //検索条件のタイトルを保持する変数
        /// </summary>
        private string _title;

        /// <summary>
        ///     //リストの並び順のIDを返す
        /// </summary>
        public Byte Order
        {
            // Filled by byte.Parse on the group's ListOfOrder attribute, so values from the file
            // must lie in 0 to 255 or loading throws.
            get { return _order; }
            set { _order = value; }
        }

        /// <summary>
        ///     //リストの各検索条件のタイトルを返す
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        ///     明細のリストを返す
        /// </summary>
        public List<DefaultSearchConditionItem> Items
        {
            // Starts as the empty list from the field initializer, which is why GetDefaultInfo can
            // call Add on it straight after construction; the setter can replace it with any list,
            // including null.
            get { return _items; }
            set { _items = value; }
        }

        /// <summary>
        ///     //明細のリストを保持する変数
        /// </summary>
        private List<DefaultSearchConditionItem> _items = new List<DefaultSearchConditionItem>();

        /// <summary>
        ///     デフォルト検索条件情報のコンストラクタ
        /// </summary>
        public DefaultSearchCondition(Byte order, string title)
        {
            // Only order and title are taken here; Items keeps its initializer list and is filled
            // afterwards by GetDefaultInfo.
            _order = order;
            _title = title;
        }
    }

    /// <summary>
    ///     デフォルト検索条件情報の明細を保持するクラス
    /// </summary>
    public class DefaultSearchConditionItem
    {
        /// <summary>
        ///     //リストの明細の並び順を保持する変数
        /// </summary>
        private int _order;

        /// <summary>
        ///     //メイン検索条件IDを保持する変数
        /// </summary>
        private int _main;

        /// <summary>
        ///     //サブ検索条件IDを保持する変数
        /// </summary>
        private int _sub;

        /// <summary>
        ///     //検索値を保持する変数
        /// </summary>
        private string _value;

        /// <summary>
        ///     //リストの明細の並び順を返す
        /// </summary>
        public int Order
        {
            get { return _order; }
            set { _order = value; }
        }

        /// <summary>
        ///     //検索条件のメインIDを返す
        /// </summary>
        public int Main
        {
            // Main and Sub are copied as parsed from the MainItem and SubItem attributes; nothing
            // in this class checks their range.
            get { return _main; }
            set { _main = value; }
        }

        /// <summary>
        ///     //検索条件のサブIDを返す
        /// </summary>
        public int Sub
        {
            get { return _sub; }
            set { _sub = value; }
        }

        /// <summary>
        ///     //検索条件値を返す
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        ///     デフォルト検索条件明細のコンストラクタ
        /// </summary>
        public DefaultSearchConditionItem(int order, int main, int sub, string value)
        {
            // Arguments arrive in the same order GetDefaultInfo reads the attributes: ListOfOrder,
            // MainItem, SubItem, Value.
            _order = order;
            _main = main;
            _sub = sub;
            _value = value;
        }
    }


    /// <summary>
    ///     検索条件コンボボックスアイテム情報を保持するクラス
    /// </summary>
    public class SearchConditionComboBoxItem
    {
        /// <summary>
        ///     //IDを保持する変数
        /// </summary>
        private int _id;

        /// <summary>
        ///     //Keyを保持する変数
        /// </summary>
        private string _key;

        /// <summary>
        ///     //ResourceKeyを保持する変数
        /// </summary>
        private string _resource;

        /// <summary>
        ///     //IDを返す
        /// </summary>
        public int Id
        {
            // Parsed from the Id attribute; CheckList accepts only 0 to 36, the same range
            // GetResourceKey has cases for.
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        ///     //Keyを返す
        /// </summary>
        public string Key
        {
            // Not read from the file: GetSearchConditionComboBoxItemResource derives it from Id
            // through GetResourceKey.
            get { return _key; }
            set { _key = value; }
        }

        /// <summary>
        ///     //ResourceKeyを返す
        /// </summary>
        public string Resource
        {
            // Taken from the ComboBoxResource attribute; CheckList requires it to be non-empty and
            // unique across the list.
            get { return _resource; }
            set { _resource = value; }
        }

        /// <summary>
        ///     検索条件コンボボックスアイテムのコンストラクタ
        /// </summary>
        public SearchConditionComboBoxItem(int id, string key, string resource)
        {
            _id = id;
            _key = key;
            _resource = resource;
        }
    }

    /// <summary>
    ///     デフォルト検索条件情報を管理するクラス
    /// </summary>
    public class DefaultSearchConditionManager
    {
        // スレッドロック用オブジェクト(インスタンス保持変数)
        private static object _syncRoot = new object();

        /// <summary>
        /// Built once during static initialization from GetApplicationXmlPath, so an assembly at
        /// C:\App\Lib.dll gives C:\App\aplxml\POS_DefaultSearchCondition_JP.xml; the same file
        /// serves both the default conditions and the combo-box items for its culture.
        /// </summary>
        private static string _fileName_JP = GetApplicationXmlPath() + @"\" + @"POS_DefaultSearchCondition_JP.xml";
        private static string _fileName_EN = GetApplicationXmlPath() + @"\" + @"POS_DefaultSearchCondition_EN.xml";
        private static string _fileName_ES = GetApplicationXmlPath() + @"\" + @"POS_DefaultSearchCondition_ES.xml";
        private static string _fileName_FR = GetApplicationXmlPath() + @"\" + @"POS_DefaultSearchCondition_FR.xml";
        private static string _fileName_DE = GetApplicationXmlPath() + @"\" + @"POS_DefaultSearchCondition_DE.xml";
        private static string _fileName_IT = GetApplicationXmlPath() + @"\" + @"POS_DefaultSearchCondition_IT.xml";
        private static string _fileName_RU = GetApplicationXmlPath() + @"\" + @"POS_DefaultSearchCondition_RU.xml";
        private static string _fileName_CH = GetApplicationXmlPath() + @"\" + @"POS_DefaultSearchCondition_CH.xml";
        private static string _fileName_TH = GetApplicationXmlPath() + @"\" + @"POS_DefaultSearchCondition_TH.xml";

        /// <summary>
        /// Null means not yet loaded; once assigned, later calls return this object unchanged, even
        /// for a different culture and even if it was emptied after a parse failure.
        /// </summary>
        private static List<SearchConditionComboBoxItem> _scCmbItemList = null;

        /// <summary>
        /// Replaced with a new document on each load; elements are read from a clone of it rather
        /// than from this instance.
        /// </summary>
        private XmlDocument _reader;

        private static DefaultSearchConditionManager _instance;

        /// <summary>
        /// Static, so every caller shares it; it is null until the first GetDefaultInfo call and is
        /// replaced by each later call.
        /// </summary>
        private static List<DefaultSearchCondition> _defSCList;

        /// <summary>
        ///     コンストラクタ（外部からの生成は不可）
        /// </summary>
        private DefaultSearchConditionManager()
        {
        }

        /// <summary>
        ///     インスタンス情報を返します。
        /// </summary>
        static public DefaultSearchConditionManager Instance
        {
            get
            {
                // Double-checked creation: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each creating one.
                // Only creation is locked; the loading methods are not.
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new DefaultSearchConditionManager();
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        ///     //デフォルト検索条件のリストを返す
        /// </summary>
        public List<DefaultSearchCondition> DefaultSearchConditionList
        {
            // Returns whatever the latest GetDefaultInfo call built, or null if it has never run.
            get { return _defSCList; }
        }
        /// <summary>
        /// Culture codes are matched exactly and case-sensitively, so "ja" selects the JP file
        /// while "JA", "zh-TW" or null fall to the English file. A missing file, or a missing or
        /// non-numeric ListOfOrder, MainItem or SubItem attribute, makes Load or Parse throw and
        /// the exception leaves this method.
        /// </summary>
        public List<DefaultSearchCondition> GetDefaultInfo(string culture)
        {
            _reader = new XmlDocument();
            // With no resolver, external resources referenced from the file, such as DTDs or
            // entities, are not fetched during Load.
            _reader.XmlResolver = null;
            // The shared list is swapped before loading, so a list returned by an earlier call
            // stays unchanged, and a throw part way leaves this field holding only the groups
            // added before it.
            _defSCList = new List<DefaultSearchCondition>();

            string fileName = _fileName_EN;
            switch (culture)
            {
                case "ja":
                    fileName = _fileName_JP;
                    break;
                case "en":
                    fileName = _fileName_EN;
                    break;
                case "es":
                    fileName = _fileName_ES;
                    break;
                case "fr":
                    fileName = _fileName_FR;
                    break;
                case "de":
                    fileName = _fileName_DE;
                    break;
                case "it":
                    fileName = _fileName_IT;
                    break;
                case "ru":
                    fileName = _fileName_RU;
                    break;
                case "zh-CN":
                    fileName = _fileName_CH;
                    break;
                case "th":
                    fileName = _fileName_TH;
                    break;
                default:
                    fileName = _fileName_EN;
                    break;
            }

            //XMLクラスのロードメソッドページファイルを読み込む
            _reader.Load(fileName);
            //XMLクラスのクローンメソッドでデータ設定ファイルのクローンを作成し、指定したタグからなる全ての子孫要素からなるノードリスト
            XmlNodeList nodeList_SearchCondition = ((XmlDocument)_reader.Clone()).GetElementsByTagName(@"SearchCondition");

            // Groups are appended in document order; ListOfOrder is stored on each group but the
            // list is never sorted by it.
            for (int i = 0; i < nodeList_SearchCondition.Count; i++)
            {
                // The cast holds because GetElementsByTagName returns only element nodes.
                XmlElement xmlEle_SearchCondition = (XmlElement)nodeList_SearchCondition.Item(i);

                //検索条件の並び順
                var order = byte.Parse(xmlEle_SearchCondition.GetAttribute(@"ListOfOrder"));
                //検索条件のタイトル
                var orderTitle = xmlEle_SearchCondition.GetAttribute(@"Title").ToString();

                //検索条件用オブジェクト生成
                DefaultSearchCondition defSC = new DefaultSearchCondition(order, orderTitle);


                // Searches every descendant of this group element, not just its direct children,
                // and returns matches in document order.
                XmlNodeList nodeList_SearchConditionItem = xmlEle_SearchCondition.GetElementsByTagName(@"SearchConditionItem");

                for (int j = 0; j < nodeList_SearchConditionItem.Count; j++)
                {
                    // Each item is added to its group's Items in file order, regardless of its
                    // ListOfOrder value.
                    XmlElement xmlEle_SearchConditionItem = (XmlElement)nodeList_SearchConditionItem.Item(j);

                    //検索条件明細の並び順
                    int itemOrder = int.Parse(xmlEle_SearchConditionItem.GetAttribute(@"ListOfOrder"));
                    //メイン検索条件のId
                    int mItem = int.Parse(xmlEle_SearchConditionItem.GetAttribute(@"MainItem"));
                    //サブ検索条件のId
                    int sItem = int.Parse(xmlEle_SearchConditionItem.GetAttribute(@"SubItem"));
                    //検索条件値
                    var value = xmlEle_SearchConditionItem.GetAttribute(@"Value").ToString();

                    //検索条件明細用オブジェクト生成
                    DefaultSearchConditionItem item = new DefaultSearchConditionItem(itemOrder, mItem, sItem, value);

                    //明細リストに格納
                    defSC.Items.Add(item);
                }
                //リストに格納
                _defSCList.Add(defSC);
            }

            //ここまでで_SCList格納完了
            return _defSCList;
        }

        /// <summary>
        /// 指定したcultureのリソースファイルを元に検索条件コンボボックスアイテムのリストを返す
        /// </summary>
        /// <param name="culture">ＩＳＯ 639-1形式の文字列</param>
        /// <returns></returns>
        public List<SearchConditionComboBoxItem> GetSearchConditionComboBoxItemResource(string culture)
        {
            // すでに生成済みのリストが存在したらそのデータを返す
            if(_scCmbItemList != null)
            {
                // Cached result: the culture argument is ignored once the list exists, so
                // switching culture later still returns the first culture's entries.
                return _scCmbItemList;
            }

            _reader = new XmlDocument();
            _reader.XmlResolver = null;
            // The cache is set before the file is loaded, so if Load throws, the field is left as
            // a non-null empty list and later calls return it without trying the file again.
            _scCmbItemList = new List<SearchConditionComboBoxItem>();

            // Same exact, case-sensitive mapping as in GetDefaultInfo, with English for any code
            // not listed.
            string fileName = _fileName_EN;
            switch (culture)
            {
                case "ja":
                    fileName = _fileName_JP;
                    break;
                case "en":
                    fileName = _fileName_EN;
                    break;
                case "es":
                    fileName = _fileName_ES;
                    break;
                case "fr":
                    fileName = _fileName_FR;
                    break;
                case "de":
                    fileName = _fileName_DE;
                    break;
                case "it":
                    fileName = _fileName_IT;
                    break;
                case "ru":
                    fileName = _fileName_RU;
                    break;
                case "zh-CN":
                    fileName = _fileName_CH;
                    break;
                case "th":
                    fileName = _fileName_TH;
                    break;
                default:
                    fileName = _fileName_EN;
                    break;
            }

            //XMLクラスのロードメソッドページファイルを読み込む
            _reader.Load(fileName);
            //XMLクラスのクローンメソッドでデータ設定ファイルのクローンを作成し、指定したタグからなる全ての子孫要素からなるノードリスト
            XmlNodeList nodeList_SearchCondition = ((XmlDocument)_reader.Clone()).GetElementsByTagName(@"SearchConditionComboBoxItem");

            // Walks every SearchConditionComboBoxItem element in the document, at any depth, in
            // document order.
            for (int i = 0; i < nodeList_SearchCondition.Count; i++)
            {
                XmlElement xmlEle_SearchCondition = (XmlElement)nodeList_SearchCondition.Item(i);

                // All or nothing: if any element fails, for example the third has Id="x", the two
                // entries already added are removed and the loop stops, so the caller gets an
                // empty list.
                try
                {
                    //検索条件のId
                    var id = int.Parse(xmlEle_SearchCondition.GetAttribute(@"Id"));
                    // An id with no case in GetResourceKey raises nothing here; the entry is kept
                    // and only CheckList turns it away through its range test.
                    var key = GetResourceKey(id);
                    
                    //検索条件のリソースキー
                    var resource = xmlEle_SearchCondition.GetAttribute(@"ComboBoxResource").ToString();

                    //検索条件用オブジェクト生成
                    SearchConditionComboBoxItem cmbItem = new SearchConditionComboBoxItem(id, key, resource);

                    //リストに格納
                    _scCmbItemList.Add(cmbItem);
                }
                catch (Exception e)
                {
                    // デバッグログ
                    APLogLib.APLog.Print("GetSearchConditionComboBoxItemResource", APLogLib.APLog.LogLevel.Debug,
                        "GetSearchConditionComboBoxItemResource() ex=" + e.Message);
                    // Clearing, rather than replacing, keeps the same cached object, so the empty
                    // result is what every later call returns.
                    _scCmbItemList.Clear();
                    break;
                }
            }
            // The returned object is the cached list itself, so changes a caller makes to it
            // appear in every later result and in CheckList.
            return _scCmbItemList;
        }

        /// <summary>
        /// _scCmbItemListのアイテム数が指定した数と合っているか確認する
        /// </summary>
        public bool CheckList()
        {
            // An empty list, including one emptied after a parse failure, is reported as invalid
            // before any other test.
            if(_scCmbItemList.Count == 0)
            {
                return false;
            }

            // キーが重複した場合はNGとして返すためにhashsetを利用する
            HashSet<string> set = new HashSet<string>();
            // HashSet.Add returns false when the value is already present, which is how both
            // duplicate tests below detect repeats.
            HashSet<int> idset = new HashSet<int>();

            // リストのデータの重複をチェック
            foreach (SearchConditionComboBoxItem item in _scCmbItemList)
            {
                int id = item.Id;
                string resource = item.Resource;

                if (!idset.Add(id))
                {
                    return false;
                }
                // Resource strings are compared with the default ordinal, case-sensitive comparer,
                // so values differing only in case count as different.
                if (!set.Add(resource))
                {
                    return false;
                }
                // Runs after the duplicate test, so a single empty or null resource fails here,
                // while a second one already fails on the duplicate test; either way the result is
                // false.
                if(string.IsNullOrEmpty(resource))
                {
                    return false;
                }
                // Ids must fall in 0 to 36, the range GetResourceKey maps to keys.
                if (0 > id || 36 < id)
                {
                    return false;
                }
            }

            // 2021/11/25 時点で条件のコンボボックスのアイテム数は37つ
            // アイテム数の増減があった場合は第一引数のリストに格納しているデータが正しいか確認が必要
            if (37 != _scCmbItemList.Count)
            {
                // Having already proved the ids unique and within 0 to 36, a count of exactly 37
                // means every id from 0 to 36 appears once; 36 entries would leave one id missing.
                return false;
            }

            // 正常動作したアイテムの重複チェック、リストのデータの重複なしを返却
            return true;
        }

        /// <summary>
        /// 各IDに対応したResourceKeyを返す
        /// </summary>
        /// <param name="id">IDが入っている</param>
        /// <returns></returns>
        private string GetResourceKey(int id)
        {
            // 検索条件コンボボックスのリソースキーを格納するための変数
            var resource = "";

            // コンボボックスアイテムのリソースキーを格納する
            switch (id)
            {
                // Ids without a case keep the initial value of resource, so the caller gets that
                // value back instead of an exception.
                case 0:
                    resource = "POS_SEARCH_CONDITION_ALL_TRANSACTIONS";
                    break;
                case 1:
                    resource = "POS_SEARCH_CONDITION_ALL_AMOUNT";
                    break;
                case 2:
                    resource = "POS_SEARCH_CONDITION_PRODUCT_CODE";
                    break;
                case 3:
                    resource = "POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION";
                    break;
                case 4:
                    resource = "POS_SEARCH_CONDITION_OPERATOR_ID";
                    break;
                case 5:
                    resource = "POS_SEARCH_CONDITION_OPERATOR_NAME";
                    break;
                case 6:
                    resource = "POS_SEARCH_CONDITION_TERMINAL";
                    break;
                case 7:
                    resource = "POS_SEARCH_CONDITION_TRANSACTION_ID";
                    break;
                case 8:
                    resource = "POS_SEARCH_CONDITION_CUSTOMER_ID";
                    break;
                case 9:
                    resource = "POS_SEARCH_CONDITION_DEPARTMENT_NAME";
                    break;
                case 10:
                    resource = "POS_SEARCH_CONDITION_DEPARTMENT_ID";
                    break;
                case 11:
                    resource = "POS_SEARCH_CONDITION_AMOUNT";
                    break;
                case 12:
                    resource = "POS_SEARCH_CONDITION_TENDER_TYPE";
                    break;
                case 13:
                    resource = "POS_SEARCH_CONDITION_TRANSACTION_TYPE";
                    break;
                case 14:
                    resource = "POS_SEARCH_CONDITION_CASH";
                    break;
                case 15:
                    resource = "POS_SEARCH_CONDITION_CREDIT_CARD";
                    break;
                case 16:
                    resource = "POS_SEARCH_CONDITION_CHEQUE";
                    break;
                case 17:
                    resource = "POS_SEARCH_CONDITION_EFTPOS";
                    break;
                case 18:
                    resource = "POS_SEARCH_CONDITION_GIFT_CARD";
                    break;
                case 19:
                    resource = "POS_SEARCH_CONDITION_INCOME_SUPPORT";
                    break;
                case 20:
                    resource = "POS_SEARCH_CONDITION_CLUB_CARD";
                    break;
                case 21:
                    resource = "POS_SEARCH_CONDITION_SUSPEND";
                    break;
                case 22:
                    resource = "POS_SEARCH_CONDITION_PRICE_INQUIRY";
                    break;
                case 23:
                    resource = "POS_SEARCH_CONDITION_VOID";
                    break;
                case 24:
                    resource = "POS_SEARCH_CONDITION_STAFF_PURCHASE";
                    break;
                case 25:
                    resource = "POS_SEARCH_CONDITION_TRAINING";
                    break;
                case 26:
                    resource = "POS_SEARCH_CONDITION_REFUND";
                    break;
                case 27:
                    resource = "POS_SEARCH_CONDITION_SIGN_ON";
                    break;
                case 28:
                    resource = "POS_SEARCH_CONDITION_SIGN_OFF";
                    break;
                case 29:
                    resource = "POS_SEARCH_CONDITION_CANCELED_ORDER";
                    break;
                case 30:
                    resource = "POS_SEARCH_CONDITION_PURCHASE";
                    break;
                case 31:
                    resource = "POS_SEARCH_CONDITION_CASH_OUT";
                    break;
                case 32:
                    resource = "POS_SEARCH_CONDITION_AGE_RESTRICTION";
                    break;
                case 33:
                    resource = "POS_SEARCH_CONDITION_NOTE";
                    break;
                case 34:
                    resource = "POS_SEARCH_CONDITION_VOID_AMOUNT";
                    break;
                case 35:
                    resource = "POS_SEARCH_CONDITION_REFUND_AMOUNT";
                    break;
                case 36:
                    resource = "POS_SEARCH_CONDITION_RECEIPT_DATA_TEXT";
                    break;
            }
            return resource;
        }

        /// <summary>
        /// アプリケーション実行ディレクトリを返します。末尾には "\" を付けません。
        /// </summary>
        /// <returns>アプリケーション実行ディレクトリ。末尾には "\" を付けません。</returns>
        public static string GetAssemblyPath()
        {
            // Location is the path of the assembly containing this code, which can differ from the
            // host executable's path.
            string path = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // Cutting at the last separator drops the file name, so C:\App\Lib.dll gives C:\App; a
            // path with no separator gives -1, and Substring then throws.
            int last = path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            return path.Substring(0, last);
        }

        /// <summary>
        /// XML定義ファイルのあるパスを返します
        /// </summary>
        public static string GetApplicationXmlPath()
        {
            // Appends the aplxml folder with a literal backslash, so C:\App becomes C:\App\aplxml;
            // the static file-name fields add one more backslash and the file name.
            return @"" + GetAssemblyPath() + "\\" + @"aplxml";
        }
    }
}
