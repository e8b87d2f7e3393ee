/*
 * Reads the product's language setting and install state from the local-machine registry under two
 * vendor key paths. getRegist is the shared reader: it opens a subkey, reads one value as text and
 * turns every listed failure into a false result. Language feeds that reader both key paths in
 * turn and maps the short code it gets back onto the Lang numbers. OpenASMKey opens the keys
 * itself, in the other order, and reports whether a ProductCode value can be read as an int. An
 * optional LogWriter, set from outside, receives begin and end lines plus exception text.
 */
using System;
using Microsoft.Win32;
using System.Diagnostics;
using System.IO;


namespace n3rConverter
{
    /// <summary>
    /// 列挙型 言語
    /// (キリル文字、タイ語、簡体中国語は未サポートだけど、入れておく)
    /// </summary>
    enum Lang
    {
        /// <summary>
        /// Sentinel returned by Language when no language code can be read or matched.
        /// </summary>
        NONE = -1,
        Custom = 0,
        Japanese = 1,
        English = 2,
        French = 3,
        German = 4,
        Spanish = 5,
        Italian = 6,
        Russian = 7,
        Thai = 8,
        Chinese = 9
    }

    /// <summary>
    /// Value names and numbers differ from Lang; these two enums are not interchangeable.
    /// </summary>
    public enum REG_LANG
    {
        Englich = 0,
        Chinese = 1,			
        Japanese = 2,
        Custom = 3,
    }

    /// <summary>
    /// レジストリ参照で言語情報、InstallCD情報を取得するクラス
    /// </summary>
    public class RegAccessASM
    {
        /// <summary>
        /// Two vendor key paths are tried; Language reads the first, OpenASMKey reads the second
        /// first.
        /// </summary>
        const string STR_REG = @"SOFTWARE\Lorvolin\ASM300";
        const string STR_REG_IPRO = @"SOFTWARE\i-PRO\ASM300";
        const string STR_REG_SYSTEM = @"\System";

        /// <summary>
        /// Value name looked up under whichever vendor key answers first.
        /// </summary>
        const string STR_REG_LANGUAGE = "LanguageSetting";
        const string UNREG = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        const string ASM200 = @"-ASM300";

