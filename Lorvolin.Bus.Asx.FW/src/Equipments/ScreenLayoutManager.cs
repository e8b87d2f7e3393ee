/*
 * Reads the constant elements of ScreenLayout.xml, from the aplxml folder beside the executing
 * assembly, into a list of name and value pairs, and looks values up by exact name. Instance
 * builds the single object under a double-checked lock, and the constructor runs Load. Load is
 * public and replaces the list on each call, and XmlPathName picks the file used by the next Load.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 画面情報を管理するクラス
    /// </summary>
    public class ScreenLayoutManager
    {
        /// <summary>
        /// XmlPathの値に対応したxmlのパス
        /// </summary>
        private static object _syncRoot = new Object();
        private static string _fileName = GetApplicationXmlPath() + "\\ScreenLayout.xml";

        private XmlDocument _reader;
        private static ScreenLayoutManager _instance;
        /// <summary>
        /// Static, so the list is shared by the type. It is a list rather than a dictionary, so
        /// repeated names are kept and lookups scan the entries in file order.
        /// </summary>
        private static List<ScreenInformation> _screenList;

        /// <summary>
        /// 本クラスのインスタンスを取得する
        /// </summary>
        public static ScreenLayoutManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new ScreenLayoutManager();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// パスを管理する値
        /// </summary>
        public static string XmlPathName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private ScreenLayoutManager()
        {
            Load();
        }

        /// <summary>
        /// screenlayout.xmlを読み込む
        /// </summary>
        public void Load()
        {
            _reader = new XmlDocument();
            _screenList = new List<ScreenInformation>();
            
            // A missing file or malformed XML throws here, after the list has already been
            // replaced with an empty one.
            _reader.Load(_fileName);

            // 読み込んだXMLファイルのコピーをつくる.
            XmlDocument copyReader = (XmlDocument)_reader.Clone();

            XmlNodeList ResIdNodeList = copyReader.GetElementsByTagName("constant");
            for (int i = 0; i < ResIdNodeList.Count; i++)
            {
                XmlElement node = (XmlElement)ResIdNodeList.Item(i);
                // A missing name or value attribute is stored as an empty string rather than
                // rejected.
                ScreenInformation screenInfo = new ScreenInformation(node.GetAttribute("name"), node.GetAttribute("value"));

                _screenList.Add(screenInfo);
            }
        }

        /// <summary>
        /// 指定されたキーから文字列データを取得する
        /// </summary>
        /// <param name="key">定数名</param>
        /// <returns>該当文字列</returns>
        public string GetAsStringList(string key)
        {
            // Returns the value of the first entry whose name equals key exactly, with case
            // counting. When nothing matches it returns null, so callers check for null instead of
            // catching an exception.
            string result = null;
            foreach (var screenData in _screenList)
            {
                if (screenData.Name == key)
                {
                    result = screenData.Value;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// 実行中アセンブリのフォルダパスを取得する
        /// </summary>
        /// <returns>フォルダパス</returns>
        public static string GetAssemblyPath()
        {
            string location = System.Reflection.Assembly.GetExecutingAssembly().Location;
            int index = location.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            return location.Substring(0, index);
        }

        /// <summary>
        /// アプリケーションXMLフォルダのパスを取得する
        /// </summary>
        /// <returns>フォルダパス</returns>
        public static string GetApplicationXmlPath()
        {
            return GetAssemblyPath() + "\\aplxml";
        }
    }
}
