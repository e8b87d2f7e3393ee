namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary
{
    /// <summary>
    /// ログ出力イベントハンドラー。
    /// </summary>
    public delegate void OutputLogEventHandler(object sender, OutputLogEventArgs e);
}
