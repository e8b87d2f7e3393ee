/*
 * Describes a POS search as a titled list of conditions. Each condition pairs a main item name, a
 * SearchType and an untyped value.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class POSSearchConditionModel
    {
        public int InternalSearchConditionID { get; set; }

        public string Title { get; set; }

        public List<POSSearchConditionItemModel> Items
        {
            get
            {
                return this._items;
            }
            set
            {
                this._items = value;
            }
        }
        /// <summary>
        /// Items starts as an empty list, so conditions can be added right after construction. The
        /// setter accepts any value, including null.
        /// </summary>
        private List<POSSearchConditionItemModel> _items = new List<POSSearchConditionItemModel>();

    }

    public class POSSearchConditionItemModel
    {
        /// <summary>
        /// MainItem is a string, while MainType holds the numeric codes. This class does not
        /// convert between them.
        /// </summary>
        public String MainItem { get; set; }

        public SearchType SubItem { get; set; }

        /// <summary>
        /// Value is typed object, so readers must cast it back to the type that was stored.
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// The item a condition searches (the MainItem numbers of aplxml\POS_SearchConditionLineup.xml
        /// and of the default search conditions, read by 065 POSComponent).
        /// </summary>
        public enum MainType
        {
            ALL_TRANSACTIONS = 1, ALL_AMOUNT = 2, PRODUCT_CODE = 3, PRODUCT_DESCRIPTION = 4,
            OPERATOR_ID = 5, OPERATOR_NAME = 6, TERMINAL = 7, TRANSACTION_ID = 8, CUSTOMER_ID = 9,
            DEPARTMENT_NAME = 10, DEPARTMENT_ID = 11, AMOUNT = 12, TENDER_TYPE = 13,
            TRANSACTION_TYPE = 14, CASH = 15, CREDIT_CARD = 16, CHEQUE = 17, EFTPOS = 18,
            GIFT_CARD = 19, INCOME_SUPPORT = 20, CLUB_CARD = 21, SUSPEND = 22, PRICE_INQUIRY = 23,
            VOID = 24, STAFF_PURCHASE = 25, TRAINING = 26, REFUND = 27, SIGN_ON = 28, SIGN_OFF = 29,
            CANCELED_ORDER = 30, PURCHASE = 31, CASH_OUT = 32, AGE_RESTRICTION = 33, NOTE = 34,
        }
    }
}
