/*
 * Records installed plugins and per-user start times under a fixed registry path, using its 64-bit
 * or 32-bit form according to the machine's processor architecture. Machine-wide entries in HKLM
 * store both the value name Plugin_vendor_name and a timestamp in encoded form, through
 * AESConverter with the key from AsEKManager. GetPluginInfo decodes and lists those entries,
 * SetPluginInfo adds or overwrites one, and DelPluginInfo removes one. Per-user entries in HKCU
 * use the same name unencoded. Every public method catches all exceptions and reports failure
 * through false or null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.Asx.FW.AsEK;

namespace Lorvolin.Bus.Asx.FW.RegistryLib
{
    /// <summary>
    /// プラグイン情報アクセスクラス
    /// </summary>
    public class RegistryPlugin
    {
        // アーキテクチャによってパスが変わる
        // x64
        private static string PASS64 = RegistryMove.FileMoveInstallPass(@"SOFTWARE\Wow6432Node\Lorvolin\ASM300", @"SOFTWARE\Wow6432Node\garsaVik\ASM300");
        // x86
        private static string PASS32 = RegistryMove.FileMoveInstallPass(@"SOFTWARE\Lorvolin\ASM300", @"SOFTWARE\garsaVik\ASM300");

        /// <summary>
        /// Value names have the form Plugin_vendor_name; vendor v1 and name tool give
        /// Plugin_v1_tool.
        /// </summary>
        private const string START_KEY = "Plugin_";
        private const string DELIMITER_KEY = "_";
        private const string START_DATE = "StartDate";
        /// <summary>
        /// Fourteen digits running from year down to second, taken from the local time of
        /// DateTime.Now.
        /// </summary>
        private const string DATE_FORMAT = "yyyyMMddHHmmss";

        /// <summary>
        /// OSのアーキテクチャ判定
        /// </summary>
        /// <returns></returns>
        private static bool Check64bitOs()
        {
            // Win32API
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                // OSのアーキテクチャ判定
                string environment = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", EnvironmentVariableTarget.Machine);
                // Same rule as in RegistryKey: a missing variable or x86 means 32-bit, and any
                // other architecture value means 64-bit.
                if ((null == environment) || (environment == "x86"))
                {
                    return false;
                }

                // それ以外は64bit
                return true;
            }

            return false;
        }

        // プラグイン情報取得（HKLM）
        /// <summary>
        /// プラグイン情報取得
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public static bool GetPluginInfo(out Dictionary<string, string> values)
        {
            // values is assigned first, so callers always get a non-null dictionary, which after a
            // failure may still hold entries added before it.
            values = new Dictionary<string, string>();
            Microsoft.Win32.RegistryKey regKey = null;
            try
            {
                // OSのアーキテクチャ判定
                if (Check64bitOs())
                {
                    // Opened read-only; if the path is missing, regKey is null and the next call
                    // throws, which the outer catch turns into false.
                    regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(PASS64, false);
                }
                else
                {
                    regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(PASS32, false);
                }
                var keys = regKey.GetValueNames();
                AsEKManager ekmgr = new AsEKManager();
                string ek = ekmgr.getAsEK();
                foreach (var key in keys)
                {
                    string str_key = "";
                    try
                    {
                        // A name that fails to decode leaves str_key empty, so it is skipped
                        // rather than ending the scan.
                        str_key = AESConverter.Decode(ek, key);
                    }
                    catch
                    {
                    }

                    // Contains matches the prefix anywhere in the decoded name, and Replace
                    // removes every occurrence, so Plugin_v1_tool yields v1_tool.
                    if (str_key.Contains(START_KEY))
                    {
                        //プラグインが登録されていた場合
                        var keyStr = str_key.Replace(START_KEY, "");
                        // Read with the encoded name as stored. This cast sits outside the inner
                        // try, so a non-string value ends the whole scan with false.
                        var value = (string)regKey.GetValue(key, null);
                        try
                        {
                            string str_value = AESConverter.Decode(ek, value);
                            // A value that fails to decode, or a decoded name seen twice, is
                            // dropped by the inner catch.
                            values.Add(keyStr, str_value);
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        // プラグイン情報設定（HKLM）
        /// <summary>
        /// プラグイン情報設定
        /// </summary>
        /// <param name="vendor"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool SetPluginInfo(string vendor, string name)
        {
            Microsoft.Win32.RegistryKey regKey = null;
            try
            {
                // OSのアーキテクチャ判定
                if (Check64bitOs())
                {
                    // CreateSubKey needs write access to HKLM; without it the call throws and
                    // false is returned.
                    regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(PASS64);
                }
                else
                {
                    regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(PASS32);
                }

                var key = START_KEY + vendor + DELIMITER_KEY + name;
                AsEKManager ekmgr = new AsEKManager();
                string ek = ekmgr.getAsEK();
                var value = DateTime.Now.ToString(DATE_FORMAT);
                string encodedValue = AESConverter.Encode(ek, value);

                // The name is encoded too, so GetPluginInfo can find it only by decoding; a
                // repeated call replaces the earlier entry only when Encode yields identical text
                // for the same input.
                string encodedKey = AESConverter.Encode(ek, key);
                regKey.SetValue(encodedKey, encodedValue, Microsoft.Win32.RegistryValueKind.String);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        // プラグイン情報削除（HKLM）
        /// <summary>
        /// プラグイン情報削除
        /// </summary>
        /// <param name="vendor"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool DelPluginInfo(string vendor, string name)
        {
            Microsoft.Win32.RegistryKey regKey = null;
            try
            {
                // OSのアーキテクチャ判定
                if (Check64bitOs())
                {
                    regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(PASS64);
                }
                else
                {
                    regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(PASS32);
                }
                var key = START_KEY + vendor + DELIMITER_KEY + name;
                AsEKManager ekmgr = new AsEKManager();
                string ek = ekmgr.getAsEK();
                string encodedKey = AESConverter.Encode(ek, key);
                // Removes the entry only when Encode produces the same text as in SetPluginInfo;
                // with false an absent value is not an error, so true is returned either way.
                regKey.DeleteValue(encodedKey, false);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        // 初回ログイン日取得（HKCU）
        /// <summary>
        /// 初回ログイン日取得（HKCU）
        /// </summary>
        /// <param name="vendor"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string GetCurrentUserStartDate(string vendor, string name)
        {
            Microsoft.Win32.RegistryKey regKey = null;
            try
            {
                // OSのアーキテクチャ判定
                if (Check64bitOs())
                {
                    // HKCU path; a missing subkey leaves regKey null, and the resulting exception
                    // makes the method return null.
                    regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(PASS64, false);
                }
                else
                {
                    regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(PASS32, false);
                }

                // 初回ログインの場合、初回ログインフラグを確認
                var key = START_KEY + vendor + DELIMITER_KEY + name;
                // Uses the plain, unencoded name, unlike the HKLM entries. Returns null if the
                // value is absent, and a non-string value makes the cast throw, which also yields
                // null.
                var value = (string)regKey.GetValue(key);
                return value;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        // 初回ログイン日設定（HKCU）
        /// <summary>
        /// 初回ログイン日設定（HKCU）
        /// </summary>
        /// <param name="vendor"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool SetCurrentUserStartDate(string vendor, string name)
        {
            Microsoft.Win32.RegistryKey regKey = null;
            try
            {
                // OSのアーキテクチャ判定
                if (Check64bitOs())
                {
                    regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(PASS64);
                }
                else
                {
                    regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(PASS32);
                }

                // 初回ログインの場合、初回ログインフラグを登録
                var key = START_KEY + vendor + DELIMITER_KEY + name;
                // Each call overwrites the stored time with the current one.
                regKey.SetValue(key, DateTime.Now.ToString(DATE_FORMAT), Microsoft.Win32.RegistryValueKind.String);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// ユーザレジストリ情報初期化
        /// </summary>
        /// <param name="vendor"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool InitCurrentUserPluginInfo(string vendor, string name)
        {
            // Here vendor_name names a subkey, without the Plugin_ prefix, rather than a value.
            var key = vendor + DELIMITER_KEY + name;
            try
            {
                // OSのアーキテクチャ判定
                if (Check64bitOs())
                {
                    // Deletes the subkey and everything below it, with false making an absent
                    // subkey not an error, then recreates it empty and writable.
                    Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(PASS64 + @"\" + key, false);
                    Microsoft.Win32.Registry.CurrentUser.CreateSubKey(PASS64 + @"\" + key, true);
                }
                else
                {
                    Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(PASS32 + @"\" + key, false);
                    Microsoft.Win32.Registry.CurrentUser.CreateSubKey(PASS32 + @"\" + key, true);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
