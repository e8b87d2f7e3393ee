/*
 * Writes and checks the two Edge policy values under HKEY_LOCAL_MACHINE that turn on IE mode
 * integration and point it at a fixed site-list XML path. Write creates the policy key if needed
 * and sets both values. Check reads the values back and compares them with the same constants.
 * Both methods catch every exception, log it and return false rather than throwing.
 */
using System;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.RegistryLib
{
    /// <summary>
    /// EDGE IEモードレジストリ操作クラス
    /// </summary>
    public class RegistryEnterpriseMode
    {
        /// <summary> EDGE IEモードレジストリパス </summary>
        private const string PASS = "SOFTWARE\\Policies\\Microsoft\\Edge";

        /// <summary> modeレジストリキー </summary>
        private const string KEY_MODE = "InternetExplorerIntegrationLevel";

        /// <summary> IEmodeXMLレジストリキー </summary>
        private const string KEY_XML_PASS = "InternetExplorerIntegrationSiteList";

        /// <summary> IEmodeXML </summary>
        private const string XML_PASS = "C:\\ProgramData\\ASM300\\IEModeList.xml";

        /// <summary>
        /// IEモード用レジストリ書き込み
        /// </summary>
        /// <returns>成功/失敗 失敗の場合、例外が発生する可能性がある</returns>
        public static bool Write()
        {
            try
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, null);
                // CreateSubKey also opens a key that already exists, so a repeated call overwrites
                // both values. Writing under LocalMachine needs administrative rights; if access
                // is refused, the catch below returns false.
                Microsoft.Win32.RegistryKey key = Registry.LocalMachine.CreateSubKey(RegistryEnterpriseMode.PASS);
                key.SetValue(RegistryEnterpriseMode.KEY_MODE, 1, RegistryValueKind.DWord);
                key.SetValue(RegistryEnterpriseMode.KEY_XML_PASS, RegistryEnterpriseMode.XML_PASS, RegistryValueKind.String);
                return true;
            }
            catch (Exception ex)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "ex=" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// IEモード用レジストリ正常性チェック
        /// </summary>
        /// <returns>正しく設定される - True</returns>
        public static bool Check()
        {
            try
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, null);
                Microsoft.Win32.RegistryKey key = Registry.LocalMachine.OpenSubKey(RegistryEnterpriseMode.PASS, false);

                // A missing key leaves key null and this line throws. An absent mode value, or one
                // that is not a DWORD, makes the unboxing cast throw. In both cases the catch
                // returns false. The path comparison is ordinal string equality, so a path that
                // differs only in case is a mismatch.
                if ((Int32)key.GetValue(RegistryEnterpriseMode.KEY_MODE) == 1 && (String)key.GetValue(RegistryEnterpriseMode.KEY_XML_PASS) == RegistryEnterpriseMode.XML_PASS)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "ex=" + ex.ToString());
                return false;
            }
        }
    }
}
