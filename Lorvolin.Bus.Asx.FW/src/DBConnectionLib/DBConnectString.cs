/*
 * Reads connection.xml from the application XML folder and finds the Connection element whose name
 * attribute matches the constructor argument. It copies five child settings from that element into
 * a dictionary. The ConnectionString getter builds a SQL Server connection string from that
 * dictionary on every call. It decodes the stored UserID and Password with TdesConverter under the
 * class key and returns the result wrapped by SecureStringConverter. An unknown name makes the
 * constructor throw, so an instance that exists always has its dictionary filled.
 */
using System;
using System.Security;
using System.Xml;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;

namespace Lorvolin.Bus.Asx.FW.DBConnectionLib
{
    /// <summary>
    /// コネクションクラス
    /// </summary>
    public sealed class DBConnectString
    {
        /// <summary>
        /// Static, so the path is built once and every instance reads the same file.
        /// </summary>
        private static string _fileName = ConstantManager.GetApplicationXmlPath() + @"\connection.xml";
        private XmlDocument _reader;
        //暗号化鍵
        private const string USER_KEY = "0123456789012345678";
        /// <summary>
        /// Keyed by the setting element name. It is filled once per instance because Load stops
        /// after the first match; a repeated key would make Add throw.
        /// </summary>
        private Dictionary<string, string> _connectionDictionary = new Dictionary<string,string>();

        /// <summary>
        /// ConnectionStringXmlをロードする。
        /// </summary>
        public DBConnectString(string name)
        {
            _reader = new XmlDocument();
            // Each instance rereads the whole file, and a missing or malformed file throws from
            // here.
            _reader.Load(_fileName);

            Load(name);
        }

        /// <summary>
        /// Elements are checked in document order, so if two Connection elements share a name, the
        /// first one wins.
        /// </summary>
        private void Load(string connectionName)
        {
            XmlDocument doc =(XmlDocument)_reader.Clone();
            XmlNodeList nodes;

            nodes = doc.GetElementsByTagName("Connection");
            int i;
            for (i = 0; i < nodes.Count; i++)
            {
                XmlElement elemKey = (XmlElement)nodes.Item(i);

                if (elemKey.GetAttribute("name") == connectionName)
                {
                    SerializeConnectionDictionary(elemKey);
                    break;
                }
            }

            // i reaches nodes.Count only when the loop ended without a break. This also covers a
            // file that has no Connection elements.
            if (i == nodes.Count)
            {
                throw new ArgumentException("指定されたコネクションネイムが見つかりません。");
            }
        }
        /// <summary>
        /// シリアライズした文字列をConnectionDictionaryに格納
        /// </summary>
        private void SerializeConnectionDictionary(XmlElement elemKey)
        {
            //個々データをノードから取得
            if (elemKey.GetElementsByTagName("DataSource").Count > 0)
            {
                // Any DataSource element under the connection selects this layout; otherwise the
                // Server layout below is read. Both layouts store InitialCatalog, Access, UserID
                // and Password, so the getter can index those four keys directly.
                string[] SettingName = new string[] { "DataSource", "InitialCatalog", "Access", "UserID", "Password" };

                for (int j = 0; j < SettingName.Length; j++)
                {
                    // Item(0) takes the first matching descendant. If one of the five elements is
                    // absent, it is null and GetAttribute below throws NullReferenceException. A
                    // missing value attribute yields an empty string instead.
                    XmlElement consElem = (XmlElement)elemKey.GetElementsByTagName(SettingName[j].ToString()).Item(0);

                    string key = SettingName[j];
                    string value = consElem.GetAttribute("value");

                    _connectionDictionary.Add(key, value);
                }
            }
            else
            {
                string[] SettingName = new string[] { "Server", "InitialCatalog", "Access", "UserID", "Password" };

                for (int j = 0; j < SettingName.Length; j++)
                {
                    XmlElement consElem = (XmlElement)elemKey.GetElementsByTagName(SettingName[j].ToString()).Item(0);

                    string key = SettingName[j];
                    string value = consElem.GetAttribute("value");

                    _connectionDictionary.Add(key, value);
                }
            }
        }

        /// <summary>
        /// 接続文字列(コネクションストリング)
        /// </summary>
        public SecureString ConnectionString
        {
            get 
            {
                string dataSource = "";
                // The result also serves as the layout flag: it is false for a Server-layout
                // entry, which leaves dataSource null.
                bool isDataSource = _connectionDictionary.TryGetValue("DataSource", out dataSource);
                string initialCatalog = _connectionDictionary["InitialCatalog"].ToString();
                string access = _connectionDictionary["Access"].ToString();
                string server = "";
                _connectionDictionary.TryGetValue("Server", out server);
                string userID = TdesConverter.Decode(USER_KEY, _connectionDictionary["UserID"].ToString());
                string password = TdesConverter.Decode(USER_KEY, _connectionDictionary["Password"].ToString());

                // Only the exact string "1" selects SSPI. Any other Access value, including an
                // empty one, sends the decoded credentials, for example "Integrated
                // Security=false;User ID=u;Password=p;".
                if(access == "1")
                {
                    access = "SSPI;";
                }
                else
                {
                    access = "false;User ID="+ userID +";Password=" + password + ";";
                }
                string connectionString = "";
                if (isDataSource == true)
                {
                    connectionString =
                    "Data Source=" + dataSource + ";" +
                    "Initial Catalog=" + initialCatalog + ";" +
                    "Integrated Security=" + access;
                }
                else
                {
                    // The Server layout always appends the fixed suffix \ASM200. For example,
                    // Server "host1", catalog "db" and Access "1" give
                    // "Server=host1\ASM200;Initial Catalog=db;Integrated Security=SSPI;".
                    connectionString = 
                    "Server=" + server  + @"\ASM200;" + 
                    "Initial Catalog=" + initialCatalog + ";" +
                    "Integrated Security=" + access;
                }
                return SecureStringConverter.Encode(connectionString);
            }
        }
    }
}
