namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 暗号化種別
    /// </summary>
    public enum CipherType : int
    {
        /// <summary>
        /// 0 means off and 1 means on.
        /// </summary>
        Off = 0,
        On = 1,
        // The console's (017) names for the same two rows (off / on).
        WeakCipher = Off,
        StrongCipher = On,
    }
}
