/*
 * One record of a recording-sequence search. It holds seven strings: data start, data end,
 * date-time, file name, event type, request time and recording media. Values are stored exactly as
 * given, with no parsing or validation. The constructor sets every field to an empty string, and
 * GetRecSeqSearchResultsRecordInfoDataClear restores that state, so the two must list the same
 * fields.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments {
    public class GetRecSeqSearchResultsRecordInfoCommon {
        /// <summary>
        /// The setters accept null, so a getter can return null after a set even though the
        /// constructor uses empty strings.
        /// </summary>
        private string _dataFrom;
        private string _dataTo;
        private string _dst;
        private string _fileName;
        private string _eventType;
        /// <summary>
        /// The request time for this record only. It is independent of the RecTime on the
        /// containing search result.
        /// </summary>
        private string _recTime;
        /// <summary>
        /// Filled from the sddevice argument of the container's AddRecord.
        /// </summary>
        private string _sddevice;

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
        /// HTTP要求時間(Request time)を設定・取得します。
        /// </summary>
        public string RecTime {
            get {
                return _recTime;
            }
            set {
                _recTime = value;
            }
        }

        /// <summary>
        /// mp4記録媒体を設定・取得します。
        /// </summary>
        public string SDDevice {
            get {
                return _sddevice;
            }
            set {
                _sddevice = value;
            }
        }

        /// <summary>
        /// mp4ムービー録画リスト(録画区間)一覧情報動作定義のコンストラクター
        /// </summary>
        public GetRecSeqSearchResultsRecordInfoCommon() {
            _dataFrom = "";
            _dataTo = "";
            _dst = "";
            _fileName = "";
            _eventType = "";
            _recTime = "";
            // Empty strings rather than null let readers use the values without a null check on a
            // fresh record.
            _sddevice = "";
        }

        /// <summary>
        /// mp4ムービー録画リスト(録画区間)一覧情報一時保存領域の初期化
        /// </summary>
        public void GetRecSeqSearchResultsRecordInfoDataClear() {
            // Must match the constructor's defaults so that a cleared record looks like a new one.
            _dataFrom = "";
            _dataTo = "";
            _dst = "";
            _fileName = "";
            _eventType = "";
            _recTime = "";
            _sddevice = "";
        }
    }
}
