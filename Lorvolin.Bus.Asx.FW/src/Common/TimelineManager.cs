/*
 * Loads name/value pairs from Timeline.xml in the application XML folder into a dictionary. It
 * serves them as strings or parsed as int, bool, DateTime or TimeSpan. A single lazily created
 * instance loads the file in its constructor, and Load can be called again to reread it. Every
 * typed getter goes through GetAsString, so an unknown key or a value that does not parse throws
 * ArgumentException rather than returning a default. Two static helpers build a path from the
 * executing assembly's folder; they are independent of the path used for the file.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// Timelineの定数を扱うクラス
    /// </summary>
    public class TimelineManager
    {
        /// <summary>
        /// 定数xmlを解析するためのXMLドキュメントオブジェクト
        /// </summary>
        private XmlDocument _reader;

        /// <summary>
        /// 読み込んだTimelineの定数テーブル
        /// キー：定数名／バリュー：値
        /// </summary>
        private Dictionary<string, string> _timelineTable;

        /// <summary>
        /// 定数xmlファイル名
        /// </summary>
        private static string _fileName = ConstantManager.GetApplicationXmlPath() + "\\" +  "Timeline.xml";

        /// <summary>
        /// ロックオブジェクト
        /// </summary>
        private static readonly object _syncRoot = new object();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private TimelineManager()
        {
            // Load throws if the file is missing or malformed. The exception escapes Instance,
            // _timelineManager stays null, and the next access tries again.
            Load();
        }

        /// <summary>
        /// 読み込み
        /// </summary>
        public void Load()
        {
            // The table is replaced before parsing starts. A load that fails partway therefore
            // leaves a partial or empty table.
            _timelineTable = new Dictionary<string, string>();

            _reader = new XmlDocument();
            _reader.Load(_fileName);

            // GetElementsByTagName finds "constant" elements at any depth, not only directly under
            // the root.
            XmlNodeList nodelist = ((XmlDocument)_reader.Clone()).GetElementsByTagName("constant");
            for (int i = 0; i < nodelist.Count; i++)
            {
                XmlElement element = (XmlElement)nodelist.Item(i);
                string sName = element.GetAttribute("name");
                string sValue = element.GetAttribute("value");
                // A duplicate name makes Add throw ArgumentException and stops the load. A missing
                // attribute is read as an empty string.
                _timelineTable.Add(sName, sValue);
            }
        }

        /// <summary>
        /// 値を文字列で取得する
        /// </summary>
        /// <param name="key">定数名</param>
        /// <returns></returns>
        public string GetAsString(string key)
        {
            if (_timelineTable.ContainsKey(key))
            {
                return _timelineTable[key];
            }
            else
            {
                throw new ArgumentException("キー名:" + key + "は定数定義xmlに存在しない");
            }
        }

        /// <summary>
        /// 値をintで取得する
        /// </summary>
        /// <param name="key">定数名</param>
        /// <returns></returns>
        public int GetAsInt(string key)
        {
            string value = GetAsString(key);
            int outValue = 0;
            // For example, "12" returns 12, while "1.5" or an empty value throws
            // ArgumentException.
            if (int.TryParse(value, out outValue))
            {
                return outValue;
            }
            else
            {
                throw new ArgumentException("キー名:" + key + " 値:" + value + "はint型へ変換できない");
            }
        }

        /// <summary>
        /// boolで取得する
        /// </summary>
        /// <param name="key">定数名</param>
        /// <returns></returns>
        public bool GetAsBool(string key)
        {
            // Only the exact text "1" is true. "true", "0" and "" are all false, and an unknown
            // key throws.
            return (GetAsString(key) == "1" ? true : false);
        }

        /// <summary>
        /// DateTimeで取得する
        /// </summary>
        /// <param name="key">定数名</param>
        /// <returns></returns>
        public DateTime GetAsDateTime(string key)
        {
            string value = GetAsString(key);
            DateTime outValue = new DateTime();
            // DateTime.TryParse uses the current culture, so the same text may parse differently
            // on machines with different settings.
            if (DateTime.TryParse(value, out outValue))
            {
                return outValue;
            }
            else
            {
                throw new ArgumentException("キー名:" + key + " 値:" + value + "はDateTime型へ変換できない");
            }
        }

        /// <summary>
        /// TimeSpanで取得する
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public TimeSpan GetAsTimeSpan(string key)
        {
            string value = GetAsString(key);
            TimeSpan outValue = new TimeSpan();
            // For example, "01:30:00" gives 1 hour 30 minutes, and "1" parses as one day.
            if (TimeSpan.TryParse(value, out outValue))
            {
                return outValue;
            }
            else
            {
                throw new ArgumentException("キー名:" + key + " 値:" + value + "はTimeSpan型へ変換できない");
            }
        }

        /// <summary>
        /// シングルトンインスタンス
        /// </summary>
        private static TimelineManager _timelineManager;
        /// <summary>
        /// Timelineマネージャーのシングルトンインスタンス
        /// </summary>
        public static TimelineManager Instance
        {
            get
            {
                if (_timelineManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_timelineManager == null)
                        {
                            _timelineManager = new TimelineManager();
                        }
                    }
                }
                return _timelineManager;
            }
        }
        /// <summary>
        /// アセンブリのパスを取得する
        /// </summary>
        /// <returns></returns>
        public static string GetAssemblyPath()
        {
            string path = Assembly.GetExecutingAssembly().Location;
            // Everything from the last separator on is cut off, which leaves the folder that
            // contains the assembly file.
            int n = path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            return path.Substring(0, n);

        }

        /// <summary>
        /// xmlフォルダのパスを取得する
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationXmlPath()
        {
            // The folder name is appended with a literal backslash, not with Path.Combine.
            return GetAssemblyPath() + "\\aplxml";
        }
    }
}
