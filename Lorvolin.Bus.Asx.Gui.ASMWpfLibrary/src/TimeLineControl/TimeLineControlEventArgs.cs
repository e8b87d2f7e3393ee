/*
 * Routed-event payload for the timeline control. It bundles a camera's TimeLineDataModel with a
 * requested time, time zone, summer time flag, event type and top line value. All values are fixed
 * at construction and exposed through read-only properties.
 */
using System;
using System.Windows;

namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl
{
    /// <summary>
    /// タイムラインコントロールイベント発生時の引数
    /// </summary>
    public class TimeLineControlEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// Holds a reference to the caller's model, not a copy, so later changes to that model are
        /// visible to handlers.
        /// </summary>
        private TimeLineDataModel _tlData;
        private DateTime _requestTime;
        private int _timeZone;
        private bool _summerTime;
        private int _eventType;
        private int _topLine;

        public TimeLineDataModel TimeLineData
        {
            get
            {
                return _tlData;
            }
        }

        public DateTime RequestTime
        {
            get
            {
                return _requestTime;
            }
        }

        public int TimeZone
        {
            get
            {
                return _timeZone;
            }
        }

        public bool SummerTime
        {
            get
            {
                return _summerTime;
            }
        }

        public int EventType
        {
            get
            {
                return _eventType;
            }
        }

        public int TopLine
        {
            get
            {
                return _topLine;
            }
        }

        /// <summary>
        /// Passing the RoutedEvent to the base constructor sets the args' RoutedEvent, so they can
        /// be raised as that event. tlData is not checked for null.
        /// </summary>
        public TimeLineControlEventArgs(RoutedEvent e, TimeLineDataModel tlData, DateTime requestTime, int timeZone, bool summerTime, int eventType, int topLine) : base(e)
        {
            _tlData = tlData;
            _requestTime = requestTime;
            _timeZone = timeZone;
            _summerTime = summerTime;
            _eventType = eventType;
            _topLine = topLine;
        }
    }
}
