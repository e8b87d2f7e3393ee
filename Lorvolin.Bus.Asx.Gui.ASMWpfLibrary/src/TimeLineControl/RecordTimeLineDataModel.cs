/*
 * Mutable record for one time span on a timeline: start and end, time zone, summer time flag,
 * event type, display color and priority. Every property is a plain getter and setter over its
 * backing field with no validation, so nothing enforces StartDate before EndDate or any range on
 * the integers. Instances are collected in TimeLineDataModel.TimeLineDataList, one list per
 * camera.
 */
using System;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl
{
    /// <summary>
    /// タイムラインデータ情報
    /// </summary>
    public class RecordTimeLineDataModel
    {
        private DateTime _startDate;                                            //開始日時
        /// <summary>
        /// Backs EndDate despite its name and holds a full date and time like _startDate.
        /// </summary>
        private DateTime _endTime;                                              //終了日時
        private int _timeZone;                                                  //タイムゾーン
        private bool _summerTime;                                               //サマータイム
        private int _eventType;                                                 //イベントタイプ
        /// <summary>
        /// Color is a struct, so the getter hands out a copy; to change the stored color, assign a
        /// whole new Color through the setter.
        /// </summary>
        private Color _tlColor;                                                 //色
        private int _priority;                                                  //優先度

        /// <summary>
        /// 開始日時
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                _startDate = value;
            }
        }

        /// <summary>
        /// 終了日時
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                return _endTime;
            }
            // The value is stored as given, so an end earlier than StartDate is accepted.
            set
            {
                _endTime = value;
            }
        }

        /// <summary>
        /// タイムゾーン
        /// </summary>
        public int TimeZone
        {
            get
            {
                return _timeZone;
            }
            // Any int is accepted, and neither the unit nor the range of the value is checked
            // here.
            set
            {
                _timeZone = value;
            }
        }

        /// <summary>
        /// サマータイム
        /// </summary>
        public bool SummerTime
        {
            get
            {
                return _summerTime;
            }
            set
            {
                _summerTime = value;
            }
        }

        /// <summary>
        /// イベントタイプ
        /// </summary>
        public int EventType
        {
            get
            {
                return _eventType;
            }
            set
            {
                _eventType = value;
            }
        }

        /// <summary>
        /// 色
        /// </summary>
        public Color TimeLineColor
        {
            get
            {
                return _tlColor;
            }
            set
            {
                _tlColor = value;
            }
        }

        /// <summary>
        /// 優先度
        /// </summary>
        public int Priority
        {
            get
            {
                return _priority;
            }
            set
            {
                _priority = value;
            }
        }
    }
}
