/*
 * A snapshot of a recorder's status. It holds read/write integer codes for live, copy, record,
 * busy, error, alarm, playback mode and speed, emergency record and SD button states, plus three
 * int-to-int channel dictionaries, a list of sleeping channels, a whole-recorder sleep flag and a
 * status result. Every int starts at 0, every collection starts empty and non-null, and the
 * constructor sets StatusResultInfo to NoOperation. None of the setters validates its value or
 * keeps related fields consistent with each other.
 */
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    public class StatusInfoData
    {
        #region メンバ
        private int _livePlay;
        /// <summary>
        /// The explicit zeros on the copy, delete, alarm message and image fields give the same
        /// value the other int fields get by default.
        /// </summary>
        private int _copy = 0;
        private int _recALL;	//[A] 記録
        /// <summary>
        /// The dictionary starts empty, so callers can add entries without a null check, but the
        /// setter can replace it with any dictionary, including null.
        /// </summary>
        private Dictionary<int, int> _recordChannel = new Dictionary<int, int>();	//[A] 記録/ch	
        private int _busy;	//[B] Busy
        private int _delete = 0;
        private int _err;	//[E] エラー
        private int _alarm;	//[Ｔ]アラーム
        private int _alarmMsg = 0;
        private int _playMode;
        private int _playSpeed;
        private int _emergencyRecord;
        private int _sdRecordButton;
        private int _imageData = 0;
        private int _alarmControl;
        /// <summary>
        /// Like RecordChannel, this dictionary is created empty but can be replaced, or set to
        /// null, through its setter.
        /// </summary>
        private Dictionary<int, int> _audioCameraChannel = new Dictionary<int, int>();	//[S] 再生時音声ch・出力カメラ
        private int _sDPlayMode;
        private StatusResultInfo _statusResultInfo;
        /// <summary>
        /// This flag covers the whole recorder while SleepChannel lists single channels; nothing
        /// here keeps the two consistent, so a channel can be listed while Sleep is false.
        /// </summary>
        private bool _sleep;
        private Dictionary<int, int> _liveAudioChannel = new Dictionary<int, int>();	//[L]ﾗｲﾌﾞ/ch毎 音声出力
        #endregion

        #region プロパティ
        /// <summary>
        /// ライブ
        /// </summary>
        public int LivePlay
        {
            get { return _livePlay; }
            set { _livePlay = value; }
        }
        /// <summary>
        /// コピー
        /// </summary>
        public int Copy
        {
            get { return _copy; }
            set { _copy = value; }
        }
        /// <summary>
        /// 記録（全体）
        /// </summary>
        public int RecordChannelAll
        {
            // This overall record value is kept apart from the per-channel RecordChannel
            // dictionary; setting one does not update the other.
            get { return _recALL; }
            set { _recALL = value; }
        }
        /// <summary>
        /// 記録（カメラ/チャンネル単位）
        /// </summary>
        public Dictionary<int, int> RecordChannel
        {
            // Returns the live dictionary, so edits made through the getter change this object;
            // the setter stores the new reference without copying it.
            get { return _recordChannel; }
            set { _recordChannel = value; }
        }
        /// <summary>
        /// 再生時音声出力カメラ/チャンネル
        /// </summary>
        public Dictionary<int, int> AudioCameraChannel
        {
            get { return _audioCameraChannel; }
            set { _audioCameraChannel = value; }
        }
        /// <summary>
        /// ライブ時音声出力カメラ/チャンネル
        /// </summary>
        public Dictionary<int, int> LiveAudioChannel
        {
            get { return _liveAudioChannel; }
            set { _liveAudioChannel = value; }
        }
        /// <summary>
        /// ビジー
        /// </summary>
        public int Busy
        {
            get { return _busy; }
            set { _busy = value; }
        }
        /// <summary>
        /// 削除
        /// </summary>
        public int Delete
        {
            get { return _delete; }
            set { _delete = value; }
        }
        /// <summary>
        /// エラー
        /// </summary>
        public int Err
        {
            get { return _err; }
            set { _err = value; }
        }
        /// <summary>
        /// アラーム
        /// </summary>
        public int Alarm
        {
            get { return _alarm; }
            set { _alarm = value; }
        }
        /// <summary>
        /// アラーム詳細
        /// </summary>
        public int AlarmMsg
        {
            get { return _alarmMsg; }
            set { _alarmMsg = value; }
        }
        /// <summary>
        /// 再生時記録モード
        /// </summary>
        public int PlayMode
        {
            get { return _playMode; }
            set { _playMode = value; }
        }
        /// <summary>
        /// 再生時再生速度
        /// </summary>
        public int PlaySpeed
        {
            get { return _playSpeed; }
            set { _playSpeed = value; }
        }
        /// <summary>
        /// 緊急記録有無
        /// </summary>
        public int EmergencyRecord
        {
            get { return _emergencyRecord; }
            set { _emergencyRecord = value; }
        }
        /// <summary>
        /// SD REC ボタン
        /// </summary>
        public int SDRecordButton
        {
            get { return _sdRecordButton; }
            set { _sdRecordButton = value; }
        }
        /// <summary>
        /// 画像データ
        /// </summary>
        public int ImageData
        {
            get { return _imageData; }
            set { _imageData = value; }
        }
        /// <summary>
        /// アラーム出力
        /// </summary>
        public int AlarmControl
        {
            get { return _alarmControl; }
            set { _alarmControl = value; }
        }
        /// <summary>
        /// SDｶｰﾄﾞ再生モード
        /// </summary>
        public int SDPlayMode
        {
            get { return _sDPlayMode; }
            set { _sDPlayMode = value; }
        }
        /// <summary>
        /// 状況詳細取得結果
        /// </summary>
        public StatusResultInfo StatusResultInfo
        {
            get { return _statusResultInfo; }
            set { _statusResultInfo = value; }
        }
        /// <summary>
        /// スリープ状態情報を取得/設定。
        /// </summary>
        public bool Sleep
        {
            get { return _sleep; }
            set { _sleep = value; }
        }
        /// <summary>
        /// スリープ中のチャンネル（016 LiveMonitorIP が画像エリアごとに見る）。レコーダー全体のスリープは Sleep。
        /// </summary>
        public List<int> SleepChannel
        {
            // Returns the live list; the backing field is declared below the property, which does
            // not matter because field initializers run before the constructor body whatever their
            // position.
            get { return _sleepChannel; }
            set { _sleepChannel = value; }
        }
        private List<int> _sleepChannel = new List<int>();
        #endregion

        #region コンストラクタ
        public StatusInfoData()
        {
            // Sets the result explicitly instead of leaving the enum at its zero value.
            _statusResultInfo = StatusResultInfo.NoOperation;
        }
        #endregion
    }
}
