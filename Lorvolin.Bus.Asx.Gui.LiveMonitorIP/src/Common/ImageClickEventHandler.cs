namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 画像エリアのクリック (パン・チルト) イベント
    /// The handler type of ImageAreaUC.AreaPanTiltClick, for 025's ImageClickEventArgs; it stands
    /// nowhere else (namespace of 025).
    /// </summary>
    public delegate void ImageClickEventHandler(object sender, ImageClickEventArgs e);
}
