namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 映像音声タイミング補正種別
    /// </summary>
    public enum AvTimingRevisionType : int
    {
        /// <summary>
        /// None (0) means not given; Off is 2, not 0.
        /// </summary>
        None = 0,
        On = 1,
        Off = 2,

        // The setup application's camera setting form (011) spells them in capitals.
        ON = On,
        OFF = Off,
    }
}
