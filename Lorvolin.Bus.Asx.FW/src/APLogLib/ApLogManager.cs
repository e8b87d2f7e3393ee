/*
 * Supplies the logger's settings: named constants read from aplxml\ApLog.xml beside this library's
 * assembly, with the ApLogLevel entry overridable by a value under a fixed HKLM registry key.
 * Instance builds one shared object on first use, which loads the XML at that point. The typed
 * getters all go through GetAsString, which prefers a registry value and otherwise uses the XML.
 * The first registry read seeds the registry from the XML value, and the Del methods remove it
 * again when logging closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;

namespace Lorvolin.Bus.Asx.FW.APLogLib
{
    class ApLogManager
    {
        private static readonly object _syncRoot = new object();
        //ファイルのパス
        static string _fileName = GetApplicationXmlPath() + "\\" + "ApLog.xml";

        //読み込み用XmlDocument
        XmlDocument _reader;

        //定数テーブル
        Dictionary<string, string> _apLogTable;

        //インスタンス
        static ApLogManager _apLogManager;

        /// <summary>
        /// Values are read from this registry location directly; writes and deletes go to it
        /// through the remote registry object.
        /// </summary>
        private static readonly string RegLocation = @"SOFTWARE\garsaVik\ASM300";
        /// <summary>
        /// Only keys listed here are read from or written to the registry; any other key is served
        /// from the XML alone.
        /// </summary>
        private static readonly string[] RegStringKeys =
            {
                "ApLogLevel",

            };
        private static bool IsRegInit = false;

        private ApLogManager()
        {
            // Because loading happens in the constructor, a missing or malformed XML file makes
            // Instance throw.
            Load();
        }

        public void Load()
        {
            _apLogTable = new Dictionary<string, string>();
            _reader = new XmlDocument();
            _reader.Load(_fileName);
            // Each constant element supplies a name attribute and a value attribute. A repeated
            // name makes Dictionary.Add throw, which fails the load.
            var list = ((XmlDocument)_reader.Clone()).GetElementsByTagName("constant");
            for (int i = 0; i < list.Count; i++)
            {
                var node = (XmlElement)list.Item(i);
                string name = node.GetAttribute("name");
                string value = node.GetAttribute("value");
                _apLogTable.Add(name, value);
            }
        }

        public string GetAsString(string key)
        {
            if (_apLogTable.ContainsKey(key))
            {
                // A registry value, when present, overrides the XML value, but the key must still
                // exist in the XML or ArgumentException follows.
                return GetRegString(key) ?? _apLogTable[key];
            }
            else
            {
                throw new ArgumentException("キー名:" + key + "は定数定義xmlに存在しない");
            }
        }


        public int GetAsInt(string key)
        {
            string value = GetAsString(key);
            int return_value;
            if (int.TryParse(value, out return_value))
            {
                return return_value;
            }
            else
            {
                throw new ArgumentException("キー名:" + key + " 値:" + value + "はint型へ変換できない");
            }
        }

        public bool GetAsBool(string key)
        {
            string value = GetAsString(key);
            // Only the exact text "1" is true; "true", "0" or anything else gives false.
            if (value == "1")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public DateTime GetAsDateTime(string key)
        {
            string value = GetAsString(key);
            DateTime return_value;
            if (DateTime.TryParse(value, out return_value))
            {
                return return_value;
            }
            else
            {
                throw new ArgumentException("キー名:" + key +
                                    " 値:" + value + "はDateTime型へ変換できない");
            }
        }

        public TimeSpan GetAsTimeSpan(string key)
        {
            string value = GetAsString(key);
            TimeSpan return_value;
            if (TimeSpan.TryParse(value, out return_value))
            {
                return return_value;
            }
            else
            {
                throw new ArgumentException("キー名:" + key +
                                    " 値:" + value + "はTimeSpan型へ変換できない");
            }
        }

        /// <summary>
        /// レジストリからの取得
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetRegString(string key)
        {
            string regValue;
            if (!RegStringKeys.Contains(key))
            {
                return null;
            }

            //初回のみレジストリを初期化する
            if (!IsRegInit)
            {
                // Set first: SetRegString loads the remote-object settings, which log through
                // APLog.Print and so come back here; the nested call must not start it again.
                IsRegInit = true;
                try
                {
                    foreach (var regKey in RegStringKeys)
                    {
                        // Writes each listed key's XML value to the registry, overwriting any
                        // value left there. A failure clears the flag so the next call tries
                        // again.
                        SetRegString(regKey, _apLogTable[regKey]);
                    }
                }
                catch { IsRegInit = false; return null; }
            }

            regValue = null;

            // A missing key yields null here, so GetAsString falls back to the XML value.
            using (var regKey = Registry.LocalMachine.OpenSubKey(RegLocation))
            {
                regValue = (string)regKey?.GetValue(key);
            }

            if (regValue != null)
            {
                return regValue;
            }
            return null;
        }

        /// <summary>
        /// レジストリへの格納
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SetRegString(string key, string value)
        {
            // Writes only from a process whose entry assembly path contains the fixed marker text,
            // and goes through the remote registry object rather than Registry directly; other
            // processes only read.
            if (RegStringKeys.Contains(key) &&
                Assembly.GetEntryAssembly().Location.Contains("asm300ope"))
            {
                RegistryRemoteObjectManager.Instance.ASDB.SetRegistryValue(
                    RegistryHive.LocalMachine, RegLocation,
                    key, RegistryValueKind.String, value);
            }
        }

        /// <summary>
        /// レジストリからの削除
        /// </summary>
        /// <param name="key">削除するレジストリのキー</param>
        public void DelRegString(string key)
        {
            if (RegStringKeys.Contains(key) &&
                Assembly.GetEntryAssembly().Location.Contains("asm300ope"))
            {
                RegistryRemoteObjectManager.Instance.ASDB.DelRegistryValue(
                    RegistryHive.LocalMachine, RegLocation,
                    key);
            }
        }

        /// <summary>
        /// レジストリからの削除
        /// </summary>
        public void DelRegStrings()
        {
            foreach (var regKey in RegStringKeys)
            {
                DelRegString(regKey);
            }
        }

        /// <summary>
        /// インスタンス
        /// </summary>
        public static ApLogManager Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from building two
                // instances.
                if (_apLogManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_apLogManager == null)
                        {
                            _apLogManager = new ApLogManager();
                        }
                    }
                }
                return _apLogManager;
            }
        }

        #region Path

        /// <summary>
        /// アセンブリのフォルダのパスを取得
        /// </summary>
        /// <returns></returns>
        public static string GetAssemblyPath()
        {
            string assmPath = Assembly.GetExecutingAssembly().Location;
            // Cuts the file name off the location of the executing assembly (this library),
            // leaving its folder without a trailing separator.
            int index = assmPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            return assmPath.Substring(0, index);
        }


        /// <summary>
        /// 定数定義ファイルのXMLフォルダのパスを取得
        /// </summary>
        /// <returns>
        /// 定数定義ファイルのXMLフォルダのパス
        /// </returns>
        public static string GetApplicationXmlPath()
        {
            return GetAssemblyPath() + "\\" + "aplxml";
        }

        #endregion
    }
}
