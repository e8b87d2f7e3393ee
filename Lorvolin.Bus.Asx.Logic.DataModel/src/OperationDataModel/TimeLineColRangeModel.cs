namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;

    /// <summary>
    /// コレクション作成期間情報モデルクラス
    /// </summary>
    public class TimeLineColRangeModel
    {
        /// <summary>
        /// 機器ID
        /// </summary>
        private int _equipmentId;

        /// <summary>
        /// レコード番号
        /// </summary>
        private int _recno;

        /// <summary>
        /// コレクション作成範囲の開始日時
        /// </summary>
        private DateTime _periodStart;

        /// <summary>
        /// コレクション作成範囲の終了日時
        /// </summary>
        private DateTime _periodEnd;

        /// <summary>
        /// Gets or sets 機器ID
        /// </summary>
        public int EquipmentID
        {
            // The equipment ID and record number are plain ints with no uniqueness check.
            // Duplicate pairs can exist across instances.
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
        /// Gets or sets レコード番号
        /// </summary>
        public int RecNo
        {
            get
            {
                return this._recno;
            }

            set
            {
                this._recno = value;
            }
        }

        /// <summary>
        /// Gets or sets コレクション作成範囲の開始日時
        /// </summary>
        public DateTime PeriodStart
        {
            // The period is not checked for order, so PeriodEnd may be earlier than PeriodStart.
            // Unset dates stay at DateTime.MinValue.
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
