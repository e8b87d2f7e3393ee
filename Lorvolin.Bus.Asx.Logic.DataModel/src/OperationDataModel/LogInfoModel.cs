/*
 * Carries one log record and, in the same object, the conditions used to search, display or delete
 * log records: date range, display limit, equipment, camera, alarm, target and report conditions.
 * Most members are plain fields behind get/set pairs. Two read-only results are derived on each
 * call from EquipmentManager lookups on the stored equipment and camera IDs: ChannelId returns the
 * camera key's channel number, and IsPlayOk needs that lookup to succeed plus RepFlag. Collection
 * conditions come in three styles: a new wrapper on each read with a setter, camera names created
 * on first add, and collections stored by reference through Set methods.
 */
using System;
using System.Collections.ObjectModel;


namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>ログ情報を格納するモデルクラスです。</summary>
    [Serializable()]
    public class LogInfoModel
    {
        private int _logSeq;
        /// <summary>ログSeq</summary>
        public int LogSeq
        {
            get { return this._logSeq; }
            set { this._logSeq = value; }
        }
        private int _logStatus;
        /// <summary>レベル</summary>
        public int LogStatus
        {
            get { return this._logStatus; }
            set { this._logStatus = value; }
        }
        private int _maxNumber;
        /// <summary>最大表示件数</summary>
        public int MaxNumber
        {
            // MaxNumber is only stored here; no trimming of results to this count happens in this
            // class.
            get { return this._maxNumber; }
            set { this._maxNumber = value; }
        }
        private DateTime _startDate;
        /// <summary>開始日時</summary>
        public DateTime StartDate
        {
            get { return this._startDate; }
            set { this._startDate = value; }
        }
        private DateTime _endDate;
        /// <summary>終了日時</summary>
        public DateTime EndDate
        {
            get { return this._endDate; }
            set { this._endDate = value; }
        }

        private bool _repFlag;
        /// <summary>代表フラグ</summary>
        public bool RepFlag
		{
			// RepFlag is the first condition IsPlayOk tests; when it is false, playback is
			// reported unavailable without asking EquipmentManager anything.
			get { return _repFlag; }
			set { _repFlag = value; }
		}

        private DateTime _outbreakTime;
        /// <summary>発生時刻</summary>
        public DateTime OutbreakTime
        {
            set { _outbreakTime = value; }
            get { return _outbreakTime; }
        }

        private string _logContents;
        /// <summary>ログ内容</summary>
        public string LogContents
        {
            set { _logContents = value; }
            get { return _logContents; }
        }

        private int _equipmentId;
        /// <summary>装置ID</summary>
        public int EquipmentId
        {
            // Together with CameraId, this ID drives the lookups in ChannelId and IsPlayOk;
            // changing either changes what those return.
            set { _equipmentId = value; }
            get { return _equipmentId; }
        }

        private int _cameraId;
        /// <summary>カメラID</summary>
        public int CameraId
        {
            set { _cameraId = value; }
            get { return _cameraId; }
        }

        private string _dispUserId;
        /// <summary>ユーザID</summary>
        public string DispUserId
        {
            set { _dispUserId = value; }
            get { return _dispUserId; }
        }

        private string _dispEquipmentName;
        /// <summary>装置名称</summary>
        public string DispEquipmentName
        {
            set { _dispEquipmentName = value; }
            get { return _dispEquipmentName; }
        }

        private string _dispCameraName;
        /// <summary>カメラ名称</summary>
        public string DispCameraName
        {
            set { _dispCameraName = value; }
            get { return _dispCameraName; }
        }

        private int _logEquipmentSeq;
        /// <summary>装置Seq</summary>
        public int LogEquipmentSeq
        {
            set { _logEquipmentSeq = value; }
            get { return _logEquipmentSeq; }
        }

        private int _logCameraSeq;
        /// <summary>カメラSeq</summary>
        public int LogCameraSeq
        {
            set { _logCameraSeq = value; }
            get { return _logCameraSeq; }
        }

        private int _logUserSeq;
        /// <summary>ユーザSeq</summary>
        public int LogUserSeq
        {
            set { _logUserSeq = value; }
            get { return _logUserSeq; }
        }

        private string _logUserName;
        /// <summary>ユーザ名</summary>
        public string LogUserName
        {
            set { _logUserName = value; }
            get { return _logUserName; }
        }

        private bool _summerTimeFlag;
        /// <summary>サマータイムフラグ</summary>
        public bool SummerTimesFlag
        {
            // SummerTimesFlag and SummerTimeFlag share the single field _summerTimeFlag, so
            // writing through either name changes what both return.
            set { _summerTimeFlag = value; }
            get { return _summerTimeFlag; }
        }
        /// <summary>サマータイムフラグ</summary>
        public bool SummerTimeFlag
        {
            set { _summerTimeFlag = value; }
            get { return _summerTimeFlag; }
        }
        private int _timeZone;
        /// <summary>タイムゾーン</summary>
        public int TimeZone
        {
            // StartDate, EndDate, OutbreakTime and the other DateTime values are stored as given;
            // TimeZone and the summer time flag are not applied to them inside this class.
            set { _timeZone = value; }
            get { return _timeZone; }
        }
        private string _ScreenId;
        /// <summary>ターゲットコード</summary>
        public string ScreenId
        {
            set { _ScreenId = value; }
            get { return _ScreenId; }
        }
        private int _logCount;
        /// <summary>人数</summary>
        public int LogCount
        {
            get { return _logCount; }
            set { _logCount = value; }
        }

        private int _messageId;
        /// <summary>MessageID</summary>
        public int MessageId
        {
            get { return this._messageId; }
            set { this._messageId = value; }
        }

        private int _categoryDiv;
        /// <summary>カテゴリ区分</summary>
        public int CategoryDiv
        {
            set { this._categoryDiv = value; }
            get { return this._categoryDiv; }
        }

        /// <summary>チャンネルID</summary>
        public int ChannelId
        {
            get
            {
                // Only an equipment ID that EquipmentManager accepts is passed on to the camera
                // lookup; anything else falls through to 0.
                if (FW.Equipments.EquipmentManager.IsValidEquipmentId(_equipmentId))
                {
                    // The camera key is resolved from both IDs each time the property is read;
                    // nothing is cached in this object, so each read repeats both lookups.
                    FW.Equipments.CameraKey camKey
                        = FW.Equipments.EquipmentManager.GetCameraKeyFromId(_equipmentId, _cameraId);
					// A valid equipment ID can still have no key for the given camera; a null key
					// also yields 0.
					if (camKey != null)
					{
                    return camKey.ChannelNo;
                }
                }
                // 0 covers every failure: for example, EquipmentId 5 rejected as invalid, or
                // accepted but with CameraId 3 giving no key, both return 0 rather than throwing.
                return 0;
            }
        }

        private DateTime _searchDateTime;
        /// <summary>検索の起点となる日時</summary>
        public DateTime SearchDateTime
        {
            get { return this._searchDateTime; }
            set { this._searchDateTime = value; }
        }

        private int _maxAfterDelCount;
        /// <summary>トラブル後続ログ削除上限数</summary>
        public int MaxAfterDelCount
        {
            set { this._maxAfterDelCount = value; }
            get { return this._maxAfterDelCount; }
        }

        private int _searchDayOfWeek;
        /// <summary>曜日</summary>
        public int SearchDayOfWeek
        {
            get { return this._searchDayOfWeek; }
            set { this._searchDayOfWeek = value; }
        }
        private int _reportId;
        /// <summary>ReportID</summary>
        public int ReportId
        {
            set { _reportId = value; }
            get { return _reportId; }
        }

        private int _sexId;
        /// <summary>性別</summary>
        public int SexId
        {
            set { _sexId = value; }
            get { return _sexId; }
        }
        private int _ageId;
        /// <summary>年代</summary>
        public int AgeId
        {
            set { _ageId = value; }
            get { return _ageId; }
        }
        private int _groupId;
        /// <summary>グループ</summary>
        public int GroupId
        {
            set { _groupId = value; }
            get { return _groupId; }
        }
        private string _note;
        /// <summary>備考</summary>
        public string Note
        {
            set { _note = value; }
            get { return _note; }
        }
        private int _countryId;
        /// <summary>国籍</summary>
        public int CountryId
        {
            set { _countryId = value; }
            get { return _countryId; }
        }
        private int _resultId;
        /// <summary>認証結果区分</summary>
        public int ResultId
        {
            set { _resultId = value; }
            get { return _resultId; }
        }

        private int _condDayOfWeek;
        /// <summary>曜日集計の条件</summary>
        public int CondDayOfWeek
        {
            // SearchDayOfWeek and CondDayOfWeek are separate ints; setting one does not affect the
            // other.
            get { return _condDayOfWeek; }
            set { _condDayOfWeek = value; }
        }

        private Collection<string> _condCameraNames;
        /// <summary>カメラ名条件</summary>
        public Collection<string> CondCameraNames
        {
            // Null until the first AddCondCameraName call and null again after
            // ClearCondCameraName, so readers must check for null rather than for an empty
            // collection.
            get { return _condCameraNames; }
        }

        /// <summary>
        /// Starts as an empty collection, so reading CondColContentId before any assignment yields
        /// an empty result instead of null.
        /// </summary>
        private Collection<int> _condColContentId = new Collection<int>();
        /// <summary>通知　区分条件</summary>
        public Collection<int> CondColContentId
        {
            // Each read returns a new Collection object around the stored list; Collection(IList)
            // wraps rather than copies, so Add or Remove on the result alters the stored items,
            // while replacing the list needs the setter. If null was assigned, this constructor
            // throws ArgumentNullException on read.
            get { return new Collection<int>(_condColContentId); }
            set { _condColContentId = value; }
        }
        /// <summary>
        /// The country, age, group and result conditions below follow the same pattern as the
        /// content condition: empty by default, wrapped anew on each read, and replaced whole by
        /// their setters.
        /// </summary>
        private Collection<int> _condColCountryId = new Collection<int>();
        /// <summary>通知　国籍区分条件</summary>
        public Collection<int> CondColCountryId
        {
            get { return new Collection<int>(_condColCountryId); }
            set { _condColCountryId = value; }
        }
        private Collection<int> _condColAgeId = new Collection<int>();
        /// <summary>通知　年代区分条件</summary>
        public Collection<int> CondColAgeId
        {
            get { return new Collection<int>(_condColAgeId); }
            set { _condColAgeId = value; }
        }
        private Collection<int> _condColGroupId = new Collection<int>();
        /// <summary>通知　グループ区分条件</summary>
        public Collection<int> CondColGroupId
        {
            get { return new Collection<int>(_condColGroupId); }
            set { _condColGroupId = value; }
        }
        private Collection<int> _condColResultId = new Collection<int>();
        /// <summary>通知　顔認証結果区分条件</summary>
        public Collection<int> CondColResultId
        {
            get { return new Collection<int>(_condColResultId); }
            set { _condColResultId = value; }
        }
        private int _alarmType;
        /// <summary>アラーム区分</summary>
        /// <remarks>
        /// VMD_ALARM : イベント通報種別：VMDアラーム
        /// SPT_ALARM : イベント通報種別：スポットカメラアラーム
        /// FDA_ALARM : イベント通報種別：顔認証アラーム
        /// ANA_ALARM : イベント通報種別：画像解析アラーム
        /// OTR_ALARM : イベント通報種別：その他アラーム
        /// ALL       : イベント通報種別：全てのアラーム
        /// 
        /// ※検知イベントの詳細表示で表示するログの検索条件で使用する。(トラブルログは表示しない)
        ///   上記定義の「ALL」を検索条件として使うことは無いが、
        ///   検知イベントの詳細表示請求生成画面を起動した際の初期値として使用する。
        /// </remarks>
        public int AlarmType
        {
            // AlarmType holds a single int, while CondAlarmTypes holds alarm type names as
            // strings; this class does not convert between the two.
            set { _alarmType = value; }
            get { return _alarmType; }
        }

        private Collection<int> _condEquipmentIds;
        /// <summary>装置ID</summary>
        public Collection<int> CondEquipmentIds
        {
            // Null until SetCondEquipmentIds is called; there is no setter, so that method is the
            // only way to assign it.
            get { return _condEquipmentIds; }
        }

        /// <summary>装置ID</summary>
        public void SetCondEquipmentIds(Collection<int> equipmentIds)
        {
            // Stores the caller's collection itself, not a copy, so later edits by the caller
            // change this condition; passing null makes CondEquipmentIds read null.
            _condEquipmentIds = equipmentIds;
        }

        private Collection<int> _condCameraIds;
        /// <summary>カメラID</summary>
        public Collection<int> CondCameraIds
        {
            get { return _condCameraIds; }
        }

        /// <summary>カメラID</summary>
        public void SetCondCameraIds(Collection<int> cameraIds)
        {
            // Same reference-storing rule as SetCondEquipmentIds: the given collection, or null,
            // is kept as is.
            _condCameraIds = cameraIds;
        }

        private DateTime _cameraDateTime;
        /// <summary>再生日時(ローカル)</summary>
        public DateTime CameraDateTime
        {
            set { _cameraDateTime = value; }
            get { return _cameraDateTime; }
        }

        /// <summary>ターゲット条件</summary>
        /// <remarks>
        /// 以下指定が可能。
        /// 0:[0] 全、
        /// 1:[1] ユーザー設定(Counter1-1)、
        /// 2:[2] ユーザー設定(Counter1-2)、
        /// 3:[3] ユーザー設定(Counter2-1)、
        /// 4:[4] ユーザー設定(Counter2-2)、
        /// </remarks>
        private Collection<int> _condTargets;
        /// <summary>ターゲット条件</summary>
        public Collection<int> CondTargets
        {
            get { return _condTargets; }
        }

        /// <summary>ターゲット条件</summary>
        public void SetCondTargets(Collection<int> targets)
        {
            // Values are kept as passed; nothing here restricts them to the 0 to 4 range listed
            // for this condition, and duplicates are kept.
            _condTargets = targets;
        }

        /// <summary>アラーム区分条件</summary>
        /// <remarks>
        /// 以下指定が可能。
        /// ALL       : イベント通報種別：全てのアラーム
        /// VMD_ALARM : イベント通報種別：VMDアラーム
        /// SPT_ALARM : イベント通報種別：スポットカメラアラーム
        /// FDA_ALARM : イベント通報種別：顔認証アラーム
        /// ANA_ALARM : イベント通報種別：画像解析アラーム
        /// OTR_ALARM : イベント通報種別：その他アラーム
        /// </remarks>
        private Collection<string> _condAlarmTypes;
        /// <summary>アラーム区分条件</summary>
        public Collection<string> CondAlarmTypes
        {
            get { return _condAlarmTypes; }
        }

        /// <summary>アラーム区分条件</summary>
        public void SetCondAlarmTypes(Collection<string> alarmTypes)
        {
            // Stores the given collection of alarm type names by reference, duplicates and null
            // included.
            _condAlarmTypes = alarmTypes;
        }

        /// <summary>再生可能か否かを取得するプロパティ</summary>
        public bool IsPlayOk()
        {
            // All three checks must pass and are evaluated left to right with short-circuiting, so
            // EquipmentManager is called only when RepFlag is true, and the camera lookup runs
            // only when the equipment ID is valid. Example: RepFlag true, equipment ID valid and
            // camera key found gives true; any one failing gives false.
            if (_repFlag
                && FW.Equipments.EquipmentManager.IsValidEquipmentId(_equipmentId)
                && FW.Equipments.EquipmentManager.GetCameraKeyFromId(_equipmentId, _cameraId) != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>カメラ名条件を追加する</summary>
        public void AddCondCameraName(string name)
        {
            // The collection is created on the first add; duplicates and null names are accepted
            // as given.
            if (_condCameraNames == null)
            {
                _condCameraNames = new Collection<string>();
            }
            _condCameraNames.Add(name);
        }

        /// <summary>カメラ名条件を削除する</summary>
        public void ClearCondCameraName()
        {
            if (_condCameraNames != null)
            {
                // Clearing before dropping the reference also empties any collection a caller
                // obtained earlier from CondCameraNames, since they share the same instance.
                _condCameraNames.Clear();
                // After this, CondCameraNames reads null, and the next AddCondCameraName starts a
                // new collection.
                _condCameraNames = null;
            }
        }
        /// <summary>ログシーケンス郡</summary>
        /// <remarks>削除するのに使われる</remarks>
        public int[] _logSequences;
        /// <summary>ログシーケンス郡</summary>
        /// <remarks>削除するのに使われる</remarks>
        public int[] LogSequences
        {
            // The public field _logSequences and this property refer to the same array, so an
            // assignment through either is visible through the other.
            get { return _logSequences; }
            set { _logSequences = value; }
        }

        /// <summary>表示用機器名（指定時は機器名の代わりに使う）</summary>
        public string ForceEquipmentName { get; set; }
    }
}
