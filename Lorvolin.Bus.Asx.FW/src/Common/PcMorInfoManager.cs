/*
 * Loads name/value pairs from PC-MOR.xml in the assembly's aplxml folder and serves them by key.
 * It uses a lazily created single instance whose constructor performs the first Load. Load reads
 * every MorInfo element's name and value attributes into a new dictionary and swaps it in only
 * after all of them are read. The dictionary is a static field, so each Load replaces what
 * LineupList and the getters see.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Reflection;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// 機能ライセンス情報クラス
    /// </summary>
    public class PcMorInfoManager
    {
        #region Fields
        private static object _syncRoot = new Object();
        private static PcMorInfoManager _instance = null;
        /// <summary>
        /// Built once when the type initializes, from GetApplicationXmlPath, so the path stays
        /// fixed for the process.
        /// </summary>
        private static string _fileName = GetApplicationXmlPath() + "\\" + "PC-MOR.xml";
        private static Dictionary<string, string> _lineupList;
        /// <summary>
        /// XML読込み時のDOMプロパティ
        /// </summary>
        private XmlDocument _reader;
        #endregion

        #region Properties

        /// <summary>
        /// シングルトン用のメソッド
        /// </summary>
        public static PcMorInfoManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new PcMorInfoManager();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 機種ライセンス情報リスト
        /// </summary>
        public Dictionary<string, string> LineupList
        {
            get
            {
                return _lineupList;
            }
        }


        /// <summary>
        /// ファイルロード
        /// </summary>
        public void Load()
        {
            _reader = new XmlDocument();
            // Reset before reading. If loading or parsing throws, the catch leaves this empty
            // table in place instead of the previous one or a partly filled one.
            _lineupList = new Dictionary<string, string>();
            string fileName = _fileName;

            try
            {
                // ファイル読み込み
                _reader.Load(fileName);

                // List化
                XmlNodeList listMorInfo = ((XmlDocument)_reader.Clone()).GetElementsByTagName("MorInfo");
                Dictionary<string, string> tmpLineupList = new Dictionary<string, string>();
                for (int getLineup = 0; getLineup < listMorInfo.Count; getLineup++)
                {
                    XmlElement element = (XmlElement)listMorInfo.Item(getLineup);

                    string key = element.GetAttribute("name").ToString();
                    string value = element.GetAttribute("value").ToString();

                    // For a repeated name the first element's value is kept and later ones are
                    // ignored.
                    if (!tmpLineupList.ContainsKey(key))
                    {
                        tmpLineupList.Add(key, value);
                    }
                }
                _lineupList = tmpLineupList;
            }
            catch (Exception ex)
            {
                // Failures are only logged, so Load returns normally and lookups then see an empty
                // table.
                APLog.Print("Fw", APLog.LogLevel.Debug, "PcMorInfoManager.Load() Main = " + ex.Message + ", StackTrace = " + ex.StackTrace);
            }
        }

        /// <summary>
        /// キー名を指定して文字列の値を返す
        /// </summary>
        /// <param name="keyName">キー名</param>
        /// <returns>該当する文字列</returns>
        public string GetValueToString(string keyName)
        {
            // Indexing throws KeyNotFoundException when keyName is absent, including after a
            // failed Load.
            return _lineupList[keyName];
        }

        /// <summary>
        /// キー名を指定してint型の値を返す
        /// </summary>
        /// <param name="keyName">キー名</param>
        /// <returns>該当する値</returns>
        public int GetValueToInt(string keyName)
        {
            // Throws FormatException when the stored text is not an integer. For example, "12"
            // gives 12 and "abc" throws.
            return int.Parse(_lineupList[keyName]);
        }

        /// <summary>
        /// アセンブリのパスの取得
        /// </summary>
        /// <returns></returns>
        public static string GetAssemblyPath()
        {
            string error = Assembly.GetExecutingAssembly().Location;
            int lastEscape = error.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            // Cuts the assembly's location at its last directory separator, so dir\Lib.dll gives
            // dir. A location with no separator gives -1, and Substring then throws.
            return error.Substring(0, lastEscape);
        }

        /// <summary>
        /// 挙動Xmlファイルまでのパスの取得
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationXmlPath()
        {
            // Joins with a backslash, so dir becomes dir\aplxml.
            return GetAssemblyPath() + @"\aplxml";
        }

        private PcMorInfoManager()
        {
            Load();
        }
        #endregion
    }
}
