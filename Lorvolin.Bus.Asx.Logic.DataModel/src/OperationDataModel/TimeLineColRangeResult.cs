namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;

    /// <summary>
    /// コレクション作成期間情報結果モデルクラス
    /// </summary>
    public class TimeLineColRangeResult
    {
        /// <summary>
        /// コレクション作成範囲の開始日時
        /// </summary>
        private DateTime _periodStart;

        /// <summary>
        /// コレクション作成範囲の終了日時
        /// </summary>
        private DateTime _periodEnd;

        /// <summary>
        /// Gets or sets コレクション作成範囲の開始日時
        /// </summary>
        public DateTime PeriodStart
        {
            // The range is stored without ordering checks. Unset dates remain DateTime.MinValue.
            get
            {
                return this._periodStart;
            }

            set
            {
                this._periodStart = value;
            }
        }

        /// <summary>
        /// Gets or sets コレクション作成範囲の終了日時
        /// </summary>
        public DateTime PeriodEnd
        {
            // PeriodEnd is independent of PeriodStart.
            get
            {
                return this._periodEnd;
            }

            set
            {
                this._periodEnd = value;
            }
        }
    }
}
