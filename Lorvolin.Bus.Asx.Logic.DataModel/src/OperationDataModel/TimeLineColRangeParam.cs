namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// コレクション作成期間情報取得パラメータクラス
    /// </summary>
    public class TimeLineColRangeParam
    {
        /// <summary>
        /// IPアドレス
        /// </summary>
        private string _ipAddress;

        /// <summary>
        /// ポート番号
        /// </summary>
        private int _portNo;

        /// <summary>
        /// Gets or sets IPアドレス
        /// </summary>
        public string IpAddress
        {
            // The address is null until set and is stored without validation.
            get
            {
                return this._ipAddress;
            }

            set
            {
                this._ipAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets ポート番号
        /// </summary>
        public int PortNo
        {
            // The port is named PortNo here, while the timeline classes use Port. Nothing checks
            // its range.
            get
            {
                return this._portNo;
            }

            set
            {
                this._portNo = value;
            }
        }
    }
}
