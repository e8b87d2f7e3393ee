namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// デコーダ状態取得用 領域表示情報
    /// </summary>
    public class DecoderControlAreaItem
    {
        /// <summary>
        /// 設定したタイトル
        /// </summary>
        private string _title;

        /// <summary>
        /// 設定したタイトル
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }
        }

        /// <summary>
        /// シーケンス
        /// </summary>
        private string _sequence = null;

        /// <summary>
        /// シーケンス
        /// </summary>
        public string Sequence
        {
            get
            {
                return _sequence;
            }
        }

        /// <summary>
        /// 機種名
        /// </summary>
        private string _modelType;

        /// <summary>
        /// 機種名
        /// </summary>
        public string ModelType
        {
            get
            {
                return _modelType;
            }
        }

        /// <summary>
        /// 表示機器のIP Address
        /// </summary>
        private string _address;

        /// <summary>
        /// 表示機器のIP Address
        /// </summary>
        public string Address
        {
            get
            {
                return _address;
            }
        }

        /// <summary>
        /// 表示状態
        /// </summary>
        private string _state;

        /// <summary>
        /// 表示状態
        /// </summary>
        public string State
        {
            get
            {
                return _state;
            }
        }

        /// <summary>
        /// 内部値初期化のコンストラクタ
        /// </summary>
        public DecoderControlAreaItem()
        {
            // This constructor leaves every field null, whereas the property getters return null
            // until values are given through the other constructor; there are no setters.
            _title = null;
            _sequence = null;
            _modelType = null;
            _address = null;
            _state = null;
        }

        /// <summary>
        /// 値を設定するコンストラクタ
        /// </summary>
        /// <param name="title">設定したタイトル</param>
        /// <param name="sequence">シーケンス</param>
        /// <param name="modelType">機種名</param>
        /// <param name="address">表示機器のIP Address</param>
        /// <param name="state">表示状態</param>
        public DecoderControlAreaItem(
            string title ,
            string sequence ,
            string modelType ,
            string address ,
            string state )
        {
            // The only way to set values; after construction the item is read-only.
            _title = title;
            _sequence = sequence;
            _modelType = modelType;
            _address = address;
            _state = state;
        }
    }
}
