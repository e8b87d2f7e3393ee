namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl
{
    /// <summary>
    /// コントロールからのイベント。
    /// </summary>
    public delegate void TimeLineControlEventHandler(object sender, TimeLineControlEventArgs e);
}
