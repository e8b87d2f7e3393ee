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
        // The console's (017) name for the default (native) format every model but NX400 downloads in.
        HDC = N3R,
        // The console's (017) report entry form names the same default format Normal.
        Normal = N3R,
        // The POS list file output's (017) name for the same default format.
        FRONT = N3R,
    }
}
