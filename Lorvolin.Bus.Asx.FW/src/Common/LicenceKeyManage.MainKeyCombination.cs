/*
 * Decides whether the set of main-product registration keys held in _lRegistKeyInfoMain can be
 * accepted together, and reports the outcome as an integer code. CheckRegistKeyCombinationMain
 * goes through the list in stages: duplicate keys, keys that fail GetCheckRegistKeyInfo, then a
 * per-key combination verdict from CheckRegistKeyCombination. Any problem key is collected in
 * errorRegistKey and ends the check early. CheckRegistKeyCombination maps a model code and the
 * previously registered retail and 300-series keys to a CombinationType; it uses CheckAsmType to
 * confirm that the product family matches the installed family from _instrallationInfo. After the
 * error stages, the main method picks keys to delete, can ask the user by MessageBox to confirm
 * removing an option, and then turns its flags into the returned code.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// LicenceKeyManageクラス
    /// </summary>
    public partial class LicenceKeyManage
    {
        #region _メソッド-----------------------------

        /// <summary>
        /// 提供製品登録キー(本体)のチェック
        /// </summary>
        /// <returns>0:登録ライセンスエラー、-1:キャンセル、-3:重複または組み合わせエラー、
        ///          1～6:組み合わせOK(判定種別)</returns>
        public int CheckRegistKeyCombinationMain(ref List<RegistKeyInfoMain> errorRegistKey,
                                             ref List<RegistKeyInfoMain> delRegistKey,
                                             ref DateTime registrationDate,
                                             ref RegistKeyInfoOption delRegistKeyInfoOption,
                                             string exceptAsr500DelMsg,
                                             List<string> dlgMsgList)
        {
            // Every stage runs inside this try. Any exception, such as int.Parse meeting text that
            // is not hexadecimal, is caught below and reported as 0, the same code used for a
            // license error.
            try
            {
                // These holders start as fresh objects and are later replaced by references to
                // entries of _lRegistKeyInfoMain. Their RegistKey and RegistrationDate are read
                // further down whether or not a replacement happened.
                RegistKeyInfoMain iAsm200RegistKeyInfoMain  = new RegistKeyInfoMain();
                RegistKeyInfoMain iAsm300RegistKeyInfoMain  = new RegistKeyInfoMain();
                RegistKeyInfoMain delOldRegistKeyInfoMain   = new RegistKeyInfoMain();
                RegistKeyInfoMain dmoRegistKeyInfoMain      = new RegistKeyInfoMain();
                RegistKeyInfoMain drsRegistKeyInfoMain      = new RegistKeyInfoMain();

                // GetCheckRegistKeyInfo fills these by ref. The same variables are reused for
                // every key in the error loop, so after the loop they hold the values of the last
                // key parsed.
                string workStrModelCode             = null;
                string workStrConversionSourceValue = null;
                string workStrHashValue             = null;
                string workNormalizedValue          = null;
                // Flags filled while the keys are classified. dmoExists is set by an unregistered
                // Category 3 key. drsExists is set by a registered Category 3 key. isEndDemo,
                // isLite, isCal and isDemoToCal choose the success code at the end.
                bool dmoExists                      = false;
                bool drsExists                      = false;
                bool isDuplicateStdKey              = false;
                bool isOptionDeleted                = false;
                bool isEndDemo                      = false;
                bool isLite                         = false;
                bool isCal                          = false;
                bool isDemoToCal                    = false;

                // errList records each RegistKey the first time it is seen. aryDup records a key
                // once it has been seen a second time, so each duplicated key appears in aryDup
                // exactly once.
                List<string> errList = new List<string>();
                List<string> aryDup  = new List<string>();

                // 重複登録エラーチェック
                foreach (RegistKeyInfoMain keyInfo in _lRegistKeyInfoMain)
                {
                    // Example: keys A, B, A, A leave errList = [A, B] and aryDup = [A]. The third
                    // A is found in aryDup and is not added again.
                    if (errList.Contains(keyInfo.RegistKey))
                    {
                        if (!(aryDup.Contains(keyInfo.RegistKey)))
                        {
                            aryDup.Add(keyInfo.RegistKey);
                        }
                    }
                    else
                    {
                        errList.Add(keyInfo.RegistKey);
                    }
                }

                // 重複登録エラーチェック先に処理
                if (aryDup.Count > 0)
                {
                    foreach (RegistKeyInfoMain keyInfo in _lRegistKeyInfoMain)
                    {
                        // Every list entry whose key is duplicated goes into errorRegistKey, not
                        // only the second copy. The Contains test keeps an entry from being added
                        // twice across calls with the same list.
                        if (aryDup.Contains(keyInfo.RegistKey) && !(errorRegistKey.Contains(keyInfo)))
                        {
                            errorRegistKey.Add(keyInfo);

                            // 重複したキーに特定の製品キーが含まれるかを確認する
                            string workStrModelCode2             = "";
                            string workStrConversionSourceValue2 = "";
                            string workStrHashValue2             = "";
                            string workNormalizedValue2          = "";

                            // These locals are separate from the shared work strings, so parsing
                            // duplicates here does not disturb the later error loop.
                            if (GetCheckRegistKeyInfo(keyInfo.RegistKey,
                                                       ref workStrModelCode2,
                                                       ref workStrConversionSourceValue2,
                                                       ref workStrHashValue2,
                                                       ref workNormalizedValue2))
                            {
                                // The conversion source value is read as hexadecimal and compared
                                // as a number. A match on 657 or 658 sets the flag but does not
                                // stop the loop, so the remaining duplicates are still collected.
                                if (int.Parse(workStrConversionSourceValue2, NumberStyles.HexNumber) == 657 ||
                                    int.Parse(workStrConversionSourceValue2, NumberStyles.HexNumber) == 658)
                                {
                                    isDuplicateStdKey = true;
                                }
                            }
                        }
                    }

                    // The duplicate stage ends the method either way. Here the result is -3 when a
                    // duplicated key carried one of the two special values.
                    if (isDuplicateStdKey)
                    {
                        return -3;
                    }

                    // Plain duplicates give 0, and the later stages never run for this call.
                    return 0;
                }

                // その他エラーのライセンスチェック
                foreach (RegistKeyInfoMain keyInfo in _lRegistKeyInfoMain)
                {
                    // 本体エラーのライセンスチェックを行う
                    if (!(GetCheckRegistKeyInfo(keyInfo.RegistKey,
                                                 ref workStrModelCode,
                                                 ref workStrConversionSourceValue,
                                                 ref workStrHashValue,
                                                 ref workNormalizedValue)))
                    {
                        // A key that GetCheckRegistKeyInfo rejects is collected here. The loop
                        // goes on so the caller gets every bad key at once, and the count check
                        // right after the loop returns 0 if any were found.
                        if (!(errorRegistKey.Contains(keyInfo)))
                        {
                            // エラーのライセンスキーを追加
                            errorRegistKey.Add(keyInfo);
                        }
                    }
                }

                // エラーが存在する場合、返却
                if (errorRegistKey.Count > 0) return 0;

                // 提供製品登録キー(本体)を確認し、種別ごとにキーを取得
                foreach (RegistKeyInfoMain keyInfo in _lRegistKeyInfoMain)
                {
                    // 登録製品の場合、type種別ごとにキーを設定する
                    if (keyInfo.RegistrationExistence == 1)
                    {
                        // ASMタイプの取得
                        SoftCategory asmType = SoftCategory.None;
                        // Only registered keys (RegistrationExistence == 1) are sorted into the
                        // 300 and 200 holders. A later registered key of the same family replaces
                        // an earlier one.
                        if (CheckRegistKeyAsmType(keyInfo.RegistrationNo, ref asmType))
                        {
                            // Asm300, Asm30 and Asm300CH all count as the 300 family. Asm200 and
                            // Asm20 count as the 200 family. A None result leaves both holders
                            // unchanged.
                            if (asmType == SoftCategory.Asm300 || asmType == SoftCategory.Asm30 || asmType == SoftCategory.Asm300CH)
                            {
                                iAsm300RegistKeyInfoMain = keyInfo;
                            }
                            else if (asmType == SoftCategory.Asm200 || asmType == SoftCategory.Asm20)
                            {
                                iAsm200RegistKeyInfoMain = keyInfo;
                            }
                        }

                        // Among registered keys, Category 3 only raises drsExists and Category 2
                        // is kept in dmoRegistKeyInfoMain. Category 1 adds nothing here.
                        if (keyInfo.Category != 1)
                        {
                            if (keyInfo.Category == 3)
                            {
                                drsExists = true;
                            }
                            else if (keyInfo.Category == 2)
                            {
                                dmoRegistKeyInfoMain = keyInfo;
                            }
                        }
                    }
                    // 未登録製品の場合、
                    else
                    {
                        // Among unregistered keys, Category 2 is kept in drsRegistKeyInfoMain and
                        // Category 3 raises dmoExists. The roles are the reverse of the registered
                        // branch above, and the deletion and rejection steps below depend on this
                        // exact pairing.
                        if (keyInfo.Category == 2)
                        {
                            drsRegistKeyInfoMain = keyInfo;
                        }

                        if (keyInfo.Category == 3)
                        {
                            dmoExists = true;
                        }
                    }
                }

                // 組み合わせ状態をチェック
                foreach (RegistKeyInfoMain keyInfo in _lRegistKeyInfoMain)
                {
                    // 型式コードの取得
                    string workModelCode = string.Empty;
                    // A key whose registration number gives no model code is skipped and adds no
                    // error. The model code text is parsed as hexadecimal before it is passed on.
                    if (GetModelCodeFromRegistrationNo(keyInfo.RegistrationNo, ref workModelCode))
                    {
                        // モデルコードから判定
                        int intModelCode = int.Parse(workModelCode,
                                                      NumberStyles.HexNumber,
                                                      null);
                       
                        // 組み合わせ判定
                        CombinationType combinationType = CombinationType.ERR;
                        // The registered 300 and 200 keys found above are passed for every key in
                        // the list. A registered key itself comes back OK at once, because
                        // CheckRegistKeyCombination checks RegistrationExistence first.
                        CheckRegistKeyCombination(iAsm200RegistKeyInfoMain.RegistKey,
                                                   iAsm300RegistKeyInfoMain.RegistKey,
                                                   intModelCode,
                                                   keyInfo.RegistrationExistence,
                                                   ref combinationType);

                        int days = 0;

                        // Every non-OK verdict except ERR picks delOldRegistKeyInfoMain. A later
                        // key in the list overwrites an earlier key's choice, and PERIOD300 and
                        // PERIOD200_DEMO may also carry over registrationDate.
                        switch (combinationType)
                        {
                            case CombinationType.OK:
                                break;

                            case CombinationType.PERIOD300:

                                // For a Category 1 key, the registered 300 key is marked for
                                // deletion without checking its usage period, and registrationDate
                                // is left as it was.
                                if (keyInfo.Category == 1)
                                {
                                    delOldRegistKeyInfoMain = iAsm300RegistKeyInfoMain;
                                    break;
                                }

                                // 登録日から利用期間を確認する
                                if (Instance.CheckRegistKeyPeriod(iAsm300RegistKeyInfoMain.RegistrationDate, ref days))
                                {
                                    // When CheckRegistKeyPeriod accepts the registered 300 key's
                                    // date, that key is replaced and its registration date is
                                    // handed back to the caller, so the new key keeps the old
                                    // start date. Otherwise the new key is treated as an error.
                                    delOldRegistKeyInfoMain = iAsm300RegistKeyInfoMain;
                                    registrationDate        = iAsm300RegistKeyInfoMain.RegistrationDate;
                                }
                                else
                                {
                                    // Error keys are added only once, even if several stages flag
                                    // the same entry.
                                    if (!errorRegistKey.Contains(keyInfo)) errorRegistKey.Add(keyInfo);
                                }
                                break;

                            case CombinationType.PERIOD200:

                                // Unlike the period cases, these verdicts mark the first entry of
                                // _lRegistKeyInfoMain for deletion, whatever kind of key that
                                // entry is.
                                delOldRegistKeyInfoMain = _lRegistKeyInfoMain[0];
                                break;

                            case CombinationType.PERIOD200_DEMO:

                                // 登録日から利用期間を確認する
                                if (Instance.CheckRegistKeyPeriod(iAsm200RegistKeyInfoMain.RegistrationDate, ref days))
                                {
                                    // Same rule as PERIOD300, applied to the registered 200 key.
                                    // An accepted period carries its registration date over, and a
                                    // rejected one makes the new key an error.
                                    delOldRegistKeyInfoMain = iAsm200RegistKeyInfoMain;
                                    registrationDate        = iAsm200RegistKeyInfoMain.RegistrationDate;
                                }
                                else
                                {
                                    if (!errorRegistKey.Contains(keyInfo)) errorRegistKey.Add(keyInfo);
                                }
                                break;

                            case CombinationType.PERIOD300_DEMO_TO_LITE:

                                // The four 300-series transition verdicts each set their own flag.
                                // The flag later chooses a return code from 3 to 6 instead of 1.
                                delOldRegistKeyInfoMain = _lRegistKeyInfoMain[0];
                                isEndDemo = true;
                                break;

                            case CombinationType.PERIOD300_LITE:

                                delOldRegistKeyInfoMain = _lRegistKeyInfoMain[0];
                                isLite = true;
                                break;

                            case CombinationType.PERIOD300_CAL:

                                delOldRegistKeyInfoMain = _lRegistKeyInfoMain[0];
                                isCal = true;
                                break;

                            case CombinationType.PERIOD300_DEMO_TO_CAL:

                                delOldRegistKeyInfoMain = _lRegistKeyInfoMain[0];
                                isDemoToCal = true;
                                break;

                            // 不整合
                            case CombinationType.ERR:

                                // An ERR verdict is an incompatible combination. Any such key
                                // makes the count check below return 0.
                                if (!errorRegistKey.Contains(keyInfo)) errorRegistKey.Add(keyInfo);
                                break;
                        }
                    }
                }

                // 本体シリアル入力チェック
                if (errorRegistKey.Count > 0) 
                    return 0;

                // エラー判定ここまで
                //-------------------------

                if (_lRegistKeyInfoMain.Count >= 3)
                {
                    // With three or more keys, an unregistered Category 2 key next to a registered
                    // Category 3 key is refused as a whole. The caller's errorRegistKey variable
                    // then refers to _lRegistKeyInfoMain itself instead of to the list it passed
                    // in.
                    if (drsExists && !string.IsNullOrEmpty(drsRegistKeyInfoMain.RegistKey))
                    {
                        errorRegistKey = _lRegistKeyInfoMain;
                        return -3;
                    }
                }

                //-------------------------
                // ここから、削除判定

                if (_lRegistKeyInfoMain.Count >= 3)
                {
                    // With three or more keys, a registered Category 2 key is always queued for
                    // deletion. Its date is handed back only when an unregistered Category 2 key
                    // is also present, and that overrides any date set by the period cases above.
                    if (!string.IsNullOrEmpty(dmoRegistKeyInfoMain.RegistKey))
                    {
                        delRegistKey.Add(dmoRegistKeyInfoMain);
                        if (!string.IsNullOrEmpty(drsRegistKeyInfoMain.RegistKey))
                        {
                            registrationDate = dmoRegistKeyInfoMain.RegistrationDate;
                        }
                    }
                }

                // An unregistered Category 3 key triggers removal of one registered option whose
                // Function is 4. The loop takes the first registered one found, and every language
                // branch below ends with break.
                if (dmoExists)
                {
                    string delOpid = "";
                    RegistKeyInfoOption delRegKeyInfo = new RegistKeyInfoOption();

                    // 削除するオプション情報の取得
                    foreach (RegistKeyInfoOption registKeyInfoOption in _lRegistKeyInfoOption)
                    {
                        if (registKeyInfoOption.Function == 4)
                        {
                            if (registKeyInfoOption.RegistrationExistence == 1) // 登録済み
                            {
                                string workLanguage = string.Empty;
                                // The language setting is read through RegistryRemoteObjectWrapper
                                // when instance is set, otherwise through the local
                                // GetStringRegistry. The result only affects the wording of the
                                // line added to the dialog.
                                if (instance != null)
                                {
                                    workLanguage = RegistryRemoteObjectWrapper.GetStringRegistry("ASM300_Setting", "LanguageSetting");
                                }
                                else
                                {
                                    workLanguage = GetStringRegistry("ASM300_Setting", "LanguageSetting");
                                }

                                // Japanese text puts the product number before dlgMsgList[1]. The
                                // fallback branch puts dlgMsgList[1] first. zh-CN uses a fixed
                                // string and does not read dlgMsgList[1].
                                if (workLanguage == "ja")
                                {
                                    delOpid = "・" + registKeyInfoOption.ProductNo + dlgMsgList[1];
                                    delRegKeyInfo = registKeyInfoOption;
                                    break;
                                }
                                else if (workLanguage == "zh-CN")
                                {
                                    delOpid = "・删除" + registKeyInfoOption.ProductNo + "的试用版。\n";
                                    delRegKeyInfo = registKeyInfoOption;
                                    break;
                                }
                                else
                                {
                                    delOpid = "・" + dlgMsgList[1] + registKeyInfoOption.ProductNo + ".\n";
                                    delRegKeyInfo = registKeyInfoOption;
                                    break;
                                }
                            }
                        }
                    }

                   
                    // メッセージの作成
                    if (!string.IsNullOrEmpty(delOpid) || !string.IsNullOrEmpty(exceptAsr500DelMsg))
                    {
                        // dlgMsgList is indexed 0 to 3 here: the message head, the text inserted
                        // above, the message tail and the dialog caption. It must hold at least
                        // four entries whenever the dialog is shown.
                        string msg = dlgMsgList[0];
                        
                        // 無償版オプション削除メッセージ
                        if (!string.IsNullOrEmpty(delOpid))  msg += delOpid;

                        // 旧ProductNo削除メッセージ
                        if(!string.IsNullOrEmpty(exceptAsr500DelMsg)) msg += exceptAsr500DelMsg;

                        msg += dlgMsgList[2];
                        // The dialog also appears when only exceptAsr500DelMsg is non-empty. In
                        // that case no option was found, and delRegKeyInfo is still the fresh
                        // RegistKeyInfoOption created above. Button2 makes Cancel the default.
                        DialogResult dg = MessageBox.Show(
                        msg,
                        dlgMsgList[3],
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2);

                        // ユーザがキャンセル
                        if (dg == DialogResult.Cancel)
                        {
                            // Cancel returns -1 before the old main key is added to delRegistKey.
                            // A registered Category 2 key queued above may already be in that
                            // list.
                            return -1;
                        }
                        
                        // 削除するオプション製品をセットする
                        delRegistKeyInfoOption = delRegKeyInfo;

                        // OK hands the chosen option back through delRegistKeyInfoOption and sets
                        // the flag for return code 2.
                        isOptionDeleted = true;
                    }
                }

                // The key chosen by the combination loop is queued for deletion when it has a key
                // string. The return code is then picked in a fixed priority: end-demo 3,
                // demo-to-cal 4, lite 5, cal 6, option deleted 2, else 1. For example, isLite
                // together with isOptionDeleted gives 5.
                if (!string.IsNullOrEmpty(delOldRegistKeyInfoMain.RegistKey))
                {
                    delRegistKey.Add(delOldRegistKeyInfoMain);
                }

                // 本体シリアル入力チェックOKの値をリターン
                if (isEndDemo) return 3;
                else if (isDemoToCal) return 4;
                else if (isLite) return 5;
                else if (isCal) return 6;
                else if (isOptionDeleted) return 2;
                else return 1;   // 組み合わせOK

            }
            catch
            {
                // The bare catch hides the exception, so a 0 from a failure cannot be told apart
                // from a 0 for bad keys.
                return 0;
            }
        }

        /// <summary>
        /// 提供製品登録キー(本体)の組み合わせチェック
        /// </summary>
        /// <param name="strRegistedRetail">登録済み RetailSupporterStandardのキー</param>
        /// <param name="strRegistedRetail300">登録済み RetailSupporterForASM300のキー</param>
        /// <param name="modelCode">型式コード</param>
        /// <param name="registrationExistence">登録済みキー有無</param>
        /// <param name="combinationType">組み合わせフラグ</param>
        public void CheckRegistKeyCombination(string strRegistedRetail, 
                                              string strRegistedRetail300,
                                              int modelCode,
                                              int registrationExistence,
                                              ref CombinationType combinationType)
        {
            // Decoded conversion values of the registered retail and 300 keys. A value stays 0
            // when its key is null or GetCheckRegistKeyInfo rejects it, and 0 matches no case
            // below, so a rejected key counts as incompatible.
            int registed300 = 0;
            int registedRetail = 0;

            string registedRetailModelCode              = null;
            string registedRetailConversionSourceValue  = null;
            string registedRetailHashValue              = null;
            string registedRetailNormalizedValue        = null;

            string registed300ModelCode                 = null;
            string registed300ConversionSourceValue     = null;
            string registed300HashValue                 = null;
            string registed300NormalizedValue           = null;

            // instasmAdd records whether the installed model code maps to a known ASM family. Both
            // that and the candidate's family must be recognised before any model code is
            // examined.
            bool instasmAdd = false;


            SoftCategory installAsmType = SoftCategory.None;
            SoftCategory retailAsmType = SoftCategory.None;

            // 登録済みの場合は組み合わせOK
            if (registrationExistence == 1)
            {
                // A key that is already registered needs no comparison, and nothing else is
                // parsed.
                combinationType = CombinationType.OK;
                return;
            }

            // 登録済み製品キーの取得
            if (null != strRegistedRetail)
            {
                // Only the conversion source value of each registered key is used. The other
                // outputs of GetCheckRegistKeyInfo are discarded.
                if (GetCheckRegistKeyInfo(strRegistedRetail,
                                           ref registedRetailModelCode,
                                           ref registedRetailConversionSourceValue,
                                           ref registedRetailHashValue,
                                           ref registedRetailNormalizedValue))
                {
                    registedRetail = int.Parse(registedRetailConversionSourceValue, NumberStyles.HexNumber, null);
                }
            }

            if (null != strRegistedRetail300)
            {
                if (GetCheckRegistKeyInfo(strRegistedRetail300,
                                           ref registed300ModelCode,
                                           ref registed300ConversionSourceValue,
                                           ref registed300HashValue,
                                           ref registed300NormalizedValue))
                {
                    registed300 = int.Parse(registed300ConversionSourceValue, NumberStyles.HexNumber, null);
                }                
            }

            // インストールチェック情報からASMタイプを取得
            instasmAdd = this.CheckAsmType(int.Parse(_instrallationInfo.ModelCode, NumberStyles.HexNumber, null),
                                            SoftCategory.None,
                                            ref installAsmType);

            // The installed family is found with SoftCategory.None, then passed in as the install
            // type for the candidate. For model codes 577, 1032, 4098 and 5458 the candidate
            // therefore copies the installed family when it is Asm300CH. Example: installed 562
            // gives Asm300CH, and candidate 577 then also gives Asm300CH, so the check passes.
            if (this.CheckAsmType(modelCode,
                                 installAsmType,
                                 ref retailAsmType) && instasmAdd)
            {
                // Differing families are rejected. For example, installed 561 gives Asm300 and
                // candidate 565 gives Asm30, so the result is ERR.
                if (installAsmType != retailAsmType)
                {
                    combinationType = CombinationType.ERR;
                    return;
                }
            }
            else
            {
                // Either model code being unknown to CheckAsmType also gives ERR, before the
                // switch is reached.
                combinationType = CombinationType.ERR;
                return;
            }

            // Each case first handles the case of no registered keys. Then the retail value sets
            // OK or ERR, and the 300 value, when that key is present, overwrites the retail
            // result. Example: model 561 with retail 513 and 300 value 4098 gives OK, then
            // PERIOD300. With 300 value 600, the result is ERR even though retail was OK.
            switch (modelCode)
            {
                // These two model codes are accepted only when neither kind of key is registered
                // yet. Any registered retail or 300 key makes them ERR.
                case 36866:
                case 36867:
                    if (null == strRegistedRetail && null == strRegistedRetail300)
                    {
                        combinationType = CombinationType.OK;
                        return;
                    }
                    combinationType = CombinationType.ERR;
                    return;

                // For these codes, any listed retail value leaves OK. Only the 300 switch can
                // return PERIOD300, and it does so at once.
                case 561:
                case 562:
                case 563:
                case 564:
                case 593:
                case 594:
                    if (null == strRegistedRetail && null == strRegistedRetail300)
                    {
                        combinationType = CombinationType.OK;
                        return;
                    }
                    // The same twelve retail values are accepted in this case and in the
                    // 4098/8194, 565/595/596 and 566 cases. The 1032 and 5458 cases drop 8193.
                    if (null != strRegistedRetail)
                    {
                        switch (registedRetail)
                        {
                            case 513:
                            case 514:
                            case 515:
                            case 516:
                            case 517:
                            case 518:
                            case 529:
                            case 530:
                            case 657:
                            case 658:
                            case 4097:
                            case 8193:
                                combinationType = CombinationType.OK;
                                break;

                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }

                    // Because the retail switch uses break and not return, this block still runs.
                    // A registered 300 key therefore decides the final verdict.
                    if (null != strRegistedRetail300)
                    {
                        switch (registed300)
                        {
                            case 561:
                            case 562:
                            case 563:
                            case 564:
                            case 565:
                            case 566:
                            case 577:
                            case 578:
                            case 593:
                            case 594:
                            case 595:
                            case 596:
                            case 1032:
                            case 4098:
                            case 5458:
                            case 8194:
                                combinationType = CombinationType.PERIOD300;
                                return;

                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }

                    break;

                // The strictest 300-series rule: only registered 300 values 4098 or 8194 give
                // PERIOD300 for these two model codes.
                case 4098:
                case 8194:
                    if (null == strRegistedRetail && null == strRegistedRetail300)
                    {
                        combinationType = CombinationType.OK;
                        return;
                    }
                    if (null != strRegistedRetail)
                    {
                        switch (registedRetail)
                        {
                            case 513:
                            case 514:
                            case 515:
                            case 516:
                            case 517:
                            case 518:
                            case 529:
                            case 530:
                            case 657:
                            case 658:
                            case 4097:
                            case 8193:
                                combinationType = CombinationType.OK;
                                break;

                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }

                    if (null != strRegistedRetail300)
                    {
                        switch (registed300)
                        {
                            case 4098:
                            case 8194:
                                combinationType = CombinationType.PERIOD300;
                                return;

                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }

                    break;

                // The 300 list here leaves out 566. The 566 case below leaves out 565, 595 and
                // 596, so each candidate accepts its own code but not the other.
                case 565:
                case 595:
                case 596:
                    if (null == strRegistedRetail && null == strRegistedRetail300)
                    {
                        combinationType = CombinationType.OK;
                        return;
                    }
                    if (null != strRegistedRetail)
                    {
                        switch (registedRetail)
                        {
                            case 513:
                            case 514:
                            case 515:
                            case 516:
                            case 517:
                            case 518:
                            case 529:
                            case 530:
                            case 657:
                            case 658:
                            case 4097:
                            case 8193:
                                combinationType = CombinationType.OK;
                                break;

                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }

                    if (null != strRegistedRetail300)
                    {
                        switch (registed300)
                        {
                            case 561:
                            case 562:
                            case 563:
                            case 564:
                            case 565:
                            case 577:
                            case 578:
                            case 593:
                            case 594:
                            case 595:
                            case 596:
                            case 1032:
                            case 4098:
                            case 5458:
                            case 8194:
                                combinationType = CombinationType.PERIOD300;
                                return;

                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }

                    break;

                // Same retail rule as the cases above. The accepted 300 values differ as noted at
                // the 565 case.
                case 566:
                    if (null == strRegistedRetail && null == strRegistedRetail300)
                    {
                        combinationType = CombinationType.OK;
                        return;
                    }
                    if (null != strRegistedRetail)
                    {
                        switch (registedRetail)
                        {
                            case 513:
                            case 514:
                            case 515:
                            case 516:
                            case 517:
                            case 518:
                            case 529:
                            case 530:
                            case 657:
                            case 658:
                            case 4097:
                            case 8193:
                                combinationType = CombinationType.OK;
                                break;

                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }

                    if (null != strRegistedRetail300)
                    {
                        switch (registed300)
                        {
                            case 561:
                            case 562:
                            case 563:
                            case 564:
                            case 566:
                            case 577:
                            case 578:
                            case 593:
                            case 594:
                            case 1032:
                            case 4098:
                            case 5458:
                            case 8194:
                                combinationType = CombinationType.PERIOD300;
                                return;

                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }

                    break;

                // For 1032, a registered 300 key gives a special transition: 4098 gives
                // PERIOD300_DEMO_TO_LITE and 5458 gives PERIOD300_CAL. Any other 300 value is ERR.
                case 1032:
                    if (null == strRegistedRetail && null == strRegistedRetail300)
                    {
                        combinationType = CombinationType.OK;
                        return;
                    }
                    if (null != strRegistedRetail)
                    {
                        switch (registedRetail)
                        {
                            case 513:
                            case 514:
                            case 515:
                            case 516:
                            case 517:
                            case 518:
                            case 529:
                            case 530:
                            case 657:
                            case 658:
                            case 4097:
                                combinationType = CombinationType.OK;
                                break;

                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }

                    if (null != strRegistedRetail300)
                    {
                        switch (registed300)
                        {
                            case 4098:
                                combinationType = CombinationType.PERIOD300_DEMO_TO_LITE;
                                return;

                            case 5458:
                                combinationType = CombinationType.PERIOD300_CAL;
                                return;

                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }

                    break;

                // For 5458, registered 300 value 4098 gives PERIOD300_DEMO_TO_CAL and 1032 gives
                // PERIOD300_LITE. These verdicts set the isDemoToCal and isLite flags in the
                // caller.
                case 5458:
                    if (null == strRegistedRetail && null == strRegistedRetail300)
                    {
                        combinationType = CombinationType.OK;
                        return;
                    }
                    if (null != strRegistedRetail)
                    {
                        switch (registedRetail)
                        {
                            case 513:
                            case 514:
                            case 515:
                            case 516:
                            case 517:
                            case 518:
                            case 529:
                            case 530:
                            case 657:
                            case 658:
                            case 4097:
                                combinationType = CombinationType.OK;
                                break;

                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }

                    if (null != strRegistedRetail300)
                    {
                        switch (registed300)
                        {
                            case 4098:
                                combinationType = CombinationType.PERIOD300_DEMO_TO_CAL;
                                return;

                            case 1032:
                                combinationType = CombinationType.PERIOD300_LITE;
                                return;

                            default:
                                combinationType = CombinationType.ERR;
                                break;
                        }
                    }

                    break;

                // The only case that needs a registered key: with none, or with only a 300 key,
                // the result is ERR. A listed retail value returns PERIOD200 at once, so the 300
                // key is never looked at.
                case 577:
                case 578:
                    if (null == strRegistedRetail && null == strRegistedRetail300)
                    {
                        combinationType = CombinationType.ERR;
                        return;
                    }
                    // A narrower retail list is used here. 529, 530, 4097 and 8193 are not
                    // accepted, and the default returns ERR immediately.
                    if (null != strRegistedRetail)
                    {
                        switch (registedRetail)
                        {
                            case 513:
                            case 514:
                            case 515:
                            case 516:
                            case 517:
                            case 518:
                            case 657:
                            case 658:
                                combinationType = CombinationType.PERIOD200;
                                return;

                            default:
                                combinationType = CombinationType.ERR;
                                return;
                        }
                    }

                    // Reached only when no retail key was given. A registered 300 key alone cannot
                    // pair with these model codes.
                    if (null != strRegistedRetail300)
                    {
                        combinationType = CombinationType.ERR;
                        return;
                    }

                    break;

                // A model code that CheckAsmType accepted but no case lists, such as 513, ends as
                // ERR here.
                default:
                    combinationType = CombinationType.ERR;
                    break;

            }
        }

        /// <summary>
        /// ASMタイプのチェック
        /// </summary>
        /// <param name="modelCode">型式コード</param>
        /// <param name="asmType">ASMタイプ</param>
        /// <param name="installType">インストール情報</param>
        /// <returns>判定できた場合true</returns>
        public bool CheckAsmType(int modelCode,
                                    SoftCategory installType,
                                    ref SoftCategory asmType)
        {
            // A plain table from model code to SoftCategory. Only the 577, 1032, 4098 and 5458
            // group reads installType. Any unlisted code sets asmType to None and returns false,
            // so the ref result is always written.
            bool retVal = false;

            switch (modelCode)
            {
                case 561:
                case 563:
                case 564:
                case 578:
                case 593:
                case 594:
                case 36866:
                    asmType = SoftCategory.Asm300;
                    retVal  = true;
                    break;

                // These codes take Asm300CH only when the given install type already is Asm300CH.
                // Otherwise they count as Asm300, including when None is passed, as
                // CheckRegistKeyAsmType does.
                case 577:
                case 1032:
                case 4098:
                case 5458:
                    if (SoftCategory.Asm300CH == installType)
                    {
                        asmType = SoftCategory.Asm300CH;
                    }
                    else
                    {
                        asmType = SoftCategory.Asm300;
                    }
                    retVal = true;
                    break;

                // Code 562 maps to Asm300CH on its own. It is therefore the only code that can
                // make an installed family Asm300CH when installType is None.
                case 562:
                    asmType = SoftCategory.Asm300CH;
                    retVal = true;
                    break;

                // Asm30 codes are kept apart from Asm300. CheckRegistKeyCombination rejects an
                // Asm30 candidate on an Asm300 install, but the main method files both under its
                // 300 holder.
                case 565:
                case 566:
                case 595:
                case 596:
                case 8194:
                case 36867:
                    asmType = SoftCategory.Asm30;
                    retVal = true;
                    break;

                case 513:
                case 514:
                case 515:
                case 516:
                case 517:
                case 518:
                case 657:
                case 4097:
                    asmType = SoftCategory.Asm200;
                    retVal = true;
                    break;

                case 529:
                case 530:
                case 8193:
                    asmType = SoftCategory.Asm20;
                    retVal = true;
                    break;

                // Both outputs are reset here, so a caller reusing an asmType variable never keeps
                // a stale value after a false result.
                default:
                    asmType = SoftCategory.None;
                    retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// ASMタイプのチェック(登録キーの製品ベース)
        /// </summary>
        /// <param name="strRegistrationNo">登録番号</param>
        /// <param name="asmType">ASMタイプ</param>
        /// <returns>判定できた場合true</returns>
        public bool CheckRegistKeyAsmType(string strRegistrationNo, ref SoftCategory asmType)
        {
            // The model code is taken from the registration number, read as hexadecimal and
            // classified with no install type. Without a model code the method returns false and
            // leaves asmType as the caller set it.
            bool retVal = false;

            string strModelCode                 = string.Empty;

            if (GetModelCodeFromRegistrationNo(strRegistrationNo, ref strModelCode))
            {
                // モデルコードから判定
                int intModelCode = int.Parse(strModelCode,
                                              NumberStyles.HexNumber,
                                              null);

                    // Passing None means codes 577, 1032, 4098 and 5458 always count as Asm300
                    // here, never Asm300CH.
                    retVal = CheckAsmType(intModelCode, SoftCategory.None, ref asmType);
            }

            return retVal;
        }
        #endregion
    }
}
