namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// 授受信状態のレベル値
    /// </summary>
    public enum Level
    {
        /// <summary>
        /// 授受信なし（切断中、ダウンロード未開始にはかならず0を指定する）
        /// </summary>
        LV0 = 0,

        /// <summary>
        /// 弱授受信中
        /// </summary>
        LV1 = 1,

        /// <summary>
        /// 弱授受信中
        /// </summary>
        LV2 = 2,

        /// <summary>
        /// 弱授受信中
        /// </summary>
        LV3 = 3,

        /// <summary>
        /// 強授受信中
        /// </summary>
        LV4 = 4,

        /// <summary>
        /// 強授受信中
        /// </summary>
        LV5 = 5
    }
}
