namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    /// <summary>
    /// Aspect ratio of a camera stream, as DeviceSettingAssistant picks it from the catalog's
    /// resolution list and turns it back into a height (GetHeight).
    /// </summary>
    public enum RatioType
    {
        RatioType16_9 = 0,
        RatioType4_3 = 1,
        RatioType9_16 = 2,
        RatioType1_1 = 3,

        // The same ratios under the names the height calculation uses.
        Img_16_9 = RatioType16_9,
        Img_4_3 = RatioType4_3,
        Img_9_16 = RatioType9_16,
        Img_1_1 = RatioType1_1,
    }
}
