namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// コレクションエラー期間情報のモデルクラス
    /// </summary>
    public class TimeLineColPaternModel
    {
        /// <summary>
        /// INDEX
        /// </summary>
        private int _idx;

        /// <summary>
        /// 方向
        /// </summary>
        private int _dir;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeLineColPaternModel"/> class.
        /// </summary>
        /// <param name="idx">INDEX</param>
        /// <param name="dir">方向</param>
        public TimeLineColPaternModel(int idx, int dir)
        {
            // Both values are taken as given. No range is checked for the index or the direction.
            this._idx = idx;
            this._dir = dir;
        }

        /// <summary>
        /// Gets or sets INDEX
        /// </summary>
        public int Idx
        {
            // The setters allow both values to change after construction, so the instance is not
            // fixed to its constructor arguments.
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
        /// Gets or sets 方向
        /// </summary>
        public int Dir
        {
            get
            {
                return this._dir;
            }

            set
            {
                this._dir = value;
            }
        }
    }
}
