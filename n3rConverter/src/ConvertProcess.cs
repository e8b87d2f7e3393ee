using System.Windows.Forms;

namespace n3rConverter
{
    /// <summary>
    /// 変換要求開始コマンド
    /// </summary>
    enum ConvertFileCommand
    {
        /// <summary>停止</summary>
        Stop = 0,
        /// <summary>開始</summary>
        Start = 1
    }

    /// <summary>
    ///  変換終了時のタスク
    /// </summary>
    enum ConvertFileEnd
    {
        NORMAL = 0,
        /// <summary>
        /// Names are kept as spelled since other code refers to them.
        /// </summary>
        SAPARATE = 1,
        FORCE =2,
    }
}
