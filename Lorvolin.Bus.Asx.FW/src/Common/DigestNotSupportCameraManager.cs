/*
 * Loads a list of camera model names once per process, from DigestNotSupportCamera.xml in the
 * aplxml folder beside the executing assembly. It then answers whether a given name contains any
 * of them. The first read of Instance builds the singleton, and its constructor reads the file. If
 * the file is missing or malformed, the exception escapes Instance and the field stays null, so
 * the next access tries again. The dictionary serves only as a key set; its values are always
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// Digest認証非対応機器判別クラス
    /// </summary>
    public class DigestNotSupportCameraManager
    {
        private static object _syncRoot = new object();
        private static DigestNotSupportCameraManager _digestNotSupportinstance;
        private Dictionary<string, Object> _digestNotSupportTable;
        private XmlDocument _reader;
        /// <summary>
        /// This static initializer runs at type initialization, so the path is fixed from the
        /// assembly location before any instance exists. It is joined with a literal backslash.
        /// </summary>
        private static string _fileName = GetApplicationXmlPath() + "\\DigestNotSupportCamera.xml";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private DigestNotSupportCameraManager()
        {
            // LOAD
            Load();
        }

        /// <summary>
        /// 自インスタンス取得
        /// </summary>
        public static DigestNotSupportCameraManager Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check stops
                // two threads that both saw null from each constructing an instance.
                if (_digestNotSupportinstance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_digestNotSupportinstance == null)
                        {
                            _digestNotSupportinstance = new DigestNotSupportCameraManager();

                        }
                    }
                }
                return _digestNotSupportinstance;
            }
        }

        /// <summary>
        /// XMLをDictionaryへ読込む
        /// </summary>
        public void Load()
        {
            // Load builds a fresh table rather than adding to the old one, so calling it again
            // reloads the current file contents. It does not take _syncRoot.
            _digestNotSupportTable = new Dictionary<string, object>();
            _reader = new XmlDocument();
            _reader.Load(_fileName);

            XmlNodeList nodeList = ((XmlDocument)(_reader.Clone())).GetElementsByTagName("DigestNotSupportCamera");
            for (int i = 0; i < nodeList.Count; i++)
            {

                // ノード取得
                XmlElement node = (XmlElement)(nodeList.Item(i));

                // キーデータ読込
                string keyData = node.GetAttribute("name");
                // Add throws ArgumentException on a duplicate name, which aborts Load. An element
                // without a name attribute adds the empty string. Since every string contains the
                // empty string, IsDigestNotSupportCamera would then return true for any non-empty
                // key.
                _digestNotSupportTable.Add(keyData, null);
            }
        }

        public bool IsDigestNotSupportCamera(string key)
        {
            // Table entries are searched for inside key, not the reverse. With an entry "S1132",
            // the key "WV-S1132L" returns true. An empty key always returns false. A null key
            // passes this test and throws at Contains if the table has entries.
            if (key != string.Empty)
            {
                foreach (string cameraModel in _digestNotSupportTable.Keys)
                {
                    if (key.Contains(cameraModel))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 実行file名前取得
        /// </summary>
        /// <returns></returns>
        private static string GetAssemblyPath()
        {
            // xxx\xxx\xx.dllのフルパスで返る
            string strFilePath = System.Reflection.Assembly.GetExecutingAssembly().Location;

            // dll名を削除して、フォルダ名を取得する
            int intLastYen = strFilePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            // Location is the assembly's full file path, such as "C:\App\bin\X.dll". Cutting at
            // the last separator leaves the folder "C:\App\bin".
            return strFilePath.Substring(0, intLastYen);
        }

        /// <summary>
        /// Get the folder name where xml files are stored
        /// </summary>
        /// <returns></returns>
        private static string GetApplicationXmlPath()
        {
            string xmlPath = GetAssemblyPath() + "\\aplxml";

            return xmlPath;
        }

    }
}
