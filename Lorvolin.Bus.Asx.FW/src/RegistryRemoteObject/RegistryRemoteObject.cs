/*
 * Remoting service object that exposes the hosting process's configuration store and raw registry
 * access. The typed get and set methods all go through RegistryFolder.Instance.GetKey(key).
 * Setters change only the in-memory values until SaveRegistry(key) persists that one key, and
 * ReloadRegistry rereads everything. SetRegistryValue and DelRegistryValue bypass RegistryFolder
 * and act on the registry directly through BaseKey. The enterprise-mode and plugin calls delegate
 * to their helper classes.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.FW.RegistryLib;

namespace Lorvolin.Bus.Asx.Logic.RegistryRemoteObject
{
    /// <summary>
    /// レジストリのリモートオブジェクト。ASDB サービスが "RegistryRemoteObject" の名前で公開し
    /// （aplxml\remoteobjects.xml）、各プログラムは RegistryRemoteObjectManager.Instance.ASDB で呼ぶ。
    /// Values are those of RegistryFolder (aplxml\RegistryLib.xml) in the hosting process; Set*
    /// change them there, SaveRegistry writes one key to the registry.
    /// </summary>
    public class RegistryRemoteObject : MarshalByRefObject
    {
        /// <summary>設定値（int）を取得する</summary>
        public int GetIntRegistry(string key, string name)
        {
            return RegistryFolder.Instance.GetKey(key).GetIntValue(name);
        }

        /// <summary>設定値（int）を変更する（保存は SaveRegistry）</summary>
        public void SetIntRegistry(string key, string name, int value)
        {
            // The change is lost if ReloadRegistry runs before SaveRegistry for this key.
            RegistryFolder.Instance.GetKey(key).SetIntValue(name, value);
        }

        /// <summary>設定値（string）を取得する</summary>
        public string GetStringRegistry(string key, string name)
        {
            return RegistryFolder.Instance.GetKey(key).GetStringValue(name);
        }

        /// <summary>設定値（string）を変更する（保存は SaveRegistry）</summary>
        public void SetStringRegistry(string key, string name, string value)
        {
            RegistryFolder.Instance.GetKey(key).SetStringValue(name, value);
        }

        /// <summary>キーの設定値をレジストリに保存する</summary>
        public void SaveRegistry(string key)
        {
            RegistryFolder.Instance.GetKey(key).Save();
        }

        /// <summary>設定値をレジストリから読み直す</summary>
        public void ReloadRegistry()
        {
            RegistryFolder.Instance.Reload();
        }

        /// <summary>任意のレジストリ値を書き込む</summary>
        public void SetRegistryValue(RegistryHive hive, string subKey, string name, RegistryValueKind kind, object value)
        {
            // CreateSubKey opens the path writable or creates any missing part, so writing under
            // an absent path succeeds. The using block disposes the handle.
            using (Microsoft.Win32.RegistryKey regKey = BaseKey(hive).CreateSubKey(subKey))
            {
                regKey.SetValue(name, value, kind);
            }
        }

        /// <summary>任意のレジストリ値を削除する（無い値は何もしない）</summary>
        public void DelRegistryValue(RegistryHive hive, string subKey, string name)
        {
            // Opened writable (true) because DeleteValue needs write access.
            using (Microsoft.Win32.RegistryKey regKey = BaseKey(hive).OpenSubKey(subKey, true))
            {
                // OpenSubKey returns null for a missing subkey, which the null-conditional skips.
                // The false argument stops DeleteValue throwing for a missing value, so deleting
                // something absent does nothing.
                regKey?.DeleteValue(name, false);
            }
        }

        /// <summary>EDGE IEモードのレジストリを確認する</summary>
        public bool CheckEnterpriseModeRegistry()
        {
            return RegistryEnterpriseMode.Check();
        }

        /// <summary>EDGE IEモードのレジストリを書き込む</summary>
        public bool SetEnterpriseModeRegistry()
        {
            return RegistryEnterpriseMode.Write();
        }

        /// <summary>プラグイン情報（HKLM）を取得する</summary>
        public bool GetPluginRegistry(out Dictionary<string, string> values)
        {
            return RegistryPlugin.GetPluginInfo(out values);
        }

        /// <summary>
        /// Maps the hive enum to a root key. Hives without a case, such as LocalMachine itself or
        /// PerformanceData, fall through to Registry.LocalMachine.
        /// </summary>
        private static Microsoft.Win32.RegistryKey BaseKey(RegistryHive hive)
        {
            switch (hive)
            {
                case RegistryHive.CurrentUser:
                    return Registry.CurrentUser;
                case RegistryHive.ClassesRoot:
                    return Registry.ClassesRoot;
                case RegistryHive.Users:
                    return Registry.Users;
                case RegistryHive.CurrentConfig:
                    return Registry.CurrentConfig;
                default:
                    return Registry.LocalMachine;
            }
        }
    }
}
