/*
 * Holds the filter settings for a recording search: a start and end time, a base channel, one flag
 * per kind of recorded or detected event, VMD area coordinates, a search kind and Person Count
 * tuning values. The parameterless constructor sets a fixed starting point, and callers then
 * adjust fields through the read/write properties, none of which validates its value. The copy
 * constructor copies every field one by one, and Clone delegates to it. The result is independent
 * of the source except for the VMD coordinate collection, which both conditions share.
 */
using System;
using Lorvolin.Bus.Asx.FW.DateLib;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 検索条件データクラス
    /// </summary>
    public class SearchCondition : ICloneable
    {
        #region メンバ
        /// <summary>
        /// The parameterless constructor sets both times to the moment of construction, so a fresh
        /// condition covers a zero-length span until a caller sets them; no property checks that
        /// the start comes before the end.
        /// </summary>
        private AsDateTime _startTime; //開始日時
        private AsDateTime _endTime; //終了日時
        /// <summary>
        /// The parameterless constructor never assigns this field, so a new condition starts at
        /// channel 0; the copy constructor carries the value over.
        /// </summary>
        private int _baseCh; //基準Ch
        /// <summary>
        /// Each SearchEventExistence field is an independent flag; no property ties one flag to
        /// another or to SearchType.
        /// </summary>
        private SearchEventExistence _emergencySearch; //緊急記録有無
        private SearchEventExistence _manualSearch; //手動記録有無
        private SearchEventExistence _scheduleSearch; //スケジュール記録有無
        private SearchEventExistence _trmSearch; //端子記録有無
        private SearchEventExistence _comSearch; //システム記録有無
        private SearchEventExistence _camAlmSearch; //カメラアラーム記録有無
        private SearchEventExistence _vmdSearch; //VMD記録有無
        private SearchEventExistence _lossSearch; //LOSS記録有無
        private SearchEventExistence _evlSearch; //EVL記録有無
        /// <summary>
        /// Text and stream are the only two flags whose default is Nop instead of Off, so code that
        /// checks for Off will not match them on a new condition.
        /// </summary>
        private SearchEventExistence _textSearch; //テキスト有無
        private SearchEventExistence _streamSearch; //ストリーム有無
        private SearchEventExistence _sdBackupSearch; //SDバックアップ有無記録
        /// <summary>
        /// Starts as None; Thum and ThumbnailSearch share the value 3, so either name selects the
        /// same kind, and the two cannot be told apart at run time.
        /// </summary>
        private SearchCondition.KindOfSearch _searchType; //検索対象種別
        private SearchEventExistence _iVMDtrmSearch;        //iVMD端子有無
        private SearchEventExistence _leftDetectSearch;      //放置検知有無
        private SearchEventExistence _directionDetectSearch; //通過方向検知有無
        /// <summary>
        /// Has no inline note like its neighbours but follows the same pattern: it defaults to Off
        /// and the copy constructor copies it.
        /// </summary>
        private SearchEventExistence _interferenceDetectSearch;
        private SearchEventExistence _motionDetectSearch;    //動体検知有無
        private SearchEventExistence _retentionDetectSearch; //滞留検知有無


        //VMD検索用
        private Collection<int[]> _vmdCoordinates = new Collection<int[]>();
        //iVMD Person Count検索用
        private int _sensitive1;
        /// <summary>
        /// The four sensitivity values are plain ints that start at 0, and their setters accept any
        /// value without a range check.
        /// </summary>
        private int _sensitive2;
        private int _sensitive3;
        private int _sensitive4;
        /// <summary>
        /// Per their property descriptions both intervals are in minutes; the mask interval starts
        /// at 0 and the display interval at 60.
        /// </summary>
        private int _maskInterval;
        private int _displayInterval;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public SearchCondition()
        {
            //開始時刻
            _startTime = AsDateTime.FromNow();
            //終了時刻
            _endTime = AsDateTime.FromNow();
            //緊急記録有無
            _emergencySearch = SearchEventExistence.Off;
            //手動記録有無
            _manualSearch = SearchEventExistence.Off;
            //スケジュール記録有無
            _scheduleSearch = SearchEventExistence.Off;
            //端子記録有無
            _trmSearch = SearchEventExistence.Off;
            //システム記録有無
            _comSearch = SearchEventExistence.Off;
            //カメラアラーム記録有無
            _camAlmSearch = SearchEventExistence.Off;
            //VMD記録有無
            _vmdSearch = SearchEventExistence.Off;
            //LOSS記録有無
            _lossSearch = SearchEventExistence.Off;
            //EVL記録有無
            _evlSearch = SearchEventExistence.Off;
            //テキスト
            _textSearch = SearchEventExistence.Nop;
            //ストリーム
            _streamSearch = SearchEventExistence.Nop;
            // The SD backup flag and the detection flags after it follow the same defaults as the
            // earlier flags: Off for every flag and None for the search kind.
            _sdBackupSearch = SearchEventExistence.Off;
            // Replaces the collection made by the field initializer with a new empty one, so each
            // new condition owns a separate, empty coordinate collection.
            _vmdCoordinates = new Collection<int[]>();
            _searchType = KindOfSearch.None;
            _iVMDtrmSearch = SearchEventExistence.Off;
            _leftDetectSearch = SearchEventExistence.Off;
            _directionDetectSearch = SearchEventExistence.Off;
            _interferenceDetectSearch = SearchEventExistence.Off;
            _motionDetectSearch = SearchEventExistence.Off;
            _retentionDetectSearch = SearchEventExistence.Off;
            _sensitive1 = 0;
            _sensitive2 = 0;
            _sensitive3 = 0;
            _sensitive4 = 0;
            _maskInterval = 0;
            // 60 is the only non-zero numeric default, so the Person Count display period is 60
            // minutes unless a caller changes it.
            _displayInterval = 60;
        }

        /// <summary>
        /// コンストラクタ。他検索条件編集処理を行い、クラスのインスタンスを初期化する。
        /// </summary>
        /// <param name="condition">検索条件</param>
        /// <exception cref="System.ArgumentNullException">condition が null 参照です。</exception>
        public SearchCondition(SearchCondition condition)
        {
            // Rejects a null source up front so the caller gets an ArgumentNullException naming
            // the parameter, not a NullReferenceException on the first property read.
            if (condition == null)
            {
                throw new ArgumentNullException("condition");
            }
            // Builds new AsDateTime objects from the source's LocalTime instead of sharing the
            // source's instances; a null StartTime or EndTime on the source throws a
            // NullReferenceException here.
            this._startTime = new AsDateTime(condition.StartTime.LocalTime);
            this._endTime = new AsDateTime(condition.EndTime.LocalTime);
            // The remaining fields are copied one by one through the source's properties; a field
            // added to the class must also be added here, or Clone leaves it at its type default
            // or field initializer.
            this._baseCh = condition.BaseCh;
            this._emergencySearch = condition.EmergencySearch;
            this._manualSearch = condition.ManualSearch;
            this._scheduleSearch = condition.ScheduleSearch;
            this._trmSearch = condition.TrmSearch;
            this._comSearch = condition.ComSearch;
            this._camAlmSearch = condition.CamAlmSearch;
            this._vmdSearch = condition.VmdSearch;
            this._lossSearch = condition.LossSearch;
            this._textSearch = condition.TextSearch;
            this._streamSearch = condition.StreamSearch;
            this._sdBackupSearch = condition.SdBackupSearch;
            // Only the reference is copied, so the copy and the source share one coordinate
            // collection and its arrays; adding, removing or editing coordinates through either
            // condition shows in both.
            this._vmdCoordinates = condition.VmdCoordinates;
            this._searchType = condition.SearchType;
            this._evlSearch = condition.EVLSearch;
            this._iVMDtrmSearch = condition.iVMDtrmSearch;
            this._leftDetectSearch = condition.LeftDetectSearch;
            this._directionDetectSearch = condition.DirectionDetectSearch;
            this._interferenceDetectSearch = condition.InterferenceDetectSearch;
            this._motionDetectSearch = condition.MotionDetectSearch;
            this._retentionDetectSearch = condition.RetentionDetectSearch;
            this._sensitive1 = condition.Sensitive1;
            this._sensitive2 = condition.Sensitive2;
            this._sensitive3 = condition.Sensitive3;
            this._sensitive4 = condition.Sensitive4;
            this._maskInterval = condition.MaskInterval;
            this._displayInterval = condition.DisplayInterval;
        }
        #endregion

        #region プロパティ メソッド
        /// <summary>
        /// 開始時刻の取得/設定。
        /// </summary>
        public AsDateTime StartTime
        {
            get
            {
                return this._startTime;
            }
            // Stores the value as given, including null; a condition holding a null time then
            // makes the copy constructor, and therefore Clone, throw when it reads LocalTime.
            set
            {
                this._startTime = value;
            }
        }

        /// <summary>
        /// 終了時刻の取得/設定。
        /// </summary>
        public AsDateTime EndTime
        {
            get
            {
                return this._endTime;
            }
            // Like StartTime, no ordering or null check is made, and the copy constructor reads
            // LocalTime from this value too.
            set
            {
                this._endTime = value;
            }
        }

        /// <summary>
        /// 基準チャンネルの取得/設定。
        /// </summary>
        public int BaseCh
        {
            get
            {
                return this._baseCh;
            }
            // No range check is made, so any int, including 0 or a negative number, is stored.
            set
            {
                this._baseCh = value;
            }
        }

        /// <summary>
        /// 緊急記録有無の取得/設定。
        /// </summary>
        public SearchEventExistence EmergencySearch
        {
            get
            {
                return this._emergencySearch;
            }
            // Flag setters store any SearchEventExistence value, including integers cast to the
            // enum that match no declared member, because C# does not range-check enums.
            set
            {
                this._emergencySearch = value;
            }
        }

        /// <summary>
        /// 手動記録有無の取得/設定。
        /// </summary>
        public SearchEventExistence ManualSearch
        {
            get
            {
                return this._manualSearch;
            }
            set
            {
                this._manualSearch = value;
            }
        }

        /// <summary>
        /// スケジュール記録有無の取得/設定。
        /// </summary>
        public SearchEventExistence ScheduleSearch
        {
            get
            {
                return this._scheduleSearch;
            }
            set
            {
                this._scheduleSearch = value;
            }
        }

        /// <summary>
        /// 端子記録有無の取得/設定。
        /// </summary>
        public SearchEventExistence TrmSearch
        {
            get
            {
                return this._trmSearch;
            }
            set
            {
                this._trmSearch = value;
            }
        }

        /// <summary>
        /// システム記録有無の取得/設定。
        /// </summary>
        public SearchEventExistence ComSearch
        {
            get
            {
                return this._comSearch;
            }
            set
            {
                this._comSearch = value;
            }
        }

        /// <summary>
        /// カメラアラーム記録有無の取得/設定。
        /// </summary>
        public SearchEventExistence CamAlmSearch
        {
            get
            {
                return this._camAlmSearch;
            }
            set
            {
                this._camAlmSearch = value;
            }
        }

        /// <summary>
        /// VMD記録有無の取得/設定。
        /// </summary>
        public SearchEventExistence VmdSearch
        {
            get
            {
                return this._vmdSearch;
            }
            set
            {
                this._vmdSearch = value;
            }
        }

        /// <summary>
        /// LOSS記録有無の取得/設定。
        /// </summary>
        public SearchEventExistence LossSearch
        {
            get
            {
                return this._lossSearch;
            }
            set
            {
                this._lossSearch = value;
            }
        }

        /// <summary>
        /// EVL記録有無の取得/設定。
        /// </summary>
        public SearchEventExistence EVLSearch
        {
            get
            {
                return this._evlSearch;
            }
            set
            {
                this._evlSearch = value;
            }
        }

        /// <summary>
        /// テキストの取得/設定。
        /// </summary>
        public SearchEventExistence TextSearch
        {
            get
            {
                return _textSearch;
            }
            // On a new condition this property reads Nop rather than Off, as StreamSearch does.
            set
            {
                _textSearch = value;
            }
        }

        /// <summary>
        /// ストリームの取得/設定。
        /// </summary>
        public SearchEventExistence StreamSearch
        {
            get
            {
                return _streamSearch;
            }
            set
            {
                _streamSearch = value;
            }
        }

        /// <summary>
        /// Stored and copied like the other flags and defaults to Off.
        /// </summary>
        public SearchEventExistence SdBackupSearch
        {
            get
            {
                return this._sdBackupSearch;
            }
            set
            {
                this._sdBackupSearch = value;
            }
        }

        /// <summary>
        /// VMD検索エリアの座標の取得/設定。
        /// </summary>
        public Collection<int[]> VmdCoordinates
        {
            // Returns the live collection, so callers can add coordinate arrays directly without
            // going through the setter.
            get
            {
                return this._vmdCoordinates;
            }
            // Replaces the reference and accepts null; clones made afterwards share whichever
            // collection is set here.
            set
            {
                this._vmdCoordinates = value;
            }
        }

        /// <summary>
        /// 検索対象種別の取得/設定。
        /// </summary>
        public SearchCondition.KindOfSearch SearchType
        {
            // Stored as given; nothing checks that the event flags or the VMD coordinates match
            // the chosen kind.
            get
            {
                return this._searchType;
            }
            set
            {
                this._searchType = value;
            }
        }

        public SearchEventExistence iVMDtrmSearch
        {
            get
            {
                return this._iVMDtrmSearch;
            }
            set
            {
                this._iVMDtrmSearch = value;
            }
        }

        /// <summary>
        /// The left, direction, interference, motion and retention detection flags default to Off
        /// and are set independently of each other.
        /// </summary>
        public SearchEventExistence LeftDetectSearch
        {
            get
            {
                return this._leftDetectSearch;
            }
            set
            {
                this._leftDetectSearch = value;
            }
        }

        public SearchEventExistence DirectionDetectSearch
        {
            get
            {
                return this._directionDetectSearch;
            }
            set
            {
                this._directionDetectSearch = value;
            }
        }

        public SearchEventExistence InterferenceDetectSearch
        {
            get
            {
                return this._interferenceDetectSearch;
            }
            set
            {
                this._interferenceDetectSearch = value;
            }
        }

        public SearchEventExistence MotionDetectSearch
        {
            get
            {
                return this._motionDetectSearch;
            }
            set
            {
                this._motionDetectSearch = value;
            }
        }
        
        public SearchEventExistence RetentionDetectSearch
        {
            get
            {
                return this._retentionDetectSearch;
            }
            set
            {
                this._retentionDetectSearch = value;
            }
        }

        /// <summary>
        /// Person Count 検索 物体検知距離1
        /// </summary>
        public int Sensitive1
        {
            // The setters for the four distances accept any int, and all four start at 0.
            get
            {
                return this._sensitive1;
            }
            set
            {
                this._sensitive1 = value;
            }
        }

        /// <summary>
        /// Person Count 検索 物体検知距離2
        /// </summary>
        public int Sensitive2
        {
            get
            {
                return this._sensitive2;
            }
            set
            {
                this._sensitive2 = value;
            }
        }
        
        /// <summary>
        /// Person Count 検索 物体検知距離3
        /// </summary>
        public int Sensitive3
        {
            get
            {
                return this._sensitive3;
            }
            set
            {
                this._sensitive3 = value;
            }
        }

        /// <summary>
        /// Person Count 検索 物体検知距離4
        /// </summary>
        public int Sensitive4
        {
            get
            {
                return this._sensitive4;
            }
            set
            {
                this._sensitive4 = value;
            }
        }

        /// <summary>
        /// Person Count 検索 マスクグラフ計測期間（分）
        /// </summary>
        public int MaskInterval
        {
            // Starts at 0, unlike DisplayInterval, which starts at 60.
            get
            {
                return this._maskInterval;
            }
            set
            {
                this._maskInterval = value;
            }
        }

        /// <summary>
        /// Person Count 検索 表示グラフ計測期間（分）
        /// </summary>
        public int DisplayInterval
        {
            get
            {
                return this._displayInterval;
            }
            set
            {
                this._displayInterval = value;
            }
        }
        #endregion
        #region メソッド
        /// <summary>
        /// Delegates to the copy constructor, so it gets that constructor's rules: new AsDateTime
        /// objects for both times, a shared VMD coordinate collection, and a throw if either time
        /// is null; the null-source check cannot fire because this is never null.
        /// </summary>
        public object Clone()
        {
            SearchCondition cloneData = new SearchCondition(this);
            // Returned as object to satisfy ICloneable, so callers must cast it back to
            // SearchCondition.
            return cloneData;
        }
        #endregion

        #region 列挙型
        #region 検索対象種別
        /// <summary>
        /// 検索対象列挙体
        /// </summary>
        public enum KindOfSearch
        {
            /// <summary>
            /// 未設定
            /// </summary>
            None = 0,
            /// <summary>
            /// 時刻検索
            /// </summary>
            Event = 1,
            /// <summary>
            /// VMD検索
            /// </summary>
            Vmd = 2,
            /// <summary>
            /// サムネイル検索
            /// </summary>
            Thum = 3,
            // The console's (017) thumbnail search.
            ThumbnailSearch = Thum,
        }
        #endregion
        #endregion
    }
}
