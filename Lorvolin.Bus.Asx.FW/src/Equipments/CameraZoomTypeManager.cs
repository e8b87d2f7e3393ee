/*
 * Reads CameraZoomType.xml from the aplxml folder beside the executing assembly and turns each
 * camera element into a name-to-type entry in one shared dictionary. The first read of Instance
 * runs the private constructor, which calls Load. Load is public and can be called again to reread
 * the file and replace that dictionary. The lookup methods index the dictionary directly and do
 * not reload it.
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
    /// <summary>
    /// Same structure as CameraEliminateManager, reading CameraZoomType.xml; keep the two in step.
    /// </summary>
    public class CameraZoomTypeManager
    {
        /// <summary>
        /// Computed once when the type initializes, so the path stays fixed for the life of the
        /// process.
        /// </summary>
        private static string _fileName = GetApplicationXmlPath() + @"\CameraZoomType.xml";
        private XmlDocument _reader;

        private static CameraZoomTypeManager _instance;
        private static object _syncRoot = new object();	    

        /// <summary>
        /// Static but assigned by the instance Load, so it stays null until Instance is first read.
        /// </summary>
        private static Dictionary<string, string> _lineupList;

        public static CameraZoomTypeManager Instance
        {
            get
            {
                // The outer test skips the lock once an instance exists. The inner test stops two
                // threads that both saw null from each building one.
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new CameraZoomTypeManager();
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
            // Cleared before reading, so during a reload, or after a failed one, callers see an
            // empty list rather than the previous entries.
            _lineupList = new Dictionary<string, string>();

            string filePath = _fileName;

            try
            {
                // A failure is logged at Debug and leaves LineupList empty, so later lookups throw
                // KeyNotFoundException.
                _reader.Load(filePath);
                XmlDocument doc = (XmlDocument)_reader.Clone();
                XmlNodeList nodes = doc.GetElementsByTagName("camera");

                // Entries are collected locally and published only after the whole loop completes.
                Dictionary<string, string> work = new Dictionary<string, string>();
                for (int count = 0; count < nodes.Count; count++)
                {
                    XmlElement elemKey = (XmlElement)nodes.Item(count);
                    String key = elemKey.GetAttribute("name").ToString();
                    String value = elemKey.GetAttribute("type").ToString();
                    // For duplicate names the first entry wins.
                    if (!(work.ContainsKey(key)))
                    {
                        work.Add(key, value);
                    }
                }
                _lineupList = work;
            }
            catch (Exception ex)
            {
                APLog.Print("Fw", APLog.LogLevel.Debug, "CameraZoomTypeManager.Load() Main = " + ex.Message + ", StackTrace = " + ex.StackTrace);
            }
        }

        public string GetValueToString(string keyName)
        {
            // An unknown key throws KeyNotFoundException.
            return _lineupList[keyName];
        }

        public int GetValueToInt(string keyName)
        {
            // A non-numeric type throws FormatException.
            return Int32.Parse(_lineupList[keyName]);
        }

        public static string GetAssemblyPath()
        {
            // 実行中アセンブリのフォルダパスを返す
            string path = Assembly.GetExecutingAssembly().Location;
            // For "C:\app\bin\x.dll", pos is the index of the last backslash and the result is
            // "C:\app\bin", with no trailing separator.
            int pos = path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            return path.Substring(0, pos);
        }

        // アプリケーションXMLフォルダのパスを返す
        public static string GetApplicationXmlPath()
        {
            // There is no trailing separator, so callers append file names with a leading
            // backslash, as _fileName does.
            return GetAssemblyPath() + @"\aplxml";

        }

        private CameraZoomTypeManager()
        {
            Load();
        }
    }
}
