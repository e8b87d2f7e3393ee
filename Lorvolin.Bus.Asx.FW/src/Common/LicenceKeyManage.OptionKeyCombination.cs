/*
 * Validates the batch of option keys in _lRegistKeyInfoOption against the installed model, the
 * registered main licence and each other, and returns a numeric result code. The batch goes
 * through a fixed chain of passes: duplicate keys (1), parsing and recorder-licence count (2), the
 * model and main-category gate (2), category 4/5 limits (1), then either the category-3 id lists
 * (6 or 7) or the per-model id lists with plugin fallback and destination match (3 or 5), and
 * finally the conflict groups (1). Each pass returns as soon as it finds an error, so a later pass
 * only sees batches the earlier passes accepted. Rejected keys come back in errorRegistKey. On
 * success, delRegistKey lists registered keys that new keys supersede.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.Common;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Globalization;
using Lorvolin.Bus.Asx.FW.APLogLib;
namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// LicenceKeyManageクラス
    /// </summary>
    public partial class LicenceKeyManage
    {
        #region CheckRegistKeyCombinationOptionメソッド
        /// <summary>
        /// RegistKeyCombinationOptionチェック
        /// </summary>
        /// <param name="errorRegistKey">エラーの原因となったライセンスコード情報</param>
        /// <param name="delRegistKey">ライセンスコード情報</param>
        /// <param name="regAse204NoCheck">ライセンス登録時の追加ライセンスコードのチェックを行うか(True:行わない、False:行う)</param>
        /// <returns>int</returns>
        public int CheckRegistKeyCombinationOption(ref List<RegistKeyInfoOption> errorRegistKey, ref List<RegistKeyInfoOption> delRegistKey,bool regAse204NoCheck)
        {
            // 管理モジュール数
            int RecorderLicense = ConstantManager.Instance.GetAsInt("RecorderLicense");
            // Any exception from here on, such as an unparsable model code, a null main licence or
            // a missing dictionary key, is caught and returns 4.
            try
            {
                // These four strings are output buffers reused by every GetCheckRegistKeyInfo
                // call, and each call overwrites what the previous key left. Only get_id is read
                // back.
                string str = null;
                string get_id = null;
                string get_category = null;
                string get_function = null;

                // The model code is read as hex, so "201" becomes 0x201, which is 513. Every
                // switch in this method compares against these hex values.
                int modelcode = int.Parse(_instrallationInfo.ModelCode, System.Globalization.NumberStyles.HexNumber);

                // Each lASX201 list gathers the keys already registered (RegistrationExistence ==
                // 1) for one conflict group and is named after the group's first id. The lists are
                // filled only by the grouping pass near the end.
                List<RegistKeyInfoOption> lASX201checkKeyInfoOption311 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX201checkKeyInfoOption331 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX201checkKeyInfoOption412 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX201checkKeyInfoOption9001 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX201checkKeyInfoOption421 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX201checkKeyInfoOption341 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX201checkKeyInfoOption405 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX201checkKeyInfoOption423 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX201checkKeyInfoOption413 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX201checkKeyInfoOption351 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX201checkKeyInfoOption353 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX201checkKeyInfoOption409 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX201checkKeyInfoOption355 = new List<RegistKeyInfoOption>();

                // DicPluginAlloc is the plugin counterpart of the lASX201 lists: it holds one list
                // of registered keys for each plugin product code.
                Dictionary<int, List<RegistKeyInfoOption>> DicPluginAlloc = new Dictionary<int, List<RegistKeyInfoOption>>();
                // 複数プラグイン対応
                if (_dicPluginInfo != null)
                {
                    // Each plugin product code, as hex with "0x" removed, becomes a key. A code
                    // that fails to parse is logged and skipped. A repeated code makes Add throw
                    // inside the try, so it is also logged and the first entry is kept.
                    // Convert.ToInt32(null, 16) returns 0, so a plugin with no product code adds
                    // key 0. This loop is repeated for DicPluginLe and
                    // registKeyInfoOptionForDelDic, so all three dictionaries always have the same
                    // keys.
                    foreach (LicencePluginInfo row in _dicPluginInfo)
                    {
                        // ProductCode may be null. The ?. operator keeps it null instead of
                        // throwing, and the conversion below then gives 0.
                        string str16 = row.ProductCode;
                        str16 = str16?.Replace("0x", "");
                        try
                        {
                            // Example: "0x3A01" becomes "3A01", which converts to 14849. Replace
                            // removes every "0x" in the string, not only a leading one.
                            int num16 = Convert.ToInt32(str16, 16);
                            DicPluginAlloc.Add(num16, new List<RegistKeyInfoOption>());
                        }
                        catch (Exception)
                        {
                            // 変換に失敗しても無視します
                            APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "plugin err strNum=" + str16);
                        }
                    }
                }

                // The lASX202 lists mirror the lASX201 ones for keys not yet registered, meaning
                // any RegistrationExistence other than 1.
                List<RegistKeyInfoOption> lASX202checkKeyInfoOption311 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX202checkKeyInfoOption331 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX202checkKeyInfoOption412 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX202checkKeyInfoOption9001 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX202checkKeyInfoOption421 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX202checkKeyInfoOption341 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX202checkKeyInfoOption405 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX202checkKeyInfoOption423 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX202checkKeyInfoOption413 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX202checkKeyInfoOption351 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX202checkKeyInfoOption353 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX202checkKeyInfoOption409 = new List<RegistKeyInfoOption>();
                List<RegistKeyInfoOption> lASX202checkKeyInfoOption355 = new List<RegistKeyInfoOption>();

                // DicPluginLe is the unregistered counterpart of DicPluginAlloc, with one list of
                // new keys for each plugin product code.
                Dictionary<int, List<RegistKeyInfoOption>> DicPluginLe = new Dictionary<int, List<RegistKeyInfoOption>>();
                if (_dicPluginInfo != null)
                {
                    foreach (LicencePluginInfo row in _dicPluginInfo)
                    {
                        string str16 = row.ProductCode;
                        str16 = str16?.Replace("0x", "");
                        try
                        {
                            int num16 = Convert.ToInt32(str16, 16);
                            DicPluginLe.Add(num16, new List<RegistKeyInfoOption>());
                        }
                        catch (Exception)
                        {
                            // 変換に失敗しても無視します
                            APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "plugin err strNum=" + str16);
                        }
                    }
                }

                // During grouping, each ForCheck placeholder is replaced by the last registered
                // category-1 key of its group. A group with no category-1 registered key keeps the
                // empty placeholder, which the group rules read as "none".
                RegistKeyInfoOption registKeyInfoOptionForCheck311 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForCheck331 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForCheck412 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForCheck9001 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForCheck421 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForCheck341 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForCheck405 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForCheck423 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForCheck413 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForCheck353 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForCheck409 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForCheck355 = new RegistKeyInfoOption();

                // For each plugin, this holds the last registered category-1 key, despite the
                // ForDel name. For plugins it takes the role the ForCheck entries play for the
                // fixed groups.
                Dictionary<int, RegistKeyInfoOption> registKeyInfoOptionForDelDic = new Dictionary<int, RegistKeyInfoOption>();
                if (_dicPluginInfo != null)
                {
                    foreach (LicencePluginInfo row in _dicPluginInfo)
                    {
                        string str16 = row.ProductCode;
                        str16 = str16?.Replace("0x", "");
                        try
                        {
                            int num16 = Convert.ToInt32(str16, 16);
                            registKeyInfoOptionForDelDic.Add(num16, new RegistKeyInfoOption());
                        }
                        catch (Exception)
                        {
                            // 変換に失敗しても無視します
                            APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "plugin err strNum=" + str16);
                        }
                    }
                }

                // Each ForDel placeholder is replaced by the last registered category-2 key of its
                // group. A placeholder that keeps an empty RegistKey adds nothing to delRegistKey
                // at the end.
                RegistKeyInfoOption registKeyInfoOptionForDel311 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForDel331 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForDel412 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForDel9001 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForDel421 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForDel341 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForDel405 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForDel423 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForDel413 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForDel409 = new RegistKeyInfoOption();
                RegistKeyInfoOption registKeyInfoOptionForDel355 = new RegistKeyInfoOption();

                // checkRegistKey holds each distinct key string seen so far, and dupCheckRegistKey
                // holds each string seen at least twice. Both lookups use List.Contains, so the
                // cost grows with the square of the batch size.
                List<string> checkRegistKey = new List<string>();
                List<string> dupCheckRegistKey = new List<string>();

                // This loop detects the same RegistKey entered more than once. The first sighting
                // goes into checkRegistKey, and every later sighting records the key once in
                // dupCheckRegistKey.
                foreach (RegistKeyInfoOption registKeyInfoOption in this._lRegistKeyInfoOption)
                {
                    if (checkRegistKey.Contains(registKeyInfoOption.RegistKey))
                    {
                        if (!dupCheckRegistKey.Contains(registKeyInfoOption.RegistKey))
                        {
                            dupCheckRegistKey.Add(registKeyInfoOption.RegistKey);
                        }
                    }
                    else
                    {
                        checkRegistKey.Add(registKeyInfoOption.RegistKey);
                    }
                }
                if (dupCheckRegistKey.Count > 0)
                {
                    // Every occurrence of a duplicated key is reported, including the first one.
                    // Example: keys A, B, A put both A entries into errorRegistKey and leave B
                    // out. A null RegistKey is compared like any other value, so two null keys
                    // count as duplicates here.
                    foreach (RegistKeyInfoOption registKeyInfoOption in this._lRegistKeyInfoOption)
                    {
                        if (dupCheckRegistKey.Contains(registKeyInfoOption.RegistKey))
                        {
                            // The Contains check keeps the same entry object from being listed
                            // twice, for example when one entry appears more than once in the
                            // source list.
                            if (!errorRegistKey.Contains(registKeyInfoOption))
                            {
                                errorRegistKey.Add(registKeyInfoOption);
                            }
                        }
                    }
                    // This returns before any parsing, so duplicate keys are reported even when
                    // they are also malformed.
                    return 1; // エラー
                }

                // countLicense is compared with RecorderLicense, read from ConstantManager at the
                // start. A key raises it by at most one.
                int countLicense = 0;
                // _lASE203Code is rebuilt on every call from the installed model code. It lists
                // the option ids that each use one recorder licence. For a model not listed in the
                // switch, the list stays empty, countLicense never rises, and the limit check
                // below cannot fail.
                _lASE203Code.Clear();

                switch (modelcode) {
                    // Model 0x201 counts four option ids against the recorder licence.
                    case 0x201:
                        _lASE203Code.Add(0x321);
                        _lASE203Code.Add(0x326);
                        _lASE203Code.Add(0x318);
                        _lASE203Code.Add(0x327);
                        break;

                    // These seven models share the longest list, which adds 0x322, 0x325 and 0x323
                    // to the four ids counted for 0x201.
                    case 0x206:
                    case 0x231:
                    case 0x241:
                    case 0x242:
                    case 0x251:
                    case 0x252:
                    case 0x291:
                        _lASE203Code.Add(0x321);
                        _lASE203Code.Add(0x326);
                        _lASE203Code.Add(0x318);
                        _lASE203Code.Add(0x322);
                        _lASE203Code.Add(0x325);
                        _lASE203Code.Add(0x323);
                        _lASE203Code.Add(0x327);
                        break;

                    // For these four models, 0x321 and 0x327 are not counted, while 0x322 and
                    // 0x325 are.
                    case 0x202:
                    case 0x205:
                    case 0x233:
                    case 0x234:
                        _lASE203Code.Add(0x326);
                        _lASE203Code.Add(0x318);
                        _lASE203Code.Add(0x322);
                        _lASE203Code.Add(0x325);
                        break;

                    // Model 0x203 counts only three ids, with 0x323 in place of 0x322 and 0x325.
                    case 0x203:
                        _lASE203Code.Add(0x326);
                        _lASE203Code.Add(0x318);
                        _lASE203Code.Add(0x323);
                        break;

                    // For these three models, 0x324 is the only id that uses a licence.
                    case 0x204:
                    case 0x232:
                    case 0x292:
                        _lASE203Code.Add(0x324);
                        break;
                    default:
                        break;
                }

                foreach (RegistKeyInfoOption registKeyInfoOption in this._lRegistKeyInfoOption)
                {
                    // Keys with Function 7 and a null RegistKey are skipped by every pass in this
                    // method. Every other key must parse through GetCheckRegistKeyInfo.
                    if (registKeyInfoOption.Function != 7 || registKeyInfoOption.RegistKey != null)
                    {
                        // This is the only pass that acts on GetCheckRegistKeyInfo's result.
                        // get_id is meaningful only when the call returned true.
                        bool rtn = GetCheckRegistKeyInfo(registKeyInfoOption.RegistKey, ref str, ref get_id, ref get_category, ref get_function);
                        // A key that fails to parse is collected here, and the method returns 2
                        // below. The later passes ignore the return value of GetCheckRegistKeyInfo
                        // and parse get_id directly. They rely on this pass having already
                        // rejected every key they will see, because they use the same
                        // Function/RegistKey filter.
                        if (!rtn)
                        {
                            if (!errorRegistKey.Contains(registKeyInfoOption))
                            {
                                errorRegistKey.Add(registKeyInfoOption);
                            }
                        }
                        else
                        {
                            // get_id is hex text, so "326" parses to 0x326, which is 806, and that
                            // is the form the _lASE203Code entries use.
                            int sGet_id = int.Parse(get_id, System.Globalization.NumberStyles.HexNumber);

                            // countLicense accumulates across the whole batch. It is not reset per
                            // key.
                            foreach (int strCode in _lASE203Code)
                            {
                                // The break ends the scan at the first match, so one key adds at
                                // most 1 to countLicense even if an id were listed twice.
                                if (sGet_id == strCode)
                                {
                                    // ライセンスコードをチェック
                                    countLicense = countLicense + 1;
                                    break;
                                }
                            }
                            // Each key at or after the point where the count passes the limit is
                            // added to errorRegistKey, while the keys before it are not. Example:
                            // with RecorderLicense = 2 and three counted keys, only the third key
                            // is reported. A key that is not counted but comes after the limit was
                            // passed is also reported, because countLicense stays above the limit.
                            if (countLicense > RecorderLicense)
                            {
                                // ライセンス使用数を超えている
                                errorRegistKey.Add(registKeyInfoOption);
                            }
                        }
                    }
                }

                // This covers both unparsable keys and keys over the recorder licence count, and
                // both return 2.
                if (errorRegistKey.Count > 0)
                {
                    // This tests the list's total count, so any entries the caller left in
                    // errorRegistKey also make the method return here. Callers are expected to
                    // pass the list in empty.
                    return 2; // ライセンス使用数を超える組合せ
                }

                // Later, hasASE201 is the only flag that admits the second-list ids in the
                // category-3 branch, and the only one that lets any key through on the 0x211 group
                // of models.
                bool hasASE201 = false;
                bool hasASE202 = false;
                bool hasASE283NP = false;
                bool hasASE212 = false;
                bool hasASE282 = false;

                {
                    // 登録済みライセンス確認
                    RegistKeyInfoMain mainRow = this.RegistKeyInfoMainRegisted;

                    // The installed main licence has a single Category, so at most one of these
                    // flags is set. Using |= on a false flag has the same effect as plain
                    // assignment.
                    if (mainRow.Category == 1)
                    {
                        hasASE201 = true;
                    }
                    else if (mainRow.Category == 2)
                    {
                        hasASE202 |= true;
                    }
                    if (mainRow.Category == 3)
                    {
                        hasASE283NP |= true;
                    }
                    if (mainRow.Category == 4)
                    {
                        hasASE212 |= true;
                    }
                    if (mainRow.Category == 5)
                    {
                        hasASE282 |= true;
                    }
                }
                //****************************************
                //画面から取得したキー検索
                //****************************************
                foreach (RegistKeyInfoOption registKeyInfoOption in this._lRegistKeyInfoOption)
                {
                    // Keys with Function 17 are exempt from this combination pass only. They still
                    // go through the licence-count pass above and through the main-licence and
                    // grouping passes below.
                    if (registKeyInfoOption.Function != 17)
                    {
                        if (registKeyInfoOption.Function != 7 || registKeyInfoOption.RegistKey != null)
                        {
                            // blCmbFlg starts false in this pass, unlike the later passes, so a
                            // key is rejected unless one case explicitly accepts it.
                            bool blCmbFlg = false;

                            bool rtn = GetCheckRegistKeyInfo(registKeyInfoOption.RegistKey, ref str, ref get_id, ref get_category, ref get_function);
                            int sGet_id = int.Parse(get_id, System.Globalization.NumberStyles.HexNumber);

                            // For this pass, a key is accepted only when the installed model and
                            // the installed main licence category allow the key's category. For
                            // the 0x201–0x252 group of models, a category-2 key needs any
                            // installed main licence flag, and a category-1 key needs any flag
                            // except hasASE202. Any other category, and any model not listed
                            // (including 0x291 and 0x292), rejects the key.
                            switch (modelcode)
                            {
                                // On these six models, a key of any category passes this gate only
                                // when the main licence is category 1.
                                case 0x211:
                                case 0x212:
                                case 0x235:
                                case 0x236:
                                case 0x253:
                                case 0x254:
                                    {
                                        if (hasASE201)
                                        {
                                            blCmbFlg = true;
                                        }
                                        else
                                        {
                                            blCmbFlg = false;
                                        }
                                        break;
                                    }
                                // Models 0x9002 and 0x9003 reject every key that reaches this
                                // pass. Only keys with Function 17, which skip the pass, get past
                                // it on these models.
                                case 0x9002:
                                case 0x9003:
                                    {
                                        blCmbFlg = false;
                                        break;
                                    }
                                case 0x201:
                                case 0x202:
                                case 0x203:
                                case 0x204:
                                case 0x205:
                                case 0x206:
                                case 0x231:
                                case 0x232:
                                case 0x233:
                                case 0x234:
                                case 0x241:
                                case 0x242:
                                case 0x251:
                                case 0x252:
                                    {
                                        // Example: on model 0x203 with a category-2 main licence,
                                        // so that only hasASE202 is set, a category-2 key passes
                                        // but a category-1 key is rejected.
                                        if (registKeyInfoOption.Category == 2)
                                        {
                                            if (hasASE202 || hasASE201 || hasASE212 || hasASE282 || hasASE283NP)
                                            {
                                                blCmbFlg = true;
                                            }
                                        }
                                        else if (registKeyInfoOption.Category == 1)
                                        {
                                            if (hasASE201 || hasASE212 || hasASE282 || hasASE283NP)
                                            {
                                                blCmbFlg = true;
                                            }
                                        }
                                        else
                                        {
                                            blCmbFlg = false;
                                        }
                                        break;
                                    }
                                default:
                                    {
                                        blCmbFlg = false;
                                        break;
                                    }
                            }
                            // Rejected keys are collected for the whole batch before the method
                            // returns, so the caller sees every failing key and not only the first
                            // one.
                            if (!blCmbFlg)
                            {
                                if (!errorRegistKey.Contains(registKeyInfoOption))
                                {
                                    errorRegistKey.Add(registKeyInfoOption);
                                }
                            }
                        }
                    }
                }
                // Return 2 is shared with the licence-count error above, so the caller cannot tell
                // these two causes apart from the return value.
                if (errorRegistKey.Count > 0)
                {
                    return 2;
                }

                // When the installed main licence is category 4 or 5, only category-1 ids
                // 0x405/0x406 and other-category id 0x4001 are allowed, whatever the model. Any
                // other key returns 1. When no key is rejected, the code falls through to the
                // model checks below.
                if (hasASE212 || hasASE282)
                {
                    foreach (RegistKeyInfoOption registKeyInfoOption in this._lRegistKeyInfoOption)
                    {
                        if (registKeyInfoOption.Function != 7 || registKeyInfoOption.RegistKey != null)
                        {
                            // blCmbFlg starts true in this pass, so only a switch default can
                            // reject a key.
                            bool blCmbFlg = true;

                            // The category comes from the list entry and the id from the parsed
                            // key text. Both decide which id list applies.
                            bool rtn = GetCheckRegistKeyInfo(registKeyInfoOption.RegistKey, ref str, ref get_id, ref get_category, ref get_function);

                            int sGet_id = int.Parse(get_id, System.Globalization.NumberStyles.HexNumber);

                            if (registKeyInfoOption.Category == 1)
                            {
                                // Example: a category-1 key with id 0x405 passes. A category-1 key
                                // with id 0x4001 fails, because 0x4001 is accepted only for keys
                                // of another category.
                                switch (sGet_id)
                                {
                                    case 0x405:
                                    case 0x406:
                                        {
                                            break;
                                        }
                                    default:
                                        {
                                            blCmbFlg = false;
                                            break;
                                        }
                                }

                            }
                            else
                            {
                                switch (sGet_id)
                                {
                                    case 0x4001:
                                        {
                                            break;
                                        }
                                    default:
                                        {
                                            blCmbFlg = false;
                                            break;
                                        }
                                }
                            }
                            if (!blCmbFlg)
                            {
                                if (!errorRegistKey.Contains(registKeyInfoOption))
                                {
                                    errorRegistKey.Add(registKeyInfoOption);
                                }

                            }
                        }
                    }
                    if (errorRegistKey.Count > 0)
                    {
                        // This return uses the same code as the duplicate-key and group errors.
                        // Here errorRegistKey holds the keys this pass rejected.
                        return 1;
                    }
                }

                // Category 3 main licence. The allowed option ids depend on the model. The ids in
                // the second case list of each model are allowed only together with a category-1
                // main licence. Because only one category flag can be set, hasASE201 is always
                // false inside this branch, so keys with those ids are always rejected here.
                if (hasASE283NP)
                {
                    bool LIblechk = false;
                    foreach (RegistKeyInfoOption registKeyInfoOption in this._lRegistKeyInfoOption)
                    {
                        // When regAse204NoCheck is true, keys with Function 4 that are already
                        // registered are left out of this branch's checks.
                        if (!regAse204NoCheck ||
                            registKeyInfoOption.Function != 4 ||
                            registKeyInfoOption.RegistrationExistence != 1)
                        {
                            // Function 4 keys left out by regAse204NoCheck are not seen by any
                            // check in this branch, but they still go through the grouping pass at
                            // the end.
                            if (registKeyInfoOption.Function != 7 || registKeyInfoOption.RegistKey != null)
                            {
                                // Like the category 4/5 pass, this starts true, and each switch
                                // below can only clear it.
                                bool blCmbFlg = true;

                                bool rtn = GetCheckRegistKeyInfo(registKeyInfoOption.RegistKey, ref str, ref get_id, ref get_category, ref get_function);

                                int sGet_id = int.Parse(get_id, System.Globalization.NumberStyles.HexNumber);

                                if (registKeyInfoOption.Category == 1)
                                {
                                    // Example: on model 0x201, category-1 id 0x316 passes. Id
                                    // 0x331 is rejected because hasASE201 is false here. Id 0x312
                                    // is in neither list, so it is rejected and sets LIblechk.
                                    switch (modelcode)
                                    {
                                        case 0x201:
                                            {
                                                switch (sGet_id)
                                                {
                                                    case 0x311:
                                                    case 0x316:
                                                    case 0x317:
                                                    case 0x318:
                                                    case 0x321:
                                                    case 0x326:
                                                    case 0x351:
                                                    case 0x352:
                                                    case 0x405:
                                                    case 0x413:
                                                    case 0x421:
                                                        {
                                                            break;
                                                        }
                                                    case 0x331:
                                                    case 0x336:
                                                    case 0x412:
                                                    case 0x9001:
                                                        {
                                                            if (!hasASE201)
                                                            {
                                                                blCmbFlg = false;
                                                            }
                                                            break;
                                                        }
                                                    default:
                                                        {
                                                            blCmbFlg = false;
                                                            // LIblechk marks a category-1 id that is not in
                                                            // either list for the model, or a model of
                                                            // 0x9002/0x9003. If any key sets it, the result is 7
                                                            // rather than 6. A rejection caused only by
                                                            // hasASE201, or by the model default branch, leaves
                                                            // the result at 6.
                                                            LIblechk = true;
                                                            break;
                                                        }
                                                }
                                                break;
                                            }
                                        case 0x9002:
                                        case 0x9003:
                                            {
                                                blCmbFlg = false;
                                                LIblechk = true;
                                                break;
                                            }
                                        // For these six models, 0x351 and 0x352 are in the second
                                        // list, while for 0x201 they are in the first. The same id
                                        // can therefore pass on one model and fail on another.
                                        case 0x206:
                                        case 0x231:
                                        case 0x241:
                                        case 0x242:
                                        case 0x251:
                                        case 0x252:
                                            {
                                                switch (sGet_id)
                                                {
                                                    case 0x311:
                                                    case 0x312:
                                                    case 0x313:
                                                    case 0x315:
                                                    case 0x316:
                                                    case 0x317:
                                                    case 0x318:
                                                    case 0x321:
                                                    case 0x322:
                                                    case 0x323:
                                                    case 0x325:
                                                    case 0x326:
                                                    case 0x327:
                                                    case 0x341:
                                                    case 0x343:
                                                    case 0x344:
                                                    case 0x345:
                                                    case 0x405:
                                                    case 0x413:
                                                    case 0x421:
                                                    case 0x422:
                                                    case 0x423:
                                                        {
                                                            break;
                                                        }
                                                    case 0x331:
                                                    case 0x332:
                                                    case 0x333:
                                                    case 0x335:
                                                    case 0x336:
                                                    case 0x351:
                                                    case 0x352:
                                                    case 0x412:
                                                    case 0x9001:
                                                        {
                                                            if (!hasASE201)
                                                            {
                                                                blCmbFlg = false;
                                                            }
                                                            break;
                                                        }
                                                    default:
                                                        {
                                                            blCmbFlg = false;
                                                            LIblechk = true;
                                                            break;
                                                        }
                                                }
                                                break;
                                            }
                                        // Here 0x202, 0x205, 0x233 and 0x234 share one list. In
                                        // the per-model checks of the else branch, 0x234 has its
                                        // own longer list.
                                        case 0x202:
                                        case 0x205:
                                        case 0x233:
                                        case 0x234:
                                            {
                                                switch (sGet_id)
                                                {
                                                    case 0x312:
                                                    case 0x315:
                                                    case 0x316:
                                                    case 0x317:
                                                    case 0x318:
                                                    case 0x322:
                                                    case 0x325:
                                                    case 0x326:
                                                    case 0x405:
                                                    case 0x413:
                                                    case 0x421:
                                                        {
                                                            break;
                                                        }
                                                    case 0x332:
                                                    case 0x335:
                                                    case 0x336:
                                                    case 0x351:
                                                    case 0x352:
                                                        {
                                                            if (!hasASE201)
                                                            {
                                                                blCmbFlg = false;
                                                            }
                                                            break;
                                                        }
                                                    default:
                                                        {
                                                            blCmbFlg = false;
                                                            LIblechk = true;
                                                            break;
                                                        }
                                                }
                                                break;
                                            }
                                        // Model 0x203 uses 0x313, 0x323 and 0x333 where the 0x202
                                        // group uses 0x312, 0x322 and 0x332.
                                        case 0x203:
                                            {
                                                switch (sGet_id)
                                                {
                                                    case 0x313:
                                                    case 0x316:
                                                    case 0x317:
                                                    case 0x318:
                                                    case 0x323:
                                                    case 0x326:
                                                    case 0x405:
                                                    case 0x413:
                                                    case 0x421:
                                                        {
                                                            break;
                                                        }
                                                    case 0x333:
                                                    case 0x336:
                                                    case 0x351:
                                                    case 0x352:
                                                        {
                                                            if (!hasASE201)
                                                            {
                                                                blCmbFlg = false;
                                                            }
                                                            break;
                                                        }
                                                    default:
                                                        {
                                                            blCmbFlg = false;
                                                            LIblechk = true;
                                                            break;
                                                        }
                                                }
                                                break;
                                            }
                                        // Only five ids pass outright for 0x204 and 0x232, and
                                        // only 0x334 and 0x351 make up the second list.
                                        case 0x204:
                                        case 0x232:
                                            {
                                                switch (sGet_id)
                                                {
                                                    case 0x314:
                                                    case 0x324:
                                                    case 0x342:
                                                    case 0x406:
                                                    case 0x421:
                                                        {
                                                            break;
                                                        }
                                                    case 0x334:
                                                    case 0x351:
                                                        {
                                                            if (!hasASE201)
                                                            {
                                                                blCmbFlg = false;
                                                            }
                                                            break;
                                                        }
                                                    default:
                                                        {
                                                            blCmbFlg = false;
                                                            LIblechk = true;
                                                            break;
                                                        }
                                                }
                                                break;
                                            }
                                        default:
                                            {
                                                // A model not listed here rejects every category-1
                                                // key but does not set LIblechk, so it returns 6.
                                                blCmbFlg = false;
                                                break;
                                            }
                                    }
                                }
                                else
                                {
                                    // Keys that are not category 1 are checked against one id list
                                    // that does not depend on the model.
                                    switch (sGet_id)
                                    {
                                        // Example: 0x4001 passes. 0x3004 is rejected because
                                        // hasASE201 is false in this branch. 0x4050, which the
                                        // else branch accepts, is rejected here without setting
                                        // LIblechk, so on its own it gives 6.
                                        case 0x461:
                                        case 0x3002:
                                        case 0x3005:
                                        case 0x4001:
                                        case 0x4002:
                                        case 0x4051:
                                        case 0x9009:
                                            {
                                                break;
                                            }
                                        case 0x3004:
                                        case 0x9001:
                                            {
                                                if (!hasASE201)
                                                {
                                                    blCmbFlg = false;
                                                }
                                                break;
                                            }
                                        default:
                                            {
                                                blCmbFlg = false;
                                                break;
                                            }
                                    }
                                }

                                // All keys are checked before the branch decides between 6 and 7,
                                // so errorRegistKey lists every rejected key of the batch.
                                if (!blCmbFlg)
                                {
                                    if (!errorRegistKey.Contains(registKeyInfoOption))
                                    {
                                        errorRegistKey.Add(registKeyInfoOption);
                                    }
                                }
                            }
                        }
                    }
                    // Return 7 if any key set LIblechk, otherwise return 6. A category-3 main
                    // licence that passes goes straight to the grouping pass and skips the
                    // main/option combination check in the else branch.
                    if (errorRegistKey.Count > 0)
                    {
                        if (LIblechk)
                        {
                            return 7;
                        }
                        else
                        {
                            return 6;
                        }
                    }
                }
                else
                {
                    // This branch runs for any main licence category other than 3. A key must
                    // first pass the per-model id list, and then
                    // CheckCombinationOfMainCodeAndOptionCode. The second check replaces blCmbFlg
                    // only for keys that are still accepted at that point.
                    foreach (RegistKeyInfoOption registKeyInfoOption in this._lRegistKeyInfoOption)
                    {
                        if (registKeyInfoOption.Function != 7 || registKeyInfoOption.RegistKey != null)
                        {
                            // A key is accepted only if it survives both the id list and the
                            // destination match below.
                            bool blCmbFlg = true;
                            // checkPlugin is set only by the defaults of the 0x206 group and of
                            // 0x234. When it is set, blCmbFlg is still true, so the plugin search
                            // alone decides whether the key stays.
                            bool checkPlugin = false;

                            bool rtn = GetCheckRegistKeyInfo(registKeyInfoOption.RegistKey, ref str, ref get_id, ref get_category, ref get_function);

                            int sGet_id = int.Parse(get_id, System.Globalization.NumberStyles.HexNumber);

                            if (registKeyInfoOption.Category == 1)
                            {
                                switch (modelcode)
                                {
                                    // Model 0x211 allows any category-1 id here. Acceptance then
                                    // rests on CheckCombinationOfMainCodeAndOptionCode alone.
                                    case 0x211:
                                        {
                                            break;
                                        }
                                    // Unlike the category-3 branch, model 0x201 here accepts
                                    // 0x331, 0x336, 0x412 and 0x9001 directly.
                                    case 0x201:
                                        {
                                            switch (sGet_id)
                                            {
                                                case 0x311:
                                                case 0x316:
                                                case 0x317:
                                                case 0x318:
                                                case 0x321:
                                                case 0x326:
                                                case 0x331:
                                                case 0x336:
                                                case 0x351:
                                                case 0x352:
                                                case 0x405:
                                                case 0x412:
                                                case 0x413:
                                                case 0x421:
                                                case 0x9001:
                                                    {
                                                        break;
                                                    }
                                                default:
                                                    {
                                                        blCmbFlg = false;
                                                        break;
                                                    }
                                            }
                                            break;
                                        }
                                    // These models reject every category-1 key. Keys of other
                                    // categories are also rejected further down for 0x212, 0x235,
                                    // 0x236, 0x253 and 0x254, so none of these models accepts any
                                    // option key in this branch.
                                    case 0x212:
                                    case 0x235:
                                    case 0x236:
                                    case 0x253:
                                    case 0x254:
                                    case 0x9002:
                                    case 0x9003:
                                        {
                                            blCmbFlg = false;
                                            break;
                                        }
                                    case 0x206:
                                    case 0x231:
                                    case 0x241:
                                    case 0x242:
                                    case 0x251:
                                    case 0x252:
                                        {
                                            // Example: on model 0x231, id 0x357 is accepted from
                                            // this list, while an id that is not listed is handed
                                            // to the plugin search below.
                                            switch (sGet_id)
                                            {
                                                case 0x311:
                                                case 0x312:
                                                case 0x313:
                                                case 0x315:
                                                case 0x316:
                                                case 0x317:
                                                case 0x318:
                                                case 0x321:
                                                case 0x322:
                                                case 0x323:
                                                case 0x325:
                                                case 0x326:
                                                case 0x327:
                                                case 0x331:
                                                case 0x332:
                                                case 0x333:
                                                case 0x335:
                                                case 0x336:
                                                case 0x341:
                                                case 0x343:
                                                case 0x344:
                                                case 0x345:
                                                case 0x351:
                                                case 0x352:
                                                case 0x353:
                                                case 0x354:
                                                case 0x355:
                                                case 0x357:
                                                case 0x405:
                                                case 0x409:
                                                case 0x412:
                                                case 0x413:
                                                case 0x421:
                                                case 0x422:
                                                case 0x423:
                                                case 0x9001:
                                                    {
                                                        break;
                                                    }
                                                default:
                                                    {
                                                        // For these models, an id outside the fixed list is
                                                        // not rejected right away. It is accepted only if it
                                                        // matches a plugin product code or sub product code
                                                        // in _dicPluginInfo.
                                                        checkPlugin = true;
                                                        break;
                                                    }
                                            }
                                            break;
                                        }
                                    case 0x202:
                                    case 0x205:
                                    case 0x233:
                                        {
                                            switch (sGet_id)
                                            {
                                                case 0x312:
                                                case 0x315:
                                                case 0x316:
                                                case 0x317:
                                                case 0x318:
                                                case 0x322:
                                                case 0x325:
                                                case 0x326:
                                                case 0x332:
                                                case 0x335:
                                                case 0x336:
                                                case 0x351:
                                                case 0x352:
                                                case 0x405:
                                                case 0x413:
                                                case 0x421:
                                                    {
                                                        break;
                                                    }
                                                default:
                                                    {
                                                        blCmbFlg = false;
                                                        break;
                                                    }
                                            }
                                            break;
                                        }
                                    // Model 0x234 adds 0x355, 0x357 and 0x409 to the 0x202 list
                                    // and, unlike 0x202, sends unlisted ids to the plugin search
                                    // instead of rejecting them.
                                    case 0x234:
                                        {
                                            switch (sGet_id)
                                            {
                                                case 0x312:
                                                case 0x315:
                                                case 0x316:
                                                case 0x317:
                                                case 0x318:
                                                case 0x322:
                                                case 0x325:
                                                case 0x326:
                                                case 0x332:
                                                case 0x335:
                                                case 0x336:
                                                case 0x351:
                                                case 0x352:
                                                case 0x355:
                                                case 0x357:
                                                case 0x405:
                                                case 0x409:
                                                case 0x413:
                                                case 0x421:
                                                    {
                                                        break;
                                                    }
                                                default:
                                                    {
                                                        checkPlugin = true;
                                                        break;
                                                    }
                                            }
                                            break;
                                        }
                                    case 0x203:
                                        {
                                            switch (sGet_id)
                                            {
                                                case 0x313:
                                                case 0x316:
                                                case 0x317:
                                                case 0x318:
                                                case 0x323:
                                                case 0x326:
                                                case 0x333:
                                                case 0x336:
                                                case 0x351:
                                                case 0x352:
                                                case 0x405:
                                                case 0x413:
                                                case 0x421:
                                                    {
                                                        break;
                                                    }
                                                default:
                                                    {
                                                        blCmbFlg = false;
                                                        break;
                                                    }
                                            }
                                            break;
                                        }
                                    // These two models accept 0x334 and 0x351 directly, which the
                                    // category-3 branch accepts for them only with a category-1
                                    // main licence.
                                    case 0x204:
                                    case 0x232:
                                        {
                                            switch (sGet_id)
                                            {
                                                case 0x314:
                                                case 0x324:
                                                case 0x334:
                                                case 0x342:
                                                case 0x351:
                                                case 0x406:
                                                case 0x421:
                                                    {
                                                        break;
                                                    }
                                                default:
                                                    {
                                                        blCmbFlg = false;
                                                        break;
                                                    }
                                            }
                                            break;
                                        }
                                    default:
                                        {
                                            blCmbFlg = false;
                                            break;
                                        }
                                }
                            }
                            else if (modelcode == 0x211 || modelcode == 0x212 ||
                                modelcode == 0x235 || modelcode == 0x236 ||
                                modelcode == 0x253 || modelcode == 0x254)
                            {
                                // On the 0x211 group of models, a key whose category is not 1 is
                                // always rejected, whatever its id.
                                blCmbFlg = false;
                            }
                            else
                            {
                                // Keys of other categories on every remaining model, including
                                // unlisted ones and 0x9002/0x9003, are checked only against this
                                // list. It differs from the category-3 list by also accepting
                                // 0x3004, 0x4050 and 0x9001 outright.
                                switch (sGet_id)
                                {
                                    case 0x461:
                                    case 0x3002:
                                    case 0x3004:
                                    case 0x3005:
                                    case 0x4001:
                                    case 0x4002:
                                    case 0x4050:
                                    case 0x4051:
                                    case 0x9001:
                                    case 0x9009:
                                        {
                                            break;
                                        }
                                    default:
                                        {
                                            blCmbFlg = false;
                                            break;
                                        }
                                }
                            }

                            if (checkPlugin)
                            {
                                bool hitFlg = false;
                                if (_dicPluginInfo != null)
                                {
                                    // プラグイン対応
                                    foreach (LicencePluginInfo informationRow in _dicPluginInfo)
                                    {
                                        // For each plugin the product code is tried first, then
                                        // its sub product codes. The first plugin with any match
                                        // ends the search.
                                        if (!string.IsNullOrEmpty(informationRow.ProductCode) &&
                                            CheckPluginProductCode(informationRow.ProductCode, sGet_id))
                                        {
                                            hitFlg = true;
                                            break;
                                        }
                                        if (informationRow.SubProductCodes != null)
                                        {
                                            foreach (string str16 in informationRow.SubProductCodes)
                                            {
                                                if (CheckPluginProductCode(str16, sGet_id))
                                                {
                                                    hitFlg = true;
                                                    break;
                                                }
                                            }
                                            if (hitFlg)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                                // With no plugin information at all, hitFlg stays false, so every
                                // id that needs a plugin match is rejected.
                                if (!hitFlg)
                                {
                                    blCmbFlg = false;
                                }
                            }

                            if (blCmbFlg)
                            {
                                // The main model used for the destination match comes from the
                                // registered main licence's registration number, not from the
                                // installed model code the switches above use, so the two can
                                // differ.
                                string CheckmodelCode = null;

                                // This stays 0 when the model code cannot be read from the
                                // registered main licence's registration number. The combination
                                // check then runs with model 0.
                                int ichechmodelC = 0;

                                if (GetModelCodeFromRegistrationNo(this.RegistKeyInfoMainRegisted.RegistrationNo, ref CheckmodelCode))
                                {
                                    // Example: "0201" parses to 513, and
                                    // CheckCombinationOfMainCodeAndOptionCode turns it back into
                                    // "0201" for its lookup.
                                    ichechmodelC = int.Parse(CheckmodelCode, System.Globalization.NumberStyles.HexNumber, null);
                                }
                                //検索したライセンス情報と型番情報から該当するライセンス有効チェック
                                blCmbFlg = CheckCombinationOfMainCodeAndOptionCode(ichechmodelC, sGet_id);
                            }
                            // A key fails here either from the id lists, from the plugin search,
                            // or from a destination mismatch. The return code below does not say
                            // which.
                            if (!blCmbFlg)
                            {

                                if (!errorRegistKey.Contains(registKeyInfoOption))
                                {
                                    errorRegistKey.Add(registKeyInfoOption);
                                }
                            }
                        }
                    }
                    if (errorRegistKey.Count > 0)
                    {
                        // Model 0x211 reports a combination error as 5, and every other model
                        // reports it as 3. The caller relies on this difference.
                        if (modelcode == 0x211)
                        {
                            return 5;
                        }
                        else
                        {
                            return 3;
                        }
                    }
                }

                // The grouping pass is reached for every main category once the id checks have
                // passed. It parses each key again to get its id.
                foreach (RegistKeyInfoOption registKeyInfoOption in this._lRegistKeyInfoOption)
                {
                    if (registKeyInfoOption.Function != 7 || registKeyInfoOption.RegistKey != null)
                    {
                        bool rtn = GetCheckRegistKeyInfo(registKeyInfoOption.RegistKey, ref str, ref get_id, ref get_category, ref get_function);

                        int sGet_id = int.Parse(get_id, System.Globalization.NumberStyles.HexNumber);

                        // Keys are sorted into groups by parsed id alone. Category decides only
                        // which ForCheck or ForDel slot a registered key fills.
                        switch (sGet_id)
                        {
                            case 0x311:
                            case 0x312:
                            case 0x313:
                            case 0x314:
                            case 0x315:
                            case 0x316:
                            case 0x317:
                            case 0x3002:
                                // This pass sorts each key into a group. Keys with
                                // RegistrationExistence == 1 go into the lASX201 lists and all
                                // other keys go into the lASX202 lists. Inside a group, the last
                                // registered category-1 key becomes the "ForCheck" entry and the
                                // last registered category-2 key becomes the "ForDel" entry. The
                                // checks after this loop read only these lists and entries, so a
                                // new option id must be added both here and to the matching checks
                                // below.
                                if (registKeyInfoOption.RegistrationExistence == 1)
                                {
                                    lASX201checkKeyInfoOption311.Add(registKeyInfoOption);

                                    if (registKeyInfoOption.Category == 1)
                                    {
                                        registKeyInfoOptionForCheck311 = registKeyInfoOption;
                                    }
                                    else if (registKeyInfoOption.Category == 2)
                                    {
                                        registKeyInfoOptionForDel311 = registKeyInfoOption;
                                    }
                                }
                                else
                                {
                                    lASX202checkKeyInfoOption311.Add(registKeyInfoOption);
                                }
                                break;

                            case 0x331:
                            case 0x332:
                            case 0x333:
                            case 0x334:
                            case 0x335:
                            case 0x336:
                            case 0x3004:
                                // The 331 group includes 0x3004 alongside 0x331–0x336, so a key of
                                // either kind counts toward the same one-per-group limit.
                                if (registKeyInfoOption.RegistrationExistence == 1)
                                {
                                    lASX201checkKeyInfoOption331.Add(registKeyInfoOption);

                                    if (registKeyInfoOption.Category == 1)
                                    {
                                        registKeyInfoOptionForCheck331 = registKeyInfoOption;
                                    }
                                    else if (registKeyInfoOption.Category == 2)
                                    {
                                        registKeyInfoOptionForDel331 = registKeyInfoOption;
                                    }
                                }
                                else
                                {
                                    lASX202checkKeyInfoOption331.Add(registKeyInfoOption);
                                }
                                break;

                            // The 412 group pairs 0x412 with 0x4050, so a key of either id uses up
                            // the group's single slot.
                            case 0x412:
                            case 0x4050:
                                if (registKeyInfoOption.RegistrationExistence == 1)
                                {
                                    lASX201checkKeyInfoOption412.Add(registKeyInfoOption);

                                    if (registKeyInfoOption.Category == 1)
                                    {
                                        registKeyInfoOptionForCheck412 = registKeyInfoOption;
                                    }
                                    else if (registKeyInfoOption.Category == 2)
                                    {
                                        registKeyInfoOptionForDel412 = registKeyInfoOption;
                                    }
                                }
                                else
                                {
                                    lASX202checkKeyInfoOption412.Add(registKeyInfoOption);
                                }
                                break;

                            // The 9001 group holds one id only.
                            case 0x9001:
                                if (registKeyInfoOption.RegistrationExistence == 1)
                                {
                                    lASX201checkKeyInfoOption9001.Add(registKeyInfoOption);

                                    if (registKeyInfoOption.Category == 1)
                                    {
                                        registKeyInfoOptionForCheck9001 = registKeyInfoOption;
                                    }
                                    else if (registKeyInfoOption.Category == 2)
                                    {
                                        registKeyInfoOptionForDel9001 = registKeyInfoOption;
                                    }
                                }
                                else
                                {
                                    lASX202checkKeyInfoOption9001.Add(registKeyInfoOption);
                                }
                                break;

                            // The 0x351/0x352 group keeps only the two lists and has no ForCheck
                            // or ForDel entry.
                            case 0x351:
                            case 0x352:
                                if (registKeyInfoOption.RegistrationExistence == 1)
                                {
                                    lASX201checkKeyInfoOption351.Add(registKeyInfoOption);
                                }
                                else
                                {
                                    lASX202checkKeyInfoOption351.Add(registKeyInfoOption);
                                }
                                break;

                            // 0x9009, an id of a category other than 1, is grouped with 0x421 and
                            // 0x422.
                            case 0x421:
                            case 0x422:
                            case 0x9009:
                                if (registKeyInfoOption.RegistrationExistence == 1)
                                {
                                    lASX201checkKeyInfoOption421.Add(registKeyInfoOption);

                                    if (registKeyInfoOption.Category == 1)
                                    {
                                        registKeyInfoOptionForCheck421 = registKeyInfoOption;
                                    }
                                    else if (registKeyInfoOption.Category == 2)
                                    {
                                        registKeyInfoOptionForDel421 = registKeyInfoOption;
                                    }
                                }
                                else
                                {
                                    lASX202checkKeyInfoOption421.Add(registKeyInfoOption);
                                }
                                break;

                            // 0x3005 joins the 0x341 to 0x345 ids. 0x342 passes the id checks only
                            // on models 0x204 and 0x232.
                            case 0x341:
                            case 0x342:
                            case 0x343:
                            case 0x344:
                            case 0x345:
                            case 0x3005:
                                if (registKeyInfoOption.RegistrationExistence == 1)
                                {
                                    lASX201checkKeyInfoOption341.Add(registKeyInfoOption);

                                    if (registKeyInfoOption.Category == 1)
                                    {
                                        registKeyInfoOptionForCheck341 = registKeyInfoOption;
                                    }
                                    else if (registKeyInfoOption.Category == 2)
                                    {
                                        registKeyInfoOptionForDel341 = registKeyInfoOption;
                                    }
                                }
                                else
                                {
                                    lASX202checkKeyInfoOption341.Add(registKeyInfoOption);
                                }
                                break;

                            // 0x405, 0x406 and 0x4001 are the only ids allowed with a category 4
                            // or 5 main licence. Such a batch therefore lands entirely in this
                            // group and can hold at most one registered and one unregistered key.
                            case 0x405:
                            case 0x406:
                            case 0x4001:
                                if (registKeyInfoOption.RegistrationExistence == 1)
                                {
                                    lASX201checkKeyInfoOption405.Add(registKeyInfoOption);

                                    if (registKeyInfoOption.Category == 1)
                                    {
                                        registKeyInfoOptionForCheck405 = registKeyInfoOption;
                                    }
                                    else if (registKeyInfoOption.Category == 2)
                                    {
                                        registKeyInfoOptionForDel405 = registKeyInfoOption;
                                    }
                                }
                                else
                                {
                                    lASX202checkKeyInfoOption405.Add(registKeyInfoOption);
                                }
                                break;

                            case 0x409:
                                if (registKeyInfoOption.RegistrationExistence == 1)
                                {
                                    lASX201checkKeyInfoOption409.Add(registKeyInfoOption);

                                    if (registKeyInfoOption.Category == 1)
                                    {
                                        registKeyInfoOptionForCheck409 = registKeyInfoOption;
                                    }
                                    else if (registKeyInfoOption.Category == 2)
                                    {
                                        registKeyInfoOptionForDel409 = registKeyInfoOption;
                                    }
                                }
                                else
                                {
                                    lASX202checkKeyInfoOption409.Add(registKeyInfoOption);
                                }
                                break;

                            case 0x423:
                            case 0x4002:
                                if (registKeyInfoOption.RegistrationExistence == 1)
                                {
                                    lASX201checkKeyInfoOption423.Add(registKeyInfoOption);

                                    if (registKeyInfoOption.Category == 1)
                                    {
                                        registKeyInfoOptionForCheck423 = registKeyInfoOption;
                                    }
                                    else if (registKeyInfoOption.Category == 2)
                                    {
                                        registKeyInfoOptionForDel423 = registKeyInfoOption;
                                    }
                                }
                                else
                                {
                                    lASX202checkKeyInfoOption423.Add(registKeyInfoOption);
                                }
                                break;

                            case 0x413:
                            case 0x4051:
                                if (registKeyInfoOption.RegistrationExistence == 1)
                                {
                                    lASX201checkKeyInfoOption413.Add(registKeyInfoOption);

                                    if (registKeyInfoOption.Category == 1)
                                    {
                                        registKeyInfoOptionForCheck413 = registKeyInfoOption;
                                    }
                                    else if (registKeyInfoOption.Category == 2)
                                    {
                                        registKeyInfoOptionForDel413 = registKeyInfoOption;
                                    }
                                }
                                else
                                {
                                    lASX202checkKeyInfoOption413.Add(registKeyInfoOption);
                                }
                                break;

                            case 0x353:
                            case 0x354:
                                if (registKeyInfoOption.RegistrationExistence == 1)
                                {
                                    lASX201checkKeyInfoOption353.Add(registKeyInfoOption);

                                    if (registKeyInfoOption.Category == 1)
                                    {
                                        registKeyInfoOptionForCheck353 = registKeyInfoOption;
                                    }
                                }
                                else
                                {
                                    lASX202checkKeyInfoOption353.Add(registKeyInfoOption);
                                }
                                break;

                            // 0x461 is grouped with 0x355 and 0x357.
                            case 0x355:
                            case 0x357:
                            case 0x461:
                                if (registKeyInfoOption.RegistrationExistence == 1)
                                {
                                    lASX201checkKeyInfoOption355.Add(registKeyInfoOption);

                                    if (registKeyInfoOption.Category == 1)
                                    {
                                        registKeyInfoOptionForCheck355 = registKeyInfoOption;
                                    }
                                    else if (registKeyInfoOption.Category == 2)
                                    {
                                        registKeyInfoOptionForDel355 = registKeyInfoOption;
                                    }
                                }
                                else
                                {
                                    lASX202checkKeyInfoOption355.Add(registKeyInfoOption);
                                }
                                break;

                            default:
                                {
                                    // Ids that reach this default are outside every fixed group,
                                    // and plugin ids are the only ones grouped from here.
                                    bool hitFlg = false;
                                    // The value stays 0 when no plugin matches, but it is only
                                    // used when hitFlg is true. Option ids that match no fixed
                                    // group and no plugin are not put in any group and are never
                                    // checked for conflicts.
                                    int sDicPluginAlloc = 0;
                                    if (_dicPluginInfo != null)
                                    {
                                        // プラグイン対応
                                        foreach (LicencePluginInfo informationRow in _dicPluginInfo)
                                        {
                                            if (!string.IsNullOrEmpty(informationRow.ProductCode) &&
                                                CheckPluginProductCode(informationRow.ProductCode, sGet_id))
                                            {
                                                hitFlg = true;
                                                sDicPluginAlloc = sGet_id;
                                                break;
                                            }
                                            if(informationRow.SubProductCodes != null)
                                            {
                                                foreach (string str16 in informationRow.SubProductCodes)
                                                {
                                                    if (CheckPluginProductCode(str16, sGet_id))
                                                    {
                                                        hitFlg = true;
                                                        // A match on a sub product code is filed under the
                                                        // parent plugin's product code. All keys of one
                                                        // plugin therefore share a single group, whichever
                                                        // code they matched. Convert.ToInt32 with base 16
                                                        // accepts a leading "0x", so this parses the same
                                                        // value as the stripped code used when the
                                                        // dictionaries were built.
                                                        sDicPluginAlloc = Convert.ToInt32(informationRow.ProductCode, 16);
                                                        break;
                                                    }
                                                }
                                                if(hitFlg)
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    if(hitFlg)
                                    {
                                        // As for the fixed groups, RegistrationExistence == 1
                                        // decides between the registered and the unregistered
                                        // dictionary.
                                        if (registKeyInfoOption.RegistrationExistence == 1)
                                        {
                                            // The indexer throws KeyNotFoundException if
                                            // sDicPluginAlloc was never added as a key. That
                                            // happens when the plugin's product code failed to
                                            // parse at the top of the method. The exception is
                                            // caught by the outer catch, and the method returns 4.
                                            DicPluginAlloc[sDicPluginAlloc].Add(registKeyInfoOption);
                                            if (registKeyInfoOption.Category == 1)
                                            {
                                                // A later registered category-1 key of the same
                                                // plugin overwrites an earlier one in this slot.
                                                registKeyInfoOptionForDelDic[sDicPluginAlloc] = registKeyInfoOption;
                                            }
                                        }
                                        else
                                        {
                                            DicPluginLe[sDicPluginAlloc].Add(registKeyInfoOption);
                                        }
                                    }
                                    break;
                                }
                        }
                    }
                }

                // Group rules, checked in this fixed order, where the first hit returns 1. A group
                // may hold at most one registered key and at most one unregistered key. If the
                // group has a registered category-1 key, no unregistered key is allowed. Example:
                // one registered 0x311 key plus one unregistered 0x316 key returns 1 only when the
                // registered key is category 1. When it is category 2, it falls through to the
                // delete list near the end.
                if (lASX201checkKeyInfoOption311.Count >= 2)
                {
                    // errorRegistKey is replaced here, not appended to. The caller gets back this
                    // method's own group list, and whatever the caller's list held before is
                    // dropped from the result. The checks below all follow this pattern, except
                    // the 412/353 check, which uses AddRange instead.
                    errorRegistKey = lASX201checkKeyInfoOption311;
                    return 1;
                }
                // Two or more new keys in one group are rejected even when nothing in that group
                // is registered yet.
                if (lASX202checkKeyInfoOption311.Count >= 2)
                {
                    errorRegistKey = lASX202checkKeyInfoOption311;
                    return 1;
                }
                // ForCheck311 starts as an empty RegistKeyInfoOption and is only replaced by a
                // real registered category-1 key. A null or empty RegistKey therefore means the
                // batch held no such key.
                if (!string.IsNullOrEmpty(registKeyInfoOptionForCheck311.RegistKey)
                    && lASX202checkKeyInfoOption311.Count >= 1)
                {
                    errorRegistKey = lASX202checkKeyInfoOption311;
                    return 1;
                }
                // The 331 group follows the same three rules. The order of these blocks decides
                // which group is reported when several of them conflict.
                if (lASX201checkKeyInfoOption331.Count >= 2)
                {
                    errorRegistKey = lASX201checkKeyInfoOption331;
                    return 1;
                }
                if (lASX202checkKeyInfoOption331.Count >= 2)
                {
                    errorRegistKey = lASX202checkKeyInfoOption331;
                    return 1;
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForCheck331.RegistKey)
                    && lASX202checkKeyInfoOption331.Count >= 1)
                {
                    errorRegistKey = lASX202checkKeyInfoOption331;
                    return 1;
                }
                // Example: a registered 0x4050 key and a new 0x412 key fail the third rule below
                // only if the registered key is category 1.
                if (lASX201checkKeyInfoOption412.Count >= 2)
                {
                    errorRegistKey = lASX201checkKeyInfoOption412;
                    return 1;
                }
                if (lASX202checkKeyInfoOption412.Count >= 2)
                {
                    errorRegistKey = lASX202checkKeyInfoOption412;
                    return 1;
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForCheck412.RegistKey)
                    && lASX202checkKeyInfoOption412.Count >= 1)
                {
                    errorRegistKey = lASX202checkKeyInfoOption412;
                    return 1;
                }
                // An unregistered 412-group key cannot coexist with any 353-group key. With an
                // unregistered 353-group key, both groups are reported. With a registered
                // 353-group key, only the 412 keys are reported.
                if (lASX202checkKeyInfoOption412.Count >= 1)
                {
                    if (lASX202checkKeyInfoOption353.Count >= 1)
                    {
                        // This is the one place in the group checks that appends both conflicting
                        // groups to the caller's list instead of replacing it, so both the
                        // 412-group keys and the 353-group keys are reported.
                        errorRegistKey.AddRange(lASX202checkKeyInfoOption412);
                        errorRegistKey.AddRange(lASX202checkKeyInfoOption353);
                        return 1;
                    }
                    if (lASX201checkKeyInfoOption353.Count >= 1)
                    {
                        // A registered 353-group key makes a new 412-group key an error even when
                        // no 412-group key is registered.
                        errorRegistKey = lASX202checkKeyInfoOption412;
                        return 1;
                    }
                }
                // Two new 0x9001 keys return 1 with both of them listed.
                if (lASX201checkKeyInfoOption9001.Count >= 2)
                {
                    errorRegistKey = lASX201checkKeyInfoOption9001;
                    return 1;
                }
                if (lASX202checkKeyInfoOption9001.Count >= 2)
                {
                    errorRegistKey = lASX202checkKeyInfoOption9001;
                    return 1;
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForCheck9001.RegistKey)
                    && lASX202checkKeyInfoOption9001.Count >= 1)
                {
                    errorRegistKey = lASX202checkKeyInfoOption9001;
                    return 1;
                }
                // Example: a registered category-1 0x421 key and a new 0x9009 key return 1 on the
                // third rule, with the 0x9009 key reported.
                if (lASX201checkKeyInfoOption421.Count >= 2)
                {
                    errorRegistKey = lASX201checkKeyInfoOption421;
                    return 1;
                }
                if (lASX202checkKeyInfoOption421.Count >= 2)
                {
                    errorRegistKey = lASX202checkKeyInfoOption421;
                    return 1;
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForCheck421.RegistKey)
                    && lASX202checkKeyInfoOption421.Count >= 1)
                {
                    errorRegistKey = lASX202checkKeyInfoOption421;
                    return 1;
                }
                // A registered category-2 key in the 341 group does not block a new key here. It
                // is put in delRegistKey at the end instead.
                if (lASX201checkKeyInfoOption341.Count >= 2)
                {
                    errorRegistKey = lASX201checkKeyInfoOption341;
                    return 1;
                }
                if (lASX202checkKeyInfoOption341.Count >= 2)
                {
                    errorRegistKey = lASX202checkKeyInfoOption341;
                    return 1;
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForCheck341.RegistKey)
                    && lASX202checkKeyInfoOption341.Count >= 1)
                {
                    errorRegistKey = lASX202checkKeyInfoOption341;
                    return 1;
                }
                // With a category 4 or 5 main licence, these three rules are the only group limits
                // that can trigger, because every accepted key is in this group.
                if (lASX201checkKeyInfoOption405.Count >= 2)
                {
                    errorRegistKey = lASX201checkKeyInfoOption405;
                    return 1;
                }
                if (lASX202checkKeyInfoOption405.Count >= 2)
                {
                    errorRegistKey = lASX202checkKeyInfoOption405;
                    return 1;
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForCheck405.RegistKey)
                    && lASX202checkKeyInfoOption405.Count >= 1)
                {
                    errorRegistKey = lASX202checkKeyInfoOption405;
                    return 1;
                }
                if (lASX201checkKeyInfoOption409.Count >= 2)
                {
                    errorRegistKey = lASX201checkKeyInfoOption409;
                    return 1;
                }
                if (lASX202checkKeyInfoOption409.Count >= 2)
                {
                    errorRegistKey = lASX202checkKeyInfoOption409;
                    return 1;
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForCheck409.RegistKey)
                    && lASX202checkKeyInfoOption409.Count >= 1)
                {
                    errorRegistKey = lASX202checkKeyInfoOption409;
                    return 1;
                }
                // The 409 and 331 groups exclude each other whenever at least one side is
                // unregistered. Two registered keys from these groups, one on each side, are not
                // rejected here.
                if (lASX201checkKeyInfoOption409.Count >= 1
                    && lASX202checkKeyInfoOption331.Count >= 1)
                {
                    // Example: a registered 0x409 key and a new 0x331 key report the new 0x331
                    // key.
                    errorRegistKey = lASX202checkKeyInfoOption331;
                    return 1;
                }
                if (lASX201checkKeyInfoOption331.Count >= 1
                    && lASX202checkKeyInfoOption409.Count >= 1)
                {
                    // The reverse case, a registered 331-group key and a new 409-group key,
                    // reports the new 409-group key.
                    errorRegistKey = lASX202checkKeyInfoOption409;
                    return 1;
                }
                if (lASX202checkKeyInfoOption331.Count >= 1
                    && lASX202checkKeyInfoOption409.Count >= 1)
                {
                    // Two new keys, one in each group, report the 409-group key.
                    errorRegistKey = lASX202checkKeyInfoOption409;
                    return 1;
                }
                // Example: a registered category-1 0x423 key and a new 0x4002 key return 1 on the
                // third rule, with the 0x4002 key reported.
                if (lASX201checkKeyInfoOption423.Count >= 2)
                {
                    errorRegistKey = lASX201checkKeyInfoOption423;
                    return 1;
                }
                if (lASX202checkKeyInfoOption423.Count >= 2)
                {
                    errorRegistKey = lASX202checkKeyInfoOption423;
                    return 1;
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForCheck423.RegistKey)
                    && lASX202checkKeyInfoOption423.Count >= 1)
                {
                    errorRegistKey = lASX202checkKeyInfoOption423;
                    return 1;
                }
                // The 413 group combines 0x413 and 0x4051.
                if (lASX201checkKeyInfoOption413.Count >= 2)
                {
                    errorRegistKey = lASX201checkKeyInfoOption413;
                    return 1;
                }
                if (lASX202checkKeyInfoOption413.Count >= 2)
                {
                    errorRegistKey = lASX202checkKeyInfoOption413;
                    return 1;
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForCheck413.RegistKey)
                    && lASX202checkKeyInfoOption413.Count >= 1)
                {
                    errorRegistKey = lASX202checkKeyInfoOption413;
                    return 1;
                }
                // The 353 group has a ForCheck entry but no ForDel entry. A registered category-2
                // 353-group key paired with an unregistered one is neither rejected nor added to
                // delRegistKey.
                if (lASX201checkKeyInfoOption353.Count >= 2)
                {
                    errorRegistKey = lASX201checkKeyInfoOption353;
                    return 1;
                }
                if (lASX202checkKeyInfoOption353.Count >= 2)
                {
                    errorRegistKey = lASX202checkKeyInfoOption353;
                    return 1;
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForCheck353.RegistKey)
                    && lASX202checkKeyInfoOption353.Count >= 1)
                {
                    errorRegistKey = lASX202checkKeyInfoOption353;
                    return 1;
                }
                // 0x461 keys are counted here together with 0x355 and 0x357 keys.
                if (lASX201checkKeyInfoOption355.Count >= 2)
                {
                    errorRegistKey = lASX201checkKeyInfoOption355;
                    return 1;
                }
                if (lASX202checkKeyInfoOption355.Count >= 2)
                {
                    errorRegistKey = lASX202checkKeyInfoOption355;
                    return 1;
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForCheck355.RegistKey)
                    && lASX202checkKeyInfoOption355.Count >= 1)
                {
                    errorRegistKey = lASX202checkKeyInfoOption355;
                    return 1;
                }

                // 複数プラグイン対応
                foreach (KeyValuePair<int, List<RegistKeyInfoOption>> kvp in DicPluginAlloc)
                {
                    // A plugin may hold at most one registered key and at most one unregistered
                    // key, the same rule as the fixed groups. Dictionary order decides which
                    // conflicting plugin is reported first.
                    if(kvp.Value.Count >= 2)
                    {
                        // The plugin's whole list is handed back, so the caller receives every
                        // registered key of that plugin and not only the second one.
                        errorRegistKey = kvp.Value;
                        return 1;
                    }
                }
                // A plugin with two or more new keys fails even when nothing of that plugin is
                // registered.
                foreach (KeyValuePair<int, List<RegistKeyInfoOption>> kvp in DicPluginLe)
                {
                    if (kvp.Value.Count >= 2)
                    {
                        errorRegistKey = kvp.Value;
                        return 1;
                    }
                }
                // A plugin whose registered category-1 key was stored in
                // registKeyInfoOptionForDelDic conflicts with any unregistered key for the same
                // plugin. Every key of registKeyInfoOptionForDelDic also exists in DicPluginLe,
                // because all three dictionaries are built from the same product-code loop. That
                // makes the indexer here unable to miss.
                foreach (KeyValuePair<int, RegistKeyInfoOption> kvp in registKeyInfoOptionForDelDic)
                {
                    if (!string.IsNullOrEmpty(kvp.Value.RegistKey) && DicPluginLe[kvp.Key].Count >= 1)
                    {
                        // The reported list holds the new keys of the plugin, not the registered
                        // category-1 key that blocks them.
                        errorRegistKey = DicPluginLe[kvp.Key];
                        return 1;
                    }
                }

                // This is reached only when every group check passed. A registered category-2 key
                // that shares its group with an unregistered key is not an error. It is returned
                // in delRegistKey so the caller can remove it in favour of the new key.
                // delRegistKey is appended to, not replaced.
                if (!string.IsNullOrEmpty(registKeyInfoOptionForDel311.RegistKey)
                    && lASX202checkKeyInfoOption311.Count >= 1)
                {
                    // Example: a registered category-2 0x316 key and a new 0x311 key pass every
                    // rule above, and the 0x316 key is added here.
                    delRegistKey.Add(registKeyInfoOptionForDel311);
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForDel331.RegistKey)
                    && lASX202checkKeyInfoOption331.Count >= 1)
                {
                    // Each of these checks adds at most the single ForDel entry of its group,
                    // because grouping keeps only the last registered category-2 key per group.
                    delRegistKey.Add(registKeyInfoOptionForDel331);
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForDel412.RegistKey)
                    && lASX202checkKeyInfoOption412.Count >= 1)
                {
                    delRegistKey.Add(registKeyInfoOptionForDel412);
                }
                // The 412 group also gives up its registered keys when an unregistered 353-group
                // key is present. This holds for both the category-2 key and, on the next check,
                // the category-1 key. As a result, the same key object can be added to
                // delRegistKey twice, once here and once by the check above.
                if (!string.IsNullOrEmpty(registKeyInfoOptionForDel412.RegistKey)
                    && lASX202checkKeyInfoOption353.Count >= 1)
                {
                    delRegistKey.Add(registKeyInfoOptionForDel412);
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForCheck412.RegistKey)
                    && lASX202checkKeyInfoOption353.Count >= 1)
                {
                    delRegistKey.Add(registKeyInfoOptionForCheck412);
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForDel9001.RegistKey)
                    && lASX202checkKeyInfoOption9001.Count >= 1)
                {
                    // delRegistKey holds the same entry objects as _lRegistKeyInfoOption, so the
                    // caller can remove them from that list directly.
                    delRegistKey.Add(registKeyInfoOptionForDel9001);
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForDel421.RegistKey)
                    && lASX202checkKeyInfoOption421.Count >= 1)
                {
                    delRegistKey.Add(registKeyInfoOptionForDel421);
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForDel341.RegistKey)
                    && lASX202checkKeyInfoOption341.Count >= 1)
                {
                    delRegistKey.Add(registKeyInfoOptionForDel341);
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForDel405.RegistKey)
                    && lASX202checkKeyInfoOption405.Count >= 1)
                {
                    delRegistKey.Add(registKeyInfoOptionForDel405);
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForDel409.RegistKey)
                    && lASX202checkKeyInfoOption409.Count >= 1)
                {
                    delRegistKey.Add(registKeyInfoOptionForDel409);
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForDel423.RegistKey)
                    && lASX202checkKeyInfoOption423.Count >= 1)
                {
                    delRegistKey.Add(registKeyInfoOptionForDel423);
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForDel413.RegistKey)
                    && lASX202checkKeyInfoOption413.Count >= 1)
                {
                    delRegistKey.Add(registKeyInfoOptionForDel413);
                }
                if (!string.IsNullOrEmpty(registKeyInfoOptionForDel355.RegistKey)
                    && lASX202checkKeyInfoOption355.Count >= 1)
                {
                    // There is no delete step for plugin groups, so a registered category-2 plugin
                    // key stays in place when a new key of the same plugin is accepted.
                    delRegistKey.Add(registKeyInfoOptionForDel355);
                }
            }
            catch
            {
                // Any exception from parsing, a null main licence or a missing plugin dictionary
                // key ends up here as 4. Whatever was already added to errorRegistKey or
                // delRegistKey is left as it was.
                return 4; // ライセンス確認 不明なエラー
            }
            // 0 is returned only when no pass rejected a key. delRegistKey may still hold
            // registered keys that the new batch replaces.
            return 0;
        }
        #endregion
    }
}
