namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;

    /// <summary>
    /// コレクションエラー期間情報のモデルクラス
    /// </summary>
    public class TimeLineErrorColPaternModel
    {
        /// <summary>
        /// INDEX
        /// </summary>
        private int _idx;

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
        /// Initializes a new instance of the <see cref="TimeLineErrorColPaternModel"/> class.
        /// </summary>
        /// <param name="idx">INDEX</param>
        /// <param name="generateTime">日付生成時刻</param>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="periodStart">コレクション作成範囲開始日時</param>
        /// <param name="periodEnd">コレクション作成範囲終了日時</param>
        public TimeLineErrorColPaternModel(int idx, DateTime generateTime, int equipmentId, DateTime periodStart, DateTime periodEnd)
        {
            // All five values are stored unchecked. A reversed period, or DateTime.MinValue dates,
            // are accepted.
            this._idx = idx;
            this._generateTime = generateTime;
            this._equipmentId = equipmentId;
            this._periodStart = periodStart;
            this._periodEnd = periodEnd;
        }

        /// <summary>
        /// Gets or sets INDEX
        /// </summary>
        public int Idx
        {
            // Every value stays writable after construction, so the constructor arguments are only
            // starting values.
            get
            {
                return this._idx;
            }

            set
            {
                this._idx = value;
            }
        }

        /// <summary>
        /// Gets or sets 日付生成時刻
        /// </summary>
        public DateTime GenerateTime
        {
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
            // Nothing keeps PeriodStart at or before PeriodEnd.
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
