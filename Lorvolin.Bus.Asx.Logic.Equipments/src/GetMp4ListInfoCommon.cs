/*
 * Collects the result of an mp4 recording-list query: earliest and latest recording strings, a
 * stream count, an error value and an ordered list of GetMp4ListRecordInfoCommon records. Records
 * are appended with AddRecord and read back by position with GetRecord. Both report failure as
 * false instead of throwing. GetMp4ListInfoDataClear resets every field to the constructor's
 * values, so one instance can be reused for another query.
 */
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Logic.Equipments {
    public class GetMp4ListInfoCommon {
        private string _searchState;
        private string _EarliestRecording;
        private string _LatestRecording;
        /// <summary>
        /// Set separately from the record list. Nothing here keeps it equal to the number of
        /// records added.
        /// </summary>
        private int _streamNum;
        /// <summary>
        /// Starts at 0 and is reset to 0 by the clear method.
        /// </summary>
        private int _error;
        private List<GetMp4ListRecordInfoCommon> _recordList = new List<GetMp4ListRecordInfoCommon>();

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
        /// Error値を設定・取得します。
        /// </summary>
        public int Error {
            get {
                return _error;
            }
            set {
                _error = value;
            }
        }

        /// <summary>
        /// 録画情報を追加します。
        /// </summary>
        public bool AddRecord(string dataFrom, string dataTo, string dst, string fileName, string eventType) {
            bool ret = false;
            try {
                GetMp4ListRecordInfoCommon record = new GetMp4ListRecordInfoCommon();
                record.DataFrom = dataFrom;
                record.DataTo = dataTo;
                record.Dst = dst;
                record.FileName = fileName;
                record.EventType = eventType;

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
        /// <returns>成功:true 失敗:false</returns>
        public bool GetRecord(int idx, ref string dataFrom, ref string dataTo, ref string dst, ref string fileName, ref string eventType) {
            bool ret = false;
            try {
                // An index outside the list throws on this first read and is caught, so the method
                // returns false with every ref argument left unchanged. For example, with two
                // records, GetRecord(2, ...) returns false.
                dataFrom = _recordList[idx].DataFrom;
                dataTo = _recordList[idx].DataTo;
                dst = _recordList[idx].Dst;
                fileName = _recordList[idx].FileName;
                eventType = _recordList[idx].EventType;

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
        public GetMp4ListInfoCommon() {
            _EarliestRecording = "";
            _LatestRecording = "";
            _streamNum = 0;
            // The field initializer already created an empty list, so clearing it here changes
            // nothing.
            _recordList.Clear();
            _error = 0;
        }

        /// <summary>
        /// 録画期間情報一時保存領域の初期化
        /// </summary>
        public void GetMp4ListInfoDataClear() {
            _EarliestRecording = "";
            _LatestRecording = "";
            _streamNum = 0;
            // All records are dropped, so indexes used before the clear no longer refer to
            // anything.
            _recordList.Clear();
            _error = 0;
        }
    }
}
