/*
 * Runs a paged search of POS transactions through LINQ to SQL. GetPOSSearchResultInfo starts from
 * every transaction and lets AddSearchCondition narrow the query once per condition item. That
 * method uses WhereCompare for numeric comparisons and WhereText for wildcard text, and builds the
 * date, checkbox, receipt-text and note filters itself. The query is sorted newest first and reads
 * one page plus one extra row. Shared fields record the outcome and whether a next page exists.
 * The running command is kept under a lock so it can be cancelled. Rows are turned into models,
 * with the user's notes marked and the stored offsets converted to AsDateTime. Any failure returns
 * null, and _result says why.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Linq.SqlClient;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.POS
{
    /// <summary>
    /// POS検索（トランザクションの検索結果取得）
    /// </summary>
    public partial class SqlPOSInfo
    {
        /// <summary>
        /// 検索条件に合うトランザクションを1ページ分（COUNT件）取得する
        /// </summary>
        /// <param name="userName">ユーザー名（メモの有無・メモ検索に使う）</param>
        /// <param name="scList">検索条件（開始・終了日時と検索アイテム）</param>
        /// <param name="searchPage">ページ番号（0から）</param>
        /// <returns>InternalTransactionIDをキーにした検索結果</returns>
        public Dictionary<Int32, POSSearchResultModel> GetPOSSearchResultInfo(String userName, List<POSSearchConditionItemModel> scList, Int32 searchPage)
        {
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.GetPOSSearchResultInfo() UserName = " + userName + ", SearchPage = " + searchPage);

            // The outcome fields are reset on every call. _result stays Non until success, and
            // clearing _cancel stops a cancel from an earlier search from affecting this one.
            this._result = SqlResult.Non;
            this._hasNext = false;
            this._cancel = false;
            var retList = new Dictionary<Int32, POSSearchResultModel>();
            try
            {
                // The connection string is stored encoded and decoded only to build the context.
                // Disposing the context at the end of the using block also closes the connection
                // opened below.
                using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    // The rows are only read, so change tracking is turned off.
                    dbPos.ObjectTrackingEnabled = false;
                    dbPos.CommandTimeout = this._commandTimeout;

                    // Each item narrows the query; LINQ to SQL sends every value as a parameter.
                    IQueryable<tTransaction> query = dbPos.tTransaction;
                    // Each Where stacks on the query before it, so the items combine with AND. An
                    // empty list searches every transaction.
                    foreach (POSSearchConditionItemModel item in scList)
                    {
                        query = AddSearchCondition(dbPos, query, item, userName);
                    }

                    // Newest first; one row more than a page tells whether a next page exists.
                    query = query.OrderByDescending(t => t.TimezoneOfST).ThenByDescending(t => t.InternalTransactionID)
                                 .Skip(searchPage * COUNT).Take(COUNT + 1);

                    // The command is kept so that Cancel() can stop it while it runs.
                    var rows = new List<tTransaction>();
                    // The command is run directly rather than by enumerating the query, and
                    // ExecuteReader needs an open connection.
                    dbPos.Connection.Open();
                    lock (_cancelLock)
                    {
                        // GetCommand turns the whole query and its parameters into one command. It
                        // is stored under _cancelLock, so a cancel sees either the live command or
                        // null.
                        _cmd = dbPos.GetCommand(query);
                    }
                    try
                    {
                        using (DbDataReader reader = _cmd.ExecuteReader())
                        {
                            // Translate fills tTransaction objects from the reader's columns by
                            // name.
                            rows.AddRange(dbPos.Translate<tTransaction>(reader));
                        }
                    }
                    finally
                    {
                        lock (_cancelLock)
                        {
                            // This runs even when the read fails, so nothing can cancel a command
                            // that has finished.
                            _cmd = null;
                        }
                    }

                    // Example with a page size of 50: page 2 skips 100 rows and takes 51. If 51
                    // rows come back, _hasNext is true and the row at index 50 is dropped, leaving
                    // 50. If 30 come back, this is the last page.
                    this._hasNext = rows.Count > COUNT;
                    if (this._hasNext)
                    {
                        rows.RemoveAt(COUNT);
                    }

                    // The transactions of this page the user has written a note on.
                    List<Int32> ids = rows.Select(t => t.InternalTransactionID).ToList();
                    // This runs as one more query, with the page's IDs sent as a list. An empty
                    // page gives an empty set. Only notes written by this user count.
                    var noted = new HashSet<Int32>(dbPos.tNote.Where(n => n.UserName == userName && ids.Contains(n.InternalTransactionID))
                                                              .Select(n => n.InternalTransactionID));

                    foreach (tTransaction t in rows)
                    {
                        // Each IsDst flag is true exactly when the matching daylight-time column
                        // has a value.
                        var model = new POSSearchResultModel();
                        model.InternalTransactionID = t.InternalTransactionID;
                        model.StoreID = t.StoreID;
                        model.TerminalID = t.TerminalID;
                        model.OperatorID = t.OperatorID;
                        model.OperatorName = t.OperatorName;
                        model.CustomerID = t.CustomerID;
                        model.CustomerName = t.CustomerName;
                        model.TransactionID = t.TransactionID;
                        model.TransactionType = t.TransactionType;
                        model.TenderType = t.TenderType;
                        model.TransactionAmount = t.TransactionAmount;
                        model.VoidAmount = t.VoidAmount;
                        model.RefundAmount = t.RefundAmount;
                        model.TenderCash = t.TenderCash;
                        model.Suspend = t.Suspended;
                        model.TimeZoneOfST = t.TimezoneOfST;
                        model.DSTOfST = t.DaylightTimeOfST;
                        model.IsDstOfST = t.DaylightTimeOfST.HasValue;
                        // Start and end times each come from their own pair of columns. Either one
                        // is null when both columns of its pair are null.
                        model.StartTime = ToAsDateTime(t.TimezoneOfST, t.DaylightTimeOfST);
                        model.TimeZoneOfET = t.TimezoneOfET;
                        model.DSTOfET = t.DaylightTimeOfET;
                        model.IsDstOfET = t.DaylightTimeOfET.HasValue;
                        model.EndTime = ToAsDateTime(t.TimezoneOfET, t.DaylightTimeOfET);
                        model.NoteFlg = noted.Contains(t.InternalTransactionID);
                        // The indexer replaces the entry for a repeated ID instead of throwing.
                        retList[t.InternalTransactionID] = model;
                    }
                }

                // The result is Ok only after every row has been converted.
                this._result = SqlResult.Ok;
            }
            catch (Exception e)
            {
                APLog.Print("POS",
                            APLog.LogLevel.ERROR,
                            "SqlPOSDeviceInfo.GetPOSSearchResultInfo() Message = " + e.Message + ", StackTrace = " + e.StackTrace);

                // A search the user cancelled shows no error; a command timeout has its own message.
                System.Data.SqlClient.SqlException sqlEx = e as System.Data.SqlClient.SqlException;
                // Cancel is checked first, so a cancelled search reports Non even if the exception
                // is a timeout.
                if (this._cancel)
                {
                    this._result = SqlResult.Non;
                }
                else if (sqlEx != null && sqlEx.Number == -2)
                {
                    this._result = SqlResult.TimeoutErr;
                }
                else
                {
                    this._result = SqlResult.SearchErr;
                }
                // No partial page is returned. Callers tell the failure kinds apart through
                // _result.
                retList = null;
            }

            return retList;
        }

        /// <summary>
        /// 検索アイテム1件分の条件をクエリに加える
        /// </summary>
        private IQueryable<tTransaction> AddSearchCondition(POSDataContext dbPos, IQueryable<tTransaction> query, POSSearchConditionItemModel item, string userName)
        {
            // Each case converts the raw value itself. A value that cannot be converted throws,
            // and GetPOSSearchResultInfo then reports SearchErr.
            object value = item.Value;
            switch (item.MainItem)
            {
                // 日時（開始日時以降・終了日時以前に始まったトランザクション）
                case "POS_SEARCH_CONDITION_START_TIME":
                    {
                        // Both bounds are inclusive and both test the start time. With 10:00 to
                        // 12:00, a transaction that starts at 11:59 and ends at 12:30 is kept. A
                        // value that is not a date adds no condition.
                        DateTimeOffset? start = ToDateTimeOffset(value);
                        return start.HasValue ? query.Where(t => t.TimezoneOfST >= start.Value) : query;
                    }
                case "POS_SEARCH_CONDITION_END_TIME":
                    {
                        DateTimeOffset? end = ToDateTimeOffset(value);
                        return end.HasValue ? query.Where(t => t.TimezoneOfST <= end.Value) : query;
                    }

                // 数値入力（比較方法はSubItem）
                case "POS_SEARCH_CONDITION_ALL_AMOUNT":
                case "POS_SEARCH_CONDITION_AMOUNT":
                    // Both amount items filter TransactionAmount. A null value adds no condition,
                    // and invariant culture makes "1234.5" parse the same on every locale.
                    return value == null ? query : WhereCompare(query, t => t.TransactionAmount, Convert.ToDecimal(value, CultureInfo.InvariantCulture), item.SubItem);
                case "POS_SEARCH_CONDITION_OPERATOR_ID":
                    // Both the column and the value are converted to Int64 inside the query, so
                    // the comparison is numeric.
                    return value == null ? query : WhereCompare(query, t => Convert.ToInt64(t.OperatorID), Convert.ToInt64(value, CultureInfo.InvariantCulture), item.SubItem);
                case "POS_SEARCH_CONDITION_TERMINAL":
                    return value == null ? query : WhereCompare(query, t => Convert.ToInt64(t.TerminalID), Convert.ToInt64(value, CultureInfo.InvariantCulture), item.SubItem);
                case "POS_SEARCH_CONDITION_TRANSACTION_ID":
                    return value == null ? query : WhereCompare(query, t => Convert.ToInt64(t.TransactionID), Convert.ToInt64(value, CultureInfo.InvariantCulture), item.SubItem);
                case "POS_SEARCH_CONDITION_CUSTOMER_ID":
                    return value == null ? query : WhereCompare(query, t => Convert.ToInt64(t.CustomerID), Convert.ToInt64(value, CultureInfo.InvariantCulture), item.SubItem);

                // 文字列入力（"*"・"?" のワイルドカード）
                case "POS_SEARCH_CONDITION_OPERATOR_NAME":
                    // A null, empty or non-string value adds no condition.
                    return WhereText(query, t => t.OperatorName, value as string);
                case "POS_SEARCH_CONDITION_TENDER_TYPE":
                    return WhereText(query, t => t.TenderType, value as string);
                case "POS_SEARCH_CONDITION_TRANSACTION_TYPE":
                    return WhereText(query, t => t.TransactionType, value as string);

                // 商品・部門はレシート本文に含まれるかで検索する
                case "POS_SEARCH_CONDITION_PRODUCT_CODE":
                case "POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION":
                case "POS_SEARCH_CONDITION_DEPARTMENT_NAME":
                case "POS_SEARCH_CONDITION_DEPARTMENT_ID":
                    {
                        // Leading and trailing '*' are removed, and the rest must appear anywhere
                        // in a receipt row of the transaction, whatever wildcard form was typed. A
                        // value of only '*' becomes empty and adds no condition.
                        string text = (value as string ?? string.Empty).Trim('*');
                        return text.Length == 0 ? query : query.Where(t => dbPos.tTransactionForReceiptData.Any(
                            r => r.InternalTransactionID == t.InternalTransactionID && r.CompleteReceiptData.Contains(text)));
                    }

                // メモ（このユーザーのメモ本文）
                case "POS_SEARCH_CONDITION_NOTE":
                    {
                        string text = (value as string ?? string.Empty).Trim('*');
                        // Unlike the receipt case, this filter is always applied. An empty text
                        // still requires this user to have a note on the transaction.
                        return query.Where(t => dbPos.tNote.Any(
                            n => n.UserName == userName && n.InternalTransactionID == t.InternalTransactionID && n.Notes.Contains(text)));
                    }

                // チェックボックス（チェックされた項目だけ絞り込む）
                case "POS_SEARCH_CONDITION_CASH": return IsChecked(value) ? query.Where(t => t.Cash) : query;
                // An unchecked or null box adds no condition rather than excluding rows. Checked
                // boxes combine with AND, so checking Cash and CreditCard keeps only transactions
                // with both flags set.
                case "POS_SEARCH_CONDITION_CREDIT_CARD": return IsChecked(value) ? query.Where(t => t.CreditCard) : query;
                case "POS_SEARCH_CONDITION_CHEQUE": return IsChecked(value) ? query.Where(t => t.Cheque) : query;
                case "POS_SEARCH_CONDITION_EFTPOS": return IsChecked(value) ? query.Where(t => t.EFTPOS) : query;
                case "POS_SEARCH_CONDITION_GIFT_CARD": return IsChecked(value) ? query.Where(t => t.GiftCard) : query;
                case "POS_SEARCH_CONDITION_INCOME_SUPPORT": return IsChecked(value) ? query.Where(t => t.IncomeSupport) : query;
                case "POS_SEARCH_CONDITION_CLUB_CARD": return IsChecked(value) ? query.Where(t => t.ClubCard) : query;
                case "POS_SEARCH_CONDITION_SUSPEND": return IsChecked(value) ? query.Where(t => t.Suspended) : query;
                // Void and refund are detected by a non-zero amount, not by a flag column.
                case "POS_SEARCH_CONDITION_VOID": return IsChecked(value) ? query.Where(t => t.VoidAmount != 0) : query;
                case "POS_SEARCH_CONDITION_REFUND": return IsChecked(value) ? query.Where(t => t.RefundAmount != 0) : query;
                case "POS_SEARCH_CONDITION_SIGN_ON": return IsChecked(value) ? query.Where(t => t.OperatorSignOn) : query;
                case "POS_SEARCH_CONDITION_SIGN_OFF": return IsChecked(value) ? query.Where(t => t.OperatorSignOff) : query;
                case "POS_SEARCH_CONDITION_CANCELED_ORDER": return IsChecked(value) ? query.Where(t => t.CanceledOrder) : query;
                case "POS_SEARCH_CONDITION_PURCHASE": return IsChecked(value) ? query.Where(t => t.Purchase) : query;
                case "POS_SEARCH_CONDITION_CASH_OUT": return IsChecked(value) ? query.Where(t => t.CashOut) : query;
                case "POS_SEARCH_CONDITION_AGE_RESTRICTION": return IsChecked(value) ? query.Where(t => t.AgeRestricted) : query;

                // すべてのトランザクション、およびトランザクション表に列の無い項目は絞り込まない
                default:
                    // Unknown items are logged at DEBUG level and leave the query unchanged.
                    APLog.Print("POS", APLog.LogLevel.DEBUG, "SqlPOSDeviceInfo.AddSearchCondition() Not narrowed: MainItem = " + item.MainItem);
                    return query;
            }
        }

        /// <summary>
        /// 数値の比較条件を加える（SubItemの比較方法で）
        /// </summary>
        private static IQueryable<tTransaction> WhereCompare<T>(IQueryable<tTransaction> query, Expression<Func<tTransaction, T>> column, T value, SearchType type)
        {
            // The constant is typed as T so both sides of the comparison have the same type, which
            // the Expression comparison methods require.
            Expression right = Expression.Constant(value, typeof(T));
            Expression body;
            switch (type)
            {
                // More is a strict greater-than and Over includes equality. Below and Less follow
                // the same pattern. Any other SearchType, including unlisted ones, becomes
                // equality.
                case SearchType.More: body = Expression.GreaterThan(column.Body, right); break;          // >
                case SearchType.Over: body = Expression.GreaterThanOrEqual(column.Body, right); break;   // ≥
                case SearchType.Below: body = Expression.LessThan(column.Body, right); break;           // <
                case SearchType.Less: body = Expression.LessThanOrEqual(column.Body, right); break;     // ≤
                case SearchType.NotEqual: body = Expression.NotEqual(column.Body, right); break;        // ≠
                default: body = Expression.Equal(column.Body, right); break;                              // =
            }
            // The new lambda reuses the column's own parameter, so the body stays bound to the
            // same t. Example: Over with 100 on the amount gives t.TransactionAmount >= 100.
            return query.Where(Expression.Lambda<Func<tTransaction, bool>>(body, column.Parameters));
        }

        /// <summary>
        /// 文字列の条件を加える（"*abc*" 部分一致、"*abc" 後方一致、"abc*" 前方一致、"a?c" 1文字任意、それ以外は完全一致）
        /// </summary>
        private IQueryable<tTransaction> WhereText(IQueryable<tTransaction> query, Expression<Func<tTransaction, string>> column, string value)
        {
            // A null or empty value adds no condition.
            if (string.IsNullOrEmpty(value))
            {
                return query;
            }

            // The trimmed text is used by Contains, StartsWith and EndsWith. SIMPLE and the
            // exact-match default use the untrimmed value.
            string text = value.Trim('*');
            Expression body;
            // The match kind is chosen from the raw value with its stars still present; for
            // example "*abc*" is BOTH.
            switch ((SearchType)GetSearchTypeFromString(value))
            {
                case SearchType.BOTH:
                    // LINQ to SQL turns these string calls into LIKE conditions in the generated
                    // SQL.
                    body = Expression.Call(column.Body, typeof(string).GetMethod("Contains", new[] { typeof(string) }), Expression.Constant(text));
                    break;
                case SearchType.BACKWARD:
                    body = Expression.Call(column.Body, typeof(string).GetMethod("EndsWith", new[] { typeof(string) }), Expression.Constant(text));
                    break;
                case SearchType.FORWARD:
                    body = Expression.Call(column.Body, typeof(string).GetMethod("StartsWith", new[] { typeof(string) }), Expression.Constant(text));
                    break;
                case SearchType.SIMPLE:
                    // LIKE with the LIKE characters escaped and "?" as the one-character wildcard.
                    string pattern = value.Replace("[", "[[]").Replace("%", "[%]").Replace("_", "[_]").Replace("?", "_");
                    body = Expression.Call(typeof(SqlMethods).GetMethod("Like", new[] { typeof(string), typeof(string) }), column.Body, Expression.Constant(pattern));
                    break;
                default:
                    // Exact equality uses the value as typed.
                    body = Expression.Equal(column.Body, Expression.Constant(value));
                    break;
            }
            return query.Where(Expression.Lambda<Func<tTransaction, bool>>(body, column.Parameters));
        }

        /// <summary>
        /// チェックボックス項目がチェックされているか
        /// </summary>
        private static bool IsChecked(object value)
        {
            // Null counts as unchecked. Strings "True" and "False" parse without regard to case;
            // any other string throws FormatException, and the search reports it as SearchErr.
            return value != null && Convert.ToBoolean(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 日時条件の値（DateTimeOffset、または保存された条件のDateTime）をDateTimeOffsetにする
        /// </summary>
        private static DateTimeOffset? ToDateTimeOffset(object value)
        {
            if (value is DateTimeOffset)
            {
                // A DateTimeOffset is used as it is.
                return (DateTimeOffset)value;
            }
            if (value is DateTime)
            {
                // A DateTime gets the local offset unless its Kind is Utc.
                return new DateTimeOffset((DateTime)value);
            }
            // Null or any other type gives null, so the date condition is skipped.
            return null;
        }

        /// <summary>
        /// トランザクションの日時（タイムゾーン付き・夏時間付き）をAsDateTimeにする
        /// </summary>
        private static AsDateTime ToAsDateTime(DateTimeOffset? timezone, DateTimeOffset? daylight)
        {
            // In summer time the stored offset includes the DST hour, which AsDateTime keeps apart.
            if (daylight.HasValue)
            {
                // Example: a stored offset of +10:00 is 600 minutes, so 540 minutes go to
                // AsDateTime with the DST flag set. The UTC instant is unchanged.
                return new AsDateTime(daylight.Value.UtcDateTime, (int)daylight.Value.Offset.TotalMinutes - 60, true);
            }
            if (timezone.HasValue)
            {
                // Outside summer time the stored offset is passed as it is.
                return new AsDateTime(timezone.Value.UtcDateTime, (int)timezone.Value.Offset.TotalMinutes, false);
            }
            // When both columns are null, there is no time.
            return null;
        }
    }
}
