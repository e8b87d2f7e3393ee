/*
 * Reads HDDSmartInfo.xml once, from an aplxml folder beside the executing assembly. It fills three
 * lookups: string constants, a per-model list of id/threshold triples, and an id-to-item-name map.
 * HDDModelInfo is the unchanging triple stored in those lists. The first Instance access runs the
 * private constructor, which calls Load, and nothing in the class loads again. The properties hand
 * out the dictionaries themselves. GetAsInt and GetValueFromElementKey build on GetAsString, so a
 * missing key or unparsable value surfaces as ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Linq;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// HDD情報xml情報提供クラス
    /// </summary>
    public class HDDModelInfo
    {
        /// <summary>
        /// Set only by the constructor; the class has no setters, so an instance keeps its values
        /// after creation.
        /// </summary>
        private int _id;
        private int _threshold1;
        private int _threshold2;

        public int ID
        {
            get { return _id; }
        }

        public int Threshold1
        {
            get { return _threshold1; }
        }

        public int Threshold2
        {
            get { return _threshold2; }
        }

        public HDDModelInfo(int id, int threshold1, int threshold2)
        {
            _id = id;
            _threshold1 = threshold1;
            _threshold2 = threshold2;
        }
    }

    /// <summary>
    /// HDD情報xmlマネージャークラス
    /// </summary>
    public class HDDSmartInfoXmlManager
    {
        /// <summary>
        /// インスタンス
        /// </summary>
        private static HDDSmartInfoXmlManager _instance;

        /// <summary>
        /// 同期用ロックオブジェクト
        /// </summary>
        private static object _syncRoot = new object();

        /// <summary>
        /// 設定定数
        /// </summary>
        private Dictionary<string, string> _constants;

        /// <summary>
        /// HDDModelInfoList
        /// リストを参照して対応するHDD情報のしきい値を取得する
        /// </summary>
        private Dictionary<string, List<HDDModelInfo>> _hddModelInfoList;

        /// <summary>
        /// IdItemNameList
        /// アラーム情報の項目に対応するIDとそのIDに対応する項目名のリスト
        /// </summary>
        private Dictionary<int, string> _idItemNameList;

        /// <summary>
        /// 定数定義xmlファイル名称
        /// ソース上部分ファイル指定「\HDDSmartInfo.xml」
        /// </summary>
        private static string _fileName = GetApplicationXmlPath() + @"\HDDSmartInfo.xml";

        /// <summary>
        /// HDDSmartInfoXmlManagerのインスタンスを取得する
        /// </summary>
        public static HDDSmartInfoXmlManager Instance
        {
            get
            {
                // シングルトンパターン
                if (_instance == null)
                {
                    // The second null check inside the lock stops two threads that both saw null
                    // from each building an instance and reading the file twice.
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            // Construction runs Load, so an unreadable file or a malformed entry
                            // throws here and leaves _instance null; the next access then tries
                            // again.
                            _instance = new HDDSmartInfoXmlManager();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Keyed by the ModelName attribute; when the file repeats a model name, only the first
        /// entry's list is kept.
        /// </summary>
        public Dictionary<string, List<HDDModelInfo>> HDDModelInfoList
        {
            get { return _hddModelInfoList; }
        }
        
        public Dictionary<int, string> IdItemNameList
        {
            get { return _idItemNameList; }
        }

        /// <summary>
        /// 指定したキーの値を文字列で取得する
        /// </summary>
        /// <param name="key">
        /// 取得するコンスタントのキー名
        /// </param>
        /// <returns>指定したキーの値</returns>
        public string GetAsString(string key)
        {
            // Keys are the name attributes of constant elements, compared case-sensitively by the
            // default string comparer.
            if (_constants.ContainsKey(key))
            {
                return _constants[key];
            }

            throw new ArgumentException("キー名:" + key + "は定数定義xmlに存在しない");
        }

        /// <summary>
        /// 指定したキーの値を数値で取得する
        /// </summary>
        /// <param name="key">
        /// 取得するコンスタントのキー名
        /// </param>
        /// <returns>指定したキーの値</returns>
        public int GetAsInt(string key)
        {
            string str = GetAsString(key);
            int val;
            // TryParse rejects empty text, non-numeric text and values outside the int range, such
            // as "3000000000"; all of these reach the exception below.
            if (Int32.TryParse(str, out val))
            {
                return val;
            }

            throw new ArgumentException("キー名:" + key + " 値:" + str + "はint型へ変換できない");
        }

        /// <summary>
        /// 指定したキーの値を数値で取得し、範囲外なら初期値を返す
        /// </summary>
        /// <param name="elementKey">
        /// 取得するコンスタントのキー名
        /// </param>
        /// <returns>指定したキーの値</returns>
        public int GetValueFromElementKey(string elementKey, int min, int max, int def)
        {
            // カウントインを設定から取得
            int count = GetAsInt(elementKey);

            // 数値が範囲外なら初期化
            if (count < min || max < count)
            {
                // Both bounds are inclusive: with min 1, max 60 and def 30, a stored 0 or 61
                // returns 30 and a stored 60 returns 60. A missing or non-integer key still throws
                // from GetAsInt instead of returning def.
                count = def;
            }

            return count;
        }

        /// <summary>
        /// 実行ファイルのあるディレクトリ名
        /// </summary>
        /// <returns>フルパスで返す</returns>
        public static string GetAssemblyPath()
        {
            // Cuts the assembly location at its last directory separator, so a location like
            // D:\app\lib.dll yields D:\app with no trailing separator.
            string assemblyFullName = System.Reflection.Assembly.GetExecutingAssembly().Location;
            int index = assemblyFullName.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            return assemblyFullName.Substring(0, index);
        }

        /// <summary>
        /// アプリケーションXML格納ディレクト
        /// </summary>
        /// <returns>フルパスで返す</returns>
        public static string GetApplicationXmlPath()
        {
            // A backslash is appended here because GetAssemblyPath returns the directory without a
            // trailing separator.
            string path = GetAssemblyPath() + @"\aplxml";
            return path;
        }


        /// <summary>
        /// インスタンス作成
        /// </summary>
        private HDDSmartInfoXmlManager()
        {
            Load();
        }

        /// <summary>
        /// Creates fresh dictionaries and then reads the children of root in three passes. A
        /// missing attribute throws at .Value, and a non-integer ID or threshold throws from
        /// Int32.Parse. A duplicate constant name or item ID throws from Dictionary.Add. Any of
        /// these aborts construction.
        /// </summary>
        private void Load()
        {
            // Dictionary作成
            _constants = new Dictionary<string, string>();

            // Dictionary作成
            _hddModelInfoList = new Dictionary<string, List<HDDModelInfo>>();

            // Dictionary作成
            _idItemNameList = new Dictionary<int, string>();

            // ファイル読み込み
            XDocument doc = XDocument.Load(_fileName);

            // The document element must be named root; otherwise root is null and the first loop
            // throws.
            XElement root = doc.Element("root");
            // コンスタントのロード
            foreach (XElement element in root.Elements("constant"))
            {
                string key = element.Attribute("name").Value;
                string value = element.Attribute("value").Value;

                _constants.Add(key, value);
            }

            // modelInfoListのロード
            foreach (XElement element in root.Elements("HDDModelInfoList"))
            {
                foreach (XElement element2 in element.Elements("HDDModelInfo"))
                {
                    string modelName = element2.Attribute("ModelName").Value;

                    // Each HDDModelInfo element gets a new list, filled in file order from its
                    // ModelInfo children; a model with no children still gets an empty list.
                    List<HDDModelInfo> hddModelInfo = new List<HDDModelInfo>();
                    foreach (XElement element3 in element2.Elements("ModelInfo"))
                    {
                        int id = Int32.Parse(element3.Attribute("ID").Value);
                        int threshold1 = Int32.Parse(element3.Attribute("Threshold1").Value);
                        int threshold2 = Int32.Parse(element3.Attribute("Threshold2").Value);
                        hddModelInfo.Add(new HDDModelInfo(id, threshold1, threshold2));
                    }

                    // A repeated model name is skipped, not merged, so the first occurrence wins.
                    if (_hddModelInfoList.ContainsKey(modelName) == false)
                    {
                        _hddModelInfoList.Add(modelName, hddModelInfo);
                    }
                }
            }

            // Id,itemNameListのロード
            foreach (XElement element in root.Elements("IDItemNameList"))
            {
                foreach (XElement element2 in element.Elements("Item"))
                {
                    int id = Int32.Parse(element2.Attribute("ID").Value);
                    string itemName = element2.Attribute("ItemName").Value;

                    // Unlike model names, a repeated ID here throws ArgumentException and aborts
                    // the load.
                    _idItemNameList.Add(id, itemName);
                }
            }
        }
    }
}
