/*
 * Kinds of file a download handles: image, audio or information.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ダウンロードファイル種別
    /// </summary>
    public enum DownloadFileType : int
    {
        Image = 0,
        Audio = 1,
        Info = 2,
    }
}
