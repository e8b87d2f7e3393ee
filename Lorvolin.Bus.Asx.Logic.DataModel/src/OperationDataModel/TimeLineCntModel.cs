namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;

    /// <summary>
    /// タイムライン制御管理情報モデルクラス
    /// </summary>
    public class TimeLineCntModel
    {
        /// <summary>
        /// 開始日時（もっとも過去の録画が残っている日時）
        /// </summary>
        private DateTime _start;

        /// <summary>
        /// 終了日時（もっとも最近の録画が残っている日時）
        /// </summary>
        private DateTime _fin;

        /// <summary>
        /// 現在日時
        /// </summary>
        private DateTime _current;

        /// <summary>
        /// 30日前の録画が残っている日数
        /// </summary>
        private int _lastsavedays;

        /// <summary>
        /// Gets or sets 開始日時（もっとも過去の録画が残っている日時）
        /// </summary>
        public DateTime Start
        {
            // Start, Fin and Current are independent values. Nothing here keeps Start at or before
            // Fin, or Current after either of them.
            get
            {
                return this._start;
            }

            set
            {
                this._start = value;
            }
        }

        /// <summary>
        /// Gets or sets 終了日時（もっとも最近の録画が残っている日時）
        /// </summary>
        public DateTime Fin
        {
            get
            {
                return this._fin;
            }

            set
            {
                this._fin = value;
            }
        }

        /// <summary>
        /// Gets or sets 現在日時
        /// </summary>
        public DateTime Current
        {
            // Current is stored as given rather than read from the clock, so it reflects whatever
            // time the caller supplied.
            get
            {
                return this._current;
            }

            set
            {
                this._current = value;
            }
        }

        /// <summary>
        /// Gets or sets 30日前の録画が残っている日数
        /// </summary>
        public int LastSaveDays
        {
            // The day count is not bounded here. Negative values or values above 30 are stored
            // unchanged.
            get
            {
                return this._lastsavedays;
            }

            set
            {
                this._lastsavedays = value;
            }
        }
    }
}
