/*
 * Maps hexadecimal model codes to a product string, category, function and destination code,
 * reports which licence values exist in the registry, and rebuilds the camera and recorder
 * registry entries from the backup file SystemInfo.bin. GetOptionInfoFromModelCode resolves a code
 * in three steps: first a fixed table, then the plugin product codes (matched through
 * CheckPluginProductCode), then a second table whose demo entries depend on the installation's
 * destination code. CheckLicense decides between backup, restore or neither from two hidden keys
 * and one normal registry value. TryRecoverLicense reads that same licence ID value, so it needs
 * at least the restore state. Shared state used here includes _dicPluginInfo, _instrallationInfo,
 * _setupKey and _registryAccessReady.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;
using Lorvolin.Bus.Asx.Logic.LicenceRemoteObject;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public partial class LicenceKeyManage
    {
        #region モデルコードの定義
        /// <summary>
        /// 機種コードの定義
        /// </summary>
        private bool GetOptionInfoFromModelCode(string strModelCode, ref string strProductNo, ref int intCategory, ref int intFunction, ref int intDestinations, ref string strPluginName, bool subProductCodeCheck = true)
        {
            // strPluginName is cleared first, so only a plugin match leaves it non-null. The other
            // ref outputs are assigned only on a true return; on false they keep whatever the
            // caller passed in and should not be read.
            strPluginName = null;
            try
            {
                // Parses the code as base 16, so "0311" gives 0x0311 (785) and lands on the first
                // case below. Text that is not hexadecimal throws FormatException, which the outer
                // catch turns into false. A null string parses to 0, which no case here lists, so
                // it falls through to the plugin search.
                int intModelCode = Convert.ToInt32(strModelCode, 16);
                // Codes in this outer switch are resolved before any plugin lookup, so a plugin
                // declaring one of them is never reported for it. Codes in the inner switch
                // further down are tried only after the plugin search, so a plugin with the same
                // code wins over them.
                switch (intModelCode)
                {
                #region DG_ASE_STD
                // Every entry in this region returns category 1 and destination 0. They differ
                // only in product string and function code (2, 3, 4 and 5).
                case 0x0311: // DG-ASE202
                    strProductNo = "DG-ASE202";
                    intCategory = 1;
                    intFunction = 2;
                    intDestinations = 0;
                    return true;
                case 0x0321: // DG-ASE203
                    strProductNo = "DG-ASE203";
                    intCategory = 1;
                    intFunction = 3;
                    intDestinations = 0;
                    return true;
                case 0x0331: // DG-ASE204
                    strProductNo = "DG-ASE204";
                    intCategory = 1;
                    intFunction = 4;
                    intDestinations = 0;
                    return true;
                case 0x0412: // Z-ASE250
                    strProductNo = "Z-ASE250";
                    intCategory = 1;
                    intFunction = 5;
                    intDestinations = 0;
                    return true;
                #endregion
                #region WV_ASE_STD
                // Every entry in this region returns category 1 and destination 6. Several codes
                // share one function code; for example 0x0316 and 0x0317 both give function 2, so
                // only the product string tells such variants apart.
                case 0x0316: // WV-ASE202
                    strProductNo = "WV-ASE202";
                    intCategory = 1;
                    intFunction = 2;
                    intDestinations = 6;
                    return true;
                case 0x0317: // WV-ASE202WUX
                    strProductNo = "WV-ASE202WUX";
                    intCategory = 1;
                    intFunction = 2;
                    intDestinations = 6;
                    return true;
                case 0x0326: // WV-ASE203
                    strProductNo = "WV-ASE203";
                    intCategory = 1;
                    intFunction = 3;
                    intDestinations = 6;
                    return true;
                case 0x0318: // WV-ASE203WUX
                    strProductNo = "WV-ASE203WUX";
                    intCategory = 1;
                    intFunction = 3;
                    intDestinations = 6;
                    return true;
                case 0x0336: // WV-ASE204
                    strProductNo = "WV-ASE204";
                    intCategory = 1;
                    intFunction = 4;
                    intDestinations = 6;
                    return true;
                case 0x0421: // WV-ASE231
                    strProductNo = "WV-ASE231";
                    intCategory = 1;
                    intFunction = 8;
                    intDestinations = 6;
                    return true;
                case 0x0341: // WV-ASE205
                    strProductNo = "WV-ASE205";
                    intCategory = 1;
                    intFunction = 9;
                    intDestinations = 6;
                    return true;
                case 0x0345: // WV-ASE205WUX
                    strProductNo = "WV-ASE205WUX";
                    intCategory = 1;
                    intFunction = 9;
                    intDestinations = 6;
                    return true;
                case 0x0343: // WV-ASE205W
                    strProductNo = "WV-ASE205W";
                    intCategory = 1;
                    intFunction = 9;
                    intDestinations = 6;
                    return true;
                case 0x0344: // WV-ASE205JW
                    strProductNo = "WV-ASE205JW";
                    intCategory = 1;
                    intFunction = 9;
                    intDestinations = 6;
                    return true;
                case 0x0327: // WV-ASE203JW
                    strProductNo = "WV-ASE203JW";
                    intCategory = 1;
                    intFunction = 3;
                    intDestinations = 6;
                    return true;

                case 0x0422: // WV-ASE231W
                    strProductNo = "WV-ASE231W";
                    intCategory = 1;
                    intFunction = 8;
                    intDestinations = 6;
                    return true;
                case 0x0405: // WV_HEATMAP
                    // This case and 0x0409 take the product string from an enum member's name via
                    // ToString rather than from a literal. Renaming that enum member therefore
                    // changes the string returned here.
                    strProductNo = RetailModelCodeGlobal.WV_HEATMAP.ToString();
                    intCategory = 1;
                    intFunction = 10;
                    intDestinations = 6;
                    return true;
                case 0x0423: // WV-ASE232W
                    strProductNo = "WV-ASE232W";
                    intCategory = 1;
                    intFunction = 11;
                    intDestinations = 6;
                    return true;
                case 0x0413: // Z-ASE251W
                    strProductNo = "Z-ASE251W";
                    intCategory = 1;
                    intFunction = 12;
                    intDestinations = 6;
                    return true;
                case 0x0351: // WV-ASE306
                    strProductNo = "WV-ASE306";
                    intCategory = 1;
                    intFunction = 13;
                    intDestinations = 6;
                    return true;
                case 0x0352: // WV-ASE306W
                    strProductNo = "WV-ASE306W";
                    intCategory = 1;
                    intFunction = 13;
                    intDestinations = 6;
                    return true;
                case 0x0353: // WV-ASE307W
                    strProductNo = "WV-ASE307W";
                    intCategory = 1;
                    intFunction = 14;
                    intDestinations = 6;
                    return true;
                case 0x0354: // WV-ASE307WUX
                    strProductNo = "WV-ASE307WUX";
                    intCategory = 1;
                    intFunction = 14;
                    intDestinations = 6;
                    return true;
                case 0x0409: // WV-GXD300W
                    strProductNo = RetailModelCodeGlobal.WV_GXD300.ToString();
                    intCategory = 1;
                    intFunction = 15;
                    intDestinations = 6;
                    return true;

                case 0x0355: // WV-ASE333W
                    strProductNo = "WV-ASE333W";
                    intCategory = 1;
                    intFunction = 16;
                    intDestinations = 6;
                    return true;
                case 0x0357: // WV-ASE333WUX
                    strProductNo = "WV-ASE333WUX";
                    intCategory = 1;
                    intFunction = 16;
                    intDestinations = 6;
                    return true;
                #endregion
                #region Plugin 機種コード
                // Reached for any code not in the outer table. Plugins are searched first, and
                // only if none matches is the inner table of destination-specific and demo codes
                // tried.
                default:
                    {
                        bool pluginMatched = false;
                        string strName = null;
                        string strProductName = null;
                        // With _dicPluginInfo null, the plugin search is skipped and resolution
                        // goes straight to the inner switch.
                        if (_dicPluginInfo != null)
                        {
                            foreach (var item in _dicPluginInfo)
                            {
                                // Name and product name are captured before the code checks. When
                                // a match breaks out of the loop they hold the matching item's
                                // values; after a loop with no match they hold the last item's
                                // values but are not used.
                                strName = item.Name;
                                strProductName = item.ProductName;

                                // Items are tested in enumeration order, each by its main
                                // ProductCode before its SubProductCodes. The first item whose
                                // code matches wins, even if a later item declares the same code.
                                if (!string.IsNullOrEmpty(item.ProductCode))
                                {
                                    if (CheckPluginProductCode(item.ProductCode, intModelCode) == true)
                                    {
                                        pluginMatched = true;
                                        break;
                                    }
                                }

                                // When the caller passes subProductCodeCheck as false, only each
                                // item's main ProductCode can match.
                                if (subProductCodeCheck)
                                {
                                    if (item.SubProductCodes != null)
                                    {
                                        foreach(var sub in item.SubProductCodes)
                                        {
                                            if (CheckPluginProductCode(sub, intModelCode) == true)
                                            {
                                                pluginMatched = true;
                                                break;
                                            }
                                        }

                                        // The inner break only leaves the sub-code loop. This
                                        // second break is what stops the outer item loop, so the
                                        // captured name stays the matched item's.
                                        if (pluginMatched)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // A plugin match returns category 1, function 17 and destination 6
                        // whatever the model code is, along with the plugin's name and product
                        // name.
                        if (pluginMatched)
                        {
                            strPluginName = strName;
                            strProductNo = strProductName;
                            intCategory = 1;
                            intFunction = 17;  //Pluginの機能コード
                            intDestinations = 6;
                            return true;
                        }

                        // The first cases of this inner table have fixed destination codes 1, 2 or
                        // 3. The DemoCODE region below reads _instrallationInfo.DestinationsCode,
                        // so its result depends on the installation and not on the code alone.
                        switch (intModelCode)
                        {
                            #region WV-ASE202
                            // Cases from here to 0x0335 return destination 1, the three after them
                            // return destination 2, and those from 0x0314 to 0x0406 return
                            // destination 3. All of them return category 1.
                            case 0x0312: // WV-ASE202
                                strProductNo = "WV-ASE202";
                                intCategory = 1;
                                intFunction = 2;
                                intDestinations = 1;
                                return true;
                            #endregion
                            #region WV-ASE203
                            case 0x0322: // WV-ASE203
                                strProductNo = "WV-ASE203";
                                intCategory = 1;
                                intFunction = 3;
                                intDestinations = 1;
                                return true;
                            #endregion
                            #region WV-ASE204
                            case 0x0332: // WV-ASE204
                                strProductNo = "WV-ASE204";
                                intCategory = 1;
                                intFunction = 4;
                                intDestinations = 1;
                                return true;
                            #endregion
                            #region WV-ASE202W
                            case 0x0315: // WV-ASE202W
                                strProductNo = "WV-ASE202W";
                                intCategory = 1;
                                intFunction = 2;
                                intDestinations = 1;
                                return true;
                            #endregion
                            #region WV-ASE203W
                            case 0x0325: // WV-ASE203W
                                strProductNo = "WV-ASE203W";
                                intCategory = 1;
                                intFunction = 3;
                                intDestinations = 1;
                                return true;
                            #endregion
                            #region WV-ASE204W
                            case 0x0335: // WV-ASE204W
                                strProductNo = "WV-ASE204W";
                                intCategory = 1;
                                intFunction = 4;
                                intDestinations = 1;
                                return true;
                            #endregion
                            #region WV-ASE202E
                            case 0x0313: // WV-ASE202E
                                strProductNo = "WV-ASE202E";
                                intCategory = 1;
                                intFunction = 2;
                                intDestinations = 2;
                                return true;
                            #endregion
                            #region WV-ASE203E
                            case 0x0323: // WV-ASE203E
                                strProductNo = "WV-ASE203E";
                                intCategory = 1;
                                intFunction = 3;
                                intDestinations = 2;
                                return true;
                            #endregion
                            #region WV-ASE204E
                            case 0x0333: // WV-ASE204E
                                strProductNo = "WV-ASE204E";
                                intCategory = 1;
                                intFunction = 4;
                                intDestinations = 2;
                                return true;
                            #endregion
                            #region WV-ASE202CH
                            case 0x0314: // WV-ASE202/CH
                                strProductNo = "WV-ASE202/CH";
                                intCategory = 1;
                                intFunction = 2;
                                intDestinations = 3;
                                return true;
                            #endregion
                            #region WV-ASE203CH
                            case 0x0324: // WV-ASE203/CH
                                strProductNo = "WV-ASE203/CH";
                                intCategory = 1;
                                intFunction = 3;
                                intDestinations = 3;
                                return true;
                            #endregion
                            #region WV-ASE204CH
                            case 0x0334: // WV-ASE204/CH
                                strProductNo = "WV-ASE204/CH";
                                intCategory = 1;
                                intFunction = 4;
                                intDestinations = 3;
                                return true;
                            #endregion
                            #region WV-ASE205CH
                            case 0x0342: // WV-ASE205/CH
                                strProductNo = "WV-ASE205/CH";
                                intCategory = 1;
                                intFunction = 9;
                                intDestinations = 3;
                                return true;
                            #endregion
                            #region WV_HEATMAPCH
                            case 0x0406: // WV_HEATMAPCH
                                strProductNo = RetailModelCodeChina.WV_HEATMAPCH.ToString();
                                intCategory = 1;
                                intFunction = 10;
                                intDestinations = 3;
                                return true;
                                #endregion
                            #region DemoCODE
                            // Demo cases test the installation's destination code in turn and
                            // return only for the values they list; for any other value the break
                            // leads to return false. Example: 0x3002 with installation destination
                            // 2 returns category 2, function 2, destination 2.
                            case 0x3002: // DG-ASE200
                                // _instrallationInfo must be set before this method runs on a demo
                                // code; if it is null, the resulting NullReferenceException is
                                // caught and the method returns false.
                                if (_instrallationInfo.DestinationsCode == 0) // グローバルモデル
                                {
                                    strProductNo = "DG-ASE202";
                                    intCategory = 2;
                                    intFunction = 2;
                                    intDestinations = 0;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 6)
                                {
                                    strProductNo = "WV-ASE202";
                                    intCategory = 2;
                                    intFunction = 2;
                                    intDestinations = _instrallationInfo.DestinationsCode;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 1) // 正式品
                                {
                                    strProductNo = "WV-ASE202";
                                    intCategory = 2;
                                    intFunction = 2;
                                    intDestinations = 1;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 2) // ヨーロッパ
                                {
                                    strProductNo = "WV-ASE202E";
                                    intCategory = 2;
                                    intFunction = 2;
                                    intDestinations = 2;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 3) // 中国
                                {
                                    strProductNo = "WV-ASE202/CH";
                                    intCategory = 2;
                                    intFunction = 2;
                                    intDestinations = 3;
                                    return true;
                                }
                                break;
                            // Same pattern as 0x3002 but with function 4. In the destination 6
                            // branch the value is copied from the installation, which equals 6 at
                            // that point.
                            case 0x3004: // DG-ASE204
                                if (_instrallationInfo.DestinationsCode == 0) // グローバルモデル
                                {
                                    strProductNo = "DG-ASE204";
                                    intCategory = 2;
                                    intFunction = 4;
                                    intDestinations = 0;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 6)
                                {
                                    strProductNo = "WV-ASE204";
                                    intCategory = 2;
                                    intFunction = 4;
                                    intDestinations = _instrallationInfo.DestinationsCode;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 1) // 正式品
                                {
                                    strProductNo = "WV-ASE204";
                                    intCategory = 2;
                                    intFunction = 4;
                                    intDestinations = 1;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 2) // ヨーロッパ
                                {
                                    strProductNo = "WV-ASE204E";
                                    intCategory = 2;
                                    intFunction = 4;
                                    intDestinations = 2;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 3) // 中国
                                {
                                    strProductNo = "WV-ASE204/CH";
                                    intCategory = 2;
                                    intFunction = 4;
                                    intDestinations = 3;
                                    return true;
                                }
                                break;
                            // Only installation destination 0 is accepted for this code; any other
                            // destination returns false.
                            case 0x4050: // DG_ASE250
                                if (_instrallationInfo.DestinationsCode == 0) // グローバルモデル
                                {
                                    strProductNo = "Z-ASE250";
                                    intCategory = 2;
                                    intFunction = 5;
                                    intDestinations = 0;
                                    return true;
                                }
                                break;
                            // Unlike every other case in the DemoCODE region, 0x9001 returns
                            // category 1 rather than 2. It accepts five destinations: 0, 1, 2, 3
                            // and 6.
                            case 0x9001: // ZENTELIX
                                if (_instrallationInfo.DestinationsCode == 0) // グローバルモデル
                                {
                                    strProductNo = "ZENTELIX";
                                    intCategory = 1;
                                    intFunction = 6;
                                    intDestinations = 0;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 1) // 正式品 (防災)
                                {
                                    strProductNo = "ZENTELIX";
                                    intCategory = 1;
                                    intFunction = 6;
                                    intDestinations = 1;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 2) // ヨーロッパ (防災)
                                {
                                    strProductNo = "ZENTELIX";
                                    intCategory = 1;
                                    intFunction = 6;
                                    intDestinations = 2;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 3) // 中国 (防災)
                                {
                                    strProductNo = "ZENTELIX";
                                    intCategory = 1;
                                    intFunction = 6;
                                    intDestinations = 3;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 6)
                                {
                                    strProductNo = "ZENTELIX";
                                    intCategory = 1;
                                    intFunction = 6;
                                    intDestinations = _instrallationInfo.DestinationsCode;
                                    return true;
                                }
                                break;

                            // Accepts destinations 0, 6, 1, 2 and 3 with the same product string,
                            // category 2 and function 8; only the returned destination code
                            // varies.
                            case 0x9009: // WV-ASE231
                                if (_instrallationInfo.DestinationsCode == 0) // グローバルモデル
                                {
                                    strProductNo = "WV-ASE231";
                                    intCategory = 2;
                                    intFunction = 8;
                                    intDestinations = 0;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 6) // 北米
                                {
                                    strProductNo = "WV-ASE231";
                                    intCategory = 2;
                                    intFunction = 8;
                                    intDestinations = _instrallationInfo.DestinationsCode;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 1) // 国内
                                {
                                    strProductNo = "WV-ASE231";
                                    intCategory = 2;
                                    intFunction = 8;
                                    intDestinations = _instrallationInfo.DestinationsCode;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 2) // ヨーロッパ
                                {
                                    strProductNo = "WV-ASE231";
                                    intCategory = 2;
                                    intFunction = 8;
                                    intDestinations = _instrallationInfo.DestinationsCode;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 3) // 中国
                                {
                                    strProductNo = "WV-ASE231";
                                    intCategory = 2;
                                    intFunction = 8;
                                    intDestinations = _instrallationInfo.DestinationsCode;
                                    return true;
                                }
                                break;

                            // Only destinations 6 and 3 are accepted, and each selects a different
                            // product string.
                            case 0x3005: // WV-ASE205
                                if (_instrallationInfo.DestinationsCode == 6) // 北米
                                {
                                    strProductNo = "WV-ASE205";
                                    intCategory = 2;
                                    intFunction = 9;
                                    intDestinations = 6;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 3) // 中国
                                {
                                    strProductNo = "WV-ASE205/CH";
                                    intCategory = 2;
                                    intFunction = 9;
                                    intDestinations = _instrallationInfo.DestinationsCode;
                                    return true;
                                }
                                break;

                            // The only case in this region with no destination test. It always
                            // returns true and passes the installation's destination code through
                            // unchanged, whatever its value.
                            case 0x4001:  // WV-ASE_HEATMAP 国内正式品
                                strProductNo = DemoModelCodeCommon.HEATMAP.ToString();
                                intCategory = 2;
                                intFunction = 10;
                                intDestinations = _instrallationInfo.DestinationsCode;
                                return true;

                            // Same shape as 0x9009: destinations 0, 6, 1, 2 and 3 with one product
                            // string, category 2 and function 11.
                            case 0x4002: // WV-ASE232W
                                if (_instrallationInfo.DestinationsCode == 0) // グローバルモデル
                                {
                                    strProductNo = "WV-ASE232W";
                                    intCategory = 2;
                                    intFunction = 11;
                                    intDestinations = 0;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 6) // 北米
                                {
                                    strProductNo = "WV-ASE232W";
                                    intCategory = 2;
                                    intFunction = 11;
                                    intDestinations = _instrallationInfo.DestinationsCode;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 1) // 国内
                                {
                                    strProductNo = "WV-ASE232W";
                                    intCategory = 2;
                                    intFunction = 11;
                                    intDestinations = _instrallationInfo.DestinationsCode;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 2) // ヨーロッパ
                                {
                                    strProductNo = "WV-ASE232W";
                                    intCategory = 2;
                                    intFunction = 11;
                                    intDestinations = _instrallationInfo.DestinationsCode;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 3) // 中国
                                {
                                    strProductNo = "WV-ASE232W";
                                    intCategory = 2;
                                    intFunction = 11;
                                    intDestinations = _instrallationInfo.DestinationsCode;
                                    return true;
                                }
                                break;
                            // Accepts only destinations 6 and 2, both with category 2 and function
                            // 12.
                            case 0x4051: // DG_ASE251
                                if (_instrallationInfo.DestinationsCode == 6) // 北米
                                {
                                    strProductNo = "Z-ASE251W";
                                    intCategory = 2;
                                    intFunction = 12;
                                    intDestinations = _instrallationInfo.DestinationsCode;
                                    return true;
                                }
                                if (_instrallationInfo.DestinationsCode == 2) // ヨーロッパ
                                {
                                    strProductNo = "Z-ASE251W";
                                    intCategory = 2;
                                    intFunction = 12;
                                    intDestinations = 2;
                                    return true;
                                }
                                break;

                            // Accepted only when the installation destination is 6, giving
                            // category 2 and function 16.
                            case 0x0461: // WV-ASE333W
                                if (_instrallationInfo.DestinationsCode == 6) // 北米
                                {
                                    strProductNo = "WV-ASE333W";
                                    intCategory = 2;
                                    intFunction = 16;
                                    intDestinations = _instrallationInfo.DestinationsCode;
                                    return true;
                                }
                                break;
                            #endregion
                            default:
                                break;
                        }
                    }
                    // Every path through the default block that did not return ends here and then
                    // at the final return false.
                    break;
                #endregion
                }
            }
            catch
            {
                // Any exception raised during parsing or lookup is reported only as false, with
                // nothing logged. This includes a null plugin item or null installation info.
                return false;
            }
            return false;
        }

        /// <summary>
        /// Compares one plugin product code, written in hexadecimal with or without "0x", against
        /// an already-parsed model code. Example: "0x0501" becomes "0501", parses to 1281, and
        /// matches an input of 0x0501. A null or empty code returns false without logging.
        /// </summary>
        private bool CheckPluginProductCode(string productCode, int inputKeyModelCode)
        {
            // Initialised to empty so the log line below still has a value if the failure happens
            // before assignment.
            string strNum = string.Empty;
            try
            {
                if (!string.IsNullOrEmpty(productCode))
                {
                    // Replace removes every "0x" in the string, not only a leading one, before the
                    // base-16 parse.
                    strNum = productCode?.Replace("0x", "");

                    if (Convert.ToInt32(strNum, 16) == inputKeyModelCode)
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                // A code that is not valid hexadecimal is logged at Debug level and treated as no
                // match. Because the exception is caught here, one bad plugin entry does not stop
                // the caller's search over the remaining plugins.
                APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "plugin err strNum=" + strNum);
            }

            return false;
        }

        #endregion ●モデルコードの定義

        #region レジストリアクセスの確認

        /// <summary>
        /// Returns BackupAllowed when both hidden product-type keys open and the licence ID value
        /// reads. Returns RecoveryAllowed when the licence ID value is present but either hidden
        /// key is not. Returns None whenever the licence ID value is absent, regardless of the
        /// hidden keys.
        /// </summary>
        public LicenseStatus CheckLicense()
        {
            // The hidden-key path is built from the same _SoftwarePass prefix as the normal path,
            // with the "SOFTWARE\" and "Wow6432Node\" segments removed before RegHideOpen receives
            // it. A zero handle is treated below as the key not being stored.
            var bF_1101 = RegHideOpen((_SoftwarePass + PRODUCT_TYPE_PASS_NO).Replace(@"SOFTWARE\", "").Replace(@"Wow6432Node\", ""));
            var bF_1102 = RegHideOpen((_SoftwarePass + PRODUCT_TYPE_PASS_DAY).Replace(@"SOFTWARE\", "").Replace(@"Wow6432Node\", ""));
            // Read through the normal registry; a null result counts as absent.
            var bF_1200 = ReadNormalRegistry(_SoftwarePass + MPRD_INFO_USE_PASS, MPRD_INFO_USE_NAME);

            LicenseStatus rtn = LicenseStatus.None;

            // カメラ、レコーダ、ライセンスが保存されている場合
            if (bF_1101 != IntPtr.Zero && bF_1102 != IntPtr.Zero && bF_1200 != null)
            {
                APLog.Print("TRACE", APLog.LogLevel.Debug, "CheckLicense バックアップ可");
                rtn = LicenseStatus.BackupAllowed;
            }
            // カメラ、レコーダ、ライセンスのうちどれか保存されていない場合
            else if (bF_1101 == IntPtr.Zero || bF_1102 == IntPtr.Zero || bF_1200 == null)
            {
                // Example: with the recorder key missing but the licence ID present, the result is
                // RecoveryAllowed. TryRecoverLicense needs this state because it decodes the same
                // licence ID value.
                if (bF_1200 != null)
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "CheckLicense 復元可");
                    rtn = LicenseStatus.RecoveryAllowed;
                }
                else
                {
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "CheckLicense バックアップも復元も不可");
                    rtn = LicenseStatus.None;
                }
            }

            return rtn;
        }

        #endregion レジストリアクセスの確認


        #region ライセンス復元

        /// <summary>
        /// バックアップファイルからライセンス情報をレジストリへ復元します
        /// </summary>
        public bool TryRecoverLicense()
        {
            // Rebuilds the two product-type registry keys from SystemInfo.bin. It reads the backup
            // licence ID and setup key, accepts the backup only if the licence ID agrees with the
            // registry, then decodes the camera and recorder sections and writes each value. A
            // missing file or a missing registry licence ID value throws out of this method.
            APLog.Print("TRACE", APLog.LogLevel.Debug, "TryRecoverLicense() Start");

            // Values are collected per registry path and written only after the licence check
            // passes and both sections are parsed. The PRODUCT_TYPE_PASS_NO path receives the
            // camera section and the PRODUCT_TYPE_PASS_DAY path receives the recorder section.
            var regList = new Dictionary<string, Dictionary<string, string>>();
            regList.Add(_SoftwarePass + PRODUCT_TYPE_PASS_NO, new Dictionary<string, string>());
            regList.Add(_SoftwarePass + PRODUCT_TYPE_PASS_DAY, new Dictionary<string, string>());

            // counter walks the outer blocks of registryInfo and counter2 walks inside one
            // section. Each GetBytesData call returns an offset, and the next read starts one past
            // it.
            var counter = 0;
            var optionCount = 0;

            // The whole backup file is read into memory at once; FileMode.Open throws if the file
            // does not exist.
            var fs = new FileStream(BACKUP_FILE_PATH + @"\SystemInfo.bin", FileMode.Open, FileAccess.Read);
            var Registry_SystemInfo = new Byte[fs.Length];
            fs.Read(Registry_SystemInfo, 0, Registry_SystemInfo.Length);
            fs.Close();

            // バックアップファイルからcレジストリ情報を取得
            Int32 intTempValue;
            // The first GetBytesData call, from offset 0 of the raw file bytes, yields
            // registryInfo, the buffer that every later outer-block read works on.
            List<byte> registryInfo;
            // バックアップファイルからサイズ部分(unsigned short)を読み飛ばす
            GetBytesData(Registry_SystemInfo, out intTempValue, out registryInfo, 0);

            //レジストリ情報のサイズ
            List<byte> sizeData;
            // The first outer block holds the backup's licence ID, turned into UTF-16 text on the
            // next line.
            counter = GetBytesData(registryInfo.ToArray(), out intTempValue, out sizeData, counter);

            // ライセンスID情報取得
            var softwareKey = Encoding.Unicode.GetString(sizeData.ToArray());
            // This is the same registry value CheckLicense tests. If it is absent, GetString
            // receives null and throws ArgumentNullException.
            var bF_1200 = ReadNormalRegistry(_SoftwarePass + MPRD_INFO_USE_PASS, MPRD_INFO_USE_NAME);
            var regSoftValue = Encoding.Unicode.GetString(bF_1200);

            List<byte> data21;
            // The second outer block is the camera section. Its first inner block is the setup key
            // text, stored under LICENCE_KEY exactly as read, without decoding.
            counter = GetBytesData(registryInfo.ToArray(), out intTempValue, out data21, counter + 1);
            var counter2 = 0;
            List<byte> setupKeyData;
            counter2 = GetBytesData(data21.ToArray(), out intTempValue, out setupKeyData, 0);
            regList[_SoftwarePass + PRODUCT_TYPE_PASS_NO].Add(LICENCE_KEY, Encoding.Unicode.GetString(setupKeyData.ToArray()));

            var licenseCheck = false;
            // The backup is accepted if its licence ID equals the registry one as text. Failing
            // that, it is accepted if Decode applied to the current _setupKey and the registry
            // value matches Decode applied to the backup setup key text and the backup licence ID.
            if (softwareKey == regSoftValue)
            {
                licenseCheck = true;
            }
            else
            {
                // Any exception from either Decode is swallowed by the empty catch. licenseCheck
                // then stays false, and the method returns false without writing anything.
                licenseCheck = false;

                //ライセンスID取得
                try
                {
                    // 暗号化情報をレジストリ情報内から読み込み
                    var crypt = TdesConverter.Decode(_setupKey, regSoftValue);

                    // SystemInfo.binから取得した暗号化情報をデコード
                    var logFile = TdesConverter.Decode(Encoding.Unicode.GetString(setupKeyData.ToArray()), softwareKey);

                    if (crypt == logFile)
                    {
                        licenseCheck = true;
                    }
                }
                catch (Exception)
                {
                }
            }
            if (licenseCheck)
            {
                if (_setupKey == SETUP_DEFAULT_KEY)
                {
                    string setupkey = null;
                    if (GetSetupKeyDirect(ref setupkey))
                    {
                        _setupKey = setupkey;
                    }
                }
                // From here on, every value is decoded with the setup key taken from the backup
                // file.
                _setupKey = Encoding.Unicode.GetString(setupKeyData.ToArray());

                // カメラ情報MAIN
                List<byte> data50;
                // Camera MAIN value, decoded with the backup setup key; an empty block adds no
                // entry.
                counter2 = GetBytesData(data21.ToArray(), out intTempValue, out data50, counter2 + 1);
                if (data50.Count > 0)
                {
                    regList[_SoftwarePass + PRODUCT_TYPE_PASS_NO].Add(MAIN_TYPE_NAME, TdesConverter.Decode(_setupKey, Encoding.Unicode.GetString(data50.ToArray())));
                }

                //Main2情報
                List<byte> data60;
                // The position before the optional Main2 read is saved so the reader can step back
                // if that block is not present.
                var beforereg50Count = counter2;
                intTempValue = 0;
                counter2 = GetBytesData(data21.ToArray(), out intTempValue, out data60, counter2 + 1);
                // The block is taken as Main2 only when the integer GetBytesData outputs equals
                // 96. For any other value counter2 is rewound, so the same bytes are read again
                // below as the option count.
                if (intTempValue > 0 && intTempValue == 96)
                {
                    if (data60.Count > 0)
                    {
                        regList[_SoftwarePass + PRODUCT_TYPE_PASS_NO].Add(MAIN_TYPE_NAME2, TdesConverter.Decode(_setupKey, Encoding.Unicode.GetString(data60.ToArray())));
                    }
                }
                else
                {
                    counter2 = beforereg50Count;
                }

                //カメラオプション数を取得
                List<byte> data70;
                // Option count block. Its decoded text is written as OPTION_NUM_NAME and, when it
                // parses as an integer, sets how many option blocks follow. Example: "3" reads
                // three more blocks into OPTION_TYPE_NAME1 through OPTION_TYPE_NAME3.
                counter2 = GetBytesData(data21.ToArray(), out intTempValue, out data70, counter2 + 1);
                if (data70.Count > 0)
                {
                    regList[_SoftwarePass + PRODUCT_TYPE_PASS_NO].Add(OPTION_NUM_NAME, TdesConverter.Decode(_setupKey, Encoding.Unicode.GetString(data70.ToArray())));
                    // If the decoded count is not an integer, OPTION_NUM_NAME is still stored, but
                    // no option entries are read or written.
                    if (Int32.TryParse(TdesConverter.Decode(_setupKey, Encoding.Unicode.GetString(data70.ToArray())), out optionCount))
                    {
                        //カメラオプション情報
                        var listCamOption = new List<List<byte>>();
                        for (int intLoop = 0; intLoop < optionCount; intLoop++)
                        {
                            List<byte> tmpData;
                            counter2 = GetBytesData(data21.ToArray(), out intTempValue, out tmpData, counter2 + 1);
                            listCamOption.Add(tmpData);
                            // An empty option block still produces an entry with an empty value,
                            // so numbering stays continuous from 1 to the count.
                            if (tmpData.Count > 0)
                            {
                                regList[_SoftwarePass + PRODUCT_TYPE_PASS_NO].Add(OPTION_TYPE_NAME + (intLoop + 1).ToString(), TdesConverter.Decode(_setupKey, Encoding.Unicode.GetString(tmpData.ToArray())));
                            }
                            else
                            {
                                regList[_SoftwarePass + PRODUCT_TYPE_PASS_NO].Add(OPTION_TYPE_NAME + (intLoop + 1).ToString(), "");
                            }
                        }
                    }
                }

                // レコーダレジストリ情報
                List<byte> data24;
                // The third outer block is the recorder section. counter continues from its outer
                // position after the camera section, while counter2 restarts at 0 for this new
                // inner buffer.
                counter = GetBytesData(registryInfo.ToArray(), out intTempValue, out data24, counter + 1);

                // レコーダ情報MAIN
                List<byte> data30;
                counter2 = 0;
                // Recorder parsing mirrors the camera part: MAIN, optional Main2, option count,
                // then options, all written under PRODUCT_TYPE_PASS_DAY.
                counter2 = GetBytesData(data24.ToArray(), out intTempValue, out data30, 0);
                if (data30.Count > 0)
                {
                    regList[_SoftwarePass + PRODUCT_TYPE_PASS_DAY].Add(MAIN_TYPE_NAME, TdesConverter.Decode(_setupKey, Encoding.Unicode.GetString(data30.ToArray())));
                }

                //Main2情報
                var beforereg30Count = counter2;
                List<byte> data40;
                intTempValue = 0;
                counter2 = GetBytesData(data24.ToArray(), out intTempValue, out data40, counter2 + 1);
                // Here Main2 is accepted only when the value equals 128 instead of the camera
                // section's 96; otherwise counter2 is rewound in the same way.
                if (intTempValue > 0 && intTempValue == 128)
                {
                    if (data40.Count > 0)
                    {
                        regList[_SoftwarePass + PRODUCT_TYPE_PASS_DAY].Add(MAIN_TYPE_NAME2, TdesConverter.Decode(_setupKey, Encoding.Unicode.GetString(data40.ToArray())));
                    }
                }
                else
                {
                    counter2 = beforereg30Count;
                }

                //レコーダオプション数を取得
                List<byte> data80;
                // optionCount is reused from the camera part and overwritten by this TryParse, so
                // the camera count has no effect on the recorder loop.
                counter2 = GetBytesData(data24.ToArray(), out intTempValue, out data80, counter2 + 1);
                if (data80.Count > 0)
                {
                    regList[_SoftwarePass + PRODUCT_TYPE_PASS_DAY].Add(OPTION_NUM_NAME, TdesConverter.Decode(_setupKey, Encoding.Unicode.GetString(data80.ToArray())));
                    if (Int32.TryParse(TdesConverter.Decode(_setupKey, Encoding.Unicode.GetString(data80.ToArray())), out optionCount))
                    {
                        //レコーダオプション情報
                        for (int intLoop = 0; intLoop < optionCount; intLoop++)
                        {
                            List<byte> tmpData;
                            counter2 = GetBytesData(data24.ToArray(), out intTempValue, out tmpData, counter2 + 1);
                            if (tmpData.Count > 0)
                            {
                                regList[_SoftwarePass + PRODUCT_TYPE_PASS_DAY].Add(OPTION_TYPE_NAME + (intLoop + 1).ToString(), TdesConverter.Decode(_setupKey, Encoding.Unicode.GetString(tmpData.ToArray())));
                            }
                            else
                            {
                                regList[_SoftwarePass + PRODUCT_TYPE_PASS_DAY].Add(OPTION_TYPE_NAME + (intLoop + 1).ToString(), "");
                            }
                        }
                    }
                }

                // Writes every collected value, path by path. This point is reached only after the
                // licence check has passed.
                foreach (var key in regList)
                {
                    foreach (var value in key.Value)
                    {
                        //ライセンスID情報はスキップ ver.2.1.0仕様で追加
                        if (!key.Key.Contains(MPRD_INFO_USE_PASS))
                        {
                            try
                            {
                                // A value name containing LICENCE_KEY anywhere as a substring gets
                                // the empty pass, not only an exact match. All other values are
                                // passed with the backup setup key.
                                var pass = _setupKey;
                                //ver.2.1.0仕様で追加  ライセンスID書き込み時は暗号化しない
                                if (value.Key.Contains(LICENCE_KEY))
                                {
                                    pass = "";
                                }
                                // _local selects the write route. When it is false, each write
                                // goes through LicenceRemoteObjectWrapper with msg; when it is
                                // true, WriteRegistryKey runs in this process. Both receive the
                                // same path, name, value, pass and final true flag.
                                if (!_local)
                                {
                                    // LicenceRemoteObject 方式で書き込み
                                    LicenceRemoteObjectWrapper.Call(msg,
                                        key.Key,
                                        value.Key,
                                        value.Value,
                                        pass,
                                        true);
                                }
                                else
                                {
                                    //SetupPath(カメラ登録運用ソフトが書き込みを行う際の)書き込み処理 
                                    WriteRegistryKey(
                                        key.Key,
                                        value.Key,
                                        value.Value,
                                        pass,
                                        true);
                                }
                                // _registryAccessReady ends up reflecting only the most recent
                                // write attempt, not all of them.
                                _registryAccessReady = true;
                            }
                            catch (Exception e)
                            {
                                // A failed write stops the remaining values of this registry path,
                                // but the outer loop continues with the next path. The message
                                // goes to the console, not to APLog.
                                _registryAccessReady = false;
                                Console.WriteLine(e.Message);
                                break;
                            }
                        }
                    }
                }

                APLog.Print("TRACE", APLog.LogLevel.Debug, "TryRecoverLicense() True End");
                // True means the backup was accepted and parsed, even if some writes failed; write
                // success is recorded only in _registryAccessReady.
                return true;
            }

            APLog.Print("TRACE", APLog.LogLevel.Debug, "TryRecoverLicense() False End");
            // Reached only when the licence check failed, in which case nothing was written to the
            // registry.
            return false;
        }
        #endregion
    }
}
