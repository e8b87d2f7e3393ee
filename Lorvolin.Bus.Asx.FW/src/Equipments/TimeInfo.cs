/*
 * Holds one device's time settings, fixed at construction: a time zone, a summer-time type code,
 * arrays of nullable summer-time start and end moments, and an area name.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// Cameraクラスからのみ参照する時刻情報定義クラス
    /// </summary>
    public class TimeInfo
    {
        private int _timeZone;
        private byte _summertimeType;
        /// <summary>サマータイム開始日時</summary>
        private DateTime?[] _summertimeOnDateTimes;
        /// <summary>サマータイム終了日時</summary>
        private DateTime?[] _summertimeOffDateTimes;
        /// <summary>地域識別名</summary>
        private string _timeZoneArea;

        /// <summary>
        /// No argument is checked, so null arrays are kept and later returned as null.
        /// </summary>
        public TimeInfo(int timeZone, byte summertimeType, DateTime?[] summertimeOnDateTimes,
            DateTime?[] summertimeOffDateTimes, string timeZoneArea)
        {
            _timeZone = timeZone;
            _summertimeType = summertimeType;
            _summertimeOnDateTimes = summertimeOnDateTimes;
            _summertimeOffDateTimes = summertimeOffDateTimes;
            _timeZoneArea = timeZoneArea;
        }

        public int TimeZone { get { return _timeZone; } }
        public byte SummertimeType { get { return _summertimeType; } }
        /// <summary>
        /// Both getters hand out the stored arrays themselves, so writing into a returned array
        /// changes this object; entries may be null.
        /// </summary>
        public DateTime?[] GetSummertimeOnDateTimes() { return _summertimeOnDateTimes; }
        public DateTime?[] GetSummertimeOffDateTimes() { return _summertimeOffDateTimes; }
        public string TimeZoneArea { get { return _timeZoneArea; } }
    }
}
