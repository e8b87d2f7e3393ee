namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// カメラダウンロード状態
    /// </summary>
    public enum CameraDownloadStatus : int
    {
        /// <summary>
        /// These values differ from DownloadStatus from 5 on, so the two enums are not
        /// interchangeable.
        /// </summary>
        DownloadOk = 0,
        DownloadNg = 1,
        Downloading = 2,
        NotData = 3,
        FileExistence = 4,
        ReStreaming = 5,
        AnotherDownloading = 6,
        FileNum = 7,
        DataWriteError = 8,
        // Names the download queue (019) reads the results by.
        OK = DownloadOk, NG = DownloadNg, NoData = NotData, Restreaming = ReStreaming, DownloadFileNum = FileNum, DataWriteNG = DataWriteError,
        // Names the console's (017) download form reads them by. It lists a whole-download completion,
        // a skipped file (row without a result) and "the SD card is playing" as states of their own.
        DOWNLOADSTART = Downloading, DOWNLOADERR = DownloadNg, DOWNLOADOK = DownloadOk, DLNOExistence = NotData, DLLOCKED = AnotherDownloading,
        DOWNLOADCOMPLETE = 9,
        DLNODATA = 10,
        SdCardShouldNotWorking = 11,
        // Names the main operation application's (009) download forms read them by, by the same rows: a file
        // started, skipped, failed, done, the whole download done, no data, the SD card playing or shared.
        start = Downloading, skip = DLNODATA, error = DownloadNg, partialComplete = DownloadOk, complete = DOWNLOADCOMPLETE,
        nodata = NotData, camerasdbusy = SdCardShouldNotWorking, camerasdshare = AnotherDownloading,
        UploadLogExist = DLNODATA, FileError = DownloadNg, Success = DownloadOk, Play = DOWNLOADCOMPLETE,
        DeckPlaying = SdCardShouldNotWorking, OtherDownloading = AnotherDownloading,
    }
}
