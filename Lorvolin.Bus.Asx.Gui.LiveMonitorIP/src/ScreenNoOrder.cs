namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// 画面の並び順: the viewer indexes the area-number lists of a layout (ScreenComponent.GetAreaNo)
    /// by these, first pane at 0.
    /// </summary>
    public enum ScreenNoOrder
    {
        _First, _Second, _Third, _Forth, _Fifth, _Sixth, _Seventh, _Eighth,
        _Ninth, _Tenth, _Eleventh, _Twelfth, _Thirteenth, _Fourteenth, _Fifteenth, _Sixteenth,
    }
}
