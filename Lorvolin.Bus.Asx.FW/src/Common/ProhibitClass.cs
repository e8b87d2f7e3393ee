/*
 * Process-wide static flag for alarm log retrieval; it stays false until a caller sets it.
 */
namespace Lorvolin.Bus.Asx.FW.Common
{
    public static class ProhibitClass 
    {
        //アラームログ取得 無効：false 有効：true
        public static bool GetAlarmLog { get; set; }
    }
}
