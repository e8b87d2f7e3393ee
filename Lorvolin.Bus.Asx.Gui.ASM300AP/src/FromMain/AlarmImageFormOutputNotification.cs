
namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// イベントリストデータ出力通知の定義です。
    /// </summary>
    internal delegate void AlarmImageFormOutputNotification();
}
