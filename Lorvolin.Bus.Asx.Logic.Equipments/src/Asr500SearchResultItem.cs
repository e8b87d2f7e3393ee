/*
 * Holds one recording search result as seven mutable properties, each a plain get/set over its own
 * private field with no validation. The constructor starts the four string fields as empty text.
 * ValueEquals compares every field in turn, returns false at the first mismatch, and throws when
 * given null instead of another item.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ASR-500に対する検索結果を保持する
    /// </summary>
    public class Asr500SearchResultItem
    {
        /// <summary>カメラ番号</summary>
        private int _cameraIdx;

        /// <summary>録画開始日時</summary>
        private string _startTimeDate;

        /// <summary>録画終了日時</summary>
        private string _endTimeDate;

        /// <summary>録画形態</summary>
        private string _type;

        /// <summary>音声録音</summary>
        private int _audio;

        /// <summary>時刻ゾーン</summary>
        private string _timeZone;

        /// <summary>時間モード</summary>
        private int _timeMode;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Asr500SearchResultItem()
        {
            // Strings start empty rather than null, so two freshly built items compare equal and
            // the getters return "" until set. The setters still accept null.
            _startTimeDate = "";
            _endTimeDate = "";
            _type = "";
            _timeZone = "";
        }

        /// <summary>
        /// カメラ番号
        /// </summary>
        public int CameraIdx
        {
            get { return (_cameraIdx); }
            set { _cameraIdx = value; }
        }

        /// <summary>
        /// 録画開始日時
        /// </summary>
        public string StartTimeDate
        {
            get { return (_startTimeDate); }
            set { _startTimeDate = value; }
        }

        /// <summary>
        /// 録画終了日時
        /// </summary>
        public string EndTimeDate
        {
            get { return (_endTimeDate); }
            set { _endTimeDate = value; }
        }

        /// <summary>
        /// 録画形態
        /// </summary>
        public string Type
        {
            get { return (_type); }
            set { _type = value; }
        }

        /// <summary>
        /// 音声録音
        /// </summary>
        public int Audio
        {
            get { return (_audio); }
            set { _audio = value; }
        }

        /// <summary>
        /// 時刻ゾーン
        /// </summary>
        public string TimeZone
        {
            get { return (_timeZone); }
            set { _timeZone = value; }
        }

        /// <summary>
        /// 時間モード
        /// </summary>
        public int TimeMode
        {
            get { return (_timeMode); }
            set { _timeMode = value; }
        }

        /// <summary>
        /// 値による等価性の判定
        /// </summary>
        /// <param name="otherItem">異なるアイテムのインスタンス</param>
        /// <returns>true:等価 false:非等価</returns>
        public bool ValueEquals(Asr500SearchResultItem otherItem)
        {
            // A null argument skips every comparison and falls through to the throw at the end.
            if (otherItem != null)
            {
                // Fields are checked in declaration order, and the first difference returns false
                // without looking at the rest.
                if (CameraIdx != otherItem.CameraIdx)
                {
                    return (false);
                }
                // String != compares the text ordinally and case-sensitively, so null and ""
                // differ, and the same moment written in two different formats counts as unequal.
                if (StartTimeDate != otherItem.StartTimeDate)
                {
                    return (false);
                }
                if (EndTimeDate != otherItem.EndTimeDate)
                {
                    return (false);
                }
                if (Type != otherItem.Type)
                {
                    return (false);
                }
                if (Audio != otherItem.Audio)
                {
                    return (false);
                }
                if (TimeZone != otherItem.TimeZone)
                {
                    return (false);
                }
                if (TimeMode != otherItem.TimeMode)
                {
                    return (false);
                }

                // This line is reached only when all seven fields matched.
                return (true);
            }

            // Null is treated as a caller error rather than as simply not equal.
            throw new System.ArgumentNullException("otherItem");
        }
    }
}
