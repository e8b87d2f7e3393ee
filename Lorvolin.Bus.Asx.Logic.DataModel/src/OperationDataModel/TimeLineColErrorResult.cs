namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;

    /// <summary>
    /// コレクションエラー期間情報結果クラス
    /// </summary>
    public class TimeLineColErrorResult
    {
        /// <summary>
        /// 日付生成時刻
        /// </summary>
        private DateTime _generateTime;

        /// <summary>
        /// 機器ID
        /// </summary>
        private int _equipmentId;

        /// <summary>
        /// コレクション作成範囲開始日時
        /// </summary>
        private DateTime _periodStart;

        /// <summary>
        /// コレクション作成範囲終了日時
        /// </summary>
        private DateTime _periodEnd;

        /// <summary>
        /// Gets or sets 日付生成時刻
        /// </summary>
        public DateTime GenerateTime
        {
            // The generation time stays at DateTime.MinValue when unset.
            get
            {
                return this._generateTime;
            }

            set
            {
                this._generateTime = value;
            }
        }

        /// <summary>
        /// Gets or sets 機器ID
        /// </summary>
        public int EquipmentId
        {
            // The equipment ID defaults to 0 and is not validated.
            get
            {
                return this._equipmentId;
            }

            set
            {
                this._equipmentId = value;
            }
        }

        /// <summary>
        /// Gets or sets コレクション作成範囲開始日時
        /// </summary>
        public DateTime PeriodStart
        {
            // The period values are stored without ordering checks.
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
        /// Gets or sets コレクション作成範囲終了日時
        /// </summary>
        public DateTime PeriodEnd
        {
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
