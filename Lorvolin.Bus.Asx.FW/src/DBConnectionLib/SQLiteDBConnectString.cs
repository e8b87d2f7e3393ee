/*
 * Reads the connection file once per instance, finds the Connection element whose name attribute
 * matches the requested name, and copies five child value attributes into a dictionary. The
 * constructor must load the XML before Load runs, and Load fills the dictionary that every
 * property later reads. ConnectionString builds a string in either a Data Source form or a Server
 * form from those entries, decoding UserID and Password with the fixed key, and returns it as a
 * SecureString. UserID and Password decode the same stored entries on each read.
 */
using System;
using System.Security;
using System.Xml;

namespace Lorvolin.Bus.Asx.FW.DBConnectionLib
{
    /// <summary>
    /// SQLite：DB接続文字列取得用クラス
    /// </summary>
    public sealed class SQLiteDBConnectString
    {
        /// <summary>
        /// コネクション情報
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> _connectionDictionary = new System.Collections.Generic.Dictionary<string, string>();

        /// <summary>
        /// 鍵
        /// </summary>
        private const string USER_KEY = "0123456789012345678";
        /// <summary>
        /// 暗号化XMLファイル名（接続先情報ファイル）
        /// </summary>
        private static string _fileName = Common.ConstantManager.GetApplicationXmlPath() + "\\connection.xml";

        /// <summary>
        /// Holds the loaded connection file; Load only ever searches a clone of it.
        /// </summary>
        private XmlDocument _reader;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">接続先情報ファイル(暗号化XML)に記載の接続文字列名</param>
        public SQLiteDBConnectString(string name)
        {
            _reader = new XmlDocument();
            // With no resolver set, external resources referenced from the file are not fetched
            // during Load.
            _reader.XmlResolver = null;
            _reader.Load(_fileName);
            Load(name);
        }

        /// <summary>
        /// コネクション情報取得
        /// </summary>
        /// <param name="connectionName">接続文字列名</param>
        private void Load(string connectionName)
        {
            //暗号化XMLファイルからコネクション情報を取得する。
            XmlNodeList nodeList = ((XmlDocument)_reader.Clone()).GetElementsByTagName("Connection");

            //指定されたコネクション文字列が存在するかチェックする。
            int i = 0;
            // The loop stops at the first element whose name attribute matches, so any later
            // element with the same name is ignored.
            while (i < nodeList.Count)
            {
                XmlElement elemKey = (XmlElement)nodeList.Item(i);
                //一致するコネクション情報があるか
                if (elemKey.GetAttribute("name") == connectionName)
                {
                    //名前属性が指定された文字列と一致する場合のみ抽出する。
                    SerializeConnectionDictionary(elemKey);
                    break;
                }
                i++;
            }

            // i reaches Count only when no element matched, which includes a file with no
            // Connection elements at all.
            if (i == nodeList.Count)
            {
                throw new ArgumentException("指定されたコネクションネイムが見つかりません。");
            }
        }

        /// <summary>
        /// コネクション情報のシリアライズ
        /// </summary>
        /// <param name="elemKey">接続先情報ファイルから抽出したコネクション情報</param>
        private void SerializeConnectionDictionary(XmlElement elemKey)
        {

            // Any DataSource descendant selects the first key set; otherwise Server is read in its
            // place. Both sets store exactly five entries, so a second call on the same instance
            // would throw on duplicate keys.
            if (elemKey.GetElementsByTagName("DataSource").Count > 0)
            {
                string[] keys;
                keys = new string[] { "DataSource", "InitialCatalog", "Access", "UserID", "Password" };
                for (int i = 0; i < keys.Length; i++)
                {
                    // Item(0) is null when the named child element is missing, so GetAttribute
                    // then throws NullReferenceException.
                    XmlElement elemValue = (XmlElement)elemKey.GetElementsByTagName(keys[i].ToString()).Item(0);
                    string key = keys[i];
                    string value = elemValue.GetAttribute("value");
                    _connectionDictionary.Add(key, value);
                }
            }
            else
            {
                string[] keys;
                keys = new string[] { "Server", "InitialCatalog", "Access", "UserID", "Password" };
                for (int i = 0; i < keys.Length; i++)
                {
                    XmlElement elemValue = (XmlElement)elemKey.GetElementsByTagName(keys[i].ToString()).Item(0);
                    string key = keys[i];
                    string value = elemValue.GetAttribute("value");
                    _connectionDictionary.Add(key, value);
                }
            }
        }

        /// <summary>
        /// コネクションストリングの取得
        /// </summary>
        public SecureString ConnectionString
        {
            get
            {
                //DataSource取得
                string strDataSource = "";
                // bRet is true only when the DataSource key set was stored, and it picks which
                // string form is built below.
                bool bRet = _connectionDictionary.TryGetValue("DataSource", out strDataSource);

                //InitialCatalog取得
                string strInitCatalog = _connectionDictionary["InitialCatalog"].ToString();

                //Access(1:Windows認証ユーザ、0:パス認証ユーザ)
                string strAccess = _connectionDictionary["Access"].ToString();

                //Server取得
                string strServer = "";
                // Server is absent in the DataSource case, leaving strServer null, but it is then
                // not used.
                _connectionDictionary.TryGetValue("Server", out strServer);

                //UserID(暗号化由来)
                string strUserID = Common.TdesConverter.Decode(USER_KEY, _connectionDictionary["UserID"].ToString());

                //Password(暗号化由来)	
                string strPassword = Common.TdesConverter.Decode(USER_KEY, _connectionDictionary["Password"].ToString());

                //Access
                if (strAccess == "1")
                {
                    // Example: Access "1", DataSource "db" and InitialCatalog "main" yield "Data
                    // Source=db;Initial Catalog=main;Integrated Security=SSPI;".
                    strAccess = "SSPI;";
                }
                else
                {
                    // Any Access value other than "1", including an empty one, falls here and
                    // embeds the decoded credentials in the string.
                    strAccess = "false;User ID=" + strUserID + ";Password=" + strPassword + ";";
                }

                string strCs;
                if (bRet)
                {
                    //DataSourceとInitialCatalog指定
                    strCs = "Data Source=" + strDataSource + ";Initial Catalog=" + strInitCatalog + ";Integrated Security=" + strAccess;
                }
                else
                {
                    //ServerとInitialCatalog指定
                    strCs = "Server=" + strServer + @"\ASM200" + ";Initial Catalog=" + strInitCatalog + ";Integrated Security=" + strAccess;
                }
                // Each read rebuilds and re-encodes the string, so callers receive a new
                // SecureString every time.
                return Common.SecureStringConverter.Encode(strCs);
            }
        }

        /// <summary>
        /// ユーザID
        /// </summary>
        public string UserID
        {
            // The stored value is decoded on every read and nothing is cached; ConnectionString
            // decodes it too, even when Access is "1" and the result goes unused.
            get
            {
                return Common.TdesConverter.Decode(USER_KEY, _connectionDictionary["UserID"].ToString());
            }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password
        {
            get
            {
                return Common.TdesConverter.Decode(USER_KEY, _connectionDictionary["Password"].ToString());
            }
        }
    }
}
