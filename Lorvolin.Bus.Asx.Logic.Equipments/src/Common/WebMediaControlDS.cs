namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 映像表示の設定値（レジストリ ASM300_Setting）。The console's drawing settings (017) store
    /// these values; the live viewer (016 SettingData) and the setup application (011) read them
    /// back under their own names.
    /// </summary>
    public static class WebMediaControlDS
    {
        /// <summary>
        /// DecodeMode: 1 is the 4K decoding the setup application stores from its 4K button.
        /// </summary>
        public enum eDecodeMode
        {
            DM_Normal = 0,
            DM_Max = 1,
        }

        /// <summary>
        /// ImageDisplayMethodSetting, as 016 reads it: 0 Scaling (fit to the screen),
        /// 1 AspectRatio, 2 DotByDot (original size, clipped), 3 AspectRatioType2 (aspect ratio,
        /// small image).
        /// </summary>
        public enum eImageDisplayMethodType
        {
            ImageFitToScreen = 0,
            ImageFitToScreenExceptImageWithPixelMoreThanOriginalSize = 1,
            ClippingOriginalSize = 2,
            ClippingShortage = 3,
        }

        /// <summary>
        /// FishEyeDecodeMode, as 016 reads it: 0 the fisheye image as it is, 1 and 2 the decoded
        /// views (the setup application stores its combo index 0..2).
        /// </summary>
        public enum eFishEyeDecodeMode
        {
            Normal = 0,
            FishEye = 1,
            PanoramaFishEye = 2,
        }
    }
}
