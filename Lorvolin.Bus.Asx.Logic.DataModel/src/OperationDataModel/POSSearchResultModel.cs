/*
 * Carries one POS transaction found by a search. Receipt, store, terminal, operator, customer and
 * tender details are strings and amounts are nullable decimals. Start and end times are
 * AsDateTime, each with its own time zone, daylight-saving and daylight-saving flag values.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;
    using Lorvolin.Bus.Asx.FW.DateLib;

    public class POSSearchResultModel
    {
        public int InternalTransactionID { get; set; }

        public string CompleteReceiptData { get; set; }

        public string StoreID { get; set; }

        public string TerminalID { get; set; }

        public string OperatorID { get; set; }

        public string OperatorName { get; set; }

        public string CustomerID { get; set; }

        public string CustomerName { get; set; }

        public string TransactionID { get; set; }

        public string TransactionType { get; set; }

        public string TenderType { get; set; }

        /// <summary>
        /// The amounts and Suspend are nullable, so null means no value was set, which is distinct
        /// from zero or false.
        /// </summary>
        public Nullable<decimal> TransactionAmount { get; set; }

        public Nullable<decimal> VoidAmount { get; set; }

        public Nullable<decimal> RefundAmount { get; set; }

        public Nullable<decimal> TenderCash { get; set; }

        public Nullable<bool> Suspend { get; set; }

        public AsDateTime StartTime { get; set; }

        public Nullable<DateTimeOffset> TimeZoneOfST { get; set; }

        public Nullable<DateTimeOffset> DSTOfST { get; set; }

        /// <summary>
        /// IsDstOfST and IsDstOfET are plain bool, so they read false when never set, unlike the
        /// nullable DSTOfST and DSTOfET.
        /// </summary>
        public bool IsDstOfST { get; set; }

        public AsDateTime EndTime { get; set; }

        public Nullable<DateTimeOffset> TimeZoneOfET { get; set; }

        public Nullable<DateTimeOffset> DSTOfET { get; set; }

        public bool IsDstOfET { get; set; }

        public bool NoteFlg { get; set; }
    }
}
