namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ファイル拡張子
    /// </summary>
    public enum EXTENSION : int
    {
        /// <summary>
        /// N3R is 0 and is the default value.
        /// </summary>
        N3R = 0,
        MP4 = 1,
    }
}
