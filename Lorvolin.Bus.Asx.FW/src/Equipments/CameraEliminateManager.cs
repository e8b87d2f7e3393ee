/*
 * A lazily created singleton. It reads CameraEliminateInfo.xml from the aplxml folder beside the
 * executing assembly and maps each camera element's name attribute to its type attribute. The
 * private constructor calls Load once; Load can be called again to reread the file, and it
 * replaces the static map as a whole. A read or parse failure is logged at Debug level and leaves
 * an empty map, so later lookups throw KeyNotFoundException rather than the load failing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Lorvolin.Bus.Asx.FW.Common;
using System.Xml;
using System.Reflection;
using Lorvolin.Bus.Asx.FW.APLogLib;


namespace Lorvolin.Bus.Asx.FW.Equipments
{
    public class CameraEliminateManager
    {
        /// <summary>
        /// Computed during type initialization from the folder of the assembly that contains this
        /// class.
        /// </summary>
        private static string _fileName = GetApplicationXmlPath() + @"\CameraEliminateInfo.xml";
        private XmlDocument _reader;

        private static CameraEliminateManager _instance;
        private static object _syncRoot = new object();	    

        private static Dictionary<string, string> _lineupList;

        public static CameraEliminateManager Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each creating one.
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new CameraEliminateManager();
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// 全データ取得用メソッド
        /// Dictionary(機種名、タイプ)
        /// </summary>
        public Dictionary<string, string> LineupList
        {
            get { return _lineupList; }
        }

        /// <summary> 便宜上 パブリック指定にしている
        /// XMLファイルを読み込む
        /// </summary>
        public void Load()
        {
            _reader = new XmlDocument();
            // Set to empty before parsing, so a failed reload leaves an empty map rather than the
            // previous contents.
            _lineupList = new Dictionary<string, string>();

            string filePath = _fileName;

            try
            {
                _reader.Load(filePath);
                XmlDocument doc = (XmlDocument)_reader.Clone();
                XmlNodeList nodes = doc.GetElementsByTagName("camera");

                Dictionary<string, string> work = new Dictionary<string, string>();
                for (int count = 0; count < nodes.Count; count++)
                {
                    XmlElement elemKey = (XmlElement)nodes.Item(count);
                    String key = elemKey.GetAttribute("name").ToString();
                    String value = elemKey.GetAttribute("type").ToString();
                    // When a camera name repeats, the first element wins.
                    if (!(work.ContainsKey(key)))
                    {
                        work.Add(key, value);
                    }
                }
                // Assigned only after every element has been read, so a parse failure never
                // publishes a partial map.
                _lineupList = work;
            }
            catch (Exception ex)
            {
                APLog.Print("Fw", APLog.LogLevel.Debug, "CameraEliminateManager.Load() Main = " + ex.Message + ", StackTrace = " + ex.StackTrace);
            }
        }

        public string GetValueToString(string keyName)
        {
            return _lineupList[keyName];
        }

        public int GetValueToInt(string keyName)
        {
            // Throws FormatException when the type value is not an integer, and
            // KeyNotFoundException for an unknown name.
            return Int32.Parse(_lineupList[keyName]);
        }

        public static string GetAssemblyPath()
        {
            // 実行中アセンブリのフォルダパスを返す
            string path = Assembly.GetExecutingAssembly().Location;
            // For "C:\app\bin\X.dll" this yields "C:\app\bin".
            int pos = path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            return path.Substring(0, pos);
        }

        // アプリケーションXMLフォルダのパスを返す
        public static string GetApplicationXmlPath()
        {
            return GetAssemblyPath() + @"\aplxml";

        }

        private CameraEliminateManager()
        {
            Load();
        }
    }
}
