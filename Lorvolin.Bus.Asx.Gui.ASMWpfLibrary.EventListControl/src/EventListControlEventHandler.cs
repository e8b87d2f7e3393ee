namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.EventListControl
{
    /// <summary>
    /// Header Click イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">イベント</param>
    /// <returns>並べ替え後に昇順表示とする場合はtrue</returns>
    public delegate bool EventListControlHeaderEventHandler(object sender, EventListControlHeaderEventArgs e);

    /// <summary>
    /// Item 選択イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">イベント</param>
    public delegate void EventListControlItemEventHandler(object sender, EventListControlItemEventArgs e);

    /// <summary>
    /// Filter 変更イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">イベント</param>
    public delegate void EventListControlFilterEventHandler(object sender, EventListControlFilterEventArgs e);
}
