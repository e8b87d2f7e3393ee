namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 音声操作モード
    /// </summary>
    public enum AudioMode : int
    {
        /// <summary>
        /// The numeric values match the decoder Audio mode codes 0 to 4.
        /// </summary>
        Off = 0,
        In = 1,
        Out = 2,
        Inout = 3,
        Interactive = 4,
    }
}
