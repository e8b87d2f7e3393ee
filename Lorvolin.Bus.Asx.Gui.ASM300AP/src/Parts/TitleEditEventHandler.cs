namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// タイトルタイルラベルの編集イベントハンドラの定義です。
    /// </summary>
    public delegate void TitleEditEventHandler(object sender, TitleEditEventArgs e);
}
