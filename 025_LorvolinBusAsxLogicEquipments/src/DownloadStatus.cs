namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ダウンロード状態
    /// </summary>
    public enum DownloadStatus : int
    {
        /// <summary>
        /// Codes from 5 up have a different meaning from CameraDownloadStatus.
        /// </summary>
        DownloadOk = 0,
        DownloadNg = 1,
        Downloading = 2,
        NotData = 3,
        FileExistence = 4,
        LoopError = 5,
        DownloadStartNg = 6,
        DownloadSkip = 7,
        DataError = 8,
        DataWriteError = 9,
    }
}
