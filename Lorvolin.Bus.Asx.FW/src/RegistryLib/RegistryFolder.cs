/*
 * Loads the registry settings XML, builds one RegistryKey per key element indexed by its name
 * attribute, and hands them out through a single lazily created instance. The private constructor
 * runs Load, so XmlPathName must be set before the first Instance access to have any effect. Load
 * adds to _keys without clearing it, and Reload clears first. Load(string) replaces the dictionary
 * with only the matching entries, filled from XML defaults. Save asks every held RegistryKey to
 * write its values back.
 */
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.Common;
using System.Xml;

namespace Lorvolin.Bus.Asx.FW.RegistryLib
{
    /// <summary>
    /// レジストリデータの管理クラス
    /// </summary>
    public sealed class RegistryFolder
    {
        #region public method

        /// <summary>
        /// RegistryKey取得
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public RegistryKey GetKey(string name)
        {
            // Uses the dictionary indexer, so an unknown name throws KeyNotFoundException; after
            // Load(string) only the requested name is present.
            return _keys[name];
        }

        /// <summary>
        /// 配置情報XMLファイルのファイル名
        /// </summary>
        public static string XmlPathName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// 設定ファイルをロード。
        /// </summary>
        public void Load()
        {
            //メンバ変数にセット
            _reader = new XmlDocument();
            _reader.Load(_fileName);
            
            // GetElementsByTagName searches the whole document at any depth, so nested key
            // elements are picked up too.
            XmlNodeList keyNodeList = ((XmlDocument)_reader.Clone()).GetElementsByTagName(@"key");
            for (int i = 0; i < keyNodeList.Count; i++)
            {
                XmlElement elemKey = (XmlElement)keyNodeList.Item(i);
                string name = elemKey.GetAttribute("name");
                RegistryKey registryKey = new RegistryKey();
                // Passing true lets each key prefer values already in the registry over the XML
                // defaults.
                registryKey.Load(elemKey, true);
                // Add throws ArgumentException on a repeated name, whether it is repeated within
                // the file or left from an earlier Load.
                _keys.Add(name, registryKey);
            }
        }

        /// <summary>
        /// 指定した設定ファイルをロード。
        /// </summary>
        public void Load(string key)
        {
            //メンバ変数にセット
            _reader = new XmlDocument();
            XmlDocument clone = (XmlDocument)_reader.Clone();
            // A fresh dictionary drops every key loaded before, leaving at most the entries named
            // by the argument.
            _keys = new Dictionary<string, RegistryKey>();

            clone.Load(_fileName);

            XmlNodeList keyNodeList = clone.GetElementsByTagName(@"key");
            for (int i = 0; i < keyNodeList.Count; i++)
            {
                XmlElement elemKey = (XmlElement)keyNodeList.Item(i);
                string name = elemKey.GetAttribute("name");
                if (name == key)
                {
                    RegistryKey registryKey = new RegistryKey();
                    // false makes the key take only the XML default values and never read the
                    // registry.
                    registryKey.Load(elemKey, false);
                    _keys.Add(name, registryKey);
                }
            }
        }

        /// <summary>
        /// 設定ファイルを再読み込みする。
        /// </summary>
        public void Reload()
        {
            _keys.Clear();
            Load();
        }

        /// <summary>
        /// 現在の設定値をレジストリに書き戻します。
        /// </summary>
        public void Save()
        {
            // Keys are saved in the dictionary's enumeration order; an exception from one key
            // stops the remaining keys from being written.
            foreach (KeyValuePair<string, RegistryKey> keyPair in _keys)
            {
                // 各キーごとに保存
                keyPair.Value.Save();
            }
        }

        #endregion
        #region -------------------Singleton------------------

        /// <summary>
        /// レジストリフォルダのインスタンス
        /// </summary>
        private static RegistryFolder _registryFolder;

        private static object _syncRoot = new object();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private RegistryFolder()
        {
            // Loading at construction means a missing or malformed file makes the Instance getter
            // throw and leaves no instance stored.
            Load();
        }

        /// <summary>
        /// レジストリヘルパー
        /// </summary>
        public static RegistryFolder Instance
        {
            get
            {
                // The outer test skips the lock once the instance exists; the inner test stops two
                // threads that both passed the outer test from each building an instance.
                if (_registryFolder == null)
                {
                    lock (_syncRoot)
                    {
                        if (_registryFolder == null)
                        {
                            _registryFolder = new RegistryFolder();
                        }
                    }
                }
                return _registryFolder;
            }
        }

        #endregion

        #region private member

        /// <summary>
        /// 配置情報XMLファイルのパス
        /// </summary>
        private static string _fileName = ConstantManager.GetApplicationXmlPath() + @"\RegistryLib.xml";

        private XmlDocument _reader;

        private Dictionary<string, RegistryKey> _keys = new Dictionary<string, RegistryKey>();

        #endregion

    }
}
