/*
 * Loads the ExDevice elements of ExternalDevice.xml, found in the aplxml folder beside the
 * executing assembly, into a list keyed and sorted by device type, and answers lookups by type or
 * by catalog name. The single instance is created on the first read of Instance, and its private
 * constructor runs Load exactly once. Load is private, so changes to the file after that point are
 * never picked up. Lookups read only the in-memory SortedList and do not consult the XML document
 * again.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 外部デバイス情報を管理します
    /// </summary>
    public class ExDeviceInfoManager
    {
        /// <summary>外部デバイス情報</summary>
        public struct ExDeviceInfo
        {
            /// <summary>
            /// Backs ExDeviceType and holds the DeviceType attribute, which is also the entry's key
            /// in the list.
            /// </summary>
            private int _exDeviceID;
            private string _catalogName;
            private ExDeviceLevel _level;

            /// <summary> 外部デバイス種別 </summary>
            public int ExDeviceType
            {
                get { return _exDeviceID; }
                set { _exDeviceID = value; }
            }

            /// <summary>機器名</summary>
            public string CatalogName
            {
                get { return _catalogName; }
                set { _catalogName = value; }
            }

            /// <summary>機器のレベル</summary>
            public ExDeviceLevel Level
            {
                get { return _level; }
                set { _level = value; }
            }
        }

        /// <summary>
        /// 外部デバイスのレベル
        /// </summary>
        public enum ExDeviceLevel
        {
            /// <summary> スピーカーのレベル制御機能を持っていない </summary>
            Non = 0,
            /// <summary> 一段階で切り替え可能な機器 </summary>
            One = 1,
            /// <summary> 二段階で切り替え可能な機器 </summary>
            Two = 2,
            /// <summary> 三段階で切り替え可能な機器 </summary>
            Three = 3,
            /// <summary> 四段階で切り替え可能な機器 </summary>
            Four = 4,
            /// <summary> 五段階で切り替え可能な機器 </summary>
            Five = 5
        }

        /// <summary>
        /// XmlPathの値に対応したxmlのパス
        /// </summary>
        private static object _syncRoot = new Object();
        /// <summary>
        /// Only the path is built here, during type initialization; the file itself is first opened
        /// by Load on the first access to Instance.
        /// </summary>
        private static string _fileName = GetApplicationXmlPath() + "\\ExternalDevice.xml";

        private XmlDocument _reader;
        private static ExDeviceInfoManager _instance;
        /// <summary>
        /// Keyed by ExDeviceType. SortedList keeps entries in ascending key order, which is also
        /// the order GetAsExDeviceType scans.
        /// </summary>
        private SortedList<int, ExDeviceInfo> _exDeviceInfoList;

        /// <summary>
        /// 本クラスのインスタンスを取得する
        /// </summary>
        public static ExDeviceInfoManager Instance
        {
            get
            {
                // The instance is created lazily on first access. Its constructor runs Load here,
                // so any file or parse exception reaches the first caller of Instance.
                if (_instance == null)
                {
                    _instance = new ExDeviceInfoManager();
                }
                return _instance;
            }
        }

        /// <summary>
        /// 外部デバイス情報リスト
        /// </summary>
        public SortedList<int, ExDeviceInfo> ExDeviceInfoList
        {
            get { return _exDeviceInfoList; }
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private ExDeviceInfoManager()
        {
            Load();
        }

        /// <summary>
        /// 指定されたキーから外部デバイス情報を取得する
        /// </summary>
        /// <param name="key">外部デバイス種別</param>
        /// <returns>外部デバイス情報要素</returns>
        public ExDeviceInfo GetAsExDeviceInfo(int key)
        {
            // An unknown key yields default(ExDeviceInfo): type 0, a null CatalogName and Level
            // Non. To tell that apart from a real entry, check ExDeviceInfoList.ContainsKey first.
            return _exDeviceInfoList.ContainsKey(key) ? _exDeviceInfoList[key] : default(ExDeviceInfo);
        }

        /// <summary>
        /// 指定された機器名より機器名に対応した外部デバイス種別を取得する
        /// </summary>
        /// <param name="catalogName">機器名</param>
        /// <returns>外部デバイス種別</returns>
        public int GetAsExDeviceType(string catalogName)
        {
            // Scans linearly in ascending key order using exact, case-sensitive string equality.
            // If two entries share a catalog name, the lower key wins; -1 means no entry matched.
            foreach (var e in _exDeviceInfoList)
            {
                if (e.Value.CatalogName == catalogName)
                    return e.Key;
            }

            return -1;
        }

        /// <summary>
        /// ExternalDevice.xmlを読み込む
        /// </summary>
        private void Load()
        {
            APLog.Print("Fw", APLog.LogLevel.Debug, "ExDeviceInfoManager.Load()");

            _exDeviceInfoList = new SortedList<int, ExDeviceInfo>();

            _reader = new XmlDocument();
            // XmlDocument.Load throws if the file is missing or not well-formed. By then the list
            // has already been replaced with an empty one.
            _reader.Load(_fileName);

            // 読み込んだXMLファイルのコピーをつくる.
            XmlDocument copyReader = (XmlDocument)_reader.Clone();

            // GetElementsByTagName finds ExDevice elements at any depth, in document order.
            XmlNodeList ResIdNodeList = copyReader.GetElementsByTagName("ExDevice");
            for (int i = 0; i < ResIdNodeList.Count; i++)
            {
                XmlElement node = (XmlElement)ResIdNodeList.Item(i);

                // A missing attribute comes back as an empty string, which Convert.ToInt32 rejects
                // with a FormatException that stops the rest of Load.
                int key = Convert.ToInt32(node.GetAttribute("DeviceType"));
                string catalogName = node.GetAttribute("CatalogName");
                // The integer is cast to ExDeviceLevel without a range check, so a Level of 7 is
                // stored as an undefined enum value rather than rejected.
                var level = (ExDeviceLevel)Convert.ToInt32(Convert.ToInt32(node.GetAttribute("Level")));

                var info = new ExDeviceInfo();
                info.ExDeviceType = key;
                info.CatalogName = catalogName;
                info.Level = level;
                // SortedList.Add throws ArgumentException on a repeated DeviceType, so each device
                // type may appear only once in the file.
                _exDeviceInfoList.Add(key, info);
            }
        }

        /// <summary>
        /// 実行中アセンブリのフォルダパスを取得する
        /// </summary>
        /// <returns>フォルダパス</returns>
        public static string GetAssemblyPath()
        {
            string location = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // Cuts the location at its last directory separator and drops the separator itself;
            // for example, a location of C:\app\Fw.dll gives C:\app.
            int index = location.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            return location.Substring(0, index);
        }

        /// <summary>
        /// アプリケーションXMLフォルダのパスを取得する
        /// </summary>
        /// <returns>フォルダパス</returns>
        public static string GetApplicationXmlPath()
        {
            // Appends the folder name with a literal backslash, whatever the platform's separator
            // is.
            return GetAssemblyPath() + "\\aplxml";
        }
    }
}
