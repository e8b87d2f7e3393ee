/*
 * Keeps an in-memory list of site entries (URL, compatibility mode and open-in value), read from
 * and written to IEModeList.xml through XmlSerializer. The singleton's constructor calls Load,
 * which falls back to an empty list with version "0" whenever the file is absent, empty or
 * unreadable. Add and Del change memory only, so callers must call Write to persist the list. Each
 * Write increments the version attribute. _syncRoot guards only instance creation, not the list
 * operations.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// Site登録クラス
    /// </summary>
    public class EnterpriseModeSiteListManager
    {
        private static object _syncRoot = new object();
        private static EnterpriseModeSiteListManager _instance;
        private SiteList _list;
        private static string _fileName = @"C:\ProgramData\ASM300\IEModeList.xml";
        private static string _folderName = @"C:\ProgramData\ASM300";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private EnterpriseModeSiteListManager()
        {
            Load();
        }

        /// <summary>
        /// 自インスタンス取得
        /// </summary>
        public static EnterpriseModeSiteListManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new EnterpriseModeSiteListManager();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// XMLをEnterpriseModeSiteListManagerへ読込む
        /// </summary>
        public void Load()
        {
            try
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, null);

                // OpenOrCreate creates an empty file when none exists. Deserializing an empty
                // stream throws, so a first run lands in the catch and starts from an empty list.
                // If the ASM300 folder is missing this also throws, because only Write creates
                // that folder.
                using (FileStream rs = new FileStream(_fileName, FileMode.OpenOrCreate))
                {
                    XmlSerializer xs = new XmlSerializer(typeof(SiteList));
                    _list = (SiteList)xs.Deserialize(rs);
                }
            }

            // 未使用変数警告回避の為、例外名削減
            catch (Exception)
            {
                Initialize();
            }
        }

        /// <summary>
        /// サイトリストにエントリーを追加
        /// </summary>
        /// <param name="url"></param>
        /// <param name="compatMode"></param>
        /// <param name="openIn"></param>
        /// <returns></returns>
        public bool Add(string url, string compatMode, string openIn)
        {
            try
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "url=" + url + ", compatMode=" + compatMode + ", openIn=" + openIn);

                var isFound = false;
                var isAdded = true;

                if (_list?.Site != null)
                {
                    foreach (var site in _list?.Site)
                    {
                        // URLs are compared exactly and case-sensitively, so "Abc" and "ABC" count
                        // as different entries.
                        if (site.Url == url)
                        {
                            isAdded = false;
                            APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "登録済みの為、XML更新なし");
                            isFound = true;
                            break;
                        }
                    }
                }

                // A new entry always gets allow-redirect "true", and compatMode and openIn are
                // stored as given. If _list is non-null but its Site list is null, the Add call
                // throws and the method returns false.
                if (!isFound)
                {
                    var site = new Site();
                    site.Url = url;
                    site.CompatMode = compatMode;
                    var openInClass = new OpenInClass();
                    openInClass.Redirect = "true";
                    openInClass.Value = openIn;
                    site.OpenIn = openInClass;
                    _list?.Site.Add(site);
                }

                // True means the entry was appended in memory. False means the URL was already
                // present or an exception occurred.
                return isAdded;
            }
            catch (Exception e)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "ex=" + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// サイトリストから指定URLのエントリーを削除
        /// </summary>
        /// <param name="url"></param>
        public void Del(string url)
        {
            try
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "url=" + url);

                if (_list?.Site != null)
                {
                    foreach (var site in _list?.Site)
                    {
                        // Only the first entry with a matching URL is removed, and an absent URL
                        // leaves the list unchanged.
                        if (site.Url == url)
                        {
                            _list?.Site.Remove(site);
                            // This break is required: continuing the foreach over a list that was
                            // just modified would throw InvalidOperationException.
                            break;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "ex=" + e.ToString());
            }
        }

        /// <summary>
        /// サイトリストをXMLへ書込む
        /// </summary>
        /// <returns></returns>
        public bool Write()
        {
            try
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, null);

                if (!Directory.Exists(_folderName))
                {
                    Directory.CreateDirectory(_folderName);
                }

                var xs = new XmlWriterSettings();
                xs.OmitXmlDeclaration = true;
                xs.Indent = true;
                var ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace keeps XmlSerializer from adding
                // xmlns:xsi and xmlns:xsd attributes to the root element.
                ns.Add(string.Empty, string.Empty);

                // XmlWriter.Create creates or truncates the file at this point, before the version
                // is computed.
                using (XmlWriter xw = XmlWriter.Create(_fileName, xs))
                {
                    int version = 0;
                    // TryParse leaves version at 0 when Version is null or not a number, so such a
                    // list is written as "0". "7" becomes "8", and int.MaxValue is kept as is so
                    // it does not overflow. The new value is stored in _list before Serialize
                    // runs, so it stays incremented in memory even if serialization fails.
                    if (int.TryParse(_list?.Version, out version))
                    {
                        if (version < int.MaxValue)
                        {
                            version++;
                        }
                    }
                    _list.Version = version.ToString();

                    XmlSerializer serializer = new XmlSerializer(typeof(SiteList));
                    serializer.Serialize(xw, _list, ns);
                    return true;
                }
            }
            catch (Exception e)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "ex=" + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            _list = new SiteList();
            _list.Site = new List<Site>();
            _list.Version = "0";
        }
    }

    /// <summary>
    /// The serialized shape is a site-list root with a version attribute. Under it, each site
    /// element carries a url attribute and compat-mode and open-in child elements, and site
    /// elements repeat directly under the root because the list uses XmlElement.
    /// </summary>
    [XmlRoot("site-list")]
    public class SiteList
    {
        [XmlAttribute("version")]
        public string Version { get; set; }

        [XmlElement("site")]
        public List<Site> Site { get; set; }
    }

    [Serializable]
    public class Site
    {
        [XmlAttribute("url")]
        public string Url { get; set; }

        [XmlElement("compat-mode")]
        public string CompatMode { get; set; }

        [XmlElement("open-in")]
        public OpenInClass OpenIn { get; set; }
    }

    [Serializable]
    public class OpenInClass
    {
        [XmlAttribute("allow-redirect")]
        public string Redirect { get; set; }

        /// <summary>
        /// XmlText makes Value the text content of the open-in element, beside its allow-redirect
        /// attribute.
        /// </summary>
        [XmlText]
        public string Value { get; set; }
    }
}
