/*
 * Wraps a POS transaction database reached through LINQ to SQL. It reads server details, terminal
 * IDs, the health timestamp, tender, transaction-type and department lists, receipts, notes and
 * saved search conditions, and writes registered users, search conditions with their item rows,
 * their ordering, and notes. Each public method opens its own POSDataContext from the stored
 * connection string, applies the shared command timeout, runs one read or write and disposes the
 * context. Most methods report their outcome through the shared Result value instead of throwing:
 * they reset it to Non, then set Ok or an error code. Receipt and note operations first call
 * CheckTransaction to confirm that the transaction row exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Linq;
using System.Security;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;    //POSSearchConditionModelの使用に必要
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;    //SecureStringConverterの使用に必要
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.POS
{
    /// <summary>
    /// POSのサーバー情報(設定された検索条件、端末IDの一覧、TransactionDBServerInformation、HealthState)
    /// を提供するクラス
    /// </summary>
    public partial class SqlPOSInfo : Component
    {
        /// <summary>
        /// 検索条件クラス
        /// </summary>
        private class SearchCondition
        {
            /// <summary>
            /// 検索モードの列挙
            /// </summary>
            public Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.SearchType Type { get; set; }
            /// <summary>
            /// 検索条件に設定されている値
            /// </summary>
            public string Condition { get; set; }
        }

        /// <summary>
        /// POSサーバーの結果の状態
        /// </summary>
        public enum SqlResult
        {
            /// <summary>
            /// 変更なし
            /// </summary>
            Non = -1,
            /// <summary>
            /// 正常終了
            /// </summary>
            Ok = 0,
            /// <summary>
            /// 登録ユーザー取得エラー
            /// </summary>
            GetUserErr,
            /// <summary>
            /// 登録ユーザー設定エラー
            /// </summary>
            SetUserErr,
            /// <summary>
            /// 検索条件情報検色エラー
            /// </summary>
            SearchErr,
            /// <summary>
            /// 検索条件情報取得エラー
            /// </summary>
            GetSearchErr,
            /// <summary>
            /// 検索条件情報設定エラー
            /// </summary>
            SetSearchErr,
            /// <summary>
            /// メモ情報取得エラー
            /// </summary>
            GetNotesErr,
            /// <summary>
            /// メモ情報設定エラー
            /// </summary>
            SetNotesErr,
            /// <summary>
            /// メモ編集期間超過
            /// </summary>
            NotesOver3MonthErr,
            /// <summary>
            /// メモ情報取得期間超過
            /// </summary>
            NotesOver3MonthReadErr,
            /// <summary>
            /// 部門情報取得エラー
            /// </summary>
            DeptErr,
            /// <summary>
            /// 支払方法一覧取得エラー
            /// </summary>
            TenderErr,
            /// <summary>
            /// 取引種別一覧取得エラー
            /// </summary>
            TransactionTypeErr,
            /// <summary>
            /// タイムアウトエラー
            /// </summary>
            TimeoutErr,
            /// <summary>
            /// 領収書情報取得エラー.
            /// </summary>
            GetReceiptErr,
            /// <summary>
            /// 領収書情報取得期間超過.
            /// </summary>
            ReceiptOver3MonthReadErr,
            // No record found: a result of its own (the console's POS list treats it as success).
            NO_DATA_FOUND,
            // Names the console's (017) POS list and its dialog use for the results above.
            NONE = Non, Success = Ok, SUCCESS = Ok, SUCCESSFUL = Ok, SUCCEED = Ok, Successful = Ok,
            /// <summary>
            /// Each alias has the same numeric value as the member it names, so SqlResult.Success
            /// == SqlResult.Ok is true. A switch cannot list an alias and its target as separate
            /// cases, because that is a duplicate label. ToString on such a value may print either
            /// name.
            /// </summary>
            ERROR_GETTING_FILTER_NAME = GetUserErr, ERROR_STORING_FILTER_NAME = SetUserErr, ERROR_GETTING_DATA = SearchErr,
            ERROR_GETTING_SEARCH_CONDITION = GetSearchErr, ERROR_STORING_SEARCH_CONDITION = SetSearchErr,
            ERROR_LOADING_NOTE = GetNotesErr, ERROR_STORING_NOTE = SetNotesErr, ERROR_STORING_NOTE_3MONTH_OVER = NotesOver3MonthErr,
            ERROR_STORING_NOTE_3MONTH_OVER_READ = NotesOver3MonthReadErr, ERROR_LOADING_DEPARTMENT = DeptErr,
            ERROR_LOADING_TENDER = TenderErr, ERROR_LOADING_TRANSACTION_TYPE = TransactionTypeErr,
            ERROR_LOADING_STIPULATED_TIME = TimeoutErr, ERROR_LOADING_RECEIPT = GetReceiptErr,
            ERROR_STORING_RECEIPT_3MONTH_OVER_READ = ReceiptOver3MonthReadErr,
        };

        /// <summary>SQLText取得用カーソルタイムアウト時間(ms)</summary>
        private readonly int _commandTimeout = 150;
        /// <summary>検索件数</summary>
        private const int COUNT = 1000;
        /// <summary>接続先情報</summary>
        private readonly SecureString _connectionString;
        /// <summary>使用中の機器ID</summary>
        private int _equipmentID = -1;
        /// <summary>次の情報を取得するかどうか</summary>
        private bool _hasNext;

        /// <summary>SQLのカーソル</summary>
        private DbCommand _cmd;
        private bool _cancel;
        private Object _cancelLock = new Object();
        /// <summary>SQLの情報取得結果</summary>
        private SqlResult _result = SqlResult.Non;

        /// <summary>
        /// 機器ID
        /// </summary>
        public int EquipmentID
        {
            get { return _equipmentID; }
            set { _equipmentID = value; }
        }

        /// <summary>
        /// POSサーバーの取得を行っているかを示す値
        /// </summary>
        public bool HasNext
        {
            get { return _hasNext; }
            set { _hasNext = value; }
        }

        /// <summary>
        /// POSサーバーの結果の状態
        /// </summary>
        public SqlResult Result
        {
            // Holds only the outcome of the most recent call that sets it. Callers read it right
            // after a method returns, because several methods return null, false, -1 or an empty
            // list on both success and failure.
            get { return _result; }
            set { _result = value; }
        }
       
        #region publicメソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="hostName">ホストネーム</param>
        /// <param name="userID">ユーザーID</param>
        /// <param name="pass">パスワード</param>
        /// <param name="connectionTimeout">接続タイムアウト</param>
        /// <param name="commandTimeout">コマンドタイムアウト</param>
        public SqlPOSInfo(string hostName, string userID, SecureString pass, int connectionTimeout, int commandTimeout)
        {
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.GetSearchTypeFromString() hostName = " + hostName +
                ", userID = " + userID +
                ", connectionTimeout = " + connectionTimeout +
                ", commandTimeout = " + commandTimeout);

            // The connection string, which embeds the decoded password, is built once and
            // immediately re-encoded. Every method that opens a POSDataContext decodes it again
            // for that context.
            _connectionString = SecureStringConverter.Encode(GetSqlConnectionString(hostName, userID, pass, connectionTimeout));
            // The caller's value replaces the field's default of 150. It is copied onto every
            // POSDataContext the methods create.
            this._commandTimeout = commandTimeout;
        }

        /// <summary>
        /// キャンセルメソッド
        /// </summary>
        public void Cancel()
        {
            // When _cmd is null the call does nothing and _cancel is left as it was. Otherwise it
            // sets _cancel and asks the running command to stop. Holding _cancelLock keeps the
            // null check and the Cancel call together and serializes concurrent Cancel calls.
            lock (_cancelLock)
            {
                if (_cmd != null)
                {
                    _cancel = true;
                    _cmd.Cancel();
                }
            }
        }

        /// <summary>
        /// 情報の取得
        /// </summary>
        /// <returns>POSの情報</returns>
        public GetInfoItem GetPOSServerInfo()
        {
            // This method has no try/catch and does not touch Result, so connection or query
            // failures reach the caller as exceptions.
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.GetPOSDeviceInfo()");

            // Both values stay null unless the table yields a row, and the nulls are then passed
            // on to GetInfoItem.
            string version = null;
            string posSystemType = null;

            using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
            {
                // Tracking is turned off because this context only reads. LINQ to SQL then skips
                // identity and change tracking, and SubmitChanges cannot be used on it.
                dbPos.ObjectTrackingEnabled = false;
                dbPos.CommandTimeout = this._commandTimeout;

                var dataInfo = from transactionDBServerInformationDB in dbPos.tTransactionDBServerInformation
                               select new { transactionDBServerInformationDB };

                // Only the first row is used, because the loop breaks after one pass. Any further
                // rows in the table are ignored.
                foreach (var dataTat in dataInfo)
                {
                    string posSystemName = dataTat.transactionDBServerInformationDB.PosSystemName;              // 自社製品名
                    string posDriverVersion = dataTat.transactionDBServerInformationDB.PosSystemType;           // 自社製品ドライバソフトバージョン.
                    string posSystemVersion = dataTat.transactionDBServerInformationDB.PosSystemVersion;        // 自社製品ソフトウェアバージョン.
                    string transactionDBServerName = dataTat.transactionDBServerInformationDB.TransactionDBServerName;  // データベースソフトウェア名称.
                    // posSystemType receives the database server type column, not PosSystemType.
                    // The PosSystemType column goes into posDriverVersion and is only logged.
                    posSystemType = dataTat.transactionDBServerInformationDB.TransactionDBServerType;           // データベースソフトウェア種類.
                    version = dataTat.transactionDBServerInformationDB.TransactionDBServerVersion;              // データベースソフトウェアバージョン.

                    APLog.Print("POS", APLog.LogLevel.TRACE,
                        "SqlPOSDeviceInfo.GetPOSDeviceInfo()" +
                        " posSystemName　= " + posSystemName +
                        ", posSystemType = " + posDriverVersion +
                        ", posSystemVersion = " + posSystemVersion +
                        ", transactionDBServerName = " + transactionDBServerName +
                        ", transactionDBServerType = " + posSystemType +
                        ", version = " + version);
                    // 最初の1レコードを処理したらbreak.
                    break;
                }
            }

            // version is passed as both the third and the fourth argument. The first argument is a
            // fixed text and the last is "POS".
            var value = new GetInfoItem("mac-address", posSystemType, version, version, "POS");

            return value;
        }

        /// <summary>
        /// 設定された端末ID一覧情報を取得する
        /// </summary>
        /// <returns>端末ID一覧</returns>
        public Collection<string> GetPOSTerminalIDListInfo()
        {
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.GetPOSTerminalIDListInfo()");

            // Created before the query, so an empty tPosTerminal table gives an empty, non-null
            // collection.
            var posTerminalStringCollection = new Collection<string>();

            using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
            {
                dbPos.ObjectTrackingEnabled = false;
                dbPos.CommandTimeout = this._commandTimeout;

                var dataInfo = from registeredPOSNumberDB in dbPos.tPosTerminal
                               select new { registeredPOSNumberDB };

                // Every terminal row becomes one entry, in the order the database returns them,
                // because no ordering is requested. The integer ID is turned into text with
                // ToString, so 12 becomes "12" and -3 becomes "-3".
                foreach (var dataTatr in dataInfo)
                {
                    int posTerminalID = dataTatr.registeredPOSNumberDB.PosTerminalID;

                    posTerminalStringCollection.Add(posTerminalID.ToString());
                }
            }

            return posTerminalStringCollection;
        }
        
        /// <summary>
        /// データベースとの同期ができているかを調べる
        /// </summary>
        /// <returns>YYYY\MM\DD\HH:MM:SS形式</returns>
        public DateTime GetPOSHealthInfo()
        {
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.GetPOSHealthInfo()");

            // No try/catch here either; a failed connection or query throws to the caller.
            using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
            {
                dbPos.ObjectTrackingEnabled = false;
                dbPos.CommandTimeout = this._commandTimeout;

                var dataInfo = from healthStateDB in dbPos.tHealthState
                               select new { healthStateDB };

                // The first row's UpdateDateTime is returned directly. Returning inside the using
                // block still disposes the context.
                foreach (var dataTh in dataInfo)
                {
                    return dataTh.healthStateDB.UpdateDateTime;
                }            
            }

            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.GetPOSHealthInfo() HealthStateDB does not own the Column.");

            // DateTime.MinValue means the health table had no rows, so callers can compare against
            // it to detect that case.
            return DateTime.MinValue;
        }

        /// <summary>
        /// ユーザーすべての検索条件を取得する
        /// </summary>
        /// <param name="userName">ユーザー名</param>
        /// <returns>このユーザーの全ての検索条件</returns>
        public List<POSSearchConditionModel> GetPOSSearchConditionListInfo(string userName)
        {
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.GetPOSSearchConditionListInfo()");

            // Result is reset first so a value left by an earlier call is never mistaken for this
            // call's outcome. The other methods that report through Result start the same way.
            this._result = SqlResult.Non;
            // Keyed by InternalSearchConditionID so that the one row per item produced by the join
            // is folded back into one model per condition. It is declared outside the try so that
            // whatever was built before a failure is still returned.
            var searchCondition = new Dictionary<int, POSSearchConditionModel>();
            try
            {
                using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    dbPos.ObjectTrackingEnabled = false;
                    dbPos.CommandTimeout = this._commandTimeout;

                    // The cross join plus the ID equality in the where clause act as an inner
                    // join. Condition 5 with three items yields three rows, each carrying the same
                    // scDB and a different scItemDB.
                    var dataSc = from scDB in dbPos.tSearchCondition
                                 from scItemDB in dbPos.tSearchConditionItem
                                 select new { scDB, scItemDB };
                    var dataScResult = from pair in dataSc.OrderBy(pair => pair.scDB.ListOfOrder).OrderBy(pair => pair.scItemDB.ListOfOrder)
                                       where (pair.scDB.InternalSearchConditionID == pair.scItemDB.InternalSearchConditionID) && (pair.scDB.UserName == userName)
                                       select new { pair.scDB, pair.scItemDB };

                    foreach (var dataSdr in dataScResult)
                    {
                        var condition = new POSSearchConditionModel();
                        condition.InternalSearchConditionID = dataSdr.scDB.InternalSearchConditionID;
                        condition.Title = dataSdr.scDB.SearchTitle;

                        var conditionItem = new POSSearchConditionItemModel();
                        conditionItem.MainItem = dataSdr.scItemDB.MainItem;
                        // SubItem is stored as a byte and cast straight back to SearchType.
                        // SetPOSSearchConditionInfo writes it with the opposite cast to Byte.
                        conditionItem.SubItem = (SearchType)dataSdr.scItemDB.SubItem;
                        // Value is stored as text, and the MainItem name decides how it is read
                        // back. Amount, ID and text items stay strings, checkbox items become
                        // bool, and start/end times become DateTime. All of these use
                        // InvariantCulture, matching how the setter wrote them.
                        switch (conditionItem.MainItem)
                        {
                            case "POS_SEARCH_CONDITION_ALL_AMOUNT": // 金額
                            case "POS_SEARCH_CONDITION_AMOUNT":
                                conditionItem.Value = (object)Convert.ToString(dataSdr.scItemDB.Value, System.Globalization.CultureInfo.InvariantCulture);
                                break;
                            case "POS_SEARCH_CONDITION_OPERATOR_ID": // オペレータID
                            case "POS_SEARCH_CONDITION_TERMINAL":
                            case "POS_SEARCH_CONDITION_TRANSACTION_ID":
                            case "POS_SEARCH_CONDITION_CUSTOMER_ID": // カスタマーID
                                conditionItem.Value = (object)Convert.ToString(dataSdr.scItemDB.Value, System.Globalization.CultureInfo.InvariantCulture);
                                break;
                            case "POS_SEARCH_CONDITION_PRODUCT_CODE": // 部分
                            case "POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION":
                            case "POS_SEARCH_CONDITION_OPERATOR_NAME":
                            case "POS_SEARCH_CONDITION_DEPARTMENT_NAME":
                            case "POS_SEARCH_CONDITION_DEPARTMENT_ID":
                            case "POS_SEARCH_CONDITION_TENDER_TYPE":
                            case "POS_SEARCH_CONDITION_TRANSACTION_TYPE":
                            case "POS_SEARCH_CONDITION_NOTE":
                                conditionItem.Value = (object)Convert.ToString(dataSdr.scItemDB.Value, System.Globalization.CultureInfo.InvariantCulture);
                                break;
                            case "POS_SEARCH_CONDITION_CASH": // チェックボックス
                            case "POS_SEARCH_CONDITION_CREDIT_CARD":
                            case "POS_SEARCH_CONDITION_CHEQUE":
                            case "POS_SEARCH_CONDITION_EFTPOS":
                            case "POS_SEARCH_CONDITION_GIFT_CARD":
                            case "POS_SEARCH_CONDITION_INCOME_SUPPORT":
                            case "POS_SEARCH_CONDITION_CLUB_CARD":
                            case "POS_SEARCH_CONDITION_SUSPEND":
                            case "POS_SEARCH_CONDITION_PRICE_INQUIRY":
                            case "POS_SEARCH_CONDITION_VOID":
                            case "POS_SEARCH_CONDITION_STAFF_PURCHASE":
                            case "POS_SEARCH_CONDITION_TRAINING":
                            case "POS_SEARCH_CONDITION_REFUND":
                            case "POS_SEARCH_CONDITION_SIGN_ON":
                            case "POS_SEARCH_CONDITION_SIGN_OFF":
                            case "POS_SEARCH_CONDITION_CANCELED_ORDER":
                            case "POS_SEARCH_CONDITION_PURCHASE":
                            case "POS_SEARCH_CONDITION_CASH_OUT":
                            case "POS_SEARCH_CONDITION_AGE_RESTRICTION":
                                // Convert.ToBoolean accepts "True" or "False" in any letter case,
                                // and a null Value gives false. Any other text throws
                                // FormatException, which ends the whole read with GetSearchErr.
                                conditionItem.Value = (object)Convert.ToBoolean(dataSdr.scItemDB.Value, System.Globalization.CultureInfo.InvariantCulture);
                                break;
                            case "POS_SEARCH_CONDITION_START_TIME": // 日付
                            case "POS_SEARCH_CONDITION_END_TIME":
                                // The setter writes dates in the invariant general form
                                // (MM/dd/yyyy HH:mm:ss), and this call parses that form back with
                                // the same culture. A null Value gives DateTime.MinValue.
                                conditionItem.Value = (object)Convert.ToDateTime(dataSdr.scItemDB.Value, System.Globalization.CultureInfo.InvariantCulture);
                                break;
                            // This item carries no value, so it is kept with Value left unset.
                            case "POS_SEARCH_CONDITION_ALL_TRANSACTIONS": // すべてのトランザクション
                                break;
                            // An unrecognized MainItem is logged, but the item is still added
                            // below, with no Value.
                            default:
                                APLog.Print("POS", 
                                    APLog.LogLevel.ERROR, 
                                    "SqlPOSDeviceInfo.GetPOSSearchConditionListInfo() MainItem = " + conditionItem.MainItem);
                                break;
                        }

                        // The first row for an ID creates the dictionary entry, so the ID and
                        // Title come from that row. Later rows for the same ID only append their
                        // item to it.
                        if (searchCondition.ContainsKey(condition.InternalSearchConditionID))
                        {
                            searchCondition[condition.InternalSearchConditionID].Items.Add(conditionItem);
                        }
                        else
                        {
                            condition.Items.Add(conditionItem);
                            searchCondition.Add(condition.InternalSearchConditionID, condition);
                        }
                    }
                }

                // Reached only if every row converted without an exception.
                this._result = SqlResult.Ok;
            }
            catch (Exception e)
            {
                APLog.Print("POS",
                    APLog.LogLevel.ERROR, 
                    "SqlPOSDeviceInfo.GetPOSSearchConditionListInfo() Message = " + e.Message + ", StackTrace = " + e.StackTrace); 

                this._result = SqlResult.GetSearchErr;
            }

            // Returned on both success and failure. An empty list with Result Ok means the user
            // has no saved conditions, while GetSearchErr means the list may be partial.
            return searchCondition.Values.ToList();
        }

        /// <summary>
        /// 支払方法一覧を取得する
        /// </summary>
        /// <returns>支払方法一覧データ</returns>
        public List<string> GetPOSTenderTypeInfo()
        {
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.GetPOSTenderTypeInfo()");

            this._result = SqlResult.Non;
            // Created outside the try so that a caller always receives a list, even after
            // TenderErr.
            var tenderTypeList = new List<string>();
            try
            {
                using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    dbPos.ObjectTrackingEnabled = false;
                    dbPos.CommandTimeout = this._commandTimeout;

                    // A row is listed only if its ListOfOrder lies in the inclusive range from 0
                    // to the POS_ListType_Displayable_ListOfOrder constant and its TenderType is
                    // not null. Rows come out sorted by ListOfOrder. With a bound of 10, orders -1
                    // and 11 are skipped while 0 and 10 are kept.
                    var dataTenderList = from tenderTypeDB in
                                        dbPos.tTenderType.OrderBy(tenderTypeDB => tenderTypeDB.ListOfOrder)
                                             .Where(tenderTypeDB => tenderTypeDB.ListOfOrder >= 0)
                                             .Where(tenderTypeDB => tenderTypeDB.ListOfOrder
                                                <= ConstantManager.Instance.GetAsInt("POS_ListType_Displayable_ListOfOrder")) // 一覧に許容される最大値.
                                        where (tenderTypeDB.TenderType != null)
                                        select new { tenderTypeDB };

                    // Names are added in the query's ListOfOrder order, so the list order matches
                    // the display order.
                    foreach (var dataTtlRow in dataTenderList)
                    {
                        // リストに支払方法名を追加
                        tenderTypeList.Add(dataTtlRow.tenderTypeDB.TenderType);
                    }
                }

                this._result = SqlResult.Ok;
            }
            catch (Exception e)
            {
                APLog.Print("POS",
                    APLog.LogLevel.ERROR, 
                    "SqlPOSDeviceInfo.GetPOSTenderTypeInfo() Message = " + e.Message + ", StackTrace = " + e.StackTrace);
                
                // The list is still returned after a failure and may hold the names read before
                // the exception. Callers check Result for TenderErr.
                this._result = SqlResult.TenderErr;
            }

            return tenderTypeList;
        }

        /// <summary>
        /// 取引種別一覧を取得する.
        /// </summary>
        /// <returns>取引種別一覧データ.</returns>
        public List<string> GetPOSTransactionTypeInfo()
        {
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.GetPOSTransactionTypeInfo()");

            this._result = SqlResult.Non;
            // Created outside the try, as with the tender list, so a caller always receives a
            // list.
            var transactionTypeList = new List<string>();
            try
            {
                using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    dbPos.ObjectTrackingEnabled = false;
                    dbPos.CommandTimeout = this._commandTimeout;

                    // Uses the same filter as the tender list: ListOfOrder from 0 to the
                    // displayable bound inclusive, null names dropped, ascending order.
                    var dataTenderList = from transactionTypeDB in
                                        dbPos.tTransactionType.OrderBy(transactionTypeDB => transactionTypeDB.ListOfOrder)
                                             .Where(transactionTypeDB => transactionTypeDB.ListOfOrder >= 0)
                                             .Where(transactionTypeDB => transactionTypeDB.ListOfOrder
                                                <= ConstantManager.Instance.GetAsInt("POS_ListType_Displayable_ListOfOrder")) // 一覧に許容される最大値.
                                        where (transactionTypeDB.TransactionType != null)
                                        select new { transactionTypeDB };

                    foreach (var dataTtlRow in dataTenderList)
                    {
                        // リストに取引種別名を追加
                        transactionTypeList.Add(dataTtlRow.transactionTypeDB.TransactionType);
                    }
                }

                this._result = SqlResult.Ok;
            }
            catch (Exception e)
            {
                APLog.Print("POS",
                    APLog.LogLevel.ERROR,
                    "SqlPOSDeviceInfo.GetPOSTransactionTypeInfo() Message = " + e.Message + ", StackTrace = " + e.StackTrace);

                // TransactionTypeErr tells this failure apart from the tender list's TenderErr, so
                // a caller that loads both can report which one failed.
                this._result = SqlResult.TransactionTypeErr;
            }

            return transactionTypeList;
        }

        /// <summary>
        /// 部門ID一覧を取得する.
        /// </summary>
        /// <param name="deptList">部門ID名一覧</param>
        /// <param name="itemList">部門IDコード一覧</param>
        public void GetPOSDeptIDInfo(out List<string> deptList, out List<string> itemList)
        {
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.GetPOSDeptIDInfo()");

            this._result = SqlResult.Non;
            // Both out lists are assigned before the try, so the caller always gets non-null
            // lists, even after a failure.
            deptList = new List<string>();
            itemList = new List<string>();

            try
            {
                using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    dbPos.ObjectTrackingEnabled = false;
                    dbPos.CommandTimeout = this._commandTimeout;

                    // A row is taken only if both Department and ItemID are non-null. This keeps
                    // the two lists the same length: deptList[i] names the department whose code
                    // is itemList[i].
                    var dataDepName = from deptDB in dbPos.tDepartment.OrderBy(deptDB => deptDB.ListOfOrder)
                                                                       .Where(deptDB => deptDB.ListOfOrder >= 0)
                                                                       .Where(deptDB => deptDB.ListOfOrder
                                                                                        <= ConstantManager.Instance.GetAsInt("POS_ListType_Displayable_ListOfOrder")) // 一覧に許容される最大値.
                                      where ((deptDB.Department != null) && (deptDB.ItemID != null))
                                      select new { deptDB };

                    // Each row adds to both lists one right after the other, so the index pairing
                    // holds even when a later row fails.
                    foreach (var dataDnr in dataDepName)
                    {
                        deptList.Add(dataDnr.deptDB.Department);
                        itemList.Add(dataDnr.deptDB.ItemID);
                    }
                }

                this._result = SqlResult.Ok;
            }
            catch (Exception e)
            {
                APLog.Print("TRACE",
                    APLog.LogLevel.FATAL,
                    "SqlPOSDeviceInfo.GetPOSDeptIDInfo() Message = " + e.Message + ", StackTrace = " + e.StackTrace);

                // The lists may be partly filled when DeptErr is set.
                this._result = SqlResult.DeptErr;
            }
        }
        
        /// <summary>
        /// 領収書情報を取得する.
        /// </summary>
        /// <param name="internalTransactionID">トランザクションID.</param>
        /// <returns>領収書情報.</returns>
        public String GetPOSReceiptInfo(Int32 internalTransactionID)
        {
            APLog.Print("POS"
                     , APLog.LogLevel.DEBUG
                     , "SqlPOSDeviceInfo.GetPOSReceiptInfo()");

            // 取得結果状態の初期化.
            this._result = SqlResult.Non;  // 変更なし.
            
            // There are four outcomes. A receipt found gives Ok and the text. A transaction with
            // no receipt row gives Ok and null. A missing transaction gives
            // ReceiptOver3MonthReadErr and null. An exception gives GetReceiptErr and null.
            // Callers must read Result to tell the null cases apart.
            try
            {
                // 3ヶ月有効態性チェック.
                if (CheckTransaction(internalTransactionID))
                {
                    // 有効なトランザクションが存在する.

                    using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                    {
                        // CheckTransaction has already opened and disposed its own context, so
                        // each call uses two separate contexts.
                        dbPos.ObjectTrackingEnabled = false;
                        dbPos.CommandTimeout = this._commandTimeout;

                        // Only the first matching receipt row is used. Ok is set before returning,
                        // because the return skips the assignment that follows the loop.
                        var dataReceiptInfo = from transactDB in dbPos.tTransactionForReceiptData
                                              where transactDB.InternalTransactionID == internalTransactionID
                                              select new { transactDB };

                        foreach (var dataReceipt in dataReceiptInfo)
                        {
                            this._result = SqlResult.Ok;

                            // 領収書情報取得結果.
                            return dataReceipt.transactDB.CompleteReceiptData;
                        }
                    }

                    // 領収書情報に対応したトランザクションが存在しない.
                    this._result = SqlResult.Ok;
                }
                else
                {
                    // 有効なトランザクションが存在しない.
                    APLog.Print("POS"
                              , APLog.LogLevel.DEBUG
                              , "SqlPOSDeviceInfo.GetPOSReceiptInfo() InternalTransactionID:" + internalTransactionID + " was not found.");
                    // Chosen whenever CheckTransaction finds no tTransaction row for the ID,
                    // whatever the reason the row is absent.
                    this._result = SqlResult.ReceiptOver3MonthReadErr;
                }

            }
            catch (Exception e)
            {
                APLog.Print("POS"
                          , APLog.LogLevel.ERROR
                          , "SqlPOSDeviceInfo.GetPOSReceiptInfo() Message = " + e.Message + ", StackTrace = " + e.StackTrace);
                // Exceptions thrown inside CheckTransaction also land here, because it is called
                // inside this try.
                this._result = SqlResult.GetReceiptErr;
            }

            // 領収書は取得できていない場合、戻り値はnullになる。
            return null;
        }
        
        /// <summary>
        /// POSのメモ情報の取得
        /// </summary>
        /// <param name="userName">ユーザー名</param>
        /// <param name="internalTransactionID">トランザクションID</param>
        /// <returns>メモ情報</returns>
        public String GetPOSMemoInfo(String userName, Int32 internalTransactionID)
        {
            APLog.Print("POS"
                     , APLog.LogLevel.DEBUG
                     , "SqlPOSDeviceInfo.GetPOSMemoInfo()");

            // 取得結果状態の初期化
            this._result = SqlResult.Non;  // 変更なし

            // Uses the same outcome pattern as GetPOSReceiptInfo, with note codes instead. A
            // missing transaction gives NotesOver3MonthReadErr, an exception gives GetNotesErr,
            // and a user with no note gives Ok and null.
            try
            {
                // 3ヶ月有効態性チェック
                if (CheckTransaction(internalTransactionID))
                {
                    // 有効なトランザクションが存在する

                    using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                    {
                        dbPos.ObjectTrackingEnabled = false;
                        dbPos.CommandTimeout = this._commandTimeout;

                        // Notes belong to a user and a transaction together. Both filters must
                        // match, so another user's note on the same transaction is not returned.
                        var dataMemoInfo = from noteDB in
                                                    dbPos.tNote.Where(noteDB => noteDB.UserName == userName).Where(noteDB => noteDB.InternalTransactionID == internalTransactionID)
                                           select new { noteDB };

                        foreach (var dataMemo in dataMemoInfo)
                        {
                            // Only the first matching note is returned; any further rows for the
                            // same pair are ignored.
                            this._result = SqlResult.Ok;

                            // メモ情報取得結果
                            return dataMemo.noteDB.Notes;
                        }
                    }

                    // メモ情報に対応したトランザクションが存在しない
                    this._result = SqlResult.Ok;
                }
                else
                {
                    // 有効なトランザクションが存在しない
                    APLog.Print("POS"
                              , APLog.LogLevel.DEBUG
                              , "SqlPOSDeviceInfo.GetPOSMemoInfo() InternalTransactionID:" + internalTransactionID + " was not found.");
                    this._result = SqlResult.NotesOver3MonthReadErr;
                }

            }
            catch (Exception e)
            {
                APLog.Print("POS"
                          , APLog.LogLevel.ERROR
                          , "SqlPOSDeviceInfo.GetPOSMemoInfo() Message = " + e.Message + ", StackTrace = " + e.StackTrace);
                this._result = SqlResult.GetNotesErr;
            }

            // メモは取得できていない場合、戻り値はnullになる
            return null;
        }

        /// <summary>
        /// 登録ユーザー情報を設定
        /// </summary>
        /// <param name="userName">ユーザー名</param>
        public void SetPOSRegUserInfo(String userName)
        {
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.GetPOSSearchConditionInfo()");

            this._result = SqlResult.Non;
            try
            {
                using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    // Tracking stays enabled in this and the other writing methods, because
                    // SubmitChanges needs tracked entities to send the insert.
                    dbPos.CommandTimeout = this._commandTimeout;

                    var regUser = new tRegisteredUser();
                    regUser.UserName = userName;

                    // No existence check is made here; CheckPOSRegUserInfo is the read side.
                    // Anything the database rejects during submit is caught and reported as
                    // SetUserErr.
                    dbPos.tRegisteredUser.InsertOnSubmit(regUser);
                    // ConflictMode governs optimistic-concurrency conflicts on updated or deleted
                    // rows. This call only inserts, so errors arrive as exceptions.
                    dbPos.SubmitChanges(ConflictMode.ContinueOnConflict);
                }

                this._result = SqlResult.Ok;
            }
            catch (Exception e)
            {
                APLog.Print("POS",
                            APLog.LogLevel.ERROR,
                            "SqlPOSDeviceInfo.GetPOSSearchConditionInfo() Message = " + e.Message + ", StackTrace = " + e.StackTrace);

                this._result = SqlResult.SetUserErr;
            }
        }

        /// <summary>
        /// ユーザーの検索条件の設定
        /// </summary>
        /// <param name="internalSearchConditionID">内部管理検索条件ID0が新規作成</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="order">ソートの順番</param>
        /// <param name="title">検索条件のタイトル</param>
        /// <param name="searchConditon">検索条件</param>
        public void SetPOSSearchConditionInfo(Int32 internalSearchConditionID
                                            , String userName
                                            , Byte order
                                            , String title
                                            , List<POSSearchConditionItemModel> searchConditon)
        {
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.SetPOSSearchConditionInfo()");

            // An internalSearchConditionID of 0 creates a new condition, and any other value edits
            // that condition in place. userName and order are used only when creating.
            this._result = SqlResult.Non;
            try
            {
                using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    dbPos.CommandTimeout = this._commandTimeout;

                    // 編集の場合
                    if (internalSearchConditionID != 0)
                    {
                        var dataCsi = from scDB in dbPos.tSearchCondition
                                      from scItemDB in dbPos.tSearchConditionItem
                                      select new { scDB, scItemDB };
                        // Yields one row per existing item of the condition. No ORDER BY is set,
                        // so stored items are matched to list positions in whatever order the
                        // database returns them.
                        var dataCsiResult = from pair in dataCsi.Where(pair => pair.scDB.InternalSearchConditionID == internalSearchConditionID)
                                            where pair.scItemDB.InternalSearchConditionID == internalSearchConditionID
                                            select new { pair.scDB, pair.scItemDB };

                        // i walks the stored item rows and the new list together. Stored row i is
                        // overwritten by searchConditon[i], extra stored rows are deleted, and
                        // extra new items are inserted by the loop below. With 3 stored and 5 new
                        // items, 3 rows are updated and 2 inserted. With 5 stored and 2 new, 2 are
                        // updated and 3 deleted.
                        int i = 0;
                        // The title is set on the same scDB for every row, so it changes only when
                        // the condition has at least one item row. A condition with no items keeps
                        // its old title, and all new items are inserted.
                        foreach (var data in dataCsiResult)
                        {
                            // 検索条件のタイトルの変更
                            data.scDB.SearchTitle = title;

                            // 検索条件の更新
                            if (i < searchConditon.Count)
                            {
                                // Updated rows keep their existing ListOfOrder; only MainItem,
                                // SubItem and Value are replaced.
                                data.scItemDB.MainItem = searchConditon[i].MainItem;
                                data.scItemDB.SubItem = (Byte)searchConditon[i].SubItem;
                                // Values are stored as InvariantCulture text and read back through
                                // the parsing in GetPOSSearchConditionListInfo, so the text form
                                // must survive that round trip.
                                data.scItemDB.Value = searchConditon[i].Value != null ? Convert.ToString(searchConditon[i].Value, System.Globalization.CultureInfo.InvariantCulture) : null;
                            }
                            else
                            {
                                // Valueの個数が減ったときは、古い検索条件を削除する
                                dbPos.tSearchConditionItem.DeleteOnSubmit(data.scItemDB);
                            }
                            i++;
                        }

                        // Continues from where the update loop stopped. Inserted items take
                        // ListOfOrder i + 1, so after 3 stored rows the new ones get 4 and 5.
                        for (; i < searchConditon.Count; i++)
                        {
                            var insertsci = new tSearchConditionItem();
                            insertsci.InternalSearchConditionID = internalSearchConditionID;
                            insertsci.ListOfOrder = i + 1;
                            insertsci.MainItem = searchConditon[i].MainItem;
                            insertsci.SubItem = (Byte)searchConditon[i].SubItem;
                            insertsci.Value = searchConditon[i].Value != null ? Convert.ToString(searchConditon[i].Value, System.Globalization.CultureInfo.InvariantCulture) : null;

                            dbPos.tSearchConditionItem.InsertOnSubmit(insertsci);
                        }
                        // All updates, deletes and inserts of an edit go out in this one
                        // SubmitChanges call. LINQ to SQL wraps that call in a single database
                        // transaction.
                        dbPos.SubmitChanges();
                    }
                    // 新規作成の場合
                    else
                    {
                        var insertsc = new tSearchCondition();
                        insertsc.UserName = userName;
                        insertsc.ListOfOrder = order;
                        insertsc.SearchTitle = title;

                        dbPos.tSearchCondition.InsertOnSubmit(insertsc);
                        // This first submit must happen before the items are built. Afterwards
                        // insertsc carries the InternalSearchConditionID the database assigned,
                        // and each item row needs that ID.
                        dbPos.SubmitChanges();

                        // 新規作成の場合、内部で管理する検索条件IDを取得する必要がある.
                        var internalSearchConditionid = insertsc.InternalSearchConditionID;
                        // Item positions start at 1 and follow the order of the caller's list.
                        var No = 1;

                        foreach (var scItem in searchConditon)
                        {
                            var insertsci = new tSearchConditionItem();
                            insertsci.InternalSearchConditionID = internalSearchConditionid;
                            insertsci.ListOfOrder = No;
                            insertsci.MainItem = scItem.MainItem;
                            insertsci.SubItem = (Byte)scItem.SubItem;
                            insertsci.Value = scItem.Value != null ? Convert.ToString(scItem.Value, System.Globalization.CultureInfo.InvariantCulture) : null;

                            dbPos.tSearchConditionItem.InsertOnSubmit(insertsci);
                            No++;
                        }

                        // The items go out in a second, separate submit. If it fails, the
                        // condition row saved by the first submit remains without items, and
                        // SetSearchErr is reported.
                        dbPos.SubmitChanges(ConflictMode.ContinueOnConflict);
                    }
                }

                this._result = SqlResult.Ok;
            }
            catch (Exception e)
            {
                APLog.Print("POS",
                    APLog.LogLevel.ERROR, 
                    "SqlPOSDeviceInfo.SetPOSSearchConditionInfo() Message = " + e.Message + ", StackTrace = " + e.StackTrace);

                this._result = SqlResult.SetSearchErr;
            }
        }

        /// <summary>
        /// 検索条件のオーダーを変更する
        /// </summary>
        /// <param name="orderList">並び替えの情報</param>
        public void SetPOSSearchConditionOrderInfo(SortedList<Byte, Int32> orderList)
        {
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.GetPOSSearchConditionInfo()");

            this._result = SqlResult.Non;
            try
            {
                using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    dbPos.CommandTimeout = this._commandTimeout;

                    // SortedList enumerates Values in ascending key order, so condition IDs are
                    // renumbered 1, 2, 3 in that order. For {2: 11, 5: 20, 9: 7}, condition 11
                    // gets 1, condition 20 gets 2 and condition 7 gets 3. The keys themselves are
                    // never stored.
                    Byte mapOrder = 1;

                    foreach (var key in orderList.Values)
                    {  
                        var dataSoc = from scDB in dbPos.tSearchCondition
                                      where scDB.InternalSearchConditionID == key
                                      select new { scDB };

                        foreach (var data in dataSoc)
                        {
                            data.scDB.ListOfOrder = mapOrder;
                        }
                        // Each condition is submitted on its own, so positions already written
                        // stay written if a later one fails. An ID with no row still uses up a
                        // number, which leaves a gap in the sequence.
                        dbPos.SubmitChanges(ConflictMode.ContinueOnConflict);

                        mapOrder++;
                    }
                }

                // 部分的に成功が起こる可能性があるため、更新できないのは飛ばして、更新できる部分だけ変更する
                this._result = SqlResult.Ok;
            }
            catch (Exception e)
            {
                APLog.Print("POS",
                    APLog.LogLevel.ERROR, 
                    "SqlPOSDeviceInfo.GetPOSSearchConditionInfo() Message = " + e.Message + ", StackTrace = " + e.StackTrace);

                this._result = SqlResult.SetSearchErr;
            }
        }

        /// <summary>
        /// POSのメモ情報の設定
        /// </summary>
        /// <param name="userName">ユーザー名</param>
        /// <param name="internalTransactionID">トランザクションID</param>
        /// <param name="notes">メモ情報</param>
        /// <returns>true=設定成功</returns>
        public Boolean SetPOSMemoInfo(String userName, Int32 internalTransactionID, String notes)
        {
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.SetPOSMemoInfo()");

            this._result = SqlResult.Non;
            // Stays false on the missing-transaction and exception paths; only a completed submit
            // sets it.
            Boolean settingSuccess = false;
            try
            {
                // 3ヶ月有効態性チェック
                if (CheckTransaction(internalTransactionID))
                {
                    // 有効なトランザクションが存在する
                    using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                    {
                        dbPos.CommandTimeout = this._commandTimeout;

                        // isNew stays true only when no note exists for this user and transaction.
                        // The method therefore updates every existing note for the pair, or
                        // inserts exactly one new note.
                        var isNew = true;

                        var dataMemoInfo = from noteDB in
                                                    dbPos.tNote.Where(noteDB => noteDB.UserName == userName && noteDB.InternalTransactionID == internalTransactionID)
                                           select new { noteDB };

                        foreach (var dataMemoRow in dataMemoInfo)
                        {
                            // 該当データなしの場合はInsert
                            isNew = false;

                            // Noteにメモ情報を設定
                            dataMemoRow.noteDB.Notes = notes;
                        }

                        // 新規
                        if (isNew)
                        {
                            var insertsc = new tNote();
                            insertsc.UserName = userName;
                            insertsc.InternalTransactionID = internalTransactionID;
                            insertsc.Notes = notes;

                            dbPos.tNote.InsertOnSubmit(insertsc);
                        }

                        // Note
                        dbPos.SubmitChanges(ConflictMode.ContinueOnConflict);

                        // Set only after SubmitChanges returns, so true means the database
                        // accepted the update or insert.
                        settingSuccess = true;
                    }

                    this._result = SqlResult.Ok;
                }
                else
                {
                    // 有効なトランザクションが存在しない
                    APLog.Print("POS"
                              , APLog.LogLevel.DEBUG
                              , "SqlPOSDeviceInfo.SetPOSMemoInfo() InternalTransactionID:" + internalTransactionID + " was not found.");
                    // Writing to a transaction that CheckTransaction cannot find reports
                    // NotesOver3MonthErr, the edit-side code, not the read-side
                    // NotesOver3MonthReadErr.
                    this._result = SqlResult.NotesOver3MonthErr;
                }

            }
            catch (Exception e)
            {
                APLog.Print("POS",
                            APLog.LogLevel.ERROR,
                            "SqlPOSDeviceInfo.SetPOSMemoInfo() Message = " + e.Message + ", StackTrace = " + e.StackTrace);

                this._result = SqlResult.SetNotesErr;
            }

            return settingSuccess;
        }

        /// <summary>
        /// 検索条件を削除する
        /// </summary>
        /// <param name="internalSearchConditionID">削除する内部管理検索条件ID</param>
        public void DeleteSeachConditionInfo(Int32 internalSearchConditionID)
        {
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.DeleteSeachCondition() target id = " + internalSearchConditionID);

            this._result = SqlResult.Non;
            try
            {
                using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    dbPos.CommandTimeout = this._commandTimeout;

                    var dataSdr = from scDB in dbPos.tSearchCondition
                                  from scItemDB in dbPos.tSearchConditionItem
                                  select new { scDB, scItemDB };
                    // Both sides are filtered to the one ID, so every row carries the same
                    // condition and one of its items.
                    var dataSdrResult = from pair in dataSdr.Where(pair => pair.scDB.InternalSearchConditionID == internalSearchConditionID)
                                        where pair.scItemDB.InternalSearchConditionID == internalSearchConditionID
                                        select new { pair.scDB, pair.scItemDB };

                    tSearchCondition targetSc = null;
                    // Items are gathered first and deleted after the loop, so the query is fully
                    // read before any deletion is queued.
                    var targetSci = new List<tSearchConditionItem>();

                    foreach (var data in dataSdrResult)
                    {
                        targetSc = data.scDB;
                        targetSci.Add(data.scItemDB);
                    }

                    // A condition with no items produces no rows, so targetSc stays null and
                    // nothing is deleted. Result still becomes Ok, as it does for an unknown ID.
                    if (targetSc != null)
                    {
                        foreach (var delItem in targetSci)
                        {
                            dbPos.tSearchConditionItem.DeleteOnSubmit(delItem);
                        }
                        // ForeignKeyのため、個別に更新
                        dbPos.SubmitChanges();
                        // The condition row is deleted only after its item deletions have been
                        // submitted.
                        dbPos.tSearchCondition.DeleteOnSubmit(targetSc);
                        dbPos.SubmitChanges(ConflictMode.ContinueOnConflict);
                    }
                }

                // 部分的に成功が起こる可能性があるため、更新できないのは飛ばして、更新できる部分だけ変更する
                this._result = SqlResult.Ok;
            }
            catch (Exception e)
            {
                APLog.Print("POS",
                            APLog.LogLevel.ERROR,
                            "SqlPOSDeviceInfo.GetPOSSearchResultInfo() Message = " + e.Message + ", StackTrace = " + e.StackTrace);
                this._result = SqlResult.SetSearchErr;
            }
        }

        /// <summary>
        /// POSのメモ情報の削除
        /// </summary>
        /// <param name="userName">ユーザー名</param>
        /// <param name="internalTransactionID">トランザクションID</param>
        /// <returns>true=削除成功</returns>
        public Boolean DeletePOSMemoInfo(String userName, Int32 internalTransactionID)
        {
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.SetPOSMemoInfo()");

            this._result = SqlResult.Non;
            // Becomes true only after the submit completes; it stays false for a missing
            // transaction or an exception.
            Boolean settingSuccess = false;
            try
            {
                // 3ヶ月有効態性チェック
                if (CheckTransaction(internalTransactionID))
                {
                    // 有効なトランザクションが存在する

                    using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                    {
                        dbPos.CommandTimeout = this._commandTimeout;

                        var dataMemoInfo = from noteDB in 
                                                    dbPos.tNote.Where(noteDB => noteDB.UserName == userName && noteDB.InternalTransactionID == internalTransactionID)
                                           select new { noteDB };

                        // Every matching note is deleted. When none matches, the submit has
                        // nothing to send, and the method still returns true with Ok.
                        foreach (var memoInfo in dataMemoInfo)
                        {
                            // Noteからメモ情報を削除
                            dbPos.tNote.DeleteOnSubmit(memoInfo.noteDB);
                        }

                        // Note
                        dbPos.SubmitChanges(ConflictMode.ContinueOnConflict);

                        settingSuccess = true;
                    }

                    this._result = SqlResult.Ok;
                }
                else
                {
                    // 有効なトランザクションが存在しない
                    APLog.Print("POS"
                              , APLog.LogLevel.DEBUG
                              , "SqlPOSDeviceInfo.SetPOSMemoInfo() InternalTransactionID:" + internalTransactionID + " was not found.");
                    // Deleting uses the same codes as SetPOSMemoInfo: NotesOver3MonthErr when the
                    // transaction is missing, and SetNotesErr after an exception.
                    this._result = SqlResult.NotesOver3MonthErr;
                }
            }
            catch (Exception e)
            {
                APLog.Print("POS"
                          , APLog.LogLevel.ERROR
                          , "SqlPOSDeviceInfo.SetPOSMemoInfo() Message = " + e.Message + ", StackTrace = " + e.StackTrace);

                this._result = SqlResult.SetNotesErr;
            }

            return settingSuccess;
        }

        /// <summary>
        /// 登録ユーザー情報チェック
        /// </summary>
        /// <param name="userName">ユーザー名</param>
        /// <returns>取得結果が真(=true):有効な登録ユーザー情報を取得できた 
        /// 偽(=false):有効な登録ユーザー情報無し</returns>
        public Boolean CheckPOSRegUserInfo(String userName)
        {
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.CheckPOSRegUserInfo()");

            this._result = SqlResult.Non;
            try
            {
                using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    dbPos.CommandTimeout = this._commandTimeout;

                    var dataRun = from regUserDB in dbPos.tRegisteredUser.Where(regUserDB => regUserDB.UserName == userName)
                                  select new { regUserDB };

                    // Returning from inside the loop skips the assignment of Ok, so a true result
                    // leaves Result at Non. A false result comes with Ok when no row matched, or
                    // with GetUserErr after an exception.
                    foreach (var regUser in dataRun)
                    {
                        // データベースは主キーが一意なので、取得結果が1つの場合正常終了
                        return true;
                    }
                }

                this._result = SqlResult.Ok;
            }
            catch (Exception e)
            {
                APLog.Print("POS",
                            APLog.LogLevel.ERROR,
                            "SqlPOSDeviceInfo.GetPOSSearchResultInfo() Message = " + e.Message + ", StackTrace = " + e.StackTrace);

                this._result = SqlResult.GetUserErr;
            }

            return false;
        }

        /// <summary>
        /// 検索条件のタイトルがあるかどうかを取得する
        /// </summary>
        /// <param name="userName">ユーザー名</param>
        /// <returns>有効な検索条件が別に1件以上あればその件数分返す、なければ0
        /// エラーのときは-1を返す</returns>
        public Int32 CheckSearchConditionCount(String userName)
        {
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.CheckSearchConditionTitle()");

            this._result = SqlResult.Non;
            try
            {
                // Declared inside the try, so the error path cannot return it and returns -1
                // instead.
                Int32 count = 0;

                using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    dbPos.CommandTimeout = this._commandTimeout;

                    var data = from scDB in dbPos.tSearchCondition.Where(scDB => scDB.UserName == userName)
                               select new { scDB };

                    // Count() becomes a COUNT query on the server, so the rows are not loaded into
                    // memory. A user with no conditions gives 0.
                    count = data.Count();
                }

                this._result = SqlResult.Ok;

                return count;
            }
            catch (Exception e)
            {
                APLog.Print("POS",
                            APLog.LogLevel.ERROR,
                            "SqlPOSDeviceInfo.GetPOSSearchResultInfo() Message = " + e.Message + ", StackTrace = " + e.StackTrace);

                this._result = SqlResult.GetSearchErr;
            }
                    
            // -1 together with GetSearchErr means the count failed, which sets it apart from a
            // real count of 0.
            return -1;
            
        }

        /// <summary>
        /// 検索条件のタイトルの存在を取得する
        /// </summary>
        /// <param name="userName">ユーザー名</param>
        /// <param name="internalSearchConditionID">除外する内部管理検索条件ID(編集中の検索条件)</param>
        /// <param name="title">設定するタイトル</param>
        /// <returns>有効な検索条件のタイトルがあるかどうか真(=true):既に存在する 偽(=false):新規</returns>
        public Boolean CheckSearchConditionTitle(String userName, Int32 internalSearchConditionID, String title)
        {
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.CheckSearchConditionTitle()");

            this._result = SqlResult.Non;
            try
            {
                using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
                {
                    dbPos.CommandTimeout = this._commandTimeout;

                    // Excluding internalSearchConditionID lets an edited condition keep its own
                    // title without counting as a duplicate of itself. For a new condition a
                    // caller can pass 0, the creation value SetPOSSearchConditionInfo uses. The
                    // title comparison uses SQL equality, so case handling follows the database
                    // collation.
                    var data = from scDB in dbPos.tSearchCondition.Where(scDB => scDB.UserName == userName)
                                                                  .Where(scDB => scDB.InternalSearchConditionID != internalSearchConditionID) // 編集していた検索条件は除外
                                                                  .Where(scDB => scDB.SearchTitle == title)
                               select new { scDB };

                    foreach (var d in data)
                    {
                        // One matching row is enough to report the title as taken, and Ok is set
                        // before returning so that true is unambiguous.
                        this._result = SqlResult.Ok;
                        return true;
                    }
                }

                this._result = SqlResult.Ok;
            }
            catch (Exception e)
            {
                APLog.Print("POS",
                            APLog.LogLevel.ERROR,
                            "SqlPOSDeviceInfo.GetPOSSearchResultInfo() Message = " + e.Message + ", StackTrace = " + e.StackTrace);

                this._result = SqlResult.GetSearchErr;
            }
                    

            // false is also returned after an exception, so a caller must rule out GetSearchErr
            // before treating false as "title is free".
            return false;
        }

        #endregion

        #region privateメソッド

        /// <summary>
        /// 検索方式に記載された文字列を列挙型に変換する
        /// </summary>
        /// <param name="str">検索方式に記載された文字列</param>
        /// <returns>列挙型に変換した値</returns>
        private int GetSearchTypeFromString(string str)
        {
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.GetSearchTypeFromString() Target = " + str);

            // The checks run in this order. "*abc*" is BOTH before the one-sided tests are
            // reached, "*abc" is BACKWARD and "abc*" is FORWARD. A lone "*" starts and ends with
            // '*', so it is BOTH. A null str throws at StartsWith.
            if (str.StartsWith("*") && str.EndsWith("*"))
            {
                return (int)Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.SearchType.BOTH;
            }
            else if (str.StartsWith("*"))
            {
                return (int)Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.SearchType.BACKWARD;
            }
            else if (str.EndsWith("*"))
            {
                return (int)Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.SearchType.FORWARD;
            }
            else if (str.Split('?').Length == 2)
            {
                return (int)Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.SearchType.SIMPLE;
            }
            else
            {
                return (int)Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.SearchType.COMPLETE;
            }
        }

        /// <summary>
        /// DBへのパスを作成する
        /// </summary>
        /// <param name="server">サーバー名</param>
        /// <param name="userID">ユーザーID</param>
        /// <param name="pass">パスワード</param>
        /// <param name="timeoutSec">接続タイムアウト</param>
        /// <returns>DBへのアドレス</returns>
        private string GetSqlConnectionString(string server, string userID, SecureString pass, int timeoutSec)
        {
            APLog.Print("POS",
                APLog.LogLevel.DEBUG,
                "SqlPOSDeviceInfo.GetSqlConnectionString() DataSource = " + server + ", UserID = " + userID);

            // Targets the named instance TRANSACTIONDB on the given server, with catalog
            // TRANSACTIONDB and SQL Server login rather than Windows authentication. For server
            // "srv01" the data source is srv01\TRANSACTIONDB. User ID and password are enclosed in
            // double quotes so that a ';' inside them stays part of the value. Connection Timeout
            // is read in seconds.
            return
                "Data Source=" + server + "\\TRANSACTIONDB;" +
                "Initial Catalog=TRANSACTIONDB;" +
                "Integrated Security=false;" +
                "User ID=\"" + userID + "\";" +
                "Password=\"" + SecureStringConverter.Decode(pass) + "\";" +
                "Connection Timeout=" + timeoutSec + ";";
        }

        /// <summary>
        /// 3ヶ月有効態性のチェック（トランザクションテーブルにデータが存在するか）
        /// </summary>
        /// <param name="internalTransactionID">トランザクションID</param>
        /// <returns>取得結果が真(=true):有効なトランザクション情報を取得できた 
        /// 偽(=false):有効なトランザクション情報無し</returns>
        private Boolean CheckTransaction(Int32 internalTransactionID)
        {
            APLog.Print("POS"
                    , APLog.LogLevel.DEBUG
                    , "SqlPOSDeviceInfo.CheckTransaction() InternalTransactionID = " + internalTransactionID);

            // Tests existence only and never reads the row's contents. It has no try/catch, so its
            // exceptions reach the calling method's catch block and set that method's error code.
            using (var dbPos = new POSDataContext(SecureStringConverter.Decode(_connectionString)))
            {
                dbPos.CommandTimeout = this._commandTimeout;

                var dataTransactionID = from transactionDB in dbPos.tTransaction.Where(transactionDB => transactionDB.InternalTransactionID == internalTransactionID)
                                        select new { transactionDB };

                // Any single row with this ID is enough to return true; when no row matches, the
                // loop body never runs.
                foreach (var dataTransaction in dataTransactionID)
                {
                    // 有効なデータが存在せば真
                    return true;
                }
            }

            // 取得できてなければ偽
            return false;
        }

        #endregion
    }
}
