/*
 * Holds the face-matching client's settings in memory. Settings are string pairs in a static
 * Hashtable. When the table is empty, the first get or set fills in built-in defaults. XmlWrite
 * saves the table to an XML file under LocalApplicationData. The class also keeps the list of
 * servers: SetBrokerNode parses comma-separated addresses and ports into ServerInfo entries, which
 * GetAllServer and GetServer then read. All state is static and unlocked, and is shared by every
 * caller in the process.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Markup;
using System.Xml;

namespace PersonRegist
{

    public static partial class XmlConfig
    {
        public static readonly string SRV_PROTCOL = "server-protocol";
        public static readonly string SRV_RepresentationHOST = "server-host";
        public static readonly string SRV_RepresentationPORT = "server-port";
        public static readonly string IFURL_SESSIONID = "ifurl-sessionid";
        public static readonly string IFURL_PARAMINFO = "ifurl-paraminfo";
        public static readonly string IFURL_CAMERAINFO = "ifurl-camerainfo";
        public static readonly string REQ_USERAGENT = "request-useragent";
        public static readonly string REQ_TIMEOUT = "request-timeout";
        public static readonly string SETTING_ALARMAUTOCHANGE = "facealarm_autochange";
        public static readonly string SETTING_SIMILARITYVISIBLE = "similarity_visible";
        public static readonly string SETTING_REPORTPAGEVISIBLE = "reportpage_visible";
        public static readonly string SETTING_STARTPAGE = "start_page";

        /// <summary>
        /// Maps a setting name to its value as a string. Names are also used as XML element names
        /// when saving.
        /// </summary>
        static Hashtable  xmlConfig = new Hashtable();

        /// <summary>
        /// Holds ServerInfo values keyed by their position as text: "0", "1" and so on, in the
        /// order SetBrokerNode received them.
        /// </summary>
        static Hashtable  m_hstServer = new Hashtable();

        /// <summary>
        /// Stays null until SetBrokerNode runs, so GetBrokerNode before then returns a null address
        /// with port "80".
        /// </summary>
        static string  m_BrokerNodeAddr = null;
        static string m_BrokerNodePort = "80";

        public struct ServerInfo
        {
            public string IpAddr;
            public string Port;
            public string ServerId;
            /// <summary>Key the server encrypts personal fields with (none: they come in plain text).</summary>
            public string EncryptionKey;
            /// <summary>Addresses of the server's FM nodes that serve its images.</summary>
            public List<string> FMNodeList;
            /// <summary>
            /// Converts the numeric id to text. This is the form GetServer compares against.
            /// </summary>
            public ServerInfo(string ip, string port, int svId)
            {
                IpAddr = ip;
                Port = port;
                ServerId = svId.ToString();
            }
        }

        //設定ファイルのパスを返却する
        static readonly string XML_PATH = "Lorvolin/FaceMatchingConfig.xml";

        /// <summary>
        /// ブローカーサーバ情報取得
        /// </summary>
        /// <returns>ブローカーサーバ情報</returns>
        public static ServerInfo GetBrokerNode()
        {
            // Built fresh on every call with ServerId "1". It is not read from m_hstServer, where
            // the first entry has id "0".
            ServerInfo set_data = new ServerInfo(m_BrokerNodeAddr, m_BrokerNodePort, 1);
            return set_data;
        }

        /// <summary>
        /// ブローカーサーバ設定
        /// </summary>
        /// <param name="addr">IPアドレス</param>
        /// <param name="port">ポート</param>
        public static void SetBrokerNode(string addr, string port)
        {
            // For example, addr "a,b" and port "8080,9090" give entries "0"→(a,8080) and
            // "1"→(b,9090), and the broker becomes a:8080.
            string[] full_addr = addr.Split(',');
            string[] full_port = null;

            if (!String.IsNullOrEmpty(port)) full_port = port.Split(',');

            int viki = 0;
            string def_port = "80";
            foreach (string addrStr in full_addr)
            {
                // When ports are given, the port list needs at least as many items as the address
                // list, or indexing throws IndexOutOfRangeException. With no ports, every entry
                // uses "80".
                if (!String.IsNullOrEmpty(port)) def_port = full_port[viki];

                ServerInfo tm = new ServerInfo(addrStr, def_port, viki);
                // Hashtable.Add throws ArgumentException for a key that already exists, so a
                // second call fails on key "0".
                m_hstServer.Add(viki.ToString(), tm);
                viki = viki + 1;

            }
            m_BrokerNodeAddr = full_addr[0];

            if (String.IsNullOrEmpty(port))
                m_BrokerNodePort = "80";
            else
                m_BrokerNodePort = full_port[0];
        }

        /// <summary>
        /// サーバ登録リスト取得
        /// </summary>
        /// <returns>サーバ情報リスト</returns>
        public static List<ServerInfo> GetAllServer()
        {
            List<ServerInfo> rt = new List<ServerInfo>();
            try
            {
                // Hashtable order is not insertion order, so callers cannot rely on the list
                // matching the order given to SetBrokerNode.
                foreach (ServerInfo sv in m_hstServer.Values)
                {
                    rt.Add(sv);
                }
            }
            catch
            {

            }
            return rt;

        }

        /// <summary>
        /// Returns null when no entry has the given id. When several match, the one enumerated last
        /// wins.
        /// </summary>
        public static ServerInfo? GetServer(string svId)
        {
            ServerInfo? rt = null;
            try
            {
                foreach (ServerInfo sv in m_hstServer.Values)
                {
                    if (sv.ServerId == svId)
                    {
                        rt = sv;
                    }
                }
            }
            catch
            {

            }
            return rt;

        }

        /// <summary>
        /// 設定ファイルから情報取得
        /// </summary>
        /// <param name="target">設定対象</param>
        /// <returns>設定値</returns>
        public static string GetXmlConfigInfo(string target)
        {
            try
            {
                string ret = "";

                // An empty table is taken to mean no settings have been loaded yet.
                if (xmlConfig != null && xmlConfig.Count > 0)
                {
                    if (xmlConfig.ContainsKey(target))
                    {
                        ret = (string)xmlConfig[target];
                    }
                }
                else
                {
                    // For example, GetXmlConfigInfo(REQ_TIMEOUT) on an empty table loads the
                    // defaults and returns "30000". A name with no default, such as
                    // SETTING_STARTPAGE, returns "".
                    Initialize();
                    if (xmlConfig != null && xmlConfig.Count > 0)
                    {
                        if (xmlConfig.ContainsKey(target))
                        {
                            ret = (string)xmlConfig[target];
                        }
                    }
                }
                return ret;
            }
            catch (Exception e)
            {
                // Every failure reaches callers as a FaceMatchingException carrying the original
                // cause.
                throw new FaceMatchingException(e);
            }
        }

        /// <summary>
        /// ファイル消失時のデフォルト初期化
        /// </summary>
        private static void Initialize()
        {
            XmlReader reader = null;
            try
            {
                // Add throws on an existing key, so this is only safe while the table is empty;
                // both callers call it only when Count is 0. Server host, server port, report-page
                // visibility and start page get no defaults here.
                xmlConfig.Add(SRV_PROTCOL, "http");
                xmlConfig.Add(IFURL_SESSIONID, "/ffss/srh/ctl_if0201/get_session_id");
                xmlConfig.Add(IFURL_PARAMINFO, "/ffss/srh/ctl_if0201/get_parameter");
                xmlConfig.Add(IFURL_CAMERAINFO, "/ffss/brk/ctl_if0310/get_camera_info_cross_search");
                xmlConfig.Add(REQ_USERAGENT, "Lorvolin Facial Features Search System Client");
                xmlConfig.Add(REQ_TIMEOUT, "30000");
                xmlConfig.Add(SETTING_ALARMAUTOCHANGE, "True");
                xmlConfig.Add(SETTING_SIMILARITYVISIBLE, "False");
            }
            catch (Exception e)
            {
                throw new FaceMatchingException(e);
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        /// <summary>
        /// 設定ファイル書き込み
        /// </summary>
        /// <param name="target">設定対象</param>
        /// <param name="new_config">設定する値</param>
        public static void SetXmlConfigInfo(string target, string new_config)
        {
            try
            {
                if (xmlConfig != null && xmlConfig.Count > 0)
                {
                    if (xmlConfig.ContainsKey(target))
                    {
                        xmlConfig[target] = new_config;
                    }
                    else
                    {
                        xmlConfig.Add(target, new_config);
                    }
                }
                else
                {
                    // Defaults are loaded before the first write. Otherwise the table would hold
                    // only this key, Count would be above zero, and later reads of other names
                    // would never load their defaults.
                    Initialize();
                    if (xmlConfig != null && xmlConfig.Count > 0)
                    {
                        if (xmlConfig.ContainsKey(target))
                        {
                            xmlConfig[target] = new_config;
                        }
                        else
                        {
                            xmlConfig.Add(target, new_config);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new FaceMatchingException(e);
            }
        }

        /// <summary>
        /// 現在の設定状態を設定ファイルに書き込む
        /// </summary>
        public static void XmlWrite()
        {
            try
            {
                //書き込み先のパスを取得
                string xml_path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), XML_PATH);
                //ファイル作成
                XmlDocument writer = new XmlDocument();
                // Sets the declaration's encoding to UTF-8; Save then uses that encoding for the
                // file.
                XmlDeclaration declaration = (XmlDeclaration)writer.CreateNode(XmlNodeType.XmlDeclaration, "", null);
                declaration.Encoding = "utf-8";

                writer.AppendChild(declaration);

                //ルート要素
                XmlElement root = writer.CreateElement("config");

                //各設定項目
                foreach (string targetId in xmlConfig.Keys)
                {
                    // Each entry becomes a child of <config> named after its key. For example,
                    // "request-timeout"→"30000" is written as
                    // <request-timeout>30000</request-timeout>. A key that is not a valid XML name
                    // makes CreateElement throw.
                    string body = (string)xmlConfig[targetId];

                    XmlElement element = writer.CreateElement(targetId);
                    element.InnerText = body;

                    root.AppendChild(element);
                }

                //組み立て
                writer.AppendChild(root);

                //保存
                Directory.CreateDirectory(Path.GetDirectoryName(xml_path));
                // Saves only what is in memory. If the table is still empty, the file is just an
                // empty <config/>, because this method does not load defaults. Element order
                // follows Hashtable enumeration.
                writer.Save(xml_path);
            }
            catch (Exception e)
            {
                throw new FaceMatchingException(e);
            }
        }
    }
}
