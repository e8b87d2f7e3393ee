namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 4ストリームモード種別
    /// </summary>
    public enum FourStreamModeType : int
    {
        /// <summary>
        /// None (0) means not given; Off is 2.
        /// </summary>
        None = 0,
        On = 1,
        Off = 2,
        // The console's (017) alarm control writes the off mode in lower case.
        off = Off,
        // The main window (009) names the mode of a 180-degree fish-eye camera's stream (channel 1
        // alone stands for the device) by its number.
        MODE2 = Off,
    }
}
