/*
 * Loads from one XML file next to the assembly the order in which search conditions are listed. It
 * keeps the result in a static sorted list shared through a lazily created singleton.
 * GetLineupInfo reloads the file on every call and keeps only enabled entries whose position is
 * valid and not already used. LineupList returns whatever the latest call produced.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.POSTransaction
{
    /// <summary>
    /// 検索条件並び順管理クラス
    /// </summary>
    public class SearchConditionLineupManager
    {
        private XmlDocument _reader;
        // 同期オブジェクト
        private static object _syncRoot = new object();
        // SearchConditionLineupManagerクラスのインスタンス保存

        private static SearchConditionLineupManager _instance;
        // 検索条件ファイル名（フルパス）
        private static string _fileName = GetApplicationXmlPath() + "\\POS_SearchConditionLineup.xml";
        // 検索条件リスト（並び順管理）
        private static SortedList<int, int> _lineupList;

        #region プロパティ
        /// <summary>
        /// インスタンス取得
        /// </summary>
        public static SearchConditionLineupManager Instance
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
                            _instance = new SearchConditionLineupManager();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// 検索条件リストプロパティ
        /// </summary>
        public SortedList<int, int> LineupList
        {
            get
            {
                return _lineupList;
            }
        }
        #endregion

        /// <summary>
        /// 検索条件並び順情報取得。
        /// </summary>
        /// <param name="culture">カルチャ情報</param>
        /// <returns>検索条件並び順情報</returns>
        public SortedList<int, int> GetLineupInfo(string culture)
        {
            // メモリの初期化（ロード処理は１度のみ可能になるので）
            this._reader = new XmlDocument();
            // Reset before loading, so a failed load or parse returns an empty list, and
            // LineupList holds that empty list, rather than the previous contents.
            _lineupList = new SortedList<int, int>();
            // --------------------
            // XMLファイル読み込み
            // --------------------
            string fileName = _fileName;
            try
            {
                // 検索条件ファイルからデータを取得する
                _reader.Load(fileName);
                XmlDocument document = (XmlDocument)(_reader.Clone());

                XmlNodeList nodeList = document.GetElementsByTagName("SearchCondition");
                SortedList<int, int> tmpList = new SortedList<int, int>();

                for (int i = 0; i < nodeList.Count; i++)
                {
                    XmlElement element = (XmlElement)nodeList.Item(i);

                    int mainItem = 0;
                    int listOfOrder = 0;
                    int enableFlag = 0;

                    // Each SearchCondition element needs integer MainItem, ListOfOrder and Enable
                    // attributes; if any one is missing or not a number, the element is skipped.
                    if (int.TryParse(element.GetAttribute("MainItem"), out mainItem) == false)
                    {
                        continue;
                    }

                    if (int.TryParse(element.GetAttribute("ListOfOrder"), out listOfOrder) == false)
                    {
                        continue;
                    }

                    if (int.TryParse(element.GetAttribute("Enable"), out enableFlag) == false)
                    {
                        continue;
                    }

                    // 有効ではないの場合
                    if (enableFlag != 1 || tmpList.ContainsKey(listOfOrder) || listOfOrder < 1 || listOfOrder > 1024)
                    {
                        continue;
                    }

                    // Reached only when Enable is 1 and ListOfOrder is between 1 and 1024 and not
                    // yet used, so the first element with a given position wins. For example
                    // MainItem=7, ListOfOrder=3, Enable=1 stores key 3 with value 7, and the
                    // SortedList returns entries in ascending position order.
                    tmpList.Add(listOfOrder, mainItem);
                }

                // Assigned only after the whole loop, so callers never see a partly filled list.
                _lineupList = tmpList;

            }
            catch (Exception ex)
            {
                APLog.Print("Fw", APLog.LogLevel.Debug, "SearchConditionLineupManager.GetLineupInfo() Main = "
                    + ex.Message + ", StackTrace = " + ex.StackTrace);
            }

            return _lineupList;
        }

        /// <summary>
        /// アセンブリのパスを取得
        /// </summary>
        /// <returns>アセンブリのパス</returns>
        public static string GetAssemblyPath()
        {
            // Takes the directory of the executing assembly; a location of C:\App\Lib.dll is cut
            // at its last separator to C:\App.
            string nowPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            int cutIndex = nowPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            string ret = nowPath.Substring(0, cutIndex);
            return ret;
        }

        /// <summary>
        /// アプリケーションが読み込むxmlファイルがあるフォルダパス（フルパス）を取得
        /// </summary>
        /// <returns>フォルダパス</returns>
        public static string GetApplicationXmlPath()
        {
            // The XML folder is the aplxml subfolder of that assembly directory.
            string ret = GetAssemblyPath() + "\\aplxml";
            return ret;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        SearchConditionLineupManager()
        {
        }
    }
}
