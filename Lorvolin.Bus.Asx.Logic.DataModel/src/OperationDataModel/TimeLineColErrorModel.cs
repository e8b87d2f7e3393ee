namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;

    /// <summary>
    /// コレクションエラー情報モデルクラス
    /// </summary>
    public class TimeLineColErrorModel
    {
        /// <summary>
        /// 生成時間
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
        /// Gets or sets 生成時間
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
        /// Gets or sets パターン開始日時
        /// </summary>
        public DateTime PeriodStart
        {
            // The property summary calls this a pattern date, but it reads and writes the same
            // period field as the other collection-error classes.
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
        /// Gets or sets パターン終了日時
        /// </summary>
        public DateTime PeriodEnd
        {
            // PeriodEnd is not compared with PeriodStart.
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
