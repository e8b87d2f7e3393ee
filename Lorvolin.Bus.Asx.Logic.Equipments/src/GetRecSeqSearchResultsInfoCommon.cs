/*
 * Collects the results of a recording-sequence search: the search state, earliest and latest
 * recording, stream count, HTTP status and request time. It also keeps an ordered list of
 * GetRecSeqSearchResultsRecordInfoCommon records. AddRecord appends a record built from seven
 * strings, and GetRecord copies them back by 0-based position. Both return false instead of
 * throwing. The constructor and GetRecSeqSearchResultsInfoDataClear set the same defaults,
 * including InternalServerError as the status.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments {
    public class GetRecSeqSearchResultsInfoCommon {
        private string _searchState;
        private string _EarliestRecording;
        private string _LatestRecording;
        /// <summary>
        /// Set separately from the record list. Nothing here keeps it equal to the number of
        /// records added.
        /// </summary>
        private int _streamNum;
        private List<GetRecSeqSearchResultsRecordInfoCommon> _recordList = new List<GetRecSeqSearchResultsRecordInfoCommon>();
        /// <summary>
        /// Remains InternalServerError until a caller stores the real status, so an unfilled result
        /// never reports success.
        /// </summary>
        private HttpStatusCode _statusCode;
        /// <summary>
        /// The request time of the whole search. It is separate from each record's own RecTime, and
        /// AddRecord does not touch it.
        /// </summary>
        private string _recTime;

        /// <summary>
        /// Search Stateの情報を設定・取得します。
        /// </summary>
        public string SearchState {
            get {
                return _searchState;
            }
            set {
                _searchState = value;
            }
        }

        /// <summary>
        /// Earliest Recordingの情報を設定・取得します。
        /// </summary>
        public string EarliestRecording {
            get {
                return _EarliestRecording;
            }
            set {
                _EarliestRecording = value;
            }
        }

        /// <summary>
        /// Latest Recordingの情報を設定・取得します。
        /// </summary>
        public string LatestRecording {
            get {
                return _LatestRecording;
            }
            set {
                _LatestRecording = value;
            }
        }

        /// <summary>
        /// ストリーム数(録画区間数)を設定・取得します。
        /// </summary>
        public int StreamNum {
            get {
                return _streamNum;
            }
            set {
                _streamNum = value;
            }
        }

        /// <summary>
        /// HTTP結果を設定・取得します。
        /// </summary>
        public HttpStatusCode StatusCode {
            get {
                return _statusCode;
            }
            set {
                _statusCode = value;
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
        /// 録画情報を追加します。
        /// </summary>
        public bool AddRecord(string dataFrom, string dataTo, string dst, string fileName, string eventType, string recTime, string sddevice) {
            bool ret = false;
            try {
                GetRecSeqSearchResultsRecordInfoCommon record = new GetRecSeqSearchResultsRecordInfoCommon();
                record.DataFrom = dataFrom;
                record.DataTo = dataTo;
                record.Dst = dst;
                record.FileName = fileName;
                record.EventType = eventType;
                record.RecTime = recTime;
                // The value given as sddevice is stored as SDDevice, and GetRecord returns it
                // through its sd argument.
                record.SDDevice = sddevice;

                // Records keep insertion order, so the n-th AddRecord call can later be read with
                // GetRecord(n - 1).
                _recordList.Add(record);

                ret = true;
            }
            catch(Exception) {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 指定した情報を取得します。
        /// </summary>
        /// <param name="idx">インデックス</param>
        /// <param name="dataFrom">[O/-]:データ開始位置</param>
        /// <param name="dataTo">[O/-]:データ終了位置</param>
        /// <param name="dst">[O/-]:日時</param>
        /// <param name="fileName">[O/-]:ファイル名</param>
        /// <param name="eventType">[O/-]:イベント種別</param>
        /// <param name="recTime">[O/-]:HTTP要求時間(Request time)</param>
        /// <param name="sd">[O/-]:mp4記録媒体</param>
        /// <returns>成功:true 失敗:false</returns>
        public bool GetRecord(int idx, ref string dataFrom, ref string dataTo, ref string dst, ref string fileName, ref string eventType, ref string recTime, ref string sd) {
            bool ret = false;
            try {
                // An out-of-range index, such as -1 or the record count, throws on this first read
                // and is caught. The method then returns false with all seven ref arguments
                // unchanged.
                dataFrom = _recordList[idx].DataFrom;
                dataTo = _recordList[idx].DataTo;
                dst = _recordList[idx].Dst;
                fileName = _recordList[idx].FileName;
                eventType = _recordList[idx].EventType;
                recTime = _recordList[idx].RecTime;
                sd = _recordList[idx].SDDevice;
                ret = true;
            }
            catch(Exception) {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 録画期間情報取得動作定義のコンストラクター
        /// </summary>
        public GetRecSeqSearchResultsInfoCommon() {
            _searchState = "";
            _EarliestRecording = "";
            _LatestRecording = "";
            _streamNum = 0;
            _recordList.Clear();
            // Starts as a failure status until a caller stores the real status.
            _statusCode = HttpStatusCode.InternalServerError;
            _recTime = "";
        }

        /// <summary>
        /// 録画期間情報一時保存領域の初期化
        /// </summary>
        public void GetRecSeqSearchResultsInfoDataClear() {
            _searchState = "";
            _EarliestRecording = "";
            _LatestRecording = "";
            _streamNum = 0;
            // Every record is dropped, so earlier indexes become invalid while the other fields
            // return to their defaults.
            _recordList.Clear();
            _statusCode = HttpStatusCode.InternalServerError;
            _recTime = "";
        }
    }
}
