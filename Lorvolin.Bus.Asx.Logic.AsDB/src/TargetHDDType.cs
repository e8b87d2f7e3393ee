namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// HDDの種別
    /// </summary>
    public enum TargetHDDType
    {
        /// <summary>
        /// 警告や上限値超えHDD全て
        /// </summary>
        ALL = 0,

        /// <summary>
        /// メインHDD
        /// </summary>
        Main,

        /// <summary>
        /// 拡張HDD
        /// </summary>
        EXT,

        /// <summary>
        /// 拡張HDD1
        /// </summary>
        EXT1,

        /// <summary>
        /// 拡張HDD2
        /// </summary>
        EXT2,

        /// <summary>
        /// 拡張HDD3
        /// </summary>
        EXT3,

        /// <summary>
        /// 拡張HDD4
        /// </summary>
        EXT4,

        /// <summary>
        /// 拡張HDD5
        /// </summary>
        EXT5
    }
}
