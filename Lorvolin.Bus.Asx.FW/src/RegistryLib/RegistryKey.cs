/*
 * Holds the int, string and binary values of one registry subkey as described by a key XML
 * element, and writes them back to the Windows registry. Load reads the hive code and subkey path
 * from the element and opens the subkey read-only. DataSetting then fills three value dictionaries
 * from the registry or from the element's value attributes, along with optional max/min bounds and
 * regex checks. The Get/Set methods only touch these in-memory dictionaries and refuse names the
 * element did not declare. Save opens or creates the subkey and writes every held value. Load must
 * run before the accessors or Save, and a second Load of a non-empty element throws on the
 * repeated names.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.FW.AsEK;

namespace Lorvolin.Bus.Asx.FW.RegistryLib
{
    /// <summary>
    /// レジストリアクセスキーのクラス
    /// </summary>
    public class RegistryKey
    {
        /// <summary>
        /// 保持している指定したKEYに対応するバイナリ値をbyte配列にして返します。
        /// </summary>
        /// <param name="key">読み込む値に対応するKEY。</param>
        /// <returns>読みこんだ値。</returns>
        /// <exception cref="System.ArgumentNullException">key:指定したKEYがnullの場合</exception>
        /// <exception cref="System.ArgumentException">設定ファイルに存在しないKEYが指定された場合</exception>
        public byte[] GetBinaryValue(string key)
        {
            if (key == null)
            {
                // キーがnull
                throw new ArgumentNullException("key");
            }

            // Only names declared as binary_value are present; a name declared under the int or
            // string type still fails here.
            if (_dictionaryBinary.ContainsKey(key))
            {
                // 指定したKEYに対応付いたレジストリ値を返す
                return _dictionaryBinary[key];
            }
            else
            {
                // 設定ファイルに存在しないキーを指定された場合、例外を通知します。
                throw new ArgumentException("設定ファイルに存在しないKEYが指定されました。");
            }
        }

        /// <summary>
        /// 保持している指定したKEYに対応するバイナリ値をbyte配列に設定します。
        /// </summary>
        /// <param name="key">設定する値に対応するKEY。</param>
        /// <param name="value">設定する値。</param>
        /// <exception cref="System.ArgumentNullException">key:指定したKEYがnullの場合</exception>
        /// <exception cref="System.ArgumentNullException">value:値(byte[])がnullの場合</exception>
        /// <exception cref="System.ArgumentException">設定ファイルに存在しないKEYが指定された場合</exception>
        public void SetBinaryValue(string key, byte[] value)
        {
            if (key == null)
            {
                // キーがnull
                throw new ArgumentNullException("key");
            }
            if (value == null)
            {
                // 設定する値がnull
                throw new ArgumentNullException("value");
            }

            // The array reference is stored as given, so later changes the caller makes to that
            // array show up here and in Save.
            if (_dictionaryBinary.ContainsKey(key))
            {
                // 指定したKEYに対応付いたレジストリ値を新しい値に更新する
                _dictionaryBinary[key] = value;
            }
            else
            {
                // 設定ファイルに存在しないキーを指定された場合、例外を通知します。
                throw new ArgumentException("設定ファイルに存在しないKEYが指定されました。");
            }
        }

        /// <summary>
        /// 保持している指定したKEYに対応する値をInt値にして返します。
        /// </summary>
        /// <param name="key">読み込む値に対応するKEY。</param>
        /// <returns>読みこんだ値。</returns>
        /// <exception cref="System.ArgumentNullException">keyが指定されていない場合</exception>
        /// <exception cref="System.ArgumentException">keyが未定義の場合</exception>
        public int GetIntValue(string key)
        {
            if (key == null)
            {
                // キーがnull
                throw new ArgumentNullException("key");
            }

            if (_dictionaryInt.ContainsKey(key))
            {
                // 指定したKEYに対応付いたレジストリ値を返す
                return _dictionaryInt[key];
            }
            else
            {
                // 設定ファイルに存在しないキーを指定された場合、例外を通知します。
                throw new ArgumentException("設定ファイルに存在しないKEYが指定されました。");
            }
        }

        /// <summary>
        /// 保持している指定したKEYに対応する値をintで設定する。
        /// </summary>
        /// <param name="key">変更をするKEY</param>
        /// <param name="value">変更値</param>
        /// <exception cref="System.ArgumentNullException">keyの引数がnullの場合</exception>
        /// <exception cref="System.ArgumentException">keyが未定義の場合</exception>
        /// <exception cref="System.ArgumentException">valueが範囲外の場合</exception>
        /// <remarks>設定ファイルに、最大値・最小値が定義されていない場合は、serValueメソッド内でバリデーションは行わない</remarks>
        public void SetIntValue(string key, int value)
        {
            if (key == null)
            {
                // キーがnull
                throw new ArgumentNullException("key");
            }
            if (!(_dictionaryInt.ContainsKey(key)))
            {
                // 設定ファイルに存在しないキーを指定された場合、例外を通知します。
                throw new ArgumentException("設定ファイルに存在しないKEYが指定されました。");
            }
            // Bounds are inclusive, and each is checked only if the element supplied a parsable
            // one; with min 1 and max 10, the value 10 is stored, while 11 and 0 throw.
            bool setFlag = true;
            if (_maxValue.ContainsKey(key))
            {
                int max = _maxValue[key];
                if (max < value)
                {
                    // 値が最大値を超えている
                    setFlag = false;
                }
            }
            if (_minValue.ContainsKey(key))
            {
                int min = _minValue[key];
                if (value < min)
                {
                    // 値が最小値を下回っている
                    setFlag = false;
                }
            }
            if (setFlag)
            {
                // 指定したKEYに対応付いたレジストリ値を新しい値に更新する
                _dictionaryInt[key] = value;
                return;
            }
            else
            {
                // A rejected value leaves the previously stored value in place.
                throw new ArgumentException("範囲外の値が指定されました。");
            }
        }

        /// <summary>
        /// 保持している指定したKEYに対応する値をstring値にして返します。
        /// </summary>
        /// <param name="key">読み込む値に対応するKEY。</param>
        /// <returns>読みこんだ値。</returns>
        /// <exception cref="System.ArgumentNullException">keyが指定されていない場合</exception>
        /// <exception cref="System.ArgumentException">keyが未定義の場合</exception>
        public string GetStringValue(string key)
        {
            if (key == null)
            {
                // キーがnull
                throw new ArgumentNullException("key");
            }

            if (_dictionaryString.ContainsKey(key))
            {
                // 指定したKEYに対応付いたレジストリ値を返す
                return _dictionaryString[key];
            }
            else
            {
                // 設定ファイルに存在しないキーを指定された場合、例外を通知します。
                throw new ArgumentException("設定ファイルに存在しないKEYが指定されました。");
            }
        }

        /// <summary>
        /// 保持している指定したKEYに対応する値をstring値で設定します。
        /// </summary>
        /// <param name="key">設定する値に対応するKEY。</param>
        /// <param name="value">設定する値。</param>
        /// <exception cref="System.ArgumentException">keyがnullまたは空の場合</exception>
        /// <exception cref="System.ArgumentException">valueが設定された値は、正規表現に当てはまらない時</exception>
        public void SetStringValue(string key, string value)
        {
            // Unlike the other setters, a null or empty key gives ArgumentException rather than
            // ArgumentNullException.
            if (string.IsNullOrEmpty(key))
            {
                // パラメータがnull
                throw new ArgumentException("パラメータkeyに設定された値が無効です。");
            }

            string check = "";
            if (_checkValue.ContainsKey(key))
            {
                check = _checkValue[key];
            }

            // An empty check means no check attribute was declared for this name, so validation is
            // skipped.
            if (!string.IsNullOrEmpty(check))
            {
                // IsMatch is unanchored unless the pattern anchors itself, so the pattern [0-9]+
                // accepts a1. A null value makes IsMatch throw ArgumentNullException, and an
                // invalid pattern throws when the Regex is constructed.
                Regex checkExpression = new Regex(check);

                if (_dictionaryString.ContainsKey(key)
                    && checkExpression.IsMatch(value))
                {
                    // 指定したKEYに対応付いたレジストリ値を新しい値に更新する
                    _dictionaryString[key] = value;
                }
                else
                {
                    // Reached both for an undeclared name and for a value that fails the pattern,
                    // with the same message in both cases.
                    throw new ArgumentException("設定ファイルに存在しないKEYが指定されました。");
                }
            }
            else
            {
                // Without a pattern, any value (empty included) is stored for a declared name.
                if (_dictionaryString.ContainsKey(key))
                {
                    // Value無条件
                    _dictionaryString[key] = value;
                }
                else
                {
                    throw new ArgumentException("設定ファイルに存在しないKEYが指定されました。");
                }
            }
        }

        /// <summary>
        /// 指定のノードを ヘルパークラスにセットします。
        /// </summary>
        /// <param name="navigableKey">配置情報ファイルのkeyノード。</param>
        /// <param name="getRegistryFlag">レジストリから取得するかどうか</param>
        /// <exception cref="System.ArgumentNullException">navigableKey:パラメータがnullの場合</exception>
        public void Load(IXPathNavigable navigableKey, bool getRegistryFlag)
        {
            if (navigableKey == null)
            {
                throw new ArgumentNullException("navigableKey");
            }

            // The cast requires the navigator to actually be an XmlElement; any other
            // IXPathNavigable throws InvalidCastException.
            XmlElement elemKey = (XmlElement)navigableKey;
            this._type = elemKey.GetAttribute("type");
            // GetAttribute returns an empty string for a missing attribute, so a missing type and
            // an empty one are both rejected.
            if (string.IsNullOrEmpty(this._type))
            {
                throw new ArgumentNullException("type");
            }

            // Which subkey attribute is read depends on the machine's architecture; the attribute
            // name itself comes from RegistryMove.FileMoveInstallPass given two candidates.
            if (Check64bitOs())
            {
                this._subkey = elemKey.GetAttribute(RegistryMove.FileMoveInstallPass("subkey64", "garsavik_subkey64"));
            }
            else
            {
                this._subkey = elemKey.GetAttribute(RegistryMove.FileMoveInstallPass("subkey", "garsavik_subkey"));
            }

            if (string.IsNullOrEmpty(this._subkey))
            {
                throw new ArgumentNullException("subkey");
            }

            Microsoft.Win32.RegistryKey regKey;
            // regKey is null when the subkey does not exist or the type is none of the five
            // handled hive codes.
            this.ConfirmRegKey(out regKey);
            if (regKey == null)
            {
                // With no open subkey there is nothing to read, so the XML defaults are used
                // whatever getRegistryFlag says.
                this.DataSetting(elemKey, regKey, false);
            }
            else
            {
                this.DataSetting(elemKey, regKey, getRegistryFlag);
                // The values are already copied into the dictionaries, so the key can be closed
                // here; Save opens its own key.
                regKey.Close();
            }
        }

        /// <summary>
        /// このヘルパークラスで扱うノードの情報をレジストリに保存する
        /// </summary>
        public void Save()
        {
            // CreateSubKey opens the subkey for writing and creates it if it is absent.
            Microsoft.Win32.RegistryKey regKey = null;
            if (this._type == "HKCU")
            {
                regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(this._subkey);
            }
            else if (this._type == "HKLM")
            {
                regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(this._subkey);
            }
            else if (_type == "HKCR")
            {
                regKey = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey(this._subkey);
            }
            else if (_type == "HKUS")
            {
                regKey = Microsoft.Win32.Registry.Users.CreateSubKey(this._subkey);
            }
            else if (_type == "HKCF")
            {
                regKey = Microsoft.Win32.Registry.CurrentConfig.CreateSubKey(this._subkey);
            }

            if (regKey == null)
            {
                // Reached only when the type matched none of the five hive codes, for example a
                // code that Load accepted but ConfirmRegKey treated as unknown.
                throw new ArgumentNullException("regKey");
            }

            // SetValue infers the registry kind from the .NET type: int is written as DWORD,
            // string as String and byte[] as Binary. A name present in more than one dictionary is
            // overwritten by whichever loop runs later.
            foreach (KeyValuePair<string, int> keyPair in this._dictionaryInt)
            {
                string key = keyPair.Key;
                int value = keyPair.Value;
                regKey.SetValue(key, value);
            }

            foreach (KeyValuePair<string, string> keyPair in this._dictionaryString)
            {
                string key = keyPair.Key;
                string value = keyPair.Value;
                regKey.SetValue(key, value);
            }

            foreach (KeyValuePair<string, byte[]> keyPair in this._dictionaryBinary)
            {
                string key = keyPair.Key;
                byte[] value = keyPair.Value;
                regKey.SetValue(key, value);
            }
        }

        /// <summary>
        /// 過去のレジストリが残っているか確認する
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool ConfirmRegistryUsage(string key)
        {
            Microsoft.Win32.RegistryKey regKey = null;
            ConfirmRegKey(out regKey);
            if (regKey == null)
            {
                return false;
            }
            else
            {
                // Returns true only when the subkey opens and holds a value with this name, of any
                // kind.
                if (regKey.GetValue(key) != null)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 選択言語に合わせた値のレジストリ値を取得する
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private object GetSelectLangRegistryValue(string name)
        {
            // Only these two names get a fallback; any other name returns null, and DataSetting
            // then uses the XML default.
            if (name == "Logo" || name == "LogoDefault")
            {
                int _DefaultLogo = 0;
                
                string tempDefaultLogo = "ja";
                // Reads the string dictionary, so it relies on DataSetting loading string_value
                // elements before int_value ones; without a LanguageDefault string it assumes ja.
                if (_dictionaryString.ContainsKey("LanguageDefault"))
                {
                    tempDefaultLogo = _dictionaryString["LanguageDefault"].ToString();
                }
                // ja maps to 0 and every other value, listed or not, maps to 1; for example,
                // LanguageDefault en gives 1.
                switch (tempDefaultLogo)
                {
                    case "ja":
                        _DefaultLogo = 0;
                        break;
                    case "en":
                        _DefaultLogo = 1;
                        break;
                    case "zh-CN":
                        _DefaultLogo = 1;
                        break;
                    default:
                        _DefaultLogo = 1;
                        break;
                }
                return _DefaultLogo;
            }
            return null;
        }

        #region private method

        /// <summary>
        /// 実際にDictionaryNormalにアクセスして値をセットします。
        /// </summary>
        /// <param name="elemKey">アクセスする対象のキー。</param>
        /// <param name="regKey">アクセスするレジストリのキー。</param>
        /// <param name="registryFlag">レジストリから取得するかどうか</param>
        private void DataSetting(XmlElement elemKey, Microsoft.Win32.RegistryKey regKey, bool registryFlag)
        {
            // All three loops follow one pattern: with registryFlag the registry value wins if
            // present, otherwise the element's value attribute is used. A name repeated within one
            // type makes Add throw ArgumentException.
            XmlNodeList listString = elemKey.GetElementsByTagName("string_value");
            for (int i = 0; i < listString.Count; i++)
            {
                XmlElement value = (XmlElement)listString.Item(i);
                string name = value.GetAttribute("name");
                object valueString = null;
                if (registryFlag)
                {
                    // GetValue returns null for a missing value; ToString turns other kinds into
                    // text, so a DWORD 5 becomes the string 5.
                    valueString = regKey.GetValue(name);
                    if (!(valueString == null))
                    {
                        _dictionaryString.Add(name, valueString.ToString());
                    }
                }

                // Runs when the registry is not consulted or had no value, so each element is
                // added exactly once.
                if (!registryFlag || valueString == null)
                {
                    string defaultValue = value.GetAttribute("value");
                    _dictionaryString.Add(name, defaultValue);
                }

                // GetAttribute gives an empty string when the attribute is absent, so only
                // declared patterns are stored.
                string check = value.GetAttribute("check");
                if (check.Length > 0)
                {
                    _checkValue.Add(name, check.ToString());
                }
            }

            XmlNodeList listInt = elemKey.GetElementsByTagName("int_value");
            for (int i = 0; i < listInt.Count; i++)
            {
                XmlElement value = (XmlElement)listInt.Item(i);
                string name = value.GetAttribute("name");
                object valueInt = null;
                if (registryFlag)
                {
                    valueInt = regKey.GetValue(name);

                    // 非対応の機能の場合,言語レジストリが上がっているのでそれに合わせた値を設定する
                    if(valueInt == null)
                    {
                        // The language fallback is tried only in registry mode, and only when the
                        // registry has no value for this name.
                        valueInt = GetSelectLangRegistryValue(name);
                    }
                    
                    if (!(valueInt == null))
                    {
                        // Convert.ToInt32 accepts the boxed int of a DWORD but throws for values
                        // it cannot convert, such as a byte array.
                        _dictionaryInt.Add(name, Convert.ToInt32(valueInt));
                    }
                }

                if (!registryFlag || valueInt == null)
                {
                    string defaultValue = value.GetAttribute("value");
                    // int.Parse throws on an empty or non-numeric default, so every int_value
                    // needs a numeric value attribute unless the registry or the language fallback
                    // supplies one.
                    _dictionaryInt.Add(name, int.Parse(defaultValue));
                }

                string max = value.GetAttribute("max");
                if (!string.IsNullOrEmpty(max))
                {
                    int intMax = 0;
                    // A bound that does not parse is skipped without error, leaving that side
                    // unchecked by SetIntValue.
                    if (int.TryParse(max, out intMax))
                    {
                        _maxValue.Add(name, intMax);
                    }
                }

                string min = value.GetAttribute("min");
                if (!string.IsNullOrEmpty(min))
                {
                    int intMin = 0;
                    if (int.TryParse(min, out intMin))
                    {
                        _minValue.Add(name, intMin);
                    }
                }
            }

            XmlNodeList listBinary = elemKey.GetElementsByTagName("binary_value");
            for (int i = 0; i < listBinary.Count; i++)
            {
                XmlElement value = (XmlElement)listBinary.Item(i);
                string name = value.GetAttribute("name");
                object valueBinary = null;
                if (registryFlag)
                {
                    valueBinary = regKey.GetValue(name);
                    if (!(valueBinary == null))
                    {
                        // The cast throws InvalidCastException if the stored registry value is not
                        // binary.
                        _dictionaryBinary.Add(name, (byte[])valueBinary);
                    }
                }

                if (!registryFlag || valueBinary == null)
                {
                    string targetValue = value.GetAttribute("value");
                    // The default is a comma-separated list of decimal bytes, so 1,2,255 gives
                    // three bytes. 256 throws OverflowException, and an empty attribute splits
                    // into one empty string, which makes byte.Parse throw FormatException.
                    string[] strValues = targetValue.Split(',');

                    byte[] conValues = new byte[strValues.Length];
                    for (int no = 0; no < strValues.Length; no++)
                    {
                        conValues[no] = byte.Parse(strValues[no]);
                    }
                    _dictionaryBinary.Add(name, conValues);
                }
            }        
        }

        /// <summary>
        /// レジストリキーが存在するか確認する
        /// </summary>
        private void ConfirmRegKey(out Microsoft.Win32.RegistryKey regKey)
        {
            // OpenSubKey opens read-only and returns null when the subkey is missing; every branch
            // assigns the out value.
            if (this._type == "HKCU")
            {
                regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(this._subkey);
            }
            else if (_type == "HKLM")
            {
                regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(this._subkey);
            }
            else if (_type == "HKCR")
            {
                regKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(_subkey);
            }
            else if (_type == "HKUS")
            {
                regKey = Microsoft.Win32.Registry.Users.OpenSubKey(_subkey);
            }
            else if (_type == "HKCF")
            {
                regKey = Microsoft.Win32.Registry.CurrentConfig.OpenSubKey(_subkey);
            }
            else
            {
                regKey = null;
            }
        }

        /// <summary>
        /// 64bitのOSかどうかを判定
        /// </summary>
        /// <returns></returns>        
        private bool Check64bitOs()
        {
            // Win32API
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // OSのアーキテクチャ判定
                string environment = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", EnvironmentVariableTarget.Machine);
                // Reads the machine-level PROCESSOR_ARCHITECTURE variable: absent or x86 means
                // 32-bit, any other value counts as 64-bit, and a non-NT platform is always
                // treated as 32-bit.
                if ((null == environment) || (environment == "x86"))
                {
                    return false;
                }

                // それ以外は64bit
                return true;
            }

            return false;
        }

        #endregion
        #region private member

        /// <summary>
        /// リソースセットのソース型がintのセット
        /// </summary>
        private Dictionary<string, int> _dictionaryInt = new Dictionary<string, int>();

        /// <summary>
        /// リソースセットのソース型がstringのセット
        /// </summary>
        private Dictionary<string, string> _dictionaryString = new Dictionary<string, string>();

        /// <summary>
        /// リソースセットのソース型がbyte配列のセット
        /// </summary>
        private Dictionary<string, byte[]> _dictionaryBinary = new Dictionary<string, byte[]>();

        /// <summary>
        /// 現在有効なレジストリのタイプ（HKLM,HKCU,HKCR,HKUS,HKCF）
        /// </summary>
        private string _type = "";

        /// <summary>
        /// 現在有効なレジストリのキー名
        /// </summary>
        private string _subkey = "";

        /// <summary>
        /// INTTypeのMax値のDictionary
        /// </summary>
        private Dictionary<string, int> _maxValue = new Dictionary<string, int>();
        /// <summary>
        /// INTTypeのMin値のDictionary
        /// </summary>
        private Dictionary<string, int> _minValue = new Dictionary<string, int>();
        /// <summary>
        /// STRINGTypeの正規表現チェックのDictionary
        /// </summary>
        private Dictionary<string, string> _checkValue = new Dictionary<string, string>();

        #endregion
    }
}
