/*
 * Carries a camera's timezone offset, summer-time flag and interval string together.
 */
namespace Heatmap.Manager
{
    /// <summary>
    /// 時差・サマータイム・インターバル設定
    /// </summary>
    public struct TimeZoneAndDtr
    {
        public double TimeZone;
        public bool Dtr;
        public string Interval;
    }
}
