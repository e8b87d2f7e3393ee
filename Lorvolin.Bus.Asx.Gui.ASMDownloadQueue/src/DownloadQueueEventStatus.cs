/*
 * Defines twelve integer-backed event states for download queue entries, numbered 0 to 11, with
 * plain download states first and camera-side states from 6 on.
 */
namespace Lorvolin.Bus.Asx.Gui.ASMDownloadQueue
{
    /// <summary>
    /// ダウンロードキューのイベント状態
    /// </summary>
    public enum DownloadQueueEventStatus : int
    {
        Add = 0,
        Downloading = 1,
        DownloadOK = 2,
        DownloadNG = 3,
        DownloadDataWriteNG = 4,
        DownloadNoData = 5,
        CameraDownloading = 6,
        CameraDownloadOK = 7,
        CameraDownloadNG = 8,
        CameraDownloadNoData = 9,
        CameraSDStreaming = 10,
        CameraAnotherDownloading = 11,
    }
}
