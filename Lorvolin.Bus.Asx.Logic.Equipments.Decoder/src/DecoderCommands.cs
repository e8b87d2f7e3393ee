namespace Lorvolin.Bus.Asx.Logic.Equipments.Decoder
{
    /// <summary>
    /// 再生コマンド（IDecoderControl.Play の playCmd）。値の順は DecoderControlComponent.Play が
    /// デコーダへ送るコマンド文字列の順。
    /// </summary>
    public enum PlayCommand : int
    {
        PLAY = 0,
        STOP,
        BPLAY,
        FF,
        REW,
        NEXTSKIP,
        PREVSKIP,
        NEXTFRAME,
        PREVFRAME,
        PAUSE,
        GOTOLAST,
        GOTODATE,
    }

    /// <summary>
    /// 画面切り替え状態（IDecoderControl.ChangeScreen の state、0:ライブ／1:再生）。
    /// </summary>
    public enum ViewCommand : int
    {
        LIVE = 0,
        PLAY = 1,
    }
}
