/*
 * Models a POS terminal as a piece of independent equipment and turns stored search-condition
 * settings into model objects. Load runs the base load and then SetPOSInfo, which fills inherited
 * connection, login and proxy fields from the equipment record and the system setting read from
 * the database. GetSearchConditionLineup walks the configured lineup of condition ids and maps
 * each to the text dic holds for its resource key, paired with the value type that condition
 * takes. GetDefaultSearchCondition builds each saved default search, keyed by its order, from
 * resource keys, checked values and comparison kinds. The video ActiveX hooks do no work for this
 * equipment, and disposal only writes log lines.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.POS
{
    /// <summary>
    /// The RESRC_KEY_ constants serve two roles: GetSearchConditionLineup uses them as lookup keys
    /// into the caller's text dictionary, and GetDefaultSearchCondition stores them directly in
    /// MainItem. Renaming a constant's value therefore changes both the dictionary entries callers
    /// must supply and the keys that consumers of MainItem see. Most fields this class writes, such
    /// as _hostName, _proxyName and _equipmentType, are not declared here. They must come from
    /// IndependEquipment or one of its bases, because the class is not partial.
    /// </summary>
    public class POSComponent : IndependEquipment, IDisposable
    {
        // <Summary>資源キー（検索条件名総件数(検索条件無し)）POS_SEARCH_CONDITION_ALL_TRANSACTIONS</Summary>
        public const string RESRC_KEY_ALL_TRANSACTIONS = "POS_SEARCH_CONDITION_ALL_TRANSACTIONS";
        // <Summary>資源キー（検索条件名総額）POS_SEARCH_CONDITION_ALL_AMOUNT</Summary>
        public const string RESRC_KEY_ALL_AMOUNT = "POS_SEARCH_CONDITION_ALL_AMOUNT";
        // <Summary>資源キー（検索条件名商品コード）POS_SEARCH_CONDITION_PRODUCT_CODE</Summary>
        public const string RESRC_KEY_PRODUCT_CODE = "POS_SEARCH_CONDITION_PRODUCT_CODE";
        // <Summary>資源キー（検索条件名商品説明）POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION</Summary>
        public const string RESRC_KEY_PRODUCT_DESCRIPTION = "POS_SEARCH_CONDITION_PRODUCT_DESCRIPTION";
        // <Summary>資源キー（検索条件名オペレータID）POS_SEARCH_CONDITION_OPERATOR_ID</Summary>
        public const string RESRC_KEY_OPERATOR_ID = "POS_SEARCH_CONDITION_OPERATOR_ID";
        // <Summary>資源キー（検索条件名オペレータ名）POS_SEARCH_CONDITION_OPERATOR_NAME</Summary>
        public const string RESRC_KEY_OPERATOR_NAME = "POS_SEARCH_CONDITION_OPERATOR_NAME";
        // <Summary>資源キー（検索条件名端末名）POS_SEARCH_CONDITION_TERMINAL</Summary>
        public const string RESRC_KEY_TERMINAL = "POS_SEARCH_CONDITION_TERMINAL";
        // <Summary>資源キー（検索条件名取引ID）POS_SEARCH_CONDITION_TRANSACTION_ID</Summary>
        public const string RESRC_KEY_TRANSACTION_ID = "POS_SEARCH_CONDITION_TRANSACTION_ID";
        // <Summary>資源キー（検索条件名顧客ID）POS_SEARCH_CONDITION_CUSTOMER_ID</Summary>
        public const string RESRC_KEY_CUSTOMER_ID = "POS_SEARCH_CONDITION_CUSTOMER_ID";
        // <Summary>資源キー（検索条件名部門名）POS_SEARCH_CONDITION_DEPARTMENT_NAME</Summary>
        public const string RESRC_KEY_DEPARTMENT_NAME = "POS_SEARCH_CONDITION_DEPARTMENT_NAME";
        // <Summary>資源キー（検索条件名部門ID）POS_SEARCH_CONDITION_DEPARTMENT_ID</Summary>
        public const string RESRC_KEY_DEPARTMENT_ID = "POS_SEARCH_CONDITION_DEPARTMENT_ID";
        // <Summary>資源キー（検索条件名金額）POS_SEARCH_CONDITION_AMOUNT</Summary>
        public const string RESRC_KEY_AMOUNT = "POS_SEARCH_CONDITION_AMOUNT";
        // <Summary>資源キー（検索条件名決済方法）POS_SEARCH_CONDITION_TENDER_TYPE</Summary>
        public const string RESRC_KEY_TENDER_TYPE = "POS_SEARCH_CONDITION_TENDER_TYPE";
        // <Summary>資源キー（検索条件名取引タイプ）POS_SEARCH_CONDITION_TRANSACTION_TYPE</Summary>
        public const string RESRC_KEY_TRANSACTION_TYPE = "POS_SEARCH_CONDITION_TRANSACTION_TYPE";
        // <Summary>資源キー（検索条件名現金）POS_SEARCH_CONDITION_CASH</Summary>
        public const string RESRC_KEY_CASH = "POS_SEARCH_CONDITION_CASH";
        // <Summary>資源キー（検索条件名クレジットカード）POS_SEARCH_CONDITION_CREDIT_CARD</Summary>
        public const string RESRC_KEY_CREDIT_CARD = "POS_SEARCH_CONDITION_CREDIT_CARD";
        // <Summary>資源キー（検索条件名小切手）POS_SEARCH_CONDITION_CHEQUE</Summary>
        public const string RESRC_KEY_CHEQUE = "POS_SEARCH_CONDITION_CHEQUE";
        // <Summary>資源キー（検索条件名振込支払）POS_SEARCH_CONDITION_EFTPOS</Summary>
        public const string RESRC_KEY_EFTPOS = "POS_SEARCH_CONDITION_EFTPOS";
        // <Summary>資源キー（検索条件名ギフトカード）POS_SEARCH_CONDITION_GIFT_CARD</Summary>
        public const string RESRC_KEY_GIFT_CARD = "POS_SEARCH_CONDITION_GIFT_CARD";
        // <Summary>資源キー（検索条件名収入サポート）POS_SEARCH_CONDITION_INCOME_SUPPORT</Summary>
        public const string RESRC_KEY_INCOME_SUPPORT = "POS_SEARCH_CONDITION_INCOME_SUPPORT";
        // <Summary>資源キー（検索条件名クラブカード）POS_SEARCH_CONDITION_CLUB_CARD</Summary>
        public const string RESRC_KEY_CLUB_CARD = "POS_SEARCH_CONDITION_CLUB_CARD";
        // <Summary>資源キー（検索条件名中断）POS_SEARCH_CONDITION_SUSPEND</Summary>
        public const string RESRC_KEY_SUSPEND = "POS_SEARCH_CONDITION_SUSPEND";
        // <Summary>資源キー（検索条件名お値段照会）POS_SEARCH_CONDITION_PRICE_INQUIRY</Summary>
        public const string RESRC_KEY_PRICE_INQUIRY = "POS_SEARCH_CONDITION_PRICE_INQUIRY";
        // <Summary>資源キー（検索条件名訂正）POS_SEARCH_CONDITION_VOID</Summary>
        public const string RESRC_KEY_VOID = "POS_SEARCH_CONDITION_VOID";
        // <Summary>資源キー（検索条件名社内購入）POS_SEARCH_CONDITION_STAFF_PURCHASE</Summary>
        public const string RESRC_KEY_STAFF_PURCHASE = "POS_SEARCH_CONDITION_STAFF_PURCHASE";
        // <Summary>資源キー（検索条件名訓練）POS_SEARCH_CONDITION_TRAINING</Summary>
        public const string RESRC_KEY_TRAINING = "POS_SEARCH_CONDITION_TRAINING";
        // <Summary>資源キー（検索条件名返品）POS_SEARCH_CONDITION_REFUND</Summary>
        public const string RESRC_KEY_REFUND = "POS_SEARCH_CONDITION_REFUND";
        // <Summary>資源キー（検索条件名打刻）POS_SEARCH_CONDITION_SIGN_ON</Summary>
        public const string RESRC_KEY_SIGN_ON = "POS_SEARCH_CONDITION_SIGN_ON";
        // <Summary>資源キー（検索条件名精算）POS_SEARCH_CONDITION_SIGN_OFF</Summary>
        public const string RESRC_KEY_SIGN_OFF = "POS_SEARCH_CONDITION_SIGN_OFF";
        // <Summary>資源キー（検索条件名オーダーキャンセル）POS_SEARCH_CONDITION_CANCELED_ORDER</Summary>
        public const string RESRC_KEY_CANCELED_ORDER = "POS_SEARCH_CONDITION_CANCELED_ORDER";
        // <Summary>資源キー（検索条件名仕入れ）POS_SEARCH_CONDITION_PURCHASE</Summary>
        public const string RESRC_KEY_PURCHASE = "POS_SEARCH_CONDITION_PURCHASE";
        // <Summary>資源キー（検索条件名現金出し）POS_SEARCH_CONDITION_CASH_OUT</Summary>
        public const string RESRC_KEY_CASH_OUT = "POS_SEARCH_CONDITION_CASH_OUT";
        // <Summary>資源キー（検索条件名年齢確認）POS_SEARCH_CONDITION_AGE_RESTRICTION</Summary>
        public const string RESRC_KEY_AGE_RESTRICTION = "POS_SEARCH_CONDITION_AGE_RESTRICTION";
        // <Summary>資源キー（検索条件名ノート）POS_SEARCH_CONDITION_NOTE</Summary>
        public const string RESRC_KEY_NOTE = "POS_SEARCH_CONDITION_NOTE";
        // <Summary>資源キー（検索条件名開始日時）POS_SEARCH_CONDITION_START_TIME</Summary>
        public const string RESRC_KEY_START_TIME = "POS_SEARCH_CONDITION_START_TIME";
        // <Summary>資源キー（検索条件名終了日時）POS_SEARCH_CONDITION_END_TIME</Summary>
        public const string RESRC_KEY_END_TIME = "POS_SEARCH_CONDITION_END_TIME";

        /// <summary>
        /// Holds the catalog name copied from the equipment record in SetPOSInfo. It stays null
        /// until Load has run.
        /// </summary>
        private string _catalogName;
        /// <summary>
        /// 機器の種類を返却
        /// </summary>
        public Bus.Asx.FW.Equipments.EquipmentType EquipmentType
        {
            get
            {
                // _equipmentType is inherited. Nothing in this class assigns it, so its value
                // depends on what base.Load stores from the equipmentType argument.
                return _equipmentType;
            }
        }

        /// <summary>
        /// カタログ名称
        /// </summary>
        public string CatalogName
        {
            // Exposes the value SetPOSInfo copied from EquipmentModel.CatalogName. The separately
            // stored display catalog name goes to the inherited _dispCatalogName instead.
            get { return _catalogName; }
        }

        /// <summary>
        ///     POS情報取得
        /// </summary>
        /// <param name="id">機器ID</param>
        /// <param name="equipmentType">機器タイプ</param>
        /// <param name="version">VERSION</param>
        public override void Load(int id, Bus.Asx.FW.Equipments.EquipmentType equipmentType, string version)
        {
            // The base load runs first, so whatever it sets up for id, type and version is already
            // in place before SetPOSInfo overwrites connection and login fields from the database
            // record for the same id.
            base.Load(id, equipmentType, version);
            // Reads the equipment and system-setting records for this id and fills the inherited
            // connection fields. A caller that skips Load gets null or default values for
            // CatalogName and the connection settings.
            this.SetPOSInfo(id);
        }

        /// <summary>
        ///     ActiveX生成処理
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="type">IP作成Token</param>
        /// <returns>AciceveXオブジェクト</returns>
        public override Bus.Asx.FW.Equipments.IVideoActiveX NewVideoActiveX(int cameraId, string type)
        {
            // For every camera id and token this returns null, so callers that go through the
            // IndependEquipment interface receive no ActiveX object for POS equipment. The
            // matching Add and Delete event overrides below have empty bodies for the same reason.
            return null;
        }

         /// <summary>
        ///      ActiveXイベント削除処理
        /// </summary>
        /// <param name="activeX">activeX</param>
        /// <param name="cameraId">カメラID</param>
        public override void DeleteActiveXEvent(FW.Equipments.IVideoActiveX activeX, int cameraId)
        {
        }

        /// <summary>
        ///      ActiveXイベント追加
        /// </summary>
        /// <param name="activeX">activeX</param>
        /// <param name="cameraId">カメラID</param>
        public override void AddActiveXEvent(FW.Equipments.IVideoActiveX activeX, int cameraId)
        {
        }
        #region デフォルト検索条件名アイテム生成
        /// <summary>
        /// デフォルト検索条件名アイテム生成
        /// </summary>
        /// <param name="culture">カルチャ(言語切替用)</param>
        /// <param name="dic">カルチャごとに適切な言語を選択するための文字列を詰めた辞書</param>
        /// <returns>デフォルト検索条件名アイテム</returns>
        public static Dictionary<string, Type> GetSearchConditionLineup(string culture, Dictionary<string, string> dic)
        {
            // The result maps the text for each condition to the CLR type a value for that
            // condition must have. Null for ALL_TRANSACTIONS means that condition takes no value.
            // Decimal is used for amounts, long for ids and terminal, string for free text,
            // List<string> for multi-select fields, and bool for flag-style conditions.
            Dictionary<string, Type> model = new Dictionary<string, Type>();

            // 検索条件名アイテム表示順を取得する
            SortedList<int, int> defaultSearchConditionLineupInfoList
                = FW.POSTransaction.SearchConditionLineupManager.Instance.GetLineupInfo(culture);

            // A SortedList yields Values in ascending key order, so the condition ids are visited
            // in configured display order. Each value is compared against the integer form of
            // POSSearchConditionItemModel.MainType. If the manager returns an empty lineup, the
            // loop does not run and an empty dictionary is returned.
            foreach (int searchConditionOrder in defaultSearchConditionLineupInfoList.Values)
            {
                // Each id is logged at Debug level before mapping, so an unexpected lineup can be
                // traced entry by entry in the "Pos" log.
                APLog.Print("Pos", APLog.LogLevel.Debug, "POSComponent.GetDefaultSearchCondition() Main = " + searchConditionOrder);

                //検索条件名の取得
                POSSearchConditionItemModel work = new POSSearchConditionItemModel();
                // Every case reads dic with the indexer, so dic must contain the resource key for
                // every id that appears in the lineup. A missing key raises KeyNotFoundException
                // and aborts the whole build, not just that entry.
                switch (searchConditionOrder)
                {
                    // The ContainsKey check guards against duplicates because Dictionary.Add
                    // throws when a key already exists. For example, if the lineup lists
                    // ALL_TRANSACTIONS at keys 1 and 5, the second visit is skipped and only one
                    // entry remains.
                    case ((int)(POSSearchConditionItemModel.MainType.ALL_TRANSACTIONS)):
                        if (!model.ContainsKey( dic[RESRC_KEY_ALL_TRANSACTIONS]))
                        {
                            // The type is null here rather than a value type. Code reading this
                            // dictionary must therefore expect a null Type for the
                            // all-transactions condition.
                            model.Add(dic[RESRC_KEY_ALL_TRANSACTIONS],null);
                        }
                        break;

                    // The duplicate check compares the looked-up text, not the id. If two
                    // different resource keys map to the same text in dic, only the first
                    // condition reached in lineup order is kept.
                    case ((int)(POSSearchConditionItemModel.MainType.ALL_AMOUNT)):
                        if (!model.ContainsKey(dic[RESRC_KEY_ALL_AMOUNT]))
                        {
                            // Total amount is typed decimal, which matches
                            // GetDefaultSearchCondition: it accepts an ALL_AMOUNT default value
                            // only when decimal.TryParse succeeds on it.
                            model.Add(dic[RESRC_KEY_ALL_AMOUNT], typeof(decimal));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.PRODUCT_CODE)):
                        if (!model.ContainsKey(dic[RESRC_KEY_PRODUCT_CODE]))
                        {
                            model.Add(dic[RESRC_KEY_PRODUCT_CODE], typeof(string));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.PRODUCT_DESCRIPTION)):
                        if (!model.ContainsKey(dic[RESRC_KEY_PRODUCT_DESCRIPTION]))
                        {
                            model.Add(dic[RESRC_KEY_PRODUCT_DESCRIPTION], typeof(string));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.OPERATOR_ID)):
                        if (!model.ContainsKey(dic[RESRC_KEY_OPERATOR_ID]))
                        {
                            // Operator id is typed long here, but GetDefaultSearchCondition
                            // validates a stored operator id with int.TryParse. A default id
                            // larger than int.MaxValue, such as 3000000000, is dropped there even
                            // though this lineup declares long.
                            model.Add(dic[RESRC_KEY_OPERATOR_ID], typeof(long));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.OPERATOR_NAME)):
                        if (!model.ContainsKey(dic[RESRC_KEY_OPERATOR_NAME]))
                        {
                            model.Add(dic[RESRC_KEY_OPERATOR_NAME], typeof(string));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.TERMINAL)):
                        if (!model.ContainsKey(dic[RESRC_KEY_TERMINAL]))
                        {
                            model.Add(dic[RESRC_KEY_TERMINAL], typeof(long));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.TRANSACTION_ID)):
                        if (!model.ContainsKey(dic[RESRC_KEY_TRANSACTION_ID]))
                        {
                            model.Add(dic[RESRC_KEY_TRANSACTION_ID], typeof(long));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.CUSTOMER_ID)):
                        if (!model.ContainsKey(dic[RESRC_KEY_CUSTOMER_ID]))
                        {
                            model.Add(dic[RESRC_KEY_CUSTOMER_ID], typeof(long));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.DEPARTMENT_NAME)):
                        if (!model.ContainsKey(dic[RESRC_KEY_DEPARTMENT_NAME]))
                        {
                            // Department name, department id, tender type and transaction type all
                            // take a List<string>, so a condition of this kind can hold several
                            // selected values rather than one.
                            model.Add(dic[RESRC_KEY_DEPARTMENT_NAME], typeof(List<string>));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.DEPARTMENT_ID)):
                        if (!model.ContainsKey(dic[RESRC_KEY_DEPARTMENT_ID]))
                        {
                            model.Add(dic[RESRC_KEY_DEPARTMENT_ID], typeof(List<string>));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.AMOUNT)):
                        if (!model.ContainsKey(dic[RESRC_KEY_AMOUNT]))
                        {
                            model.Add(dic[RESRC_KEY_AMOUNT], typeof(decimal));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.TENDER_TYPE)):
                        if (!model.ContainsKey(dic[RESRC_KEY_TENDER_TYPE]))
                        {
                            model.Add(dic[RESRC_KEY_TENDER_TYPE], typeof(List<string>));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.TRANSACTION_TYPE)):
                        if (!model.ContainsKey(dic[RESRC_KEY_TRANSACTION_TYPE]))
                        {
                            model.Add(dic[RESRC_KEY_TRANSACTION_TYPE], typeof(List<string>));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.CASH)):
                        if (!model.ContainsKey(dic[RESRC_KEY_CASH]))
                        {
                            // All the payment and transaction-flag conditions from here down to
                            // AGE_RESTRICTION take a bool, meaning the condition is simply
                            // switched on or off.
                            model.Add(dic[RESRC_KEY_CASH], typeof(bool));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.CREDIT_CARD)):
                        if (!model.ContainsKey(dic[RESRC_KEY_CREDIT_CARD]))
                        {
                            model.Add(dic[RESRC_KEY_CREDIT_CARD], typeof(bool));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.CHEQUE)):
                        if (!model.ContainsKey(dic[RESRC_KEY_CHEQUE]))
                        {
                            model.Add(dic[RESRC_KEY_CHEQUE], typeof(bool));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.EFTPOS)):
                        if (!model.ContainsKey(dic[RESRC_KEY_EFTPOS]))
                        {
                            model.Add(dic[RESRC_KEY_EFTPOS], typeof(bool));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.GIFT_CARD)):
                        if (!model.ContainsKey(dic[RESRC_KEY_GIFT_CARD]))
                        {
                            model.Add(dic[RESRC_KEY_GIFT_CARD], typeof(bool));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.INCOME_SUPPORT)):
                        if (!model.ContainsKey(dic[RESRC_KEY_INCOME_SUPPORT]))
                        {
                            model.Add(dic[RESRC_KEY_INCOME_SUPPORT], typeof(bool));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.CLUB_CARD)):
                        if (!model.ContainsKey(dic[RESRC_KEY_CLUB_CARD]))
                        {
                            model.Add(dic[RESRC_KEY_CLUB_CARD], typeof(bool));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.SUSPEND)):
                        if (!model.ContainsKey(dic[RESRC_KEY_SUSPEND]))
                        {
                            model.Add(dic[RESRC_KEY_SUSPEND], typeof(bool));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.PRICE_INQUIRY)):
                        if (!model.ContainsKey(dic[RESRC_KEY_PRICE_INQUIRY]))
                        {
                            model.Add(dic[RESRC_KEY_PRICE_INQUIRY], typeof(bool));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.VOID)):
                        if (!model.ContainsKey(dic[RESRC_KEY_VOID]))
                        {
                            model.Add(dic[RESRC_KEY_VOID], typeof(bool));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.STAFF_PURCHASE)):
                        if (!model.ContainsKey(dic[RESRC_KEY_STAFF_PURCHASE]))
                        {
                            model.Add(dic[RESRC_KEY_STAFF_PURCHASE], typeof(bool));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.TRAINING)):
                        if (!model.ContainsKey(dic[RESRC_KEY_TRAINING]))
                        {
                            model.Add(dic[RESRC_KEY_TRAINING], typeof(bool));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.REFUND)):
                        if (!model.ContainsKey(dic[RESRC_KEY_REFUND]))
                        {
                            model.Add(dic[RESRC_KEY_REFUND], typeof(bool));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.SIGN_ON)):
                        if (!model.ContainsKey(dic[RESRC_KEY_SIGN_ON]))
                        {
                            model.Add(dic[RESRC_KEY_SIGN_ON], typeof(bool));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.SIGN_OFF)):
                        if (!model.ContainsKey(dic[RESRC_KEY_SIGN_OFF]))
                        {
                            model.Add(dic[RESRC_KEY_SIGN_OFF], typeof(bool));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.CANCELED_ORDER)):
                        if (!model.ContainsKey(dic[RESRC_KEY_CANCELED_ORDER]))
                        {
                            model.Add(dic[RESRC_KEY_CANCELED_ORDER], typeof(bool));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.PURCHASE)):
                        if (!model.ContainsKey(dic[RESRC_KEY_PURCHASE]))
                        {
                            model.Add(dic[RESRC_KEY_PURCHASE], typeof(bool));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.CASH_OUT)):
                        if (!model.ContainsKey(dic[RESRC_KEY_CASH_OUT]))
                        {
                            model.Add(dic[RESRC_KEY_CASH_OUT], typeof(bool));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.AGE_RESTRICTION)):
                        if (!model.ContainsKey(dic[RESRC_KEY_AGE_RESTRICTION]))
                        {
                            model.Add(dic[RESRC_KEY_AGE_RESTRICTION], typeof(bool));
                        }
                        break;

                    case ((int)(POSSearchConditionItemModel.MainType.NOTE)):
                        if (!model.ContainsKey(dic[RESRC_KEY_NOTE]))
                        {
                            // NOTE is the only free-text condition after the flag group and takes
                            // a string.
                            model.Add(dic[RESRC_KEY_NOTE], typeof(string));
                        }
                        break;

                    // An id that matches no MainType case, including any value the enum does not
                    // map here, is logged at Debug and left out of the result. Processing then
                    // continues with the next lineup entry instead of failing.
                    default:
                        APLog.Print("Pos", APLog.LogLevel.Debug, "POSComponent.GetDefaultSearchCondition() "
                            + searchConditionOrder + " is unknown ID.");
                        // 不明なIDはエラー
                        break;
                }

            }

            // The returned dictionary contains only ids that were both recognised and not already
            // present by their text. Its size can therefore be smaller than the lineup count.
            return model;
        }
        #endregion

        #region デフォルト検索条件アイテム生成
        /// <summary>
        /// デフォルト検索条件アイテム生成
        /// </summary>
        /// <param name="culture">カルチャ(言語切替用)</param>
        /// <returns>デフォルト検索条件アイテム</returns>
        public static SortedList<byte ,POSSearchConditionModel> GetDefaultSearchCondition( string culture)
        {

            // Unlike the lineup method, this one writes an Information entry once per call, and
            // then Debug entries for each item.
            APLog.Print("Pos", APLog.LogLevel.Information, "POSComponent.GetDefaultSearchCondition()");

            // Keyed by each default condition's Order, so enumerating the result yields the
            // defaults in ascending order regardless of the sequence in which the manager returned
            // them.
            SortedList<byte, POSSearchConditionModel> sortedDefaultSearchCondition = new SortedList<byte, POSSearchConditionModel>();

            // デフォルト検索条件のみを取得する
            List<FW.POSTransaction.DefaultSearchCondition> DefaultSearchConditionInfoList
                = FW.POSTransaction.DefaultSearchConditionManager.Instance.GetDefaultInfo(culture);

            // These two temporaries are declared outside the loops but replaced with fresh
            // instances on every pass. Each default and each item therefore gets its own object,
            // and no state carries over between entries.
            POSSearchConditionModel tempDefaultSearchCondition;
            POSSearchConditionItemModel tempDefaultSearchConditionItem;
            // Each configured default becomes one POSSearchConditionModel. If the manager returns
            // an empty list, the method returns an empty SortedList.
            foreach (FW.POSTransaction.DefaultSearchCondition DefaultSearchConditionInfo in DefaultSearchConditionInfoList)
            {              
                 tempDefaultSearchCondition = new POSSearchConditionModel();

                // The title is copied unchanged from the stored default, and only Items are
                // rebuilt below.
                tempDefaultSearchCondition.Title = DefaultSearchConditionInfo.Title;

                // デフォルト検索条件リスト生成
                foreach (FW.POSTransaction.DefaultSearchConditionItem searchItem in DefaultSearchConditionInfo.Items)
                {
                    // Each stored item's Main id is logged before it is mapped, which helps locate
                    // items that disappear because their id is unknown.
                    APLog.Print("Pos", APLog.LogLevel.Debug, "POSComponent.GetDefaultSearchCondition() Main = " + searchItem.Main);

                    //検索条件名の取得
                    tempDefaultSearchConditionItem = new POSSearchConditionItemModel();
                    // The first switch fills MainItem with the raw resource key, not with
                    // translated text, and decides whether Value is copied. The second switch,
                    // after this one, sets the comparison kind.
                    switch (searchItem.Main)
                    {
                        case ((int)(POSSearchConditionItemModel.MainType.ALL_TRANSACTIONS)):
                            // The all-transactions item copies no Value at all, so its Value stays
                            // whatever a new POSSearchConditionItemModel starts with.
                            tempDefaultSearchConditionItem.MainItem =  RESRC_KEY_ALL_TRANSACTIONS;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.ALL_AMOUNT)):
                            // The searchStr variable declared in this section is visible in every
                            // later section of the same switch, because a switch body is one scope
                            // in C#. The later numeric cases therefore reassign it rather than
                            // declaring their own.
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_ALL_AMOUNT;
                            // バリューが数値超えてたら登録しない
                            string searchStr = searchItem.Value.Replace("·", ".").Replace("・", ".").Replace(",", ".");
                            decimal inNumber;
                            // Middle dots and commas are first turned into periods, and the
                            // normalised string is only used for the check. For example, "12,50"
                            // becomes "12.50" and passes, but the original "12,50" is what gets
                            // stored. Parsing follows the current thread culture, so the same text
                            // can pass on one machine and fail on another.
                            if(decimal.TryParse( searchStr, out inNumber))
                            {
                                // When the parse fails, Value is not set and the item is still
                                // added with MainItem and SubItem only. A bad amount therefore
                                // becomes a condition without a value instead of being removed.
                                tempDefaultSearchConditionItem.Value = searchItem.Value;
                            }
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.PRODUCT_CODE)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_PRODUCT_CODE;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.PRODUCT_DESCRIPTION)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_PRODUCT_DESCRIPTION;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.OPERATOR_ID)):
                            // Operator, terminal, transaction and customer ids are all checked
                            // with int.TryParse after the same separator normalisation. "12.5"
                            // fails, and "1,000" becomes "1.000" and fails too, so none of these
                            // is stored as Value.
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_OPERATOR_ID;
                            // バリューが数値超えてたら登録しない
                            searchStr = searchItem.Value.Replace("·", ".").Replace("・", ".").Replace(",", ".");
                            int inNumberInt;
                            // Value must not be null for the numeric cases, because Replace is
                            // called on it before parsing. The text-only cases copy it without
                            // touching it, so a null there passes through unchanged.
                            if (int.TryParse(searchStr, out inNumberInt))
                            {
                                // As with amounts, the unnormalised original string is stored when
                                // the check succeeds.
                                tempDefaultSearchConditionItem.Value = searchItem.Value;
                            }
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.OPERATOR_NAME)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_OPERATOR_NAME;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.TERMINAL)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_TERMINAL;
                            // バリューが数値超えてたら登録しない
                            searchStr = searchItem.Value.Replace("·", ".").Replace("・", ".").Replace(",", ".");
                            int inNumberTerminal;
                            // A terminal value outside the int range, for example "3000000000",
                            // fails this check and leaves Value unset.
                            if (int.TryParse(searchStr, out inNumberTerminal))
                            {
                                tempDefaultSearchConditionItem.Value = searchItem.Value;
                            }
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.TRANSACTION_ID)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_TRANSACTION_ID;
                            // バリューが数値超えてたら登録しない
                            searchStr = searchItem.Value.Replace("·", ".").Replace("・", ".").Replace(",", ".");
                            int inNumberTransactionId;
                            // Same int check as the operator id. It is narrower than the long type
                            // the lineup method gives transaction ids.
                            if(int.TryParse(searchStr, out inNumberTransactionId))
                            {
                                tempDefaultSearchConditionItem.Value = searchItem.Value;
                            }
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.CUSTOMER_ID)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_CUSTOMER_ID;
                            // バリューが数値超えてたら登録しない
                            searchStr = searchItem.Value.Replace("·", ".").Replace("・", ".").Replace(",", ".");
                            int inNumberCustomer;
                            // The customer id follows the same rule: only values that parse as int
                            // after separator normalisation are kept.
                            if (int.TryParse(searchStr, out inNumberCustomer))
                            {
                                tempDefaultSearchConditionItem.Value = searchItem.Value;
                            }
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.DEPARTMENT_NAME)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_DEPARTMENT_NAME;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.DEPARTMENT_ID)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_DEPARTMENT_ID;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.AMOUNT)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_AMOUNT;
                            // バリューが数値超えてたら登録しない
                            searchStr = searchItem.Value.Replace("·", ".").Replace("・", ".").Replace(",", ".");
                            decimal inNumberAmount;
                            // Filter amount gets the same decimal check as total amount, with
                            // separators normalised only for parsing.
                            if (decimal.TryParse(searchStr, out inNumberAmount))
                            {
                                tempDefaultSearchConditionItem.Value = searchItem.Value;
                            }
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.TENDER_TYPE)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_TENDER_TYPE;
                            // For the list-typed and flag-typed conditions from here down, the
                            // stored Value is copied as-is with no parsing. Any format rules for
                            // these values are left to whoever reads them.
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.TRANSACTION_TYPE)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_TRANSACTION_TYPE;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.CASH)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_CASH;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.CREDIT_CARD)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_CREDIT_CARD;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.CHEQUE)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_CHEQUE;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.EFTPOS)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_EFTPOS;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.GIFT_CARD)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_GIFT_CARD;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.INCOME_SUPPORT)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_INCOME_SUPPORT;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.CLUB_CARD)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_CLUB_CARD;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.SUSPEND)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_SUSPEND;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.PRICE_INQUIRY)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_PRICE_INQUIRY;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.VOID)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_VOID;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.STAFF_PURCHASE)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_STAFF_PURCHASE;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.TRAINING)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_TRAINING;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.REFUND)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_REFUND;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.SIGN_ON)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_SIGN_ON;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.SIGN_OFF)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_SIGN_OFF;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.CANCELED_ORDER)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_CANCELED_ORDER;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.PURCHASE)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_PURCHASE;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.CASH_OUT)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_CASH_OUT;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.AGE_RESTRICTION)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_AGE_RESTRICTION;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        case ((int)(POSSearchConditionItemModel.MainType.NOTE)):
                            tempDefaultSearchConditionItem.MainItem = RESRC_KEY_NOTE;
                            tempDefaultSearchConditionItem.Value = searchItem.Value;
                            break;

                        // The continue skips the comparison switch and the Items.Add call, so an
                        // item with an unrecognised Main id is dropped completely rather than
                        // added half-filled.
                        default:
                            // 不明なIDは登録しない
                            continue;
                    }

                    // 検索条件アイテム生成
                    switch (searchItem.Sub)
                    {
                        // Sub is matched against the integer form of SearchType. Each recognised
                        // value is assigned as the matching enum member.
                        case ((int)(SearchType.EQUAL)):
                            tempDefaultSearchConditionItem.SubItem = SearchType.EQUAL;
                            break;

                        case ((int)(SearchType.NOT_EQUAL)):
                            tempDefaultSearchConditionItem.SubItem = SearchType.NOT_EQUAL;
                            break;

                        case ((int)(SearchType.CONTAIN)):
                            tempDefaultSearchConditionItem.SubItem = SearchType.CONTAIN;
                            break;

                        case ((int)(SearchType.MORE_THAN)):
                            tempDefaultSearchConditionItem.SubItem = SearchType.MORE_THAN;
                            break;

                        case ((int)(SearchType.LESS_THAN)):
                            tempDefaultSearchConditionItem.SubItem = SearchType.LESS_THAN;
                            break;

                        case ((int)(SearchType.RANGE)):
                            tempDefaultSearchConditionItem.SubItem = SearchType.RANGE;
                            break;
                        // NONE and any unrecognised Sub value both end up as SearchType.NONE. An
                        // item is therefore never dropped because of its comparison kind, only
                        // because of its Main id.
                        case ((int)(SearchType.NONE)):
                        default:
                            tempDefaultSearchConditionItem.SubItem = SearchType.NONE;
                            break;
                    }

                    // Items keep the order in which the stored default listed them, minus any that
                    // were skipped.
                    tempDefaultSearchCondition.Items.Add(tempDefaultSearchConditionItem);
                }

                // SortedList.Add throws ArgumentException when a key already exists. Two stored
                // defaults with the same Order would therefore make the whole call fail instead of
                // one replacing the other.
                sortedDefaultSearchCondition.Add(DefaultSearchConditionInfo.Order, tempDefaultSearchCondition);
            }

            // The result may hold default conditions whose Items list is empty, when every stored
            // item had an unknown Main id.
            return sortedDefaultSearchCondition;
        }
        #endregion

        

        #region POS情報の登録/更新
        /// <summary>
        /// POS情報取得
        /// </summary>
        /// <param name="EquipmentId">機器ID</param>
        private void SetPOSInfo(int EquipmentId)
        {
            // Called only from Load, after base.Load, for the same equipment id.
            APLog.Print("POS", APLog.LogLevel.Information, "POSComponent.SetPOSInfo()");

            // DBと通信する
            Asx.Logic.AsDB.EquipmentInfo dbEquipmentInfo = new Asx.Logic.AsDB.EquipmentInfo();
            Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel equipmentModel;
            // The equipment record comes back through an out parameter. Every field assignment
            // below reads from it, so a null record would fail at the first property access.
            dbEquipmentInfo.GetEquipmentInfo(EquipmentId, out equipmentModel);
            // The database helper is released as soon as the record has been read, before the
            // field copies begin, and the reference is cleared.
            dbEquipmentInfo.Dispose();
            dbEquipmentInfo = null;

            
            // The display catalog name and the catalog name are kept separately. Only _catalogName
            // is exposed by this class, through CatalogName.
            _dispCatalogName = equipmentModel.DispCatalogName;
            _catalogName = equipmentModel.CatalogName;

            // The host name and its converted form both start as the raw IPAddress value. Nothing
            // in this class changes the converted copy afterwards.
            _hostName = equipmentModel.IPAddress;
            _convertedHostName = equipmentModel.IPAddress;
            _httpPort = equipmentModel.HttpPortNo;

            _userName = equipmentModel.EquipmentLoginId;
            // The login password is passed through SecureStringConverter.Encode before it is
            // stored, so _password holds the encoded form, not the text read from the record.
            _password = SecureStringConverter.Encode(equipmentModel.EquipmentLoginPass);

            //SystemSettingInfo 表示オプションは、外部出力先のプロキシ
            Asx.Logic.AsDB.SystemSetting dbSystemSetting = new Asx.Logic.AsDB.SystemSetting();
            SystemSettingModel systemSettingModel;
            // The system setting is read on every load, even when this equipment does not use the
            // proxy. Its helper is released right after the read, just like the equipment helper.
            dbSystemSetting.GetSystemSetting(out systemSettingModel);
            dbSystemSetting.Dispose();
            dbSystemSetting = null;
            

            // The proxy flag comes from the equipment record's UseHttpFlag, while the proxy
            // address and port come from the system-wide setting.
            _proxySetting = equipmentModel.UseHttpFlag;
            // ProxySetting is read right after _proxySetting is assigned. When the flag is false,
            // the proxy name and port fields are left with whatever values they already had.
            if (ProxySetting == true)
            {
                _proxyName = systemSettingModel.HttpProxyAddress;
                _convertedProxyName = systemSettingModel.HttpProxyAddress;
                // A null proxy address is replaced with an empty string in both the plain and the
                // converted field. As a result, after this branch both fields are always non-null.
                if (_proxyName == null)
                {
                    _proxyName = string.Empty;
                    _convertedProxyName = string.Empty;
                }
                // The port is copied from the system setting without any check, even when the
                // address was empty.
                _proxyPort = systemSettingModel.HttpProxyPortNo;
            }

            // _internetModeSetting takes the record's UseFtpFlag, and _autoTracking is reset to 0
            // on every load, regardless of its previous value.
            _internetModeSetting = equipmentModel.UseFtpFlag;
            _autoTracking = 0;

            // _mikami is reset to MikamiType.None on every load.
            _mikami = MikamiType.None;
         }
        #endregion

        #region IDisposeインターフェースの実装

        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
            // The public Dispose writes one log line, calls the virtual overload with true, and
            // then suppresses finalization for this instance.
            APLog.Print("POS", APLog.LogLevel.Information, "POSComponent.Dispose()");

            // リソースの解放
            Dispose(true);
            // Suppressing finalization after Dispose(true) means a finalizer in a derived class
            // would not run a second cleanup for the same instance.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        /// <param name="disposing">マネージリソース及びアンマネージリソースの解放の有無</param>
        protected virtual void Dispose(bool disposing)
        {
            // The overload only logs the disposing flag and releases nothing itself. A derived
            // class that overrides it can add its own cleanup for either the true or the false
            // path.
            APLog.Print("POS", APLog.LogLevel.Information, "POSComponent.Dispose() disposing = " + disposing);

        }

        #endregion
    }
}
