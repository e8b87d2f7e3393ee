/*
 * Writes, deletes and checks licence values in the registry, and turns a 16-digit registration key
 * into a 12-character hex registration number plus the model code, serial and address fragment
 * taken from it. Every registry access goes through LicenceRemoteObjectWrapper when _local is
 * false, or through the class's own ReadRegistryKey/WriteRegistryKey/DeleteRegistryKeyAll when it
 * is true. Each access sets _registryAccessReady: true if the call returned, even with a false
 * result, and false if it threw. GetCheckRegistKeyInfo produces the model code and address
 * fragment that CheckRegistKeyIntegrity then compares with _strMPRIDInfo and the model tables. So
 * a key is decoded first and its parts checked second.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.LicenceRemoteObject;
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public partial class LicenceKeyManage
    {
        /// <summary>
        /// レジストリキーを作成する
        /// </summary>
        /// <param name="strSetting">キーの内容</param>
        /// <param name="select">書き込むキーの種類 0：製品版 1：体験版 2：機能追加 3：保守シフト対応 4：動画配信 5：装置シリアルNo登録日保存（アクセスライセンス） 6：セットアップキー保存</param>
        /// <param name="softCategory">ソフト種別 1,2：MAIN 3,4,5：MAIN2</param>
        /// <param name="registrationDate">登録日時（未指定時は現在日時）</param>
        /// <returns>true：成功 false：失敗</returns>
        public bool CreateRegistry(string strSetting, int select, int softCategory, DateTime registrationDate)
        {
            // bRetVal carries the method's result and is overwritten by each later write, so it
            // ends up reflecting the last write attempted. bRetVal2 only holds the result of
            // reading the option counter in cases 2 and 3.
            bool bRetVal = false;
            bool bRetVal2 = false;
            string strMainType = string.Empty;

            try
            {
                // softCategory only decides which value name the main licence and its date are
                // written under. Any value outside 1–5 returns false before any write, so the
                // LICENCE_KEY step after the switch is skipped as well.
                if (softCategory == 1 || softCategory == 2)
                {
                    strMainType = MAIN_TYPE_NAME;
                }
                else if (softCategory == 3 || softCategory == 4 || softCategory == 5)
                {
                    strMainType = MAIN_TYPE_NAME2;
                }
                else
                {
                    return false;
                }
                // Each case catches its own exceptions, prints the message to the console, clears
                // _registryAccessReady and leaves bRetVal at whatever it held before. Failures
                // inside a case therefore never reach the outer catch.
                switch (select)
                {
                    case 0: // 0：製品版
                    case 1: // 1：体験版
                        // Cases 0 and 1 write to the same key and value name. They differ only in
                        // the suffix appended to strSetting: PRODUCT_VALUE for 0 and DEMO_VALUE
                        // for 1.
                        if (select == 0 )
                        {
                            try
                            {
                                if (!this._local)
                                {
                                    bRetVal = LicenceRemoteObjectWrapper.Call(this.msg, this._SoftwarePass + PRODUCT_TYPE_PASS_NO, strMainType, strSetting + PRODUCT_VALUE, _setupKey, true);
                                }
                                else
                                {

                                    bRetVal = this.WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, strMainType, strSetting + PRODUCT_VALUE, _setupKey, true);
                                }
                                // Set even when the call returns false. The flag records only that
                                // the access completed without throwing, not that the value was
                                // stored.
                                this._registryAccessReady = true;
                            }
                            catch (Exception ex)
                            {
                                this._registryAccessReady = false;
                                // Only the exception message goes to the console; bRetVal keeps
                                // its earlier false, so the date write below is skipped.
                                System.Console.WriteLine(ex.Message);
                            }
                        }
                        else
                        {
                            try
                            {
                                if (!this._local)
                                {
                                    bRetVal = LicenceRemoteObjectWrapper.Call(this.msg, _SoftwarePass + PRODUCT_TYPE_PASS_NO, strMainType, strSetting + DEMO_VALUE, _setupKey, true);
                                }
                                else
                                {
                                    bRetVal = this.WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, strMainType, strSetting + DEMO_VALUE, _setupKey, true);
                                }
                                this._registryAccessReady = true;
                            }
                            catch (Exception ex)
                            {
                                this._registryAccessReady = false;
                                System.Console.WriteLine(ex.Message);
                            }
                        }
                        // 成功している場合のみ日付を書き込み
                        if (bRetVal == true)
                        {
                            // A default DateTime (the value of new DateTime()) means the caller
                            // supplied no date, so the current local time is stored instead. Any
                            // other value is stored as given. Both use the sortable "s" pattern
                            // yyyy-MM-ddTHH:mm:ss with no time zone.
                            if (registrationDate.CompareTo(new DateTime()) == 0)
                            {
                                try
                                {
                                    if (!this._local)
                                    {
                                        // The date goes under PRODUCT_TYPE_PASS_DAY with the same
                                        // value name strMainType. This pairs it with the key
                                        // written under PRODUCT_TYPE_PASS_NO, and its result
                                        // becomes the method's result.
                                        bRetVal = LicenceRemoteObjectWrapper.Call(this.msg, _SoftwarePass + this.PRODUCT_TYPE_PASS_DAY, strMainType, System.DateTime.Now.ToString("s"), _setupKey, true);
                                    }
                                    else
                                    {
                                        bRetVal = this.WriteRegistryKey(_SoftwarePass + this.PRODUCT_TYPE_PASS_DAY, strMainType, System.DateTime.Now.ToString("s"), _setupKey, true);
                                    }
                                    this._registryAccessReady = true;
                                }
                                catch (Exception ex)
                                {
                                    this._registryAccessReady = false;
                                    System.Console.WriteLine(ex.Message);
                                }
                            }
                            else
                            {
                                try
                                {
                                    if (!this._local)
                                    {
                                        bRetVal = LicenceRemoteObjectWrapper.Call(this.msg, _SoftwarePass + this.PRODUCT_TYPE_PASS_DAY, strMainType, registrationDate.ToString("s"), _setupKey, true);
                                    }
                                    else
                                    {
                                        bRetVal = this.WriteRegistryKey(_SoftwarePass + this.PRODUCT_TYPE_PASS_DAY, strMainType, registrationDate.ToString("s"), _setupKey, true);
                                    }
                                    this._registryAccessReady = true;
                                }
                                catch (Exception ex)
                                {
                                    this._registryAccessReady = false;
                                    System.Console.WriteLine(ex.Message);
                                }
                            }
                        }
                        break;
                    case 2: // 2：機能追加
                    case 3: // 3：保守シフト対応
                        // registNo is the option slot to write. It stays 0 when no slot was
                        // chosen, and 0 is the signal that stops the counter update further down.
                        // regist_num is the slot count already stored.
                        int registNo = 0;
                        int regist_num = 0;
                        string strNumValue = string.Empty;
                        try
                        {
                            if (!this._local)
                            {
                                // The stored option count lives in the OPTION_NUM_NAME value under
                                // PRODUCT_TYPE_PASS_DAY, the same key that holds the registration
                                // dates.
                                bRetVal2 = LicenceRemoteObjectWrapper.ReadKey(this.msg, _SoftwarePass + this.PRODUCT_TYPE_PASS_DAY, OPTION_NUM_NAME, _setupKey, ref strNumValue, true);
                            }
                            else
                            {
                                bRetVal2 = this.ReadRegistryKey(_SoftwarePass + this.PRODUCT_TYPE_PASS_DAY, OPTION_NUM_NAME, _setupKey, ref strNumValue, true);
                            }
                            this._registryAccessReady = true;

                            // A successful read with a non-empty value gives slot count+1. For
                            // example, a stored "3" sends the write to OPTION_TYPE_NAME+"4". A
                            // successful read that returns an empty string leaves registNo at 0,
                            // so nothing is written and bRetVal stays false.
                            if (bRetVal2 == true)
                            {
                                if (!string.IsNullOrEmpty(strNumValue))
                                {
                                    // A non-numeric or overflowing stored count is treated as 0,
                                    // so the write goes to slot 1.
                                    if (!(int.TryParse(strNumValue, out regist_num)))
                                    {
                                        regist_num = 0;
                                    }

                                    registNo = regist_num + 1;

                                    // select 2 stores strSetting with PRODUCT_VALUE appended;
                                    // select 3 stores it with DEMO_VALUE appended. Both go to the
                                    // same numbered slot name.
                                    if (select == 2)
                                    {// 2：機能追加
                                        try
                                        {
                                            if (!this._local)
                                            {
                                                bRetVal = LicenceRemoteObjectWrapper.Call(this.msg, _SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + registNo.ToString(), strSetting + PRODUCT_VALUE, _setupKey, true);
                                            }
                                            else
                                            {
                                                bRetVal = this.WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + registNo.ToString(), strSetting + PRODUCT_VALUE, _setupKey, true);
                                            }
                                            this._registryAccessReady = true;
                                        }
                                        catch (Exception ex)
                                        {
                                            this._registryAccessReady = false;
                                            System.Console.WriteLine(ex.Message);
                                            // Inside a switch section with no enclosing loop, this
                                            // break leaves the whole switch. It skips the date
                                            // write and the counter update, but the LICENCE_KEY
                                            // step after the switch still runs.
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            if (!this._local)
                                            {
                                                bRetVal = LicenceRemoteObjectWrapper.Call(this.msg, _SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + registNo.ToString(), strSetting + DEMO_VALUE, _setupKey, true);
                                            }
                                            else
                                            {
                                                bRetVal = this.WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + registNo.ToString(), strSetting + DEMO_VALUE, _setupKey, true);
                                            }
                                            this._registryAccessReady = true;
                                        }
                                        catch (Exception ex)
                                        {
                                            this._registryAccessReady = false;
                                            System.Console.WriteLine(ex.Message);
                                            break;
                                        }
                                    }

                                    // The option date is always the current time; registrationDate
                                    // is not used for cases 2 and 3.
                                    if (bRetVal == true)
                                    {
                                        try
                                        {
                                            if (!this._local)
                                            {
                                                bRetVal = LicenceRemoteObjectWrapper.Call(this.msg, _SoftwarePass + this.PRODUCT_TYPE_PASS_DAY, OPTION_TYPE_NAME + registNo.ToString(), System.DateTime.Now.ToString("s"), _setupKey, true);
                                            }
                                            else
                                            {
                                                bRetVal = this.WriteRegistryKey(_SoftwarePass + this.PRODUCT_TYPE_PASS_DAY, OPTION_TYPE_NAME + registNo.ToString(), System.DateTime.Now.ToString("s"), _setupKey, true);
                                            }
                                            this._registryAccessReady = true;
                                        }
                                        catch (Exception ex)
                                        {
                                            this._registryAccessReady = false;
                                            System.Console.WriteLine(ex.Message);
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // If the counter could not be read, for example because it has
                                // never been written, the first option goes to slot 1.
                                registNo = 1;

                                if (select == 2)
                                {// 2：機能追加
                                    try
                                    {
                                        if (!this._local)
                                        {
                                            bRetVal = LicenceRemoteObjectWrapper.Call(this.msg, _SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + registNo.ToString(), strSetting + PRODUCT_VALUE, _setupKey, true);
                                        }
                                        else
                                        {
                                            bRetVal = this.WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + registNo.ToString(), strSetting + PRODUCT_VALUE, _setupKey, true);
                                        }
                                        this._registryAccessReady = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        this._registryAccessReady = false;
                                        System.Console.WriteLine(ex.Message);
                                        break;
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        if (!this._local)
                                        {
                                            bRetVal = LicenceRemoteObjectWrapper.Call(this.msg, _SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + registNo.ToString(), strSetting + DEMO_VALUE, _setupKey, true);
                                        }
                                        else
                                        {
                                            bRetVal = this.WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + registNo.ToString(), strSetting + DEMO_VALUE, _setupKey, true);
                                        }
                                        this._registryAccessReady = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        this._registryAccessReady = false;
                                        System.Console.WriteLine(ex.Message);
                                        break;
                                    }
                                }

                                if (bRetVal == true)
                                {
                                    try
                                    {
                                        if (!this._local)
                                        {
                                            bRetVal = LicenceRemoteObjectWrapper.Call(this.msg, _SoftwarePass + this.PRODUCT_TYPE_PASS_DAY, OPTION_TYPE_NAME + registNo.ToString(), System.DateTime.Now.ToString("s"), _setupKey, true);
                                        }
                                        else
                                        {
                                            bRetVal = this.WriteRegistryKey(_SoftwarePass + this.PRODUCT_TYPE_PASS_DAY, OPTION_TYPE_NAME + registNo.ToString(), System.DateTime.Now.ToString("s"), _setupKey, true);
                                        }
                                        this._registryAccessReady = true;
                                    }
                                    catch (Exception ex)
                                    {
                                        this._registryAccessReady = false;
                                        System.Console.WriteLine(ex.Message);
                                        break;
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // Catches anything thrown outside the inner handlers, chiefly the
                            // counter read. If the read threw, registNo is still 0, so the counter
                            // is not updated.
                            this._registryAccessReady = false;
                        }

                        // The counter moves only when a slot was chosen and both the slot write
                        // and its date write succeeded. A failed write therefore leaves the same
                        // slot number for the next call. For example, with a stored count of "2",
                        // slot 3 is written and then "3" is stored.
                        if (registNo != 0)
                        {
                            if (bRetVal == true)
                            {
                                try
                                {
                                    if (!this._local)
                                    {
                                        bRetVal = LicenceRemoteObjectWrapper.Call(this.msg, _SoftwarePass + this.PRODUCT_TYPE_PASS_DAY, OPTION_NUM_NAME, registNo.ToString(), _setupKey, true);
                                    }
                                    else
                                    {
                                        bRetVal = this.WriteRegistryKey(_SoftwarePass + this.PRODUCT_TYPE_PASS_DAY, OPTION_NUM_NAME, registNo.ToString(), _setupKey, true);
                                    }
                                    this._registryAccessReady = true;
                                }
                                catch (Exception ex)
                                {
                                    this._registryAccessReady = false;
                                    System.Console.WriteLine(ex.Message);
                                }
                            }
                        }
                        break;
                    case 4:
                        // 4：動画配信
                        try
                        {
                            if (!this._local)
                            {
                                // Case 4 writes strSetting as-is into OPTION_NUM_NAME under
                                // PRODUCT_TYPE_PASS_DAY. That is the same value cases 2 and 3 read
                                // as their slot counter.
                                bRetVal = LicenceRemoteObjectWrapper.Call(this.msg, _SoftwarePass + this.PRODUCT_TYPE_PASS_DAY, OPTION_NUM_NAME, strSetting, _setupKey, true);
                            }
                            else
                            {
                                bRetVal = this.WriteRegistryKey(_SoftwarePass + this.PRODUCT_TYPE_PASS_DAY, OPTION_NUM_NAME, strSetting, _setupKey, true);
                            }
                            this._registryAccessReady = true;
                        }
                        catch (Exception ex)
                        {
                            this._registryAccessReady = false;
                            System.Console.WriteLine(ex.Message);
                        }
                        break;
                    case 5:
                        // 5：装置シリアルNo登録日保存（アクセスライセンス）
                        try
                        {
                            if (!this._local)
                            {
                                // Cases 5 and 6 write under a fixed subpath appended to
                                // _SoftwarePass, using their own value names. In the fourth
                                // argument, where the other cases pass _setupKey, case 5 passes
                                // the literal "4" and case 6 passes SETUP_KEY_DECODE_KEY.
                                bRetVal = LicenceRemoteObjectWrapper.Call(this.msg, _SoftwarePass + @"\fssk\diskmng\.4", START_DATE_USE_NAME, strSetting, "4", true);
                            }
                            else
                            {
                                bRetVal = this.WriteRegistryKey((_SoftwarePass + @"\fssk\diskmng\.4"), START_DATE_USE_NAME, strSetting, "4", true);
                            }
                            this._registryAccessReady = true;
                        }
                        catch (Exception ex)
                        {
                            this._registryAccessReady = false;
                            System.Console.WriteLine(ex.Message);
                        }
                        break;
                    case 6:
                        // 6：セットアップキー保存
                        try
                        {
                            if (!this._local)
                            {
                                bRetVal = LicenceRemoteObjectWrapper.Call(this.msg, _SoftwarePass + @"\fssk\diskmng\.4", SETUP_KEY_USE_NAME, strSetting, SETUP_KEY_DECODE_KEY, true);
                            }
                            else
                            {
                                bRetVal = this.WriteRegistryKey((_SoftwarePass + @"\fssk\diskmng\.4"), SETUP_KEY_USE_NAME, strSetting, SETUP_KEY_DECODE_KEY, true);
                            }
                            this._registryAccessReady = true;
                        }
                        catch (Exception ex)
                        {
                            this._registryAccessReady = false;
                            System.Console.WriteLine(ex.Message);
                        }
                        break;
                    // An unknown select returns false, but the LICENCE_KEY check below still runs
                    // first.
                    default:
                        // 存在しないキー
                        bRetVal = false;
                        break;
                };

                // LicenceUserIDが未登録の場合は書き込む
                string registText = "";
                // Runs after every accepted select, whatever its result. If LICENCE_KEY cannot be
                // read under PRODUCT_TYPE_PASS_NO, _setupKey is written as its value. This step's
                // result never changes the return value, but it does overwrite
                // _registryAccessReady, so after return the flag describes this last access.
                try
                {
                    if (!this._local)
                    {
                        if (!LicenceRemoteObjectWrapper.ReadKey(this.msg, _SoftwarePass + PRODUCT_TYPE_PASS_NO, LICENCE_KEY, "", ref registText, true))
                        {
                            LicenceRemoteObjectWrapper.Call(this.msg, _SoftwarePass + PRODUCT_TYPE_PASS_NO, LICENCE_KEY, _setupKey, "", true);
                        }
                    }
                    else
                    {
                        if (!this.ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, LICENCE_KEY, "", ref registText, true))
                        {
                            this.WriteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, LICENCE_KEY, _setupKey, "", true);
                           // The trace entry is logged only on the local path, after a write was
                           // needed.
                           APLog.Print("TRACE", APLog.LogLevel.Debug, "LicenceKeyManage(CreateRegistry):WriteReigstryKey(LICENCE_KEY) ");
                        }
                    }
                    this._registryAccessReady = true;
                }
                catch (Exception ex)
                {
                   APLog.Print("TRACE", APLog.LogLevel.Debug, "LicenceKeyManage():WriteReigstryKey(LICENCE_KEY) " + ex.ToString());
                    this._registryAccessReady = false;
                    System.Console.WriteLine(ex.Message);
                }

                // Returns the result of the last write the chosen case performed; the LICENCE_KEY
                // step is not included.
                return bRetVal;
            }
            catch
            {
                // Reached only if something outside the per-case handlers throws.
                return false;
            }
        }
        /// <summary>
        /// Only select 3 does anything, passing strSetting and date on to
        /// DeleteRegistKeyInfoOption. Every other select returns false without touching the
        /// registry.
        /// </summary>
        public bool DeleteRegistry(string strSetting, string date, int select)
        {
            bool bRetVal = false;

            try
            {
                if (select == 3)
                {
                    // 3：保守シフト対応
                    bRetVal = DeleteRegistKeyInfoOption(strSetting, date);
                }

                return bRetVal;
            }
            catch
            {
                return false;
            }
        }

        public bool DeleteRegistryAll()
        {
            try
            {
                bool bRetVal = false;

                // Strips at most one leading and one trailing backslash from each path constant;
                // for example, "\A\B\" becomes "A\B". These two paths are passed without the
                // _SoftwarePass prefix, while useRegPath is given that prefix.
                string newRegPath2 = System.Text.RegularExpressions.Regex.Replace(PRODUCT_TYPE_PASS_DAY, @"^\\", "");
                newRegPath2 = System.Text.RegularExpressions.Regex.Replace(newRegPath2, @"\\$", "");

                string newRegPath = System.Text.RegularExpressions.Regex.Replace(PRODUCT_TYPE_PASS_NO, @"^\\", "");
                newRegPath = System.Text.RegularExpressions.Regex.Replace(newRegPath, @"\\$", "");

                string useRegPath = _SoftwarePass + MPRD_INFO_USE_PASS;

                string keyName = MPRD_INFO_USE_NAME;

                string filepath = BACKUP_FILE_PATH;

                // DeleteKeyAll
                if (!this._local)
                {
                    // All deletion, including the key name and BACKUP_FILE_PATH, is handed to a
                    // single call. Its boolean result is returned unchanged.
                    bRetVal = LicenceRemoteObjectWrapper.DeleteKeyAll(this.msg, newRegPath2, newRegPath, useRegPath, keyName, filepath);
                }
                else
                {

                    bRetVal = this.DeleteRegistryKeyAll(newRegPath2, newRegPath, useRegPath, keyName, filepath);
                }

                return bRetVal;
            }
            catch (Exception ex)
            {
                // Any exception, including one from the wrapper, is logged with its full text and
                // reported as false.
                APLog.PrintEx("TRACE", APLog.LogLevel.Debug, "ex=" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 登録済みレジストリキー情報を取得する
        /// </summary>
        /// <param name="strRegistKey">読み込んだレジストリキー</param>
        /// <param name="RegistrationNo">変換後の登録認証番号</param>
        /// <param name="strModelCode">変換後の機種コード</param>
        /// <param name="strSeqCode">変換後のシリアルNo</param>
        /// <param name="strMacAddress">変換後のMacアドレス</param>
        /// <returns>true：成功 false：失敗</returns>
        public bool GetCheckRegistKeyInfo(string strRegistKey, ref string RegistrationNo, ref string strModelCode, ref string strSeqCode, ref string strMacAddress)
        {
            try
            {
                #region デモ版固定変換

                // Fixed keys are compared exactly, before any validation. A match returns a preset
                // registration number, the model code as four uppercase hex digits, and characters
                // 12–15 of _strMPRIDInfo as the address fragment. strSeqCode is left untouched. If
                // _strMPRIDInfo is null or shorter than 16 characters, Substring throws and the
                // outer catch returns false.
                if ((string.IsNullOrEmpty(strRegistKey) == false) && (strRegistKey.Length == 16))
                {
                    switch (strRegistKey)
                    {
                        case DEMO_REGISTKEY_ASM200:		//体験版(FD_ASM200)
                            RegistrationNo = DEMO_REGISTRATIONNO_ASM200;
                            // "X4" pads the enum's integer value to four uppercase hex digits; for
                            // example, 26 becomes "001A".
                            strModelCode = ((int)ModelCode.FD_ASM200).ToString("X4");
                            strMacAddress = _strMPRIDInfo.Substring(12, 4);
                            return true;

                        case DEMO_REGISTKEY_ASM20:		//体験版(FD_ASM200V2)
                            RegistrationNo = DEMO_REGISTRATIONNO_ASM20;
                            strModelCode = ((int)ModelCode.FD_ASM200V2).ToString("X4");
                            strMacAddress = _strMPRIDInfo.Substring(12, 4);
                            return true;

                        case DEMO_REGISTKEY_ASM300:		//体験版(FD_ASM300)
                            RegistrationNo = DEMO_REGISTRATIONNO_ASM300;
                            strModelCode = ((int)ModelCode.FD_ASM300).ToString("X4");
                            strMacAddress = _strMPRIDInfo.Substring(12, 4);
                            return true;

                        case DEMO_REGISTKEY_ASM30:		//体験版(FD_ASM300V2)
                            RegistrationNo = DEMO_REGISTRATIONNO_ASM30;
                            strModelCode = ((int)ModelCode.FD_ASM300V2).ToString("X4");
                            strMacAddress = _strMPRIDInfo.Substring(12, 4);
                            return true;
                        
                        case RETAIL_REGISTKEY_ASM300_REFERENCE:		//RETAIL_ASM300_REFERENCE
                            RegistrationNo = RETAIL_REGISTRATIONNO_ASM300_REFERENCE;
                            strModelCode = ((int)ModelCode.RETAIL_ASM300_REFERENCE).ToString("X4");
                            strMacAddress = _strMPRIDInfo.Substring(12, 4);
                            return true;

                        case RETAIL_REGISTKEY_ASM30_REFERENCE:		//RETAIL_ASM300V2_REFERENCE
                            RegistrationNo = RETAIL_REGISTRATIONNO_ASM30_REFERENCE;
                            strModelCode = ((int)ModelCode.RETAIL_ASM300V2_REFERENCE).ToString("X4");
                            strMacAddress = _strMPRIDInfo.Substring(12, 4);
                            return true;

                        case DEMO_REGISTKEY_ASE202:		//体験版(DEMO_EKAC300A)
                            RegistrationNo = DEMO_REGISTRATIONNO_ASE202;
                            strModelCode = ((int)ModelCode.DEMO_EKAC300A).ToString("X4");
                            strMacAddress = _strMPRIDInfo.Substring(12, 4);
                            return true;

                        case DEMO_REGISTKEY_ASE203:		//体験版(DEMO_EKAC300B)
                            RegistrationNo = DEMO_REGISTRATIONNO_ASE203;
                            strModelCode = ((int)ModelCode.DEMO_EKAC300B).ToString("X4");
                            strMacAddress = _strMPRIDInfo.Substring(12, 4);
                            return true;
                            
                        case DEMO_REGISTKEY_ASE204:		//体験版(DEMO_EKAC300C)
                            RegistrationNo = DEMO_REGISTRATIONNO_ASE204;
                            strModelCode = ((int)ModelCode.DEMO_EKAC300C).ToString("X4");
                            strMacAddress = _strMPRIDInfo.Substring(12, 4);
                            return true;

                        case DEMO_REGISTKEY_ASE250:		//体験版(DEMO_EKAC200)
                            RegistrationNo = DEMO_REGISTRATIONNO_ASE250;
                            strModelCode = ((int)ModelCode.DEMO_EKAC200).ToString("X4");
                            strMacAddress = _strMPRIDInfo.Substring(12, 4);
                            return true;

                        case DEMO_REGISTKEY_MIKAMI:		//体験版(EKACZentelix)
                            RegistrationNo = DEMO_REGISTRATIONNO_MIKAMI;
                            strModelCode = ((int)ModelCode.DEMO_EKACZentelix).ToString("X4");
                            strMacAddress = _strMPRIDInfo.Substring(12, 4);
                            return true;

                        case DEMO_REGISTKEY_FACESEARCH:	//体験版(FACE_SEARCH_SERVICE)
                            RegistrationNo = DEMO_REGISTRATIONNO_FACESEARCH;
                            strModelCode = ((int)ModelCode.DEMO_FACESEARCH).ToString("X4");
                            strMacAddress = _strMPRIDInfo.Substring(12, 4);
                            return true;

                        case DEMO_REGISTKEY_ASE205:		//体験版(EKAC300D)
                            RegistrationNo = DEMO_REGISTRATIONNO_ASE205;
                            strModelCode = ((int)ModelCode.DEMO_EKAC300D).ToString("X4");
                            strMacAddress = _strMPRIDInfo.Substring(12, 4);
                            return true;

                        case DEMO_REGISTKEY_HEATMAP:	//体験版(DEMO_HEATMAP)
                            RegistrationNo = DEMO_REGISTRATIONNO_HEATMAP;
                            strModelCode = ((int)ModelCode.HEATMAP).ToString("X4");
                            strMacAddress = _strMPRIDInfo.Substring(12, 4);
                            return true;

                        case DEMO_REGISTKEY_POS:	//体験版(DEMO_POS_ANALYSIS)
                            RegistrationNo = DEMO_REGISTRATIONNO_POS;
                            strModelCode = ((int)ModelCode.POS_ANALYSIS).ToString("X4");
                            strMacAddress = _strMPRIDInfo.Substring(12, 4);
                            return true;

                        case DEMO_REGISTKEY_ASE251:		//体験版(DEMO_EKAC200WRITE)
                            RegistrationNo = DEMO_REGISTRATIONNO_ASE251;
                            strModelCode = ((int)ModelCode.DEMO_EKAC200WRITE).ToString("X4");
                            strMacAddress = _strMPRIDInfo.Substring(12, 4);
                            return true;
                    }
                }

                #endregion

                #region 入力チェック

                //入力チェック
                if (strRegistKey == null)
                {
                    // A null key reaches this point because the length guard above skipped the
                    // fixed-key switch.
                    APLog.Print("GetCheckRegistKeyInfo:", APLog.LogLevel.Error, "strRegistKey is null");
                    return false;
                }

                //入力チェック
                if (strRegistKey.Length != 16)
                {
                    return false;
                }

                #endregion

                #region 事前合わせ事情の番号参照置換（位置情報固定）

                // STEP1) 事前合わせ事情の番号の計算
                string strCnt1 = strRegistKey.Substring(10, 1);
                // Digits 10–15 are summed into an offset. That offset is later subtracted from the
                // two-digit field at positions 8–9.
                string strCnt2 = strRegistKey.Substring(11, 1);
                string strCnt3 = strRegistKey.Substring(12, 1);
                string strCnt4 = strRegistKey.Substring(13, 1);
                string strCnt5 = strRegistKey.Substring(14, 1);
                string strCnt6 = strRegistKey.Substring(15, 1);

                //事前合わせ事情の番号を算出
                int iCnt10 = 0;
                int iCnt11 = 0;
                int iCnt12 = 0;
                int iCnt13 = 0;
                int iCnt14 = 0;
                int iCnt15 = 0;
                int iCnt = 0;

                // If any of the six characters is not a digit, iCnt stays 0 and no offset is
                // applied. Worked example with key "0000123433123456": digits 10–15 are
                // 1,2,3,4,5,6, so iCnt = 21.
                if ((Int32.TryParse(strCnt1, out iCnt10) && Int32.TryParse(strCnt2, out iCnt11) && Int32.TryParse(strCnt3, out iCnt12) &&
                     Int32.TryParse(strCnt4, out iCnt13) && Int32.TryParse(strCnt5, out iCnt14) && Int32.TryParse(strCnt6, out iCnt15)))
                {
                    iCnt = iCnt10 + iCnt11 + iCnt12 + iCnt13 + iCnt14 + iCnt15;
                }

                // （0～54)の数値で計算した事前合わせ番号が入っているか
                if (iCnt < 0 || iCnt > 54)
                {
                    return false;
                }
                // STEP2) 事情計算値の計算
                //取得した１０進数値から判断する
                string strCnt = strRegistKey.Substring(8, 2);
                int declutch = 0;
                int decresult = 0;
                if (Int32.TryParse(strCnt, out declutch))
                {
                    decresult = declutch - iCnt;
                }

                // （0～99)の数値で計算した事情計算値が入っているか
                if (decresult < 0 || decresult > 99)
                {
                    return false;
                }

                // STEP3) 事前合わせ項目と事情した番号の置き換え
                //仕組みを製作
                string RegKeyResult = strRegistKey.Substring(0, 8) + decresult.ToString("00") + strRegistKey.Substring(10, 6);

                #endregion

                #region 1)10進数最下数位(左)、最下数位(右)の取得を行う

                // The first and last eight digits become two independent numbers. In the example
                // these are 1234 and 12123456.
                string evenReplace = RegKeyResult.Substring(0, 8);
                string oddReplace = RegKeyResult.Substring(8, 8);

                // Convert.ToInt32 with base 10 throws on non-digits, such as a letter in the first
                // eight characters, and the outer catch turns that into false. A leading minus
                // yields a negative value, which the range check rejects.
                int evenDeci = System.Convert.ToInt32(evenReplace, 10);
                int oddDeci = System.Convert.ToInt32(oddReplace, 10);

                if (evenDeci < 0 || evenDeci > 99999999
                    || oddDeci < 0 || oddDeci > 99999999)
                {
                    return false;
                }

                // Values up to 16777215 fit exactly in the 24 padded bits. Larger values, up to
                // 99999999, give 25 to 27 characters, and the loops below read only the first 24.
                // In the example, 1234 becomes "000000000000010011010010" and 12123456 (0xB8FD40)
                // becomes "101110001111110101000000".
                string evenDecibin = System.Convert.ToString(evenDeci, 2).PadLeft(24, '0');
                string oddDecibin = System.Convert.ToString(oddDeci, 2).PadLeft(24, '0');

                #endregion

                #region 2)7ビット左シフト変換したものを、16進数へ変換する

                string registrationNo = string.Empty;
                int d = 0;
                // Each pass takes one 8-bit group, moves its top bit to the bottom (a one-bit left
                // rotation) and appends the high nibble then the low nibble as lowercase hex
                // digits. For 1234, the groups 00, 04 and D2 become 00, 08 and A5, giving
                // "0008a5".
                for (int i = 0; i < 3; i++)
                {
                    string bintoreplace = evenDecibin.Substring(d, 8);

                    // 最上位ビットを最下位にローテーションする
                    string replaceint = bintoreplace.Substring(1, 7) + bintoreplace.Substring(0, 1);

                    // 16進数最下位桁(8ビット)を作成する。
                    string oct_r = replaceint.Substring(0, 4);
                    string oct_l = replaceint.Substring(4, 4);
                    string hexrr = System.Convert.ToString(System.Convert.ToInt32(oct_r, 2), 16);
                    string hexrl = System.Convert.ToString(System.Convert.ToInt32(oct_l, 2), 16);

                    registrationNo = registrationNo + hexrr + hexrl;
                    d = d + 8;
                }

                int oe = 0;
                // The same rotation is applied to the second number. 0xB8FD40 becomes groups 71,
                // FB and 80, so the example's full result is "0008a571fb80".
                for (int i = 0; i < 3; i++)
                {
                    string bintoreplace = oddDecibin.Substring(oe, 8);

                    // 最上位ビットを最下位にローテーションする
                    string replaceint = bintoreplace.Substring(1, 7) + bintoreplace.Substring(0, 1);

                    // 16進数最下位桁(8ビット)を作成する。
                    string oct_r = replaceint.Substring(0, 4);
                    string oct_l = replaceint.Substring(4, 4);
                    string hexrr = System.Convert.ToString(System.Convert.ToInt32(oct_r, 2), 16);
                    string hexrl = System.Convert.ToString(System.Convert.ToInt32(oct_l, 2), 16);

                    registrationNo = registrationNo + hexrr + hexrl;
                    oe = oe + 8;

                }

                // The caller receives the 12 hex characters uppercased, for example
                // "0008A571FB80". This string is the input to the three extractors below.
                RegistrationNo = registrationNo.ToUpper();

                #endregion

                #region 結果の取得を行う 機種コード、シリアルNo、Mac情報

                string ret1 = string.Empty;
                string ret2 = string.Empty;
                string ret3 = string.Empty;

                // Each ref output is overwritten only when its extractor returns true; otherwise
                // the caller's value is kept. The method returns true even if none of them
                // succeed.
                if (GetModelCodeFromRegistrationNo(RegistrationNo, ref ret1))
                {
                    strModelCode = ret1;
                }
                if (GetSeqCodeFromRegistrationNo(RegistrationNo, ref ret2))
                {
                    strSeqCode = ret2;
                }
                if (GetMacAddressFromRegistrationNo(RegistrationNo, ref ret3))
                {
                    strMacAddress = ret3;
                }

                return true;
                #endregion
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 認証情報を取得する
        /// </summary>
        /// <param name="strModelCode">機種コード</param>
        /// <param name="strMacAddress">Macアドレス</param>
        /// <param name="CheckLicence">true:通常製品 false:オプション</param>
        /// <param name="category">入力情報のカテゴリ</param>
        /// <returns></returns>
        public bool CheckRegistKeyIntegrity(string strModelCode, string strMacAddress, ref bool CheckLicence, ref int category)
        {
            try
            {
                #region 事前チェック
                // _strMPRIDInfo must be exactly 16 characters, and its characters 12–15 must equal
                // strMacAddress by exact, case-sensitive comparison. These are the same four
                // characters GetCheckRegistKeyInfo hands out for fixed keys. Any mismatch returns
                // false, and the ref outputs are left unchanged.
                if (!string.IsNullOrEmpty(_strMPRIDInfo))
                {
                    if (_strMPRIDInfo.Length == 16)
                    {
                        string MACAddress = _strMPRIDInfo.Substring(12, 4);
                        if (strMacAddress != MACAddress)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                #endregion

                #region 通常製品の情報を取得する

                //機種情報取得用変数
                string DataName;
                int Category = 0;
                int LicenceType = 0;
                int Category3 = 0;

                DataName = string.Empty;

                // A match in the main model table counts as a normal product, except for codes
                // excluded by the install language. When the language is empty or "ja", the four
                // *_MMC codes are excluded; for any other language, the two RETAIL reference codes
                // are. Excluded codes fall through to the option lookup below. strModelCode is
                // parsed as hex, so "001A" compares as 26, and a non-hex string throws and returns
                // false.
                if (GetMainInfoFromModelCode2(strModelCode, ref DataName, ref Category, ref LicenceType, ref Category3))
                {
                    string lang = getInstallLanguage();
                    if (lang == "" || lang == "ja")
                    {
                        if (Int32.Parse(strModelCode, NumberStyles.HexNumber) != Convert.ToInt32((int)ModelCode.EKAC200A_MMC))
                         {
                             if (Int32.Parse(strModelCode, NumberStyles.HexNumber) != Convert.ToInt32((int)ModelCode.EKAC200G_MMC))
                             {
                                 if (Int32.Parse(strModelCode, NumberStyles.HexNumber) != Convert.ToInt32((int)ModelCode.EKAC200A_MMC_L))
                                {
                                    if (Int32.Parse(strModelCode, NumberStyles.HexNumber) != Convert.ToInt32((int)ModelCode.EKAC200G_MMC_L))
                                    {
                                        CheckLicence = true;
                                        category = Category;
                                        return true;
                                    }
                                }
                             }
                        }
                    }
                    else
                    {
                        if (Int32.Parse(strModelCode, NumberStyles.HexNumber) != Convert.ToInt32((int)ModelCode.RETAIL_ASM300_REFERENCE) &&
                            Int32.Parse(strModelCode, NumberStyles.HexNumber) != Convert.ToInt32((int)ModelCode.RETAIL_ASM300V2_REFERENCE))
                        {
                            CheckLicence = true;
                            category = Category;
                            return true;
                        }
                    }
                }

                //オプション情報取得用変数
                string OptionDataName;
                int Option_Category = 0;
                int Option_LicenceType = 0;
                int Option_BoundType = 0;
                string strVersion = null;

                OptionDataName = string.Empty;

                //オプションの場合
                if (GetOptionInfoFromModelCode(strModelCode, ref OptionDataName, ref Option_Category, ref Option_LicenceType, ref Option_BoundType, ref strVersion, false))
                {
                    CheckLicence = false;
                    category = Option_Category;
                    return true;
                }

                #endregion

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 言語情報を取得する
        /// </summary>
        /// <returns></returns>
        private string getInstallLanguage()
        {
            string res = "";

            // Opens an HKLM subkey whose path RegistryMove.FileMoveInstallPass picks from two
            // candidates, then reads LanguageDefault from it. The finally block closes the key on
            // every path.
            Microsoft.Win32.RegistryKey key = null;

            try
            {
                key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Lorvolin.Bus.Asx.FW.RegistryLib.RegistryMove.FileMoveInstallPass(@"SOFTWARE\Lorvolin\ASM300", @"SOFTWARE\garsaVik\ASM300"));
                if (key != null)
                {
                    // When LanguageDefault is absent, GetValue returns null and ToString throws.
                    // The catch logs this and the method returns "", which CheckRegistKeyIntegrity
                    // treats the same as "ja".
                    string buf = key.GetValue("LanguageDefault").ToString();

                    if (!string.IsNullOrEmpty(buf))
                    {
                        res = buf;
                        APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 成功(通常)");
                    }
                    else
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 値なし(通常)");
                    }
                }
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 失敗 ex=" + ex.ToString());
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }

            // Returns "" when the key is missing, the value is empty or the read threw; otherwise
            // it returns the stored language string unchanged.
            return res;
        }
    }
}