        /// <summary>
        /// Optional; every method checks it for null before writing, so leaving it unset turns
        /// logging off without other effect.
        /// </summary>
        private LogWriter _regLogWriter;
        internal LogWriter regLogWriter
        {
            get { return _regLogWriter; }
            set { _regLogWriter = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RegAccessASM()
        {
                    }

        /// <summary>
        /// Reads a value under HKEY_LOCAL_MACHINE as a string. Returns false with sz null when the
        /// key or value is missing or access fails.
        /// </summary>
        private bool getRegist(string myRegKey, string Value, out string sz)
        {
            if (regLogWriter != null)
                regLogWriter.output(LogWriter.CALLSTATUS_BEGIN, "RegAccessASM getRegist myRegKey[" + myRegKey + "] Value[" + Value + "]");

            // Assigned before the try because an out parameter must be set on every path,
            // including the ones that end in a catch.
            sz = null;
            bool bResult = false;
            try
            {
                // The root handle is replaced by the subkey handle; OpenSubKey opens read-only and
                // returns null for a missing key, which skips the read and leaves the result
                // false.
                RegistryKey reg = Registry.LocalMachine;
                reg = reg.OpenSubKey(myRegKey);

                if (reg != null)
                {
                    try
                    {
                        // GetValue returns null when the value name is absent, so a present key
                        // without the value still gives false.
                        Object obj = reg.GetValue(Value);
                        if (obj != null)
                        {
                            // Non-string values are turned into text, so a DWORD of 1 comes back
                            // as "1".
                            sz = obj.ToString();
                            bResult = true;
                        }
                    }
                    catch (System.Security.SecurityException ex1)
                    {
                        System.Diagnostics.Trace.WriteLine(ex1.Message);
                        if (regLogWriter != null)
                            regLogWriter.output(ex1.Message, ex1.StackTrace);
                    }
                    catch (ObjectDisposedException exc1)
                    {
                        System.Diagnostics.Trace.WriteLine(exc1.Message);
                        if (regLogWriter != null)
                            regLogWriter.output(exc1.Message, exc1.StackTrace);
                    }
                    catch (UnauthorizedAccessException exc2)
                    {
                        System.Diagnostics.Trace.WriteLine(exc2.Message);
                        if (regLogWriter != null)
                            regLogWriter.output(exc2.Message, exc2.StackTrace);
                    }
                    catch (IOException exc3)
                    {
                        System.Diagnostics.Trace.WriteLine(exc3.Message);
                        if (regLogWriter != null)
                            regLogWriter.output(exc3.Message, exc3.StackTrace);
                    }
                    finally
                    {
                        // Closes the subkey whether the read succeeded or threw, so a failed read
                        // never leaves the handle open.
                        if (reg != null)
                            reg.Close();
                    }
                }
            }
            catch (ArgumentNullException exc1)
            {
                // These outer handlers cover failures while opening the subkey.
                // ArgumentNullException has to come before ArgumentException because it derives
                // from it, and C# rejects a base-type catch placed ahead of a derived one.
                System.Diagnostics.Trace.WriteLine(exc1.Message);

                if (regLogWriter != null)
                    regLogWriter.output(exc1.Message, exc1.StackTrace);
            }
            catch (ArgumentException exc2)
            {
                System.Diagnostics.Trace.WriteLine(exc2.Message);

                if (regLogWriter != null)
                    regLogWriter.output(exc2.Message, exc2.StackTrace);
            }
            catch (ObjectDisposedException exc3)
            {
                System.Diagnostics.Trace.WriteLine(exc3.Message);

                if (regLogWriter != null)
                    regLogWriter.output(exc3.Message, exc3.StackTrace);
            }
            catch (System.Security.SecurityException exc4)
            {
                System.Diagnostics.Trace.WriteLine(exc4.Message);

                if (regLogWriter != null)
                    regLogWriter.output(exc4.Message, exc4.StackTrace);
            }

            // The END line records both the flag and the text, and the text is empty in the log
            // when the read failed.
            if (regLogWriter != null)
                regLogWriter.output(LogWriter.CALLSTATUS_END, "RegAccessASM getRegist result[" + bResult.ToString() + "] nVal[" + sz + "]");

            return bResult;
        }

        /// <summary>
        /// Typed int rather than Lang because Lang has no access modifier and is therefore
        /// internal, and a public property cannot expose an internal type.
        /// </summary>
        public int Language
        {
            get
            {
                if (regLogWriter != null)
                    regLogWriter.output(LogWriter.CALLSTATUS_BEGIN, "RegAccessASM Language");

                // Returns Lang.NONE when neither key has the value or the code is not one of those
                // listed, such as "zh-TW".
                int nVal = (int)Lang.NONE;
                string szLang;

                string myReg = null;
                // For example, if the first key lacks LanguageSetting and the second holds "de",
                // the second call supplies the text and the result is 4 (German).
                if (getRegist(STR_REG, STR_REG_LANGUAGE, out szLang))
                {
                    myReg = STR_REG;
                }
                else if (getRegist(STR_REG_IPRO, STR_REG_LANGUAGE, out szLang))
                {
                    myReg = STR_REG_IPRO;
                }

                // myReg is set only after a successful read, and a successful read sets szLang to
                // a non-null value, so szLang.Equals below cannot meet null.
                if (!String.IsNullOrEmpty(myReg))
                {
                    // Codes compare exactly and case-sensitively; "cu" maps to Custom.
                    if (szLang.Equals("en"))
                    {
                        nVal = (int)Lang.English;
                    }
                    else if (szLang.Equals("ja"))
                    {
                        nVal = (int)Lang.Japanese;
                    }
                    else if (szLang.Equals("zh-CN"))
                    {
                        nVal = (int)Lang.Chinese;
                    }
                    else if (szLang.Equals("fr"))
                    {
                        nVal = (int)Lang.French;
                    }
                    else if (szLang.Equals("de"))
                    {
                        nVal = (int)Lang.German;
                    }
                    else if (szLang.Equals("it"))
                    {
                        nVal = (int)Lang.Italian;
                    }
                    else if (szLang.Equals("es"))
                    {
                        nVal = (int)Lang.Spanish;
                    }
                    else if (szLang.Equals("ru"))
                    {
                        nVal = (int)Lang.Russian;
                    }
                    else if (szLang.Equals("cu"))
                    {
                        nVal = (int)Lang.Custom;
                    }
                    else if (szLang.Equals("th"))
                    {
                        nVal = (int)Lang.Thai;
                    }
                }

                if (regLogWriter != null)
                    regLogWriter.output(LogWriter.CALLSTATUS_END, "RegAccessASM Language result[" + nVal.ToString() + "]");
                return nVal;
            }
        }

        /// <summary>
        /// True when a host key exists and has a ProductCode value of a type that casts to int. A
        /// missing value or a string value throws in the cast and yields false.
        /// </summary>
        public bool OpenASMKey
        {
            get
            {
                if (regLogWriter != null)
                    regLogWriter.output(LogWriter.CALLSTATUS_BEGIN, "RegAccessASM OpenASMKey");

                // Starts at the root; the subkey handles opened below replace it in the same
                // variable.
                RegistryKey AsmReg = Registry.LocalMachine;
                bool OpenFlag = false;
                try
                {
                    // Opened with writable false, so only read access is requested.
                    AsmReg = AsmReg.OpenSubKey(STR_REG_IPRO, false);

                    bool bChk = false;
                    if (AsmReg != null)
                    {
                        bChk = true;
                    }
                    else
                    {
                        // The root is fetched again because the failed open left AsmReg null.
                        AsmReg = Registry.LocalMachine;
                        AsmReg = AsmReg.OpenSubKey(STR_REG, false);
                        if (AsmReg != null)
                        {
                            bChk = true;
                        }
                    }

                    if (bChk)
                    {
                        // The number itself is not used. The unboxing cast succeeds only for a
                        // DWORD, which GetValue returns boxed as int; a QWORD comes back as long
                        // and throws InvalidCastException.
                        int nRet = (int)AsmReg.GetValue("ProductCode");

                        OpenFlag = true;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure, whether in opening or in the cast, is traced and logged, and
                    // the result stays false.
                    System.Diagnostics.Trace.WriteLine(ex.Message);

                    if (regLogWriter != null)
                        regLogWriter.output(ex.Message, ex.StackTrace);

                    if (OpenFlag)
                        OpenFlag = false;
                }

                if (regLogWriter != null)
                    regLogWriter.output(LogWriter.CALLSTATUS_END, "RegAccessASM OpenASMKey result[" + OpenFlag.ToString() + "]");

                // Closed after the END log line has been written and before the result is
                // returned.
                if (AsmReg != null)
                    AsmReg.Close();
                return OpenFlag;
            }
        }

    }
}
