/*
 * Reads, decodes and checks licence entries kept as string values in the registry. Each entry is a
 * pair of values under the same name: one under the PRODUCT_TYPE_PASS_NO subkey holds a
 * 12-character registration number followed by a type string, and one under PRODUCT_TYPE_PASS_DAY
 * holds a date. The registration number gives a model code, the model code gives product data, and
 * the type string and category decide whether the entry is accepted and appended to the caller's
 * list. The _local flag chooses between LicenceRemoteObjectWrapper and the local ReadRegistryKey,
 * DeleteRegistryKey and WriteRegistryKey helpers. Those helpers use either the standard Registry
 * classes or the RegHide functions, depending on the path.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Text;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.LicenceRemoteObject;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public partial class LicenceKeyManage
    {
        #region "メソッド"
        // レジストリの展開設定取得
        // 成功時：trueを返却
        // 失敗時：falseを返却
        private bool GetRegistKeyInfoMain(ref List<RegistKeyInfoMain> lRegistKeyInfoMain, string typeName)
        {
            // Looks up the main licence entry stored under typeName and appends at most one
            // RegistKeyInfoMain to the caller's list. It returns true only when an entry was
            // accepted. A false return can mean that nothing usable was stored or that an
            // exception occurred; _registryAccessReady tells those two cases apart.
            bool result = false;
            bool ret = false;
            // All parts start empty, so a failed or skipped read leaves its part empty and the
            // completeness check below rejects the entry.
            string regKeyValue = string.Empty;
            string regKeyDate = string.Empty;
            string registrationNo = string.Empty;
            string strRegistrationDate = string.Empty;
            string regKey = string.Empty;
            // regInfo is appended only at the very end, after every check has passed, so a partly
            // filled object never reaches the caller.
            RegistKeyInfoMain regInfo = new RegistKeyInfoMain();

            try
            {
                // マシンストアより取得
                if(!_local)
                {
                    // With _local false the read goes through LicenceRemoteObjectWrapper with msg;
                    // otherwise it goes to ReadRegistryKey. Both get the same path, name,
                    // _setupKey as the decode key, and true, which selects the machine-side branch
                    // in ReadRegistryKey.
                    ret = LicenceRemoteObjectWrapper.ReadKey(msg, _SoftwarePass + PRODUCT_TYPE_PASS_NO, typeName, _setupKey, ref regKeyValue, true);
                }
                else
                {
                    ret = this.ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, typeName, _setupKey, ref regKeyValue, true);
                }
                if (ret)
                {
                    // 復号化した値をシリアルNO、種別に分割
                    if (!string.IsNullOrEmpty(regKeyValue) && regKeyValue.Length > 12)
                    {
                        // The decoded value must be longer than 12 characters. The first 12 are
                        // the registration number and the rest is the type string:
                        // "ABCDEFGHIJKLxyz" gives registrationNo "ABCDEFGHIJKL" and regKey "xyz".
                        // A value of exactly 12 characters leaves both empty, and the entry is
                        // rejected.
                        registrationNo = regKeyValue.Substring(0, 12);
                        regKey = regKeyValue.Substring(12, regKeyValue.Length - 12);
                    }

                    // マシンストアより取得
                    if (!_local)
                    {
                        // The date is read only after a successful number read, from the DAY
                        // subkey under the same typeName. ret is reused here, so only this second
                        // read decides whether strRegistrationDate is filled.
                        ret = LicenceRemoteObjectWrapper.ReadKey(msg, _SoftwarePass + PRODUCT_TYPE_PASS_DAY, typeName, _setupKey, ref regKeyDate, true);
                    }
                    else
                    {
                        ret = this.ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, typeName, _setupKey, ref regKeyDate, true);
                    }
                    if (ret && !string.IsNullOrEmpty(regKeyDate))
                    {
                        strRegistrationDate = regKeyDate;
                    }
                }

                // All three parts are required, even for PRODUCT_VALUE entries whose date is never
                // parsed. If any part is empty, result stays false but the scan still counts as
                // completed.
                if (!string.IsNullOrEmpty(registrationNo) && !string.IsNullOrEmpty(regKey) && !string.IsNullOrEmpty(strRegistrationDate))
                {
                    // 取得した値を解析し返却用の変数に設定
                    string retRegistKey = string.Empty;
                    // A failed conversion does not reject the entry; RegistKey is simply left
                    // empty.
                    if (GetRegistKeyFromRegistrationNo(registrationNo, ref retRegistKey))
                    {
                        regInfo.RegistKey = retRegistKey;
                    }
                    else
                    {
                        regInfo.RegistKey = string.Empty;
                    }
                    regInfo.RegistrationNo = registrationNo;

                    string strCode = string.Empty;
                    // The model code is built from four characters of the registration number. If
                    // that step or the product lookup fails, nothing is appended and result stays
                    // false.
                    if (GetModelCodeFromRegistrationNo(registrationNo, ref strCode))
                    {
                        string ProductNo = string.Empty;
                        int Category = 0;
                        int SoftCategory = 0;
                        int Destinations = 0;
                        if (GetMainInfoFromModelCode(strCode, ref ProductNo, ref Category, ref SoftCategory, ref Destinations))
                        {
                            regInfo.ProductNo = ProductNo;
                            regInfo.Category = Category;
                            regInfo.SoftCategory = SoftCategory;
                            regInfo.Destinations = Destinations;
                            // Acceptance rule: a PRODUCT_VALUE type is accepted unless the
                            // category is 2. Any other type needs a parsable date and is accepted
                            // unless the category is 1. An unparsable date leaves result false and
                            // RegistrationDate unset.
                            if (regKey == PRODUCT_VALUE)
                            {
                                if (regInfo.Category == 2)
                                {
                                    result = false;
                                }
                                else
                                {
                                    result = true;
                                }
                            }
                            else
                            {
                                DateTime tempDate;
                                if (DateTime.TryParse(strRegistrationDate, out tempDate))
                                {
                                    regInfo.RegistrationDate = tempDate;
                                    if (regInfo.Category == 1)
                                    {
                                        result = false;
                                    }
                                    else
                                    {
                                        result = true;
                                    }
                                }
                            }

                            if (result)
                            {
                                // RegistrationExistence is set to 1 only here, so every entry this
                                // method appends carries 1.
                                regInfo.RegistrationExistence = 1;
                                lRegistKeyInfoMain.Add(regInfo);
                            }
                        }
                    }
                }
                // Reached whenever no exception was thrown, whether or not an entry was accepted.
                _registryAccessReady = true;
            }
            catch
            {
                // Any exception from the reads, the Substring calls or the lookups lands here. It
                // marks the registry as not ready and returns false.
                _registryAccessReady = false;
                result = false;
            }

            return result;
        }

        // 本体の展開設定取得
        // 成功時：trueを返却
        // 失敗時：falseを返却
        private bool GetRegistKeyInfoMainDirect(ref List<RegistKeyInfoMain> lRegistKeyInfoMain)
        {
            // Reads both main entries, MAIN_TYPE_NAME first and then MAIN_TYPE_NAME2, into the
            // same list through the typeName overload, which appends accepted entries itself. The
            // return value depends only on the second name: false if it yields nothing, true
            // otherwise.
            if (this.GetRegistKeyInfoMainDirect(ref lRegistKeyInfoMain, MAIN_TYPE_NAME))
            {
                foreach (RegistKeyInfoMain regInfo in lRegistKeyInfoMain)
                {
                    if (!lRegistKeyInfoMain.Contains(regInfo))
                    {
                        lRegistKeyInfoMain.Add(regInfo);
                    }
                }
            }
            else
            {
                // When the first name yields nothing, the _lRegistKeyInfoMain field is cleared
                // rather than the list passed in, and processing continues with the second name.
                _lRegistKeyInfoMain.Clear();
            }
            if (this.GetRegistKeyInfoMainDirect(ref lRegistKeyInfoMain, MAIN_TYPE_NAME2))
            {
                foreach (RegistKeyInfoMain regInfo in lRegistKeyInfoMain)
                {
                    if (!lRegistKeyInfoMain.Contains(regInfo))
                    {
                        lRegistKeyInfoMain.Add(regInfo);
                    }
                }
            }
            else
            {
                // Returned whether or not the first name succeeded.
                return false;
            }

            return true;
        }

        // 本体の展開設定取得
        // 成功時：trueを返却
        // 失敗時：falseを返却
        private bool GetRegistKeyInfoMainDirect(ref List<RegistKeyInfoMain> lRegistKeyInfoMain, string typeName)
        {
            // Uses the same split, completeness check and acceptance rule as GetRegistKeyInfoMain.
            // It always reads through the local ReadRegistryKey, whatever _local holds, and leaves
            // _registryAccessReady unchanged.
            bool result = false;
            string regKeyValue = string.Empty;
            string regKeyDate = string.Empty;
            string registrationNo = string.Empty;
            string regKey = string.Empty;
            string strRegistrationDate = string.Empty;
            // A fresh object per call, appended only after acceptance.
            RegistKeyInfoMain regInfo = new RegistKeyInfoMain();

            try
            {
                // マシンストアより取得
                if (ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, typeName, _setupKey, ref regKeyValue, true))
                {
                    // 復号化した値をシリアルNO、種別に分割
                    if (!string.IsNullOrEmpty(regKeyValue))
                    {
                        // Values of 12 characters or fewer leave registrationNo and regKey empty,
                        // so the entry is rejected at the check below.
                        if (regKeyValue.Length > 12)
                        {
                            registrationNo = regKeyValue.Substring(0, 12);
                            regKey = regKeyValue.Substring(12, regKeyValue.Length - 12);
                        }
                    }

                    // マシンストアより取得
                    if (ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, typeName, _setupKey, ref regKeyDate, true))
                    {
                        if (!string.IsNullOrEmpty(regKeyDate))
                        {
                            // The date value is kept as text here and parsed only for
                            // non-PRODUCT_VALUE types.
                            strRegistrationDate = regKeyDate;
                        }
                    }
                }

                // An empty number, type or date means nothing is appended and false is returned.
                if (!string.IsNullOrEmpty(registrationNo) && !string.IsNullOrEmpty(regKey) && !string.IsNullOrEmpty(strRegistrationDate))
                {
                    // 取得した値を解析し返却用の変数に設定
                    string retRegistKey = string.Empty;
                    if (GetRegistKeyFromRegistrationNo(registrationNo, ref retRegistKey))
                    {
                        regInfo.RegistKey = retRegistKey;
                    }
                    else
                    {
                        regInfo.RegistKey = string.Empty;
                    }
                    regInfo.RegistrationNo = registrationNo;

                    string strCode = string.Empty;
                    if (GetModelCodeFromRegistrationNo(registrationNo, ref strCode))
                    {
                        string ProductNo = string.Empty;
                        int Category = 0;
                        int SoftCategory = 0;
                        int Destinations = 0;
                        if (GetMainInfoFromModelCode(strCode, ref ProductNo, ref Category, ref SoftCategory, ref Destinations))
                        {
                            regInfo.ProductNo = ProductNo;
                            regInfo.Category = Category;
                            regInfo.SoftCategory = SoftCategory;
                            regInfo.Destinations = Destinations;

                            // Example: a PRODUCT_VALUE type with category 3 is accepted. Any other
                            // type with a parsable date and category 1 is rejected.
                            if (regKey == PRODUCT_VALUE)
                            {
                                if (regInfo.Category == 2)
                                {
                                    result = false;
                                }
                                else
                                {
                                    result = true;
                                }
                            }
                            else
                            {
                                DateTime tempDate;
                                if (DateTime.TryParse(strRegistrationDate, out tempDate))
                                {
                                    regInfo.RegistrationDate = tempDate;
                                    if (regInfo.Category == 1)
                                    {
                                        result = false;
                                    }
                                    else
                                    {
                                        result = true;
                                    }
                                }
                            }

                            if (result)
                            {
                                regInfo.RegistrationExistence = 1;
                                // The entry is appended to the caller's list, so repeated calls
                                // with the same list accumulate entries.
                                lRegistKeyInfoMain.Add(regInfo);
                            }
                        }
                    }
                }
            }
            catch
            {
                // Exceptions are reported only as false; nothing is logged here.
                result = false;
            }

            return result;
        }
        
        // レジストリのオプション登録数、オプション展開設定取得
        // 成功時：trueを返却
        // 失敗時：falseを返却
        private bool GetRegistKeyInfoOption(ref List<RegistKeyInfoOption> lRegistKeyInfoOption)
        {
            // Scans the numbered option entries and appends each accepted one to the caller's
            // list. It then adds a placeholder capture entry if no accepted option has Function 7.
            // Every path that sets captureRegisted also sets result, and the placeholder sets
            // result too, so the method returns true whenever it finishes without an exception.
            bool result = false;
            bool ret = false;
            bool EvzonFlag = false;
            string regKeyValue = string.Empty;
            string regKeyDate = string.Empty;
            string registrationNo = string.Empty;
            string regKey = string.Empty;
            string strRegistrationDate = string.Empty;
            // Number of options to scan; it stays 0 unless the stored count parses as an integer.
            int optionNum = 0;
            // Set once an accepted option with Function 7 is appended; it suppresses the
            // placeholder after the loop.
            bool captureRegisted = false;

            try
            {
                // マシンストアより取得
                if(!_local)
                {
                    // The option count is stored under the DAY subkey with the name
                    // OPTION_NUM_NAME.
                    ret = LicenceRemoteObjectWrapper.ReadKey(msg, _SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_NUM_NAME, _setupKey, ref regKeyValue, true);
                }
                else
                {
                    ret = this.ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_NUM_NAME, _setupKey, ref regKeyValue, true);
                }
                if (ret)
                {
                    if (!string.IsNullOrEmpty(regKeyValue))
                    {
                        int tempValue = 0;
                        // A missing, empty or non-integer count leaves optionNum at 0, and so does
                        // a zero or negative count; in each case the loop does not run.
                        if (int.TryParse(regKeyValue, out tempValue))
                        {
                            optionNum = tempValue;
                        }
                    }
                }

                // Options are numbered from 1: a count of 3 reads OPTION_TYPE_NAME + "1", "2" and
                // "3" from both subkeys.
                for (int i = 1; i <= optionNum; i++)
                {
                    // Per-option state is reset on each pass, so a value from an earlier option
                    // cannot carry over when a read for this one fails.
                    EvzonFlag = false;
                    RegistKeyInfoOption regInfo = new RegistKeyInfoOption();

                    registrationNo = string.Empty;
                    strRegistrationDate = string.Empty;
                    regKey = string.Empty;
                    regKeyValue = string.Empty;
                    regKeyDate = string.Empty;
                    
                    // マシンストアより取得
                    if(!_local)
                    {
                        ret = LicenceRemoteObjectWrapper.ReadKey(msg, _SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + i.ToString(), _setupKey, ref regKeyValue, true);
                    }
                    else
                    {
                        ret = this.ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + i.ToString(), _setupKey, ref regKeyValue, true);
                    }
                    if (ret)
                    {
                        // 復号化した値をシリアルNO、種別に分割
                        if (!string.IsNullOrEmpty(regKeyValue) && regKeyValue.Length > 12)
                        {
                            // The split is the same as for the main entry: 12 characters of
                            // registration number, then the type string.
                            registrationNo = regKeyValue.Substring(0, 12);
                            regKey = regKeyValue.Substring(12, regKeyValue.Length - 12);
                        }

                        // マシンストアより取得
                        if(!_local)
                        {
                            ret = LicenceRemoteObjectWrapper.ReadKey(msg, _SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_TYPE_NAME + i.ToString(), _setupKey, ref regKeyDate, true);
                        }
                        else
                        {
                            ret = this.ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_TYPE_NAME + i.ToString(), _setupKey, ref regKeyDate, true);
                        }
                        if (ret && !string.IsNullOrEmpty(regKeyDate))
                        {
                            strRegistrationDate = regKeyDate;
                        }
                    }

                    // An option that lacks any of the three parts is passed over, and the loop
                    // moves to the next index.
                    if (!string.IsNullOrEmpty(registrationNo) && !string.IsNullOrEmpty(strRegistrationDate) && !string.IsNullOrEmpty(regKey))
                    {
                        // 取得した値を解析し返却用の変数に設定
                        string retRegistKey = string.Empty;
                        if (GetRegistKeyFromRegistrationNo(registrationNo, ref retRegistKey))
                        {
                            regInfo.RegistKey = retRegistKey;
                        }
                        else
                        {
                            regInfo.RegistKey = string.Empty;
                        }
                        regInfo.RegistrationNo = registrationNo;

                        string strCode = string.Empty;
                        if (GetModelCodeFromRegistrationNo(registrationNo, ref strCode))
                        {
                            string ProductNo = string.Empty;
                            int Category = 0;
                            int Function = 0;
                            int PluginNumber = 0;
                            string PluginName = null;
                            int ModelCode;
                            
                            // The model code is hex text, so Convert.ToInt32 with base 16 turns
                            // "8392" into 0x8392. Text that is not hex throws, which ends the
                            // whole scan through the catch below.
                            ModelCode = Convert.ToInt32(strCode, 16);
                            // _instrallationInfo.ModelCode is parsed the same way on every option.
                            // When it equals 0x211, options whose model code is 0x311 or 0x3002
                            // are skipped.
                            if (Convert.ToInt32(this._instrallationInfo.ModelCode,16) == 0x211)
                            {
                                switch (ModelCode)
                                {
                                    case 0x311:
                                        // continue inside the switch moves to the next loop index;
                                        // it does not just leave the switch.
                                        continue;
                                    case 0x3002:
                                        continue;
                                    default:
                                        break;
                                }
                            }

                            // Only ProductNo, Category, Function and PluginName are copied into
                            // regInfo.
                            if (GetOptionInfoFromModelCode(strCode, ref ProductNo, ref Category, ref Function, ref PluginNumber, ref PluginName, true))
                            {
                                regInfo.ProductNo = ProductNo;
                                regInfo.Category = Category;
                                regInfo.Function = Function;
                                regInfo.PluginName = PluginName;

                                // EvzonFlag holds acceptance under the same rule as the main
                                // entry: PRODUCT_VALUE types are rejected for category 2, and
                                // other types need a parsable date and are rejected for category
                                // 1.
                                if (regKey == PRODUCT_VALUE)
                                {
                                    if (regInfo.Category == 2)
                                    {
                                        EvzonFlag = false;
                                    }
                                    else
                                    {
                                        EvzonFlag = true;
                                    }
                                }
                                else
                                {
                                    DateTime tempDate;
                                    if (DateTime.TryParse(strRegistrationDate, out tempDate))
                                    {
                                        regInfo.RegistrationDate = tempDate;
                                        if (regInfo.Category == 1)
                                        {
                                            EvzonFlag = false;
                                        }
                                        else
                                        {
                                            EvzonFlag = true;
                                        }
                                    }
                                }

                                if (EvzonFlag) 
                                {
                                    string keyData = null;
                                    string address = null;
                                    string customerCode = null;
                                    string serialNo = null;
                                    // Options also depend on the registered main entry taken from
                                    // Instance. If its category is 6, no option is appended.
                                    RegistKeyInfoMain main = Instance.RegistKeyInfoMainRegisted;

                                    if(main.Category != 6)
                                    {
                                        if(main.Category == 4 || main.Category == 5)
                                        {
                                            // For main categories 4 and 5, GetCheckRegistKeyInfo
                                            // splits the option's RegistKey and its address field
                                            // is parsed as hex. Only the three listed values let
                                            // the option through. A null or non-hex address makes
                                            // int.Parse throw, which ends the whole scan with
                                            // false.
                                            GetCheckRegistKeyInfo(regInfo.RegistKey, ref keyData, ref address, ref customerCode, ref serialNo);
                                            int customer = int.Parse(address, System.Globalization.NumberStyles.HexNumber );
                                            if(customer != 0x405
                                                && customer != 0x4001
                                                && customer != 0x406)
                                            {
                                                continue;
                                            }
                                        }

                                        // ModelCode is reused here for the installation's model
                                        // code, not the option's. For the three listed
                                        // installation codes, every option is skipped.
                                        ModelCode = Convert.ToInt32(this._instrallationInfo.ModelCode,16);
                                        switch (ModelCode)
                                        {
                                            case 0x235:
                                            case 0x253:
                                            case 0x254:
                                                continue;
                                            default:
                                                break;
                                        }

                                        regInfo.RegistrationExistence = 1;
                                        lRegistKeyInfoOption.Add(regInfo);
                                        // An option with Function 7 counts as the capture licence
                                        // and prevents the placeholder from being added.
                                        if (regInfo.Function == 7)
                                        {
                                            captureRegisted = true;
                                        }
                                        result = true;
                                    }
                                }
                            }
                        }
                    }
                }

                // キャプチャ機能ライセンスが無い場合は追加する
                if (captureRegisted == false)
                {
                    // The placeholder carries only Category 1 and Function 7. Unlike accepted
                    // options, it does not get RegistrationExistence set to 1 here.
                    RegistKeyInfoOption regInfo = new RegistKeyInfoOption();
                    regInfo.Category = 1;
                    regInfo.Function = 7;
                    lRegistKeyInfoOption.Add(regInfo);
                    result = true;
                }
                // Reached whenever no exception was thrown.
                _registryAccessReady = true;
            }
            catch
            {
                // Options appended before the exception stay in the caller's list even though
                // false is returned.
                _registryAccessReady = false;
                result = false;
            }

            return result;
        }

        // オプションの展開設定取得
        // 成功時：trueを返却
        // 失敗時：falseを返却
        private bool GetRegistKeyInfoOptionDirect(ref List<RegistKeyInfoOption> lRegistKeyInfoOption)
        {
            // A local-only counterpart of GetRegistKeyInfoOption. It reads the count and each
            // numbered option through ReadRegistryKey whatever _local holds, and applies only the
            // category and date rule. It returns true when at least one option was appended. It
            // has no model-code, main-category or capture checks and does not touch
            // _registryAccessReady.
            bool result = false;
            bool ret = false;
            string regKeyValue = string.Empty;
            string regKeyDate = string.Empty;
            string registrationNo = string.Empty;
            string regKey = string.Empty;
            string strRegistrationDate = string.Empty;
            int optionNum = 0;

            try
            {
                // A missing or non-integer count leaves optionNum at 0, so no option is read and
                // false is returned.
                if (ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_NUM_NAME, _setupKey, ref regKeyValue, true))
                {
                    // マシンストアより取得
                    if (!string.IsNullOrEmpty(regKeyValue))
                    {
                        int tempValue = 0;
                        if (int.TryParse(regKeyValue, out tempValue))
                        {
                            optionNum = tempValue;
                        }
                    }
                }

                for (int i = 1; i <= optionNum; i++)
                {
                    // ret is reused as this option's acceptance flag, so it is reset first.
                    ret = false;
                    RegistKeyInfoOption regInfo = new RegistKeyInfoOption();

                    regKeyValue = string.Empty;
                    regKeyDate = string.Empty;
                    registrationNo = string.Empty;
                    strRegistrationDate = string.Empty;
                    regKey = string.Empty;

                    // Reads the number value for index i; the date value is read only if this
                    // succeeds.
                    if (ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + i.ToString(), _setupKey, ref regKeyValue, true))
                    {
                        // 復号化した値をシリアルNO、種別に分割
                        if (!string.IsNullOrEmpty(regKeyValue) && regKeyValue.Length > 12)
                        {
                            registrationNo = regKeyValue.Substring(0, 12);
                            regKey = regKeyValue.Substring(12, regKeyValue.Length - 12);
                        }

                        // マシンストアより取得
                        if (ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_TYPE_NAME + i.ToString(), _setupKey, ref regKeyDate, true))
                        {
                            if (!string.IsNullOrEmpty(regKeyDate))
                            {
                                strRegistrationDate = regKeyDate;
                            }
                        }

                        // The completeness check sits inside the successful number read, so an
                        // option whose number read failed is passed over.
                        if (!string.IsNullOrEmpty(registrationNo) && !string.IsNullOrEmpty(strRegistrationDate) && !string.IsNullOrEmpty(regKey))
                        {
                            // 取得した値を解析し返却用の変数に設定
                            string retRegistKey = string.Empty;
                            if (GetRegistKeyFromRegistrationNo(registrationNo, ref retRegistKey))
                            {
                                regInfo.RegistKey = retRegistKey;
                            }
                            else
                            {
                                regInfo.RegistKey = string.Empty;
                            }
                            regInfo.RegistrationNo = registrationNo;

                            string strCode = string.Empty;
                            if (GetModelCodeFromRegistrationNo(registrationNo, ref strCode))
                            {
                                string ProductNo = string.Empty;
                                int Category = 0;
                                int Function = 0;
                                int PluginNumber = 0;
                                string PluginName = null;
                                // If the lookup fails, the option is dropped without affecting the
                                // others.
                                if (GetOptionInfoFromModelCode(strCode, ref ProductNo, ref Category, ref Function, ref PluginNumber, ref PluginName, true))
                                {
                                    regInfo.ProductNo = ProductNo;
                                    regInfo.Category = Category;
                                    regInfo.Function = Function;
                                    regInfo.PluginName = PluginName;

                                    if (regKey == PRODUCT_VALUE)
                                    {
                                        if (regInfo.Category == 2)
                                        {
                                            ret = false;
                                        }
                                        else
                                        {
                                            ret = true;
                                        }
                                    }
                                    else
                                    {
                                        DateTime tempDate;
                                        if (DateTime.TryParse(strRegistrationDate, out tempDate))
                                        {
                                            regInfo.RegistrationDate = tempDate;
                                            if (regInfo.Category == 1)
                                            {
                                                ret = false;
                                            }
                                            else
                                            {
                                                ret = true;
                                            }
                                        }
                                    }

                                    // result becomes true with the first appended option and stays
                                    // true even if later options are rejected.
                                    if (ret)
                                    {
                                        regInfo.RegistrationExistence = 1;
                                        lRegistKeyInfoOption.Add(regInfo);
                                        result = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // An exception turns the result to false, but options already appended remain in
                // the list.
                result = false;
            }

            return result;
        }
        // オプションの削除
        // 成功時：trueを返却
        // 失敗時：falseを返却
        private bool DeleteRegistKeyInfoOption(string deleteRegistKey , string deleteRegistDate)
        {
            // Walks the numbered options like GetRegistKeyInfoOption. It deletes both stored
            // values of the first accepted option whose RegistKey and date text equal the
            // arguments. The return value is the acceptance flag of the last option examined: it
            // is true after a deletion, but it can also be true when nothing matched.
            bool result = false;
            bool ret = false;
            string regKeyValue = string.Empty;
            string regKeyDate = string.Empty;
            string registrationNo = string.Empty;
            string strRegistrationDate = string.Empty;
            string regKey = string.Empty;
            int optionNum = 0;

            try
            {
                // マシンストアより取得
                if(!_local)
                {
                    // The count is read the same way as in the scan; a count of 0 returns false
                    // without reading any option.
                    ret = LicenceRemoteObjectWrapper.ReadKey(msg, _SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_NUM_NAME, _setupKey, ref regKeyValue, true);
                }
                else
                {
                    ret = this.ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_NUM_NAME, _setupKey, ref regKeyValue, true);
                }
                if (ret)
                {
                    if (!string.IsNullOrEmpty(regKeyValue))
                    {
                        int tempValue = 0;
                        if (int.TryParse(regKeyValue, out tempValue))
                        {
                            optionNum = tempValue;
                        }
                    }
                }

                // A deletion does not change the count value, and the remaining options keep their
                // indices.
                for (int i = 1; i <= optionNum; i++)
                {
                    RegistKeyInfoOption regInfo = new RegistKeyInfoOption();

                    registrationNo = string.Empty;
                    strRegistrationDate = string.Empty;
                    regKey = string.Empty;
                    regKeyValue = string.Empty;
                    regKeyDate = string.Empty;

                    // マシンストアより取得
                    if(!_local)
                    {
                        // Per-index values are read through the route chosen by _local, just like
                        // the scan.
                        ret = LicenceRemoteObjectWrapper.ReadKey(msg, _SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + i.ToString(), _setupKey, ref regKeyValue, true);
                    }
                    else
                    {
                        ret = this.ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + i.ToString(), _setupKey, ref regKeyValue, true);
                    }
                    if (ret)
                    {
                        // 復号化した値をシリアルNO、種別に分割
                        if (!string.IsNullOrEmpty(regKeyValue) && regKeyValue.Length > 12)
                        {
                            registrationNo = regKeyValue.Substring(0, 12);
                            regKey = regKeyValue.Substring(12, regKeyValue.Length - 12);
                        }

                        // マシンストアより取得
                        if(!_local)
                        {
                            ret = LicenceRemoteObjectWrapper.ReadKey(msg, _SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_TYPE_NAME + i.ToString(), _setupKey, ref regKeyDate, true);
                        }
                        else
                        {
                            ret = this.ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_TYPE_NAME + i.ToString(), _setupKey, ref regKeyDate, true);
                        }
                        if (ret && !string.IsNullOrEmpty(regKeyDate))
                        {
                            strRegistrationDate = regKeyDate;
                        }

                        // Only options with all three parts are compared against the arguments.
                        if (!string.IsNullOrEmpty(registrationNo) && !string.IsNullOrEmpty(strRegistrationDate) && !string.IsNullOrEmpty(regKey))
                        {
                            // 取得した値を解析し返却用の変数に設定
                            string retRegistKey = string.Empty;
                            if (GetRegistKeyFromRegistrationNo(registrationNo, ref retRegistKey))
                            {
                                regInfo.RegistKey = retRegistKey;
                            }
                            else
                            {
                                regInfo.RegistKey = string.Empty;
                            }
                            regInfo.RegistrationNo = registrationNo;

                            string strCode = string.Empty;
                            if (GetModelCodeFromRegistrationNo(registrationNo, ref strCode))
                            {
                                string ProductNo = string.Empty;
                                int Category = 0;
                                int Function = 0;
                                int PluginNumber = 0;
                                string PluginName = null;
                                if (GetOptionInfoFromModelCode(strCode, ref ProductNo, ref Category, ref Function, ref PluginNumber, ref PluginName, true))
                                {
                                    regInfo.ProductNo = ProductNo;
                                    regInfo.Category = Category;
                                    regInfo.Function = Function;
                                    regInfo.PluginName = PluginName;
                                }
                                else
                                {
                                    //登録データは残しておきたいのでreturnではなく処理フラグをFalseにして次へ進む。
                                    result = false;
                                }
                            }

                            // The acceptance rule runs even when the model-code lookups failed,
                            // and its assignment replaces any false set above. In that case it
                            // works with the Category that regInfo was created with.
                            if (regKey == PRODUCT_VALUE)
                            {
                                if (regInfo.Category == 2)
                                {
                                    result = false;
                                }
                                else
                                {
                                    result = true;
                                }
                            }
                            else
                            {
                                DateTime tempDate;
                                if (DateTime.TryParse(strRegistrationDate, out tempDate))
                                {
                                    regInfo.RegistrationDate = tempDate;
                                    if (regInfo.Category == 1)
                                    {
                                        result = false;
                                    }
                                    else
                                    {
                                        result = true;
                                    }
                                }
                            }


                            // The date is compared as the text from RegistrationDate.ToString(),
                            // so deleteRegistDate must use the same format and culture. For
                            // PRODUCT_VALUE entries RegistrationDate is not assigned in this loop,
                            // so the match uses the value regInfo was created with.
                            if (result && deleteRegistKey == regInfo.RegistKey && deleteRegistDate == regInfo.RegistrationDate.ToString())
                            {
                                // The number value and the date value for index i are both removed
                                // through the route chosen by _local; their return values are not
                                // checked.
                                if(!_local)
                                {
                                    LicenceRemoteObjectWrapper.DeleteKey(msg, _SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + i.ToString(), true);
                                    LicenceRemoteObjectWrapper.DeleteKey(msg, _SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_TYPE_NAME + i.ToString(), true);
                                }
                                else
                                {
                                    this.DeleteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, OPTION_TYPE_NAME + i.ToString(), true);
                                    this.DeleteRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, OPTION_TYPE_NAME + i.ToString(), true);
                                }
                                // Only the first match is deleted.
                                break;
                            }
                        }
                    }
                }
                // Reached whenever no exception was thrown, whether or not a deletion happened.
                _registryAccessReady = true;
            }
            catch
            {
                _registryAccessReady = false;
                result = false;
            }

            return result;
        }

        // 任意のレジストリの読み取り
        // 成功時：trueを返却
        // 失敗時：falseを返却
        private bool ReadRegistryKey(string pass, string name, string key, ref string resultString, bool selectKey)
        {
            // Reads the value name from pass and decodes it with TdesConverter.Decode when key is
            // non-empty; resultString changes only on success. With selectKey true, paths
            // containing either marker string go to the RegHide functions and other paths go to
            // HKEY_LOCAL_MACHINE. With selectKey false, it reads HKEY_CURRENT_USER.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() pass=" + pass + ", name=" + name);
            bool bResult = false;
            RegistryKey resultNode = null;
            IntPtr hKey = IntPtr.Zero;
            try
            {
                // サーバ側のキーか判断
                if (selectKey)
                {
                    if (pass.Contains("Marnosys") || pass.Contains("ClientsInfo"))
                    {
                        // For the RegHide route, the "SOFTWARE\\" and "Wow6432Node\\" segments are
                        // removed first, so "SOFTWARE\\Wow6432Node\\ClientsInfo\\A" becomes
                        // "ClientsInfo\\A" before RegHideOpen.
                        pass = pass.Replace("SOFTWARE\\", "");
                        pass = pass.Replace("Wow6432Node\\", "");
                        hKey = RegHideOpen(pass);
                    }
                    else
                    {
                        // The LocalMachine path is opened read-only and as given, with no segment
                        // removed. OpenSubKey returns null for a missing key, which leads to the
                        // no-key branch.
                        resultNode = Registry.LocalMachine.OpenSubKey(pass);
                    }
                }
                else
                {
                    resultNode = Registry.CurrentUser.OpenSubKey(pass);
                }

                // A missing value makes GetValue return null, so the ToString call throws and the
                // read ends in the catch with false.
                if (resultNode != null)
                {
                    // パスの設定
                    string readString = resultNode.GetValue(name).ToString();

                    if (!string.IsNullOrEmpty(readString))
                    {
                        if (!string.IsNullOrEmpty(key))
                        {
                            // An exception from TdesConverter.Decode also falls into the catch and
                            // returns false.
                            resultString = TdesConverter.Decode(key, readString);
                            bResult = true;
                            APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 復号化成功(通常)");
                        }
                        else
                        {
                            resultString = readString;
                            bResult = true;
                            APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 成功(通常)");
                        }
                    }
                    else
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 値なし(通常)");
                    }
                }
                else if(hKey != IntPtr.Zero)
                {
                    // The RegHide route fills a StringBuilder created with capacity 128 through
                    // RegHideQuery, whose return value is not checked. An empty result is treated
                    // as no value.
                    StringBuilder value = new StringBuilder(128);
                    RegHideQuery(hKey, name, value);
                    string readString = value.ToString();

                    if (!string.IsNullOrEmpty(readString))
                    {
                        if (!string.IsNullOrEmpty(key))
                        {
                            resultString = TdesConverter.Decode(key, readString);
                            bResult = true;
                            APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 復号化成功(RegHide)");
                        }
                        else
                        {
                            resultString = readString;
                            bResult = true;
                            APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 成功(RegHide)");
                        }
                    }
                    else
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 値なし(RegHide)");
                    }
                }
                else
                {
                    // Neither a RegistryKey nor a RegHide handle was obtained.
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() キーなし");
                }                
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "ReadRegistryKey() 失敗 ex="+ex.ToString());
                bResult = false;
            }
            finally
            {
                // Only the RegistryKey is closed here; the RegHide handle is not passed to any
                // close call.
                if (resultNode != null)
                {
                    resultNode.Close();
                }
            }

            return bResult;
        }

        // 任意のレジストリの書き込み
        // 成功時：trueを返却
        // 失敗時：falseを返却
        private bool WriteRegistryKey(string pass, string name, string value, string key, bool selectKey)
        {
            // Writes value under name, encoded with TdesConverter.Encode when key is non-empty,
            // and creates the key when it does not exist. All values are stored as strings
            // (RegistryValueKind.String).
            APLog.Print("TRACE", APLog.LogLevel.Debug, "WriteRegistryKey() pass=" + pass + ", name=" + name);
            bool bResult = false;
            RegistryKey rkey = null;
            IntPtr hKey = IntPtr.Zero;
            try
            {
                // サーバ側のレジストリキー取得
                if (selectKey)
                {
                    if(pass.Contains("Marnosys") || pass.Contains("ClientsInfo"))
                    {
                        // The same segment removal as in the read, so both helpers reach the same
                        // RegHide path for a given pass.
                        pass = pass.Replace("SOFTWARE\\", "");
                        pass = pass.Replace("Wow6432Node\\", "");
                        hKey = RegHideOpen(pass);
                        // If RegHideOpen yields no handle, RegHideCreate is tried. A zero handle
                        // from both leads to the no-key branch and false.
                        if(hKey == IntPtr.Zero)
                        {
                            hKey = RegHideCreate(pass);
                        }
                    }
                    else
                    {
                        // Here "Wow6432Node\\" is removed but "SOFTWARE\\" is kept, and the key is
                        // opened writable. When the key is absent, CreateSubKey creates it along
                        // with any missing parent keys.
                        pass = pass.Replace("Wow6432Node\\", "");
                        rkey = Registry.LocalMachine.OpenSubKey(pass, true);
                        if (rkey == null)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Debug, "WriteRegistryKey() キー新規作成");
                            rkey = Registry.LocalMachine.CreateSubKey(pass);
                        }
                    }
                }
                else
                {
                    // The current-user route applies the same removal and creation.
                    pass = pass.Replace("Wow6432Node\\", "");
                    rkey = Registry.CurrentUser.OpenSubKey(pass, true);
                    if(rkey == null)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Debug, "WriteRegistryKey() キー新規作成");
                        rkey = Registry.CurrentUser.CreateSubKey(pass);
                    }
                }

                if (rkey != null)
                {
                    // パスの設定
                    if (!string.IsNullOrEmpty(key))
                    {
                        rkey.SetValue(name, TdesConverter.Encode(key, value), RegistryValueKind.String);
                        bResult = true;
                    }
                    else
                    {
                        rkey.SetValue(name, value, RegistryValueKind.String);
                        bResult = true;
                    }
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "WriteRegistryKey() 成功(通常)");
                }
                else if (hKey != IntPtr.Zero)
                {
                    if (!string.IsNullOrEmpty(key))
                    {
                        // RegHideSet's return value is not checked; success is reported once the
                        // call returns without an exception.
                        RegHideSet(hKey, name, TdesConverter.Encode(key, value));
                        bResult = true;
                    }
                    else
                    {
                        RegHideSet(hKey, name, value);
                        bResult = true;
                    }
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "WriteRegistryKey() 成功(RegHide)");
                }
                else
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "WriteRegistryKey() キーなし");
                }
            }
            catch (Exception ex)
            {
                // Failures from opening, creating, encoding or SetValue all end here with false.
                APLog.Print("TRACE", APLog.LogLevel.Debug, "WriteRegistryKey() 失敗 ex=" + ex.ToString());
                bResult = false;
            }
            finally
            {
                if(rkey != null)
                {
                    rkey.Close();
                }
            }

            return bResult;
        }

        // 任意のレジストリの削除
        // 成功時：trueを返却
        // 失敗時：falseを返却
        private bool DeleteRegistryKey(string pass, string name, bool selectKey)
        {
            // Removes the single value name, not the key itself, from pass through the same routes
            // as the read and write helpers, and creates nothing. RegistryKey.DeleteValue throws
            // when the value does not exist, so a missing value returns false through the catch.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "DeleteRegistryKey() pass=" + pass + ", name=" + name);
            bool bResult = false;
            RegistryKey rkey = null;
            IntPtr hKey = IntPtr.Zero;
            try
            {
                // サーバ側のレジストリキー取得
                if (selectKey)
                {
                    if(pass.Contains("Marnosys") || pass.Contains("ClientsInfo"))
                    {
                        pass = pass.Replace("SOFTWARE\\", "");
                        pass = pass.Replace("Wow6432Node\\", "");
                        hKey = RegHideOpen(pass);
                    }
                    else
                    {
                        pass = pass.Replace("Wow6432Node\\", "");
                        rkey = Registry.LocalMachine.OpenSubKey(pass, true);
                    }
                }
                else
                {
                    pass = pass.Replace("Wow6432Node\\", "");
                    rkey = Registry.CurrentUser.OpenSubKey(pass, true);
                }

                if (rkey != null)
                {
                    // パスの設定
                    rkey.DeleteValue(name);
                    bResult = true;
                }
                else if (hKey != IntPtr.Zero)
                {
                    // RegHideDeleteValue's result is not checked, so this route reports true once
                    // the handle is open.
                    RegHideDeleteValue(hKey, name);
                    bResult = true;
                }
                else
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "DeleteRegistryKey() キーなし");
                }
            }
            catch (Exception ex)
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "DeleteRegistryKey() 失敗 ex=" + ex.ToString());
                bResult = false;
            }
            finally
            {
                if(rkey != null)
                {
                    rkey.Close();
                }
            }

            return bResult;
        }

        // アンインストール時のキー削除
        // 成功時：trueを返却
        // 失敗時：falseを返却
        private bool DeleteRegistryKeyAll(string passC, string passM, string passI, string keyI, string passB)
        {
            // Removes the uninstall targets in a fixed order: the passB directory with its
            // contents, the keyI value under passI, then the RegHide keys at passC and passM. The
            // result reflects only the RegHide deletions. ret starts at -1 and holds the return of
            // the last RegHideDelete called, so true requires that last call to return 0.
            IntPtr hKey = IntPtr.Zero;
            bool result = false;
            int ret = -1;
            try
            {
                if (System.IO.Directory.Exists(passB))
                {
                    System.IO.Directory.Delete(passB, true);
                }
                // The result of this value deletion does not affect the return value.
                DeleteRegistryKey(passI, keyI, true);

                // passC and passM go to RegHideOpen as given, without the segment removal done in
                // the other helpers.
                hKey = RegHideOpen(passC);
                if (hKey != IntPtr.Zero)
                {
                    ret = RegHideDelete(hKey);
                }

                // Example: if passC's delete returns 0 and passM cannot be opened, ret stays 0 and
                // the method returns true. If neither key opens, ret is still -1 and the method
                // returns false.
                hKey = RegHideOpen(passM);
                if (hKey != IntPtr.Zero)
                {
                    ret = RegHideDelete(hKey);
                }

                if (ret == 0)
                {
                    result = true;
                }

            }
            catch (Exception ex)
            {
                // The exception is logged with PrintEx; a directory or values already removed stay
                // removed.
                APLog.PrintEx("TRACE", APLog.LogLevel.Debug, "ex=" + ex.ToString());
                result = false;
            }

            return result;
        }
        
        // 登録番号情報から機種コードを取得
        // 成功時：trueを返却
        // 失敗時：falseを返却
        private bool GetModelCodeFromRegistrationNo(string strRegistrationNo, ref string strModelCode)
        {
            // Builds a four-character model code by taking characters 8, 3, 9 and 2 (zero-based)
            // of the 12-character registration number, in that order. For "0123456789AB" this
            // yields "8392", which the option scan then parses as hex.
            bool result = false;
            string strRecNo_1 = string.Empty;
            string strRecNo_2 = string.Empty;
            string strRecNo_3 = string.Empty;
            string strRecNo_4 = string.Empty;

            try
            {
                // 文字列の長さを検証し、足りない場合はfalseを返却
                if (strRegistrationNo.Length != 12)
                {
                    // Any other length is rejected before Substring; strModelCode is left
                    // unchanged on every false return.
                    return false;
                }
                strRecNo_1 = strRegistrationNo.Substring(8, 1);
                strRecNo_2 = strRegistrationNo.Substring(3, 1);
                strRecNo_3 = strRegistrationNo.Substring(9, 1);
                strRecNo_4 = strRegistrationNo.Substring(2, 1);
                strModelCode = strRecNo_1 + strRecNo_2 + strRecNo_3 + strRecNo_4;

                result = true;
            }
            catch
            {
                // A null registration number throws at the length check and ends here.
                result = false;
            }
            return result;
        }
        #endregion
    }
}
