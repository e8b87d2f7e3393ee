/*
 * One recording section of an mp4 list, holding five strings: data start, data end, date-time,
 * file name and event type. Values are stored exactly as given, with no parsing or validation.
 * Every field starts as an empty string, and GetMp4ListRecordInfoDataClear returns it to that
 * state.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments {
    public class GetMp4ListRecordInfoCommon {
        /// <summary>
        /// The setters accept null, so a getter can return null after a set even though the
        /// constructor starts every field at an empty string.
        /// </summary>
        private string _dataFrom;
        private string _dataTo;
        private string _dst;
        private string _fileName;
        private string _eventType;

        /// <summary>
        /// データ開始位置を設定・取得します。
        /// </summary>
        public string DataFrom {
            get {
                return _dataFrom;
            }
            set {
                _dataFrom = value;
            }
        }

        /// <summary>
        /// データ終了位置を設定・取得します。
        /// </summary>
        public string DataTo {
            get {
                return _dataTo;
            }
            set {
                _dataTo = value;
            }
        }

        /// <summary>
        /// 日時を設定・取得します。
        /// </summary>
        public string Dst {
            get {
                return _dst;
            }
            set {
                _dst = value;
            }
        }

        /// <summary>
        /// ファイル名を設定・取得します。
        /// </summary>
        public string FileName {
            get {
                return _fileName;
            }
            set {
                _fileName = value;
            }
        }

        /// <summary>
        /// イベント種別を設定・取得します。
        /// </summary>
        public string EventType {
            get {
                return _eventType;
            }
            set {
                _eventType = value;
            }
        }

        /// <summary>
        /// mp4ムービー録画リスト(録画区間)一覧情報動作定義のコンストラクター
        /// </summary>
        public GetMp4ListRecordInfoCommon() {
            // Empty strings rather than null let readers use the values without a null check on a
            // fresh record.
            _dataFrom = "";
            _dataTo = "";
            _dst = "";
            _fileName = "";
            _eventType = "";
        }

        /// <summary>
        /// mp4ムービー録画リスト(録画区間)一覧情報一時保存領域の初期化
        /// </summary>
        public void GetMp4ListRecordInfoDataClear() {
            // Must match the constructor's defaults so that a cleared record looks like a new one.
            _dataFrom = "";
            _dataTo = "";
            _dst = "";
            _fileName = "";
            _eventType = "";
        }
    }
}
