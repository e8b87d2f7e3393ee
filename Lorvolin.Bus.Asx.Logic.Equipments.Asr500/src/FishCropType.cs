namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// 魚眼の切り出し種別（映像コントロールの FishCropType の値。画面側が魚眼=0、1画PTZ=1、4画PTZ=2 を設定する）。
    /// </summary>
    public enum FishCropType : int
    {
        /// <summary>魚眼</summary>
        FISH = 0,
        /// <summary>1画PTZ（歪補正）</summary>
        ONE_DEWARPING = 1,
        /// <summary>4画PTZ（歪補正）</summary>
        FOUR_DEWARPING = 2,
    }
}
