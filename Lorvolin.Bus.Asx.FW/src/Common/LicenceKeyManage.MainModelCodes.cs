/*
 * Turns licence registration data into codes and product details. Two helpers take four characters
 * from fixed positions in a 12-character registration number. Two more turn a hexadecimal model
 * code into a product number string and numeric category, soft category and destination codes.
 * Each method returns a bool, puts its results in ref parameters and turns any exception into
 * false, so callers must check the bool before using those parameters. For some model codes the
 * lookups also read installation state kept on the class (Instance.InstallationInfo.ModelCode and
 * _instrallationInfo.DestinationsCode), which must already be set before these methods run.
 */
using System;
using System.Management;
using System.Security.Cryptography;


namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// ライセンス管理
    /// </summary>
    public partial class LicenceKeyManage
    {
        //*****************************************************************************
        // 登録番号から印字シーケンスコードを取り出す<br />
        // 
        // <param name="strRegistrationNo">入力した登録番号</param>
        // <param name="strSeqCode">印字シーケンスコード</param>
        // <returns>取得結果：true:OK/false:NG</returns>
        //*****************************************************************************
        private bool GetSeqCodeFromRegistrationNo(string strRegistrationNo, ref string strSeqCode)
        {
            // The result starts as false and becomes true only after strSeqCode has been assigned,
            // so a true return always means the ref parameter holds a fresh four-character code.
            bool blnResult = false;
            string strCode1 = string.Empty;
            string strCode2 = string.Empty;
            string strCode3 = string.Empty;
            string strCode4 = string.Empty;

            // The try block only matters for a null registration number: reading Length on null
            // throws, and the catch turns that into false.
            try
            {
                // The exact-length test keeps every Substring call below in range, because indexes
                // 11, 10, 1 and 6 all exist only when the string has 12 characters. Once it
                // passes, nothing below can throw, whatever the characters are.
                if (strRegistrationNo.Length != 12)
                {
                    // An early return leaves strSeqCode holding whatever value the caller passed
                    // in.
                    return false;
                }

                // The characters are taken out of order, the last two first and in reverse. For
                // "ABCDEFGHIJKL" this takes L, then K, B and G.
                strCode1 = strRegistrationNo.Substring(11, 1);
                strCode2 = strRegistrationNo.Substring(10, 1);
                strCode3 = strRegistrationNo.Substring(1, 1);
                strCode4 = strRegistrationNo.Substring(6, 1);

                // Joining the four picks in that order gives "LKBG" for the example above. The
                // output is always exactly four characters long.
                strSeqCode = strCode1 + strCode2 + strCode3 + strCode4;

                blnResult = true;
            }
            catch
            {
                // Only a null registration number reaches this catch, because the length test
                // already rules out bad indexes. strSeqCode keeps the caller's value.
                blnResult = false;
            }

            // The caller must test this flag. The ref parameter is written only on the success
            // path.
            return blnResult;
        }

        //*****************************************************************************
        // 登録番号からMACアドレスコードを取り出す<br />
        // 
        // <param name="strRegistrationNo">入力した登録番号</param>
        // <param name="strMacAddress">MACアドレスコード</param>
        // <returns>取得結果：true:OK/false:NG</returns>
        //*****************************************************************************
        private bool GetMacAddressFromRegistrationNo(string strRegistrationNo, ref string strMacAddress)
        {
            // Same contract as GetSeqCodeFromRegistrationNo: false for null input or the wrong
            // length, and the ref parameter is written only on success.
            bool blnResult = false;
            string strCode1 = string.Empty;
            string strCode2 = string.Empty;
            string strCode3 = string.Empty;
            string strCode4 = string.Empty;

            // As in the sequence-code helper, only a null argument can throw here. The catch maps
            // that to false.
            try
            {
                // The 12-character test keeps indexes 5, 4, 7 and 0 valid. Together with the
                // sequence-code helper, eight of the twelve positions are read. Indexes 2, 3, 8
                // and 9 are used by neither method.
                if (strRegistrationNo.Length != 12)
                {
                    return false;
                }

                // The order is again scrambled. For "ABCDEFGHIJKL" the picks are F, E, H and then
                // A.
                strCode1 = strRegistrationNo.Substring(5, 1);
                strCode2 = strRegistrationNo.Substring(4, 1);
                strCode3 = strRegistrationNo.Substring(7, 1);
                strCode4 = strRegistrationNo.Substring(0, 1);
                // Joining them gives "FEHA" for that example. No position is shared with the
                // sequence code, so changing a character here never changes the sequence code.
                strMacAddress = strCode1 + strCode2 + strCode3 + strCode4;

                blnResult = true;
            }
            catch
            {
                // Reached only for a null registration number. strMacAddress keeps the value the
                // caller passed in.
                blnResult = false;
            }

            // True only when all four characters were taken and joined.
            return blnResult;
        }

        //*****************************************************************************
        // 機種情報を取得する<br />
        // 
        // <param name="strModelCode">機種を特定する番号</param>
        // <param name="strProductNo">アプリ製品番号</param>
        // <param name="intCategory">カテゴリーコード</param>
        // <param name="intSoftCategory">ソフトカテゴリーコード</param>
        // <param name="intDestinations">仕向けコード</param>
        // <returns>取得結果：true:OK/false:NG</returns>
        //*****************************************************************************
        private bool GetMainInfoFromModelCode(string strModelCode,
                                              ref string strProductNo,
                                              ref int intCategory,
                                              ref int intSoftCategory,
                                              ref int intDestinations)
        {
            // The method runs an if/else chain over RetailModelCode constants. The first constant
            // equal to the parsed code writes all four outputs and sets true. If nothing matches,
            // or an NX_ASC branch finds no matching destination, the outputs keep the caller's
            // values and the method returns false.
            bool blnResult = false;

            // Both hex parses run inside this try. Convert.ToInt32 with base 16 accepts an
            // optional "0x" prefix and returns 0 for null. Eight digits above 7FFFFFFF wrap to
            // negative values, so "FFFFFFFF" gives -1. More digits than fit, or any character that
            // is not hex, throws and leads to false.
            try
            {
                blnResult = false;

                // 機種コードを数値に変換
                int intModelCode = Convert.ToInt32(strModelCode, 16);

                // The installed model code is parsed on every call, before the chain runs,
                // although only three branches compare against it. With HexNumber, int.Parse
                // rejects null and a "0x" prefix. If the stored code is missing or malformed,
                // every call returns false, whatever strModelCode holds.
                int regModelCode = int.Parse(Instance.InstallationInfo.ModelCode, System.Globalization.NumberStyles.HexNumber);
                // When two constants have equal values, only the earlier branch can ever match, so
                // moving branches can change results.
                if (intModelCode == (int)RetailModelCode.DG_ASM200)
                {
                    // DG-ASM200を設定する
                    strProductNo = "DG-ASM200";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 1;    // 1：スペシャル
                    intDestinations = 0;    // 0：北米、DG、日本
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.DG_ASM20)
                {
                    // DG-ASM20を設定する
                    strProductNo = "DG-ASM20";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 2;    // 2：エクステンド
                    intDestinations = 0;    // 0：北米、DG、日本
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM200)
                {
                    // WV-ASM200を設定する
                    strProductNo = "WV-ASM200";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 1;    // 1：スペシャル
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300)
                {
                    strProductNo = "WV-ASM300";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 3;    // 3：プロフェッショナル
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300UG)
                {
                    strProductNo = "WV-ASM300UG";
                    intCategory = 1;        // 1：業田

                    // This test looks at the installed model code, not the incoming one. If that
                    // code equals RetailModelCodeChina.WV_ASM300UGCH, the same incoming code is
                    // reported with soft category 5 and the Destinations.CH value. Otherwise it
                    // gets 3 and 6.
                    if (regModelCode == (int)RetailModelCodeChina.WV_ASM300UGCH)
                    {
                        intSoftCategory = 5;    // 5：7ch対応
                        intDestinations = (int)Destinations.CH;
                    }
                    else
                    {
                        intSoftCategory = 3;    // 3：プロフェッショナル
                        intDestinations = 6;    // 6：全世界
                    }

                    // Both sub-branches set all four outputs, so this branch always returns true.
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300UGW)
                {
                    strProductNo = "WV-ASM300UGW";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 3;    // 3：プロフェッショナル
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300UX)
                {
                    strProductNo = "WV-ASM300UX";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 3;    // 3：プロフェッショナル
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300WUX)
                {
                    // WV-ASM300WUX定義を作成
                    strProductNo = "WV-ASM300WUX";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 3;    // 3：プロフェッショナル
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300REFERENCE)
                {
                    // WV-ASM300REFERENCE定義を作成
                    strProductNo = RetailModelCodeGlobal.WV_ASM300REFERENCE.ToString();
                    // The product string set just above comes from calling ToString on an enum
                    // value, not from a hand-written literal. Its spelling therefore follows the
                    // enum member name, not the hyphenated form used in most other branches.
                    intCategory = 6;        // 6：WV-ASM300Reference
                    intSoftCategory = 3;    // 3：プロフェッショナル
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM30REFERENCE)
                {
                    // WV-ASM30REFERENCE定義を作成
                    strProductNo = RetailModelCodeGlobal.WV_ASM30REFERENCE.ToString();
                    intCategory = 6;        // 6：WV-ASM30Reference
                    intSoftCategory = 4;    // 4：エクステンド
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM201)
                {
                    // WV-ASM201定義を作成
                    strProductNo = RetailModelCodeGlobal.WV_ASM201.ToString();
                    // Category 3 is shared with the WV_ASM201CH branch further down. Only the
                    // destination (6 here, 3 there) tells the two apart.
                    intCategory = 3;        // 3：WV-ASM201
                    intSoftCategory = 1;    // 1：スペシャル
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM20)
                {
                    // WV-ASM20を設定する
                    strProductNo = "WV-ASM20";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 2;    // 2：エクステンド
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM30)
                {
                    // WV-ASM30を設定する
                    strProductNo = "WV-ASM30";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 4;    // 4：エクステンド
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM30UX)
                {
                    // WV-ASM30UXを設定する
                    strProductNo = "WV-ASM30UX";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 4;    // 4：エクステンド
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM30WUX)
                {
                    // WV-ASM30WUXを設定する
                    strProductNo = "WV-ASM30WUX";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 4;    // 4：エクステンド
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300LITE)
                {
                    // WV-ASM300Lite定義を作成
                    strProductNo = "WV-ASM300LITE";
                    intCategory = 4;        // 4：WV-ASM300Lite
                    // This is the same installed-model test as in the WV_ASM300UG branch. The
                    // category stays 4 either way, and only the soft category and destination
                    // switch.
                    if (regModelCode == (int)RetailModelCodeChina.WV_ASM300UGCH)
                    {
                        intSoftCategory = 5;    // 5：7ch対応
                        intDestinations = (int)Destinations.CH;
                    }
                    else
                    {
                        intSoftCategory = 3;    // 3：プロフェッショナル
                        intDestinations = 6;    // 6：全世界
                    }
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300WJNXC05W)
                {
                    // WJ-NXC05Wを設定する
                    strProductNo = "WJ-NXC05W";
                    intCategory = 5;        // 5：WJ-NXC05W

                    // The installed-model test appears a third time. Category 5 is kept on both
                    // paths.
                    if (regModelCode == (int)RetailModelCodeChina.WV_ASM300UGCH)
                    {
                        intSoftCategory = 5;    // 5：7ch対応
                        intDestinations = (int)Destinations.CH;
                    }
                    else
                    {
                        intSoftCategory = 3;    // 3：プロフェッショナル
                        intDestinations = 6;    // 6：全世界
                    }

                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM200R)
                {
                    // WV-ASM200Rを設定する
                    strProductNo = "WV-ASM200";
                    // The product string set here is the same one set by the WV_ASM200 branch.
                    // Only intDestinations, 1 here and 6 there, lets the caller tell the two codes
                    // apart.
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 1;    // 1：スペシャル
                    intDestinations = 1;    // 1：米国
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300R)
                {
                    // WV-ASM300Rを設定する
                    strProductNo = "WV-ASM300R";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 3;    // 3：プロフェッショナル
                    intDestinations = 1;    // 1：米国
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM200W)
                {
                    // WV-ASM200Wを設定する
                    strProductNo = "WV-ASM200W";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 1;    // 1：スペシャル
                    intDestinations = 1;    // 1：米国
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300W)
                {
                    // WV-ASM300Wを設定する
                    strProductNo = "WV-ASM300W";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 3;    // 3：プロフェッショナル
                    intDestinations = 1;    // 1：米国
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM30W)
                {
                    // WV-ASM30Wを設定する
                    strProductNo = "WV-ASM30W";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 4;    // 4：エクステンド
                    intDestinations = 1;    // 1：米国
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM200E)
                {
                    // WV-ASM200Eを設定する
                    strProductNo = "WV-ASM200E";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 1;    // 1：スペシャル
                    // This is the only branch of this method that gives destination 2.
                    intDestinations = 2;    // 2：ドイツ
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM200CH)
                {
                    // WV-ASM200/CHを設定する
                    strProductNo = "WV-ASM200/CH";
                    // The product string contains a slash. Callers that build paths or keys from
                    // strProductNo will see it as part of the value.
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 1;    // 1：スペシャル
                    intDestinations = 3;    // 3：中国
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300CH)
                {
                    // WV-ASM300/CHを設定する
                    strProductNo = "WV-ASM300/CH";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 5;    // 5：7ch対応
                    intDestinations = 3;    // 3：中国
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM201CH)
                {
                    // WV-ASM201/CHを設定する
                    strProductNo = RetailModelCodeChina.WV_ASM201CH.ToString();
                    // As in the Reference and WV_ASM201 branches, the product string is an enum
                    // name from ToString. Here the enum is RetailModelCodeChina.
                    intCategory = 3;        // 3：WV-ASM201
                    intSoftCategory = 1;    // 1：スペシャル
                    intDestinations = 3;    // 3：中国
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.NX_ASC13)
                {
                    // For the NX_ASC codes the outputs depend on
                    // _instrallationInfo.DestinationsCode, read from the field, not from
                    // Instance.InstallationInfo. Destinations map to literal codes: DG to 0,
                    // Global to 6, US to 1, Germany to 2 and CH to 3. Any other destination
                    // matches nothing and returns false with the outputs untouched. If the field
                    // is null, the access throws and the catch returns false.
                    if (_instrallationInfo.DestinationsCode == (int)Destinations.DG)
                    {
                        //DG-NX13AS
                        strProductNo = "DG-ASM200";
                        // Category 2 is used only by the NX_ASC branches. Each soft category here
                        // matches the one the corresponding direct product branch gives.
                        intCategory = 2;        // 2
                        intSoftCategory = 1;    // 1
                        intDestinations = 0;
                        blnResult = true;
                    }
                    else if (_instrallationInfo.DestinationsCode == (int)Destinations.Global)
                    {
                        //WV-NX300
                        strProductNo = "WV-ASM200";
                        intCategory = 2;        // 2
                        intSoftCategory = 1;    // 1
                        intDestinations = 6;
                        blnResult = true;
                    }
                    else if (_instrallationInfo.DestinationsCode == (int)Destinations.US)
                    {
                        //WV-NX300R
                        strProductNo = "WV-ASM200";
                        intCategory = 2;        // 2
                        intSoftCategory = 1;    // 1
                        intDestinations = 1;
                        blnResult = true;
                    }
                    else if (_instrallationInfo.DestinationsCode == (int)Destinations.Germany)
                    {
                        //WV-NX300E
                        strProductNo = "WV-ASM200E";
                        // The Germany path gives the E product string with destination 2, as the
                        // WV_ASM200E branch does.
                        intCategory = 2;        // 2
                        intSoftCategory = 1;    // 1
                        intDestinations = 2;
                        blnResult = true;
                    }
                    else if (_instrallationInfo.DestinationsCode == (int)Destinations.CH)
                    {
                        //WV-NX300CH
                        strProductNo = "WV-ASM200/CH";
                        intCategory = 2;        // 2
                        intSoftCategory = 1;    // 1
                        intDestinations = 3;
                        blnResult = true;
                    }
                }
                else if (intModelCode == (int)RetailModelCode.NX_ASC14)
                {
                    // The destination mapping is the same as for NX_ASC13, but the product strings
                    // and soft category 3 follow the 300-level entries.
                    if (_instrallationInfo.DestinationsCode == (int)Destinations.DG)
                    {
                        //DG-NX14AS
                        strProductNo = "DG-ASM300";
                        intCategory = 2;        // 2
                        intSoftCategory = 3;    // 3
                        intDestinations = 0;
                        blnResult = true;
                    }
                    else if (_instrallationInfo.DestinationsCode == (int)Destinations.Global)
                    {
                        //WV-NX400
                        strProductNo = "WV-ASM300";
                        intCategory = 2;        // 2
                        intSoftCategory = 3;    // 3
                        intDestinations = 6;
                        blnResult = true;
                    }
                    else if (_instrallationInfo.DestinationsCode == (int)Destinations.US)
                    {
                        //WV-NX400R
                        strProductNo = "WV-ASM300";
                        intCategory = 2;        // 2
                        intSoftCategory = 3;    // 3
                        intDestinations = 1;
                        blnResult = true;
                    }
                    else if (_instrallationInfo.DestinationsCode == (int)Destinations.Germany)
                    {
                        //WV-NX400E
                        strProductNo = "WV-ASM300E";
                        intCategory = 2;        // 2
                        intSoftCategory = 3;    // 3
                        intDestinations = 2;
                        blnResult = true;
                    }
                    else if (_instrallationInfo.DestinationsCode == (int)Destinations.CH)
                    {
                        //WV-NX400CH
                        strProductNo = "WV-ASM300/CH";
                        intCategory = 2;        // 2
                        // For CH this branch gives soft category 5. GetMainInfoFromModelCode2
                        // gives 3 for the same code and destination.
                        intSoftCategory = 5;     // 5
                        intDestinations = 3;
                        blnResult = true;
                    }
                }
                else if (intModelCode == (int)RetailModelCode.NX_ASC21)
                {
                    // Only DG and Global are handled for this code. US, Germany, CH or any other
                    // destination falls through to false.
                    if (_instrallationInfo.DestinationsCode == (int)Destinations.DG)
                    {
                        //DG-NXC21AS
                        strProductNo = "DG-ASM20";
                        intCategory = 2;        // 2
                        intSoftCategory = 2;    // 2
                        intDestinations = 0;
                        blnResult = true;
                    }
                    else if (_instrallationInfo.DestinationsCode == (int)Destinations.Global)
                    {
                        //WV-NXC2000
                        strProductNo = "WV-ASM20";
                        intCategory = 2;        // 2
                        intSoftCategory = 2;    // 2
                        // Global gives intDestinations 0 here, the same as DG. The Global branches
                        // of NX_ASC13 and NX_ASC14 give 6.
                        intDestinations = 0;
                        blnResult = true;
                    }
                }
                else if (intModelCode == (int)RetailModelCode.NX_ASC23)
                {
                    // Like NX_ASC21, only the DG and Global destinations produce a result.
                    if (_instrallationInfo.DestinationsCode == (int)Destinations.DG)
                    {
                        //DG-NXC23AS
                        strProductNo = "DG-ASM30";
                        intCategory = 2;        // 2
                        intSoftCategory = 4;    // 4
                        intDestinations = 0;
                        blnResult = true;
                    }
                    else if (_instrallationInfo.DestinationsCode == (int)Destinations.Global)
                    {
                        //WV-NXC2300
                        strProductNo = "WV-ASM30";
                        intCategory = 2;        // 2
                        intSoftCategory = 4;    // 4
                        // Global again maps to destination 0, not 6.
                        intDestinations = 0;
                        blnResult = true;
                    }
                }
            }
            catch
            {
                // Every exception here happens before any branch writes an output: the two parses,
                // or a null installation field in a condition. So on this path the caller's ref
                // values always survive unchanged.
                blnResult = false;
            }

            // A false result means the model code did not parse, the installed code did not parse,
            // no branch matched, or an NX_ASC destination was not handled.
            return blnResult;
        }

        /// <summary>
        /// A narrower form of GetMainInfoFromModelCode with the same parse, chain and ref-output
        /// contract. It never reads Instance.InstallationInfo.ModelCode, so a bad stored code
        /// cannot make it fail. Codes that branch on the installed model in the first method always
        /// give soft category 3 and destination 6 here. Codes handled only by the first method,
        /// NX_ASC13 and NX_ASC21 among them, fall through and return false.
        /// </summary>
        private bool GetMainInfoFromModelCode2(string strModelCode,
                                              ref string strProductNo,
                                              ref int intCategory,
                                              ref int intSoftCategory,
                                              ref int intDestinations)
        {
            bool blnResult = false;

            // Only one parse happens here: the hex conversion of strModelCode, with the same rules
            // for prefix, null and overflow as in the first method.
            try
            {
                blnResult = false;

                // 機種コードを数値に変換
                int intModelCode = Convert.ToInt32(strModelCode, 16);

                // The chain is a subset of the first method's chain. A code accepted here gives
                // the same outputs there, except for the branches noted below.
                if (intModelCode == (int)RetailModelCode.WV_ASM300)
                {
                    strProductNo = "WV-ASM300";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 3;    // 3：プロフェッショナル
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300UG)
                {
                    // There is no installed-model test here, unlike the first method. This code
                    // always gets soft category 3 and destination 6.
                    strProductNo = "WV-ASM300UG";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 3;    // 3：プロフェッショナル
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300UGW)
                {
                    strProductNo = "WV-ASM300UGW";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 3;    // 3：プロフェッショナル
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300UX)
                {
                    strProductNo = "WV-ASM300UX";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 3;    // 3：プロフェッショナル
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300WUX)
                {
                    // WV-ASM300WUX定義を作成
                    strProductNo = "WV-ASM300WUX";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 3;    // 3：プロフェッショナル
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300REFERENCE)
                {
                    // WV-ASM300REFERENCE定義を作成
                    strProductNo = RetailModelCodeGlobal.WV_ASM300REFERENCE.ToString();
                    intCategory = 6;        // 6：WV-ASM300Reference
                    intSoftCategory = 3;    // 3：プロフェッショナル
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM30REFERENCE)
                {
                    // WV-ASM30REFERENCE定義を作成
                    strProductNo = RetailModelCodeGlobal.WV_ASM30REFERENCE.ToString();
                    intCategory = 6;        // 6：WV-ASM30Reference
                    intSoftCategory = 4;    // 4：エクステンド
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM30)
                {
                    // WV-ASM30を設定する
                    strProductNo = "WV-ASM30";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 4;    // 4：エクステンド
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM30UX)
                {
                    strProductNo = "WV-ASM30UX";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 4;    // 4：エクステンド
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM30WUX)
                {
                    strProductNo = "WV-ASM30WUX";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 4;    // 4：エクステンド
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300LITE)
                {
                    // WV-ASM300Lite定義を作成
                    strProductNo = "WV-ASM300LITE";
                    // Soft category 3 and destination 6 are fixed, with no China switch as in the
                    // first method.
                    intCategory = 4;        // 4：WV-ASM300Lite
                    intSoftCategory = 3;    // 3：プロフェッショナル
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300WJNXC05W)
                {
                    // WJ-NXC05Wを設定する
                    strProductNo = "WJ-NXC05W";
                    intCategory = 5;        // 5：WJ-NXC05W
                    // There is no installed-model test here either, so category 5 always comes
                    // with soft category 3 and destination 6.
                    intSoftCategory = 3;    // 3：プロフェッショナル
                    intDestinations = 6;    // 6：全世界
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300R)
                {
                    // WV-ASM300Rを設定する
                    strProductNo = "WV-ASM300R";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 3;    // 3：プロフェッショナル
                    // Only the 300-level US codes are kept in this method. The 200-level R and W
                    // codes return false here.
                    intDestinations = 1;    // 1：米国
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300W)
                {
                    // WV-ASM300Wを設定する
                    strProductNo = "WV-ASM300W";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 3;    // 3：プロフェッショナル
                    intDestinations = 1;    // 1：米国
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM30W)
                {
                    // WV-ASM30Wを設定する
                    strProductNo = "WV-ASM30W";
                    intCategory = 1;        // 1：業田
                    intSoftCategory = 4;    // 4：エクステンド
                    intDestinations = 1;    // 1：米国
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.WV_ASM300CH)
                {
                    // WV-ASM300/CHを設定する
                    strProductNo = "WV-ASM300/CH";
                    intCategory = 1;        // 1：IPカメラ
                    intSoftCategory = 5;    // 5：7ch対応
                    // Unlike the branches above, this is a direct code match. It gives soft
                    // category 5 from the incoming code alone.
                    intDestinations = 3;    // 3：中国
                    blnResult = true;
                }
                else if (intModelCode == (int)RetailModelCode.NX_ASC14)
                {
                    // This uses the same destination mapping as NX_ASC14 in the first method: DG
                    // to 0, Global to 6, US to 1, Germany to 2 and CH to 3. Any other destination
                    // returns false with the outputs untouched.
                    if (_instrallationInfo.DestinationsCode == (int)Destinations.DG)
                    {
                        //DG-NX14AS
                        strProductNo = "DG-ASM300";
                        intCategory = 2;        // 2
                        intSoftCategory = 3;    // 3
                        intDestinations = 0;
                        blnResult = true;
                    }
                    else if (_instrallationInfo.DestinationsCode == (int)Destinations.Global)
                    {
                        //WV-NX400
                        strProductNo = "WV-ASM300";
                        intCategory = 2;        // 2
                        intSoftCategory = 3;    // 3
                        intDestinations = 6;
                        blnResult = true;
                    }
                    else if (_instrallationInfo.DestinationsCode == (int)Destinations.US)
                    {
                        //WV-NX400R
                        strProductNo = "WV-ASM300";
                        intCategory = 2;        // 2
                        intSoftCategory = 3;    // 3
                        intDestinations = 1;
                        blnResult = true;
                    }
                    else if (_instrallationInfo.DestinationsCode == (int)Destinations.Germany)
                    {
                        //WV-NX400E
                        strProductNo = "WV-ASM300E";
                        intCategory = 2;        // 2
                        intSoftCategory = 3;    // 3
                        intDestinations = 2;
                        blnResult = true;
                    }
                    else if (_instrallationInfo.DestinationsCode == (int)Destinations.CH)
                    {
                        //WV-NX400CH
                        strProductNo = "WV-ASM300/CH";
                        intCategory = 2;        // 2
                        // Soft category 3 for CH, where GetMainInfoFromModelCode gives 5 for the
                        // same code and destination.
                        intSoftCategory = 3;    // 3
                        intDestinations = 3;
                        blnResult = true;
                    }
                }
                else if (intModelCode == (int)RetailModelCode.NX_ASC23)
                {
                    // Only DG and Global are handled. Other destinations leave the result false.
                    if (_instrallationInfo.DestinationsCode == (int)Destinations.DG)
                    {
                        //DG-NXC23AS
                        strProductNo = "DG-ASM30";
                        intCategory = 2;        // 2
                        intSoftCategory = 4;    // 4
                        intDestinations = 0;
                        blnResult = true;
                    }
                    else if (_instrallationInfo.DestinationsCode == (int)Destinations.Global)
                    {
                        //WV-NXC2300
                        strProductNo = "WV-ASM30";
                        intCategory = 2;        // 2
                        intSoftCategory = 4;    // 4
                        // As in the first method, Global maps to destination 0 for this code.
                        intDestinations = 0;
                        blnResult = true;
                    }
                }
            }
            catch
            {
                // Reached only when the hex parse fails or the installation field is null. In both
                // cases no output has been written yet.
                blnResult = false;
            }

            // True only when a branch wrote all four outputs.
            return blnResult;
        }
    }
}
