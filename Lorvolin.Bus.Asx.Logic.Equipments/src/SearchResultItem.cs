/*
 * Plain records for search hits. SearchResultItem locates a recorded frame by equipment, camera,
 * channel, file, frame number and record time. VISearchResultItem describes a span with string
 * start and end times, a type field, an audio flag and time-zone settings. Each class has a
 * ValueEquals method that compares field by field rather than by reference. The constructors set
 * the string fields to empty strings, so a fresh item reads as empty rather than null.
 */
using System;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 検索結果アイテムクラス
    /// </summary>
    public class SearchResultItem
    {
        #region メンバ
        /// <summary>
        /// The ids are never set by the constructor, so an unfilled item reads 0 for equipment,
        /// camera and channel.
        /// </summary>
        private int _equipmentId; //機器ID
        private int _cameraId; //カメラID
        private int _channelId; //チャンネルID
        /// <summary>
        /// FileName takes no part in ValueEquals, so two items that differ only in file name count
        /// as equal.
        /// </summary>
        private String _fileName; //ファイル名
        private int _frameNo; //フレーム
        /// <summary>
        /// A fresh item gets the time of its construction as its record time, so an unfilled item
        /// still carries a real-looking timestamp.
        /// </summary>
        private AsDateTime _recordDateTime; //記録日時
        private string _recordNo; //記録番号
        private string _recordTrigger; //記録トリガ
        /// <summary>
        /// Both are plain ints left at 0 by the constructor, and both take part in ValueEquals.
        /// </summary>
        private int _textExistence;    // テキストの有無
        private int _streamType;    // ストリーム
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public SearchResultItem()
        {
            //ファイル名
            _fileName = "";
            //記録日時
            _recordDateTime = new AsDateTime(DateTime.Now);
            //記録番号
            _recordNo = "";
            //記録トリガ
            _recordTrigger = "";
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 機器IDの取得/設定。
        /// </summary>
        public int EquipmentId
        {
            get { return this._equipmentId; }
            set { this._equipmentId = value; }
        }

        /// <summary>
        /// カメラIDの取得/設定。
        /// </summary>
        public int CameraId
        {
            get { return this._cameraId; }
            set { this._cameraId = value; }
        }

        /// <summary>
        /// チャンネルIDの取得/設定。
        /// </summary>
        public int ChannelId
        {
            get { return this._channelId; }
            set { this._channelId = value; }
        }

        /// <summary>
        /// ファイル名の取得/設定。
        /// </summary>
        public String FileName
        {
            get { return this._fileName; }
            set { this._fileName = value; }
        }

        /// <summary>
        /// フレームの取得/設定。
        /// </summary>
        public int FrameNo
        {
            get { return this._frameNo; }
            set { this._frameNo = value; }
        }

        /// <summary>
        /// 記録日時の取得/設定。
        /// </summary>
        public AsDateTime RecordDateTime
        {
            get { return this._recordDateTime; }
            set { this._recordDateTime = value; }
        }

        /// <summary>
        /// 記録番号の取得/設定。
        /// </summary>
        public string RecordNo
        {
            get { return this._recordNo; }
            set { this._recordNo = value; }
        }

        /// <summary>
        /// 記録トリガの取得/設定。
        /// </summary>
        public string RecordTrigger
        {
            get { return this._recordTrigger; }
            set { this._recordTrigger = value; }
        }

        /// <summary>
        /// テキストの有無の取得/設定。
        /// </summary>
        public int TextExistence
        {
            get { return this._textExistence; }
            set { this._textExistence = value; }
        }

        public int StreamType
        {
            get { return this._streamType; }
            set { this._streamType = value; }
        }
        #endregion

        #region メソッド 

        /// <summary>
        /// Throws ArgumentNullException for a null argument instead of returning false.
        /// </summary>
        public bool ValueEquals(SearchResultItem otherItem)
        {
            if (otherItem == null) { throw new ArgumentNullException("otherItem"); }

            // Compares every field except FileName. The record time is compared through its Gmt
            // property rather than through the AsDateTime objects, and a null RecordDateTime on
            // either side throws NullReferenceException. The string fields use ordinal,
            // case-sensitive equality, under which two nulls are equal.
            if (this.EquipmentId != otherItem.EquipmentId
                || this.CameraId != otherItem.CameraId
                || this.ChannelId != otherItem.ChannelId
                || this.RecordDateTime.Gmt != otherItem.RecordDateTime.Gmt
                || this.FrameNo != otherItem.FrameNo
                || this.RecordNo != otherItem.RecordNo
                || this.RecordTrigger != otherItem.RecordTrigger
                || this.StreamType != otherItem.StreamType
                || this.TextExistence != otherItem.TextExistence)
            {
                return false;
            }

            return true;
        }

        #endregion
    }

    /// <summary>
    /// 検索結果アイテムクラス
    /// </summary>
    public class VISearchResultItem
    {
        #region メンバ
        private int _cameraIdx; //カメラインデックス
        /// <summary>
        /// Times are kept as text and never parsed here, so two spans for the same instant written
        /// differently still differ under ValueEquals.
        /// </summary>
        private string _startTimeDate; //「YYYY-MM-DD<set-t>hh:mm:ss」形式
        private string _endTimeDate; //「YYYY-MM-DD<set-t>hh:mm:ss」形式
        /// <summary>
        /// Because this is a string, different spellings of the same number, such as 05 and 5, are
        /// unequal under ValueEquals.
        /// </summary>
        private string _type; //検索日時の有無を表すビットフィールドの10進数表現
        private int _audio; //音声データの有無。0：なし、1：あり
        private string _timeZone; //検索日時設定のタイムゾーン。「+hh:mm」形式で表記
        /// <summary>
        /// Defaults to 0; the setter accepts any int, not only 0 and 1.
        /// </summary>
        private int _timeMode; //0:UTC, 1:LOCAL
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public VISearchResultItem()
        {
            _startTimeDate = "";
            _endTimeDate = "";
            _type = "";
            _timeZone = "";
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// カメラインデックスの取得/設定。
        /// </summary>
        public int CameraIdx
        {
            get { return this._cameraIdx; }
            set { this._cameraIdx = value; }
        }

        /// <summary>
        /// 始点日時の取得/設定。
        /// </summary>
        public string StartTimeDate
        {
            get { return this._startTimeDate; }
            set { this._startTimeDate = value; }
        }

        /// <summary>
        /// 終点日時の取得/設定。
        /// </summary>
        public string EndTimeDate
        {
            get { return this._endTimeDate; }
            set { this._endTimeDate = value; }
        }

        /// <summary>
        /// タイプの取得/設定。
        /// </summary>
        public string Type
        {
            get { return this._type; }
            set { this._type = value; }
        }

        /// <summary>
        /// 音声データの有無の取得/設定。
        /// </summary>
        public int Audio
        {
            get { return this._audio; }
            set { this._audio = value; }
        }

        /// <summary>
        /// タイムゾーンの取得/設定。
        /// </summary>
        public string TimeZone
        {
            get { return this._timeZone; }
            set { this._timeZone = value; }
        }

        public int TimeMode
        {
            get
            {
                return this._timeMode;
            }
            set
            {
                this._timeMode = value;
            }
        }
        #endregion
        #region メソッド

        /// <summary>
        /// Compares all seven fields with no exception, unlike SearchResultItem.ValueEquals, which
        /// skips FileName. Time zone and time mode take part, so identical time strings tagged with
        /// a different zone or mode do not match.
        /// </summary>
        public bool ValueEquals(VISearchResultItem otherItem)
        {
            if (otherItem == null) { throw new ArgumentNullException("otherItem"); }

            if (this.CameraIdx != otherItem.CameraIdx
                || this.StartTimeDate != otherItem.StartTimeDate
                || this.EndTimeDate != otherItem.EndTimeDate
                || this.Type != otherItem.Type
                || this.Audio != otherItem.Audio
                || this.TimeZone != otherItem.TimeZone
                || this.TimeMode != otherItem.TimeMode)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
