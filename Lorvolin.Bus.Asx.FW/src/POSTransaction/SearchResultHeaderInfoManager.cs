/*
 * Builds, during construction, a dictionary from header ID to search result header for one
 * language, read from a per-language XML file in the application XML folder. The culture string
 * picks one of nine files by exact match and falls back to English. Each SearchResultHeaderInfo
 * element with a readable ID becomes one entry.
 */
using System.Collections.Generic;
using System.Xml;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.POSTransaction
{
    /// <summary>
    /// 検索結果ヘッダ管理クラス
    /// </summary>
    public class SearchResultHeaderInfoManager
    {
        /// <summary>
        /// Filled once by the constructor and never reloaded; SrHeaderInfoDic returns this same
        /// dictionary.
        /// </summary>
        private Dictionary<int, SearchResultHeaderInfo> _srHeaderInfoDic;

        string FILENAME_JP = ConstantManager.GetApplicationXmlPath() + "\\POS_SearchResult_Header_JP.xml";
        string FILENAME_EN = ConstantManager.GetApplicationXmlPath() + "\\POS_SearchResult_Header_EN.xml";
        string FILENAME_ES = ConstantManager.GetApplicationXmlPath() + "\\POS_SearchResult_Header_ES.xml";
        string FILENAME_FR = ConstantManager.GetApplicationXmlPath() + "\\POS_SearchResult_Header_FR.xml";
        string FILENAME_DE = ConstantManager.GetApplicationXmlPath() + "\\POS_SearchResult_Header_DE.xml";
        string FILENAME_IT = ConstantManager.GetApplicationXmlPath() + "\\POS_SearchResult_Header_IT.xml";
        string FILENAME_RU = ConstantManager.GetApplicationXmlPath() + "\\POS_SearchResult_Header_RU.xml";
        string FILENAME_CH = ConstantManager.GetApplicationXmlPath() + "\\POS_SearchResult_Header_CH.xml";
        string FILENAME_TH = ConstantManager.GetApplicationXmlPath() + "\\POS_SearchResult_Header_TH.xml";

        #region プロパティ
        /// <summary>
        /// 検索結果ヘッダプロパティ
        /// </summary>
        public Dictionary<int, SearchResultHeaderInfo> SrHeaderInfoDic
        {
            get
            {
                return this._srHeaderInfoDic;
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="culture">カルチャ情報</param>
        public SearchResultHeaderInfoManager(string culture)
        {
            this._srHeaderInfoDic = this.GetSearchResultHeaderInfo(culture);
        }

        /// <summary>
        /// 検索結果ヘッダの情報取得
        /// </summary>
        /// <param name="culture">カルチャ情報</param>
        /// <returns>検索結果ヘッダの情報</returns>
        private Dictionary<int, SearchResultHeaderInfo> GetSearchResultHeaderInfo(string culture)
        {
            Dictionary<int, SearchResultHeaderInfo> headerList = new Dictionary<int, SearchResultHeaderInfo>();

            XmlDocument reader = new XmlDocument();
            // --------------------
            // XMLファイル読み込み
            // --------------------
            string fileName;
            // Matching is exact and case-sensitive: "zh-CN" selects the _CH file, while "zh-TW",
            // "JA", an empty string or null all fall to the English file.
            switch (culture)
            {
                case "ja":
                    fileName = this.FILENAME_JP;
                    break;

                case "en":
                    fileName = this.FILENAME_EN;
                    break;

                case "es":
                    fileName = this.FILENAME_ES;
                    break;

                case "fr":
                    fileName = this.FILENAME_FR;
                    break;

                case "de":
                    fileName = this.FILENAME_DE;
                    break;

                case "it":
                    fileName = this.FILENAME_IT;
                    break;

                case "ru":
                    fileName = this.FILENAME_RU;
                    break;

                case "zh-CN":
                    fileName = this.FILENAME_CH;
                    break;

                case "th":
                    fileName = this.FILENAME_TH;
                    break;

                default:
                    fileName = this.FILENAME_EN;
                    break;
            }

            // This is outside any try, so a missing file or malformed XML makes the constructor
            // itself throw.
            reader.Load(fileName);
            XmlDocument document = (XmlDocument)(reader.Clone());

            XmlNodeList nodeList = document.GetElementsByTagName("SearchResultHeaderInfo");

            for (int i = 0; i < nodeList.Count; i++)
            {
                XmlElement element = (XmlElement)nodeList.Item(i);

                try
                {
                    // A HeaderID that is missing or not an integer makes int.Parse throw, and the
                    // catch skips only that element.
                    int id = int.Parse(element.GetAttribute("HeaderID"));
                    // GetAttribute returns an empty string for a missing title, so such a header
                    // is kept with an empty title.
                    string title = element.GetAttribute("HeaderTitle").ToString();

                    SearchResultHeaderInfo info = new SearchResultHeaderInfo(id, title);

                    // Duplicate IDs do not fail: a later element replaces an earlier one, so the
                    // last one in document order wins.
                    if (headerList.ContainsKey(info.HeaderID))
                    {
                        headerList[info.HeaderID] = info;
                    }
                    else
                    {
                        headerList.Add(info.HeaderID, info);
                    }
                }
                catch
                {
                    continue;
                }
            }

            return headerList;
        }
    }
}
