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

        // Other spellings used by the device plug-ins and the download forms.
        Normal = DownloadOk,
        OK = DownloadOk,
        Successed = DownloadOk,
        Succeeded = DownloadOk,
        Success = DownloadOk,
        DownloadOK = DownloadOk,
        Error = DownloadNg,
        FAIL = DownloadNg,
        Failed = DownloadNg,
        Failure = DownloadNg,
        NG = DownloadNg,
        Starting = Downloading,
        START = Downloading,
        Progress = Downloading,
        NoImageData = NotData,
        IncorrectFormat = NotData,
        MaxLength = NotData,
        OTHERS = NotData,
        NoData = NotData,
        Overwrite = FileExistence,
        OverWrite = FileExistence,
        Over = FileExistence,
        DUPLICATION = FileExistence,
        ConnectError = LoopError,
        TIMEOUT = LoopError,
        InfoFileDataError = DataError,
        FaiedNoise = DataError,
        HTMLERROR = DataError,
        SDError = DataWriteError,
        OverWriteFault = DataWriteError,
        DataWriteNG = DataWriteError,
        DOWNLOAD_SUCCESSFUL = DownloadOk,
        DOWNLOAD_ERROR = DownloadNg,
        DOWNLOAD_STATE = Downloading,
        NODATA_ERROR = NotData,
        NonResponse = NotData,
        // Other spellings used by the ND300 plug-in (062).
        DOWNLOAD_SUCCESS = DownloadOk, DOWNLOAD_SUCCESS_OVERWRITE = FileExistence, DOWNLOAD_ERROR_DELETE = NotData, DOWNLOAD_STATUS_OK = Downloading, DOWNLOAD_ERROR_INPUTIO = DataWriteError, DOWNLOAD_DEVICE_INIT = DataError,
        // Other spellings used by the HD300 plug-in (058).
        NullFile = NotData, FileOverWrite = FileExistence, FileDataErr = DataError,
        // Other spellings used by the console's (017) download form; it lists a whole-download
        // completion and a cancel as states of their own.
        DownloadStart = Downloading, DownloadErr = DownloadNg, DLNODATA = NotData, DownloadStartErr = DownloadStartNg,
        DownloadComplete = 10,
        DownloadCancel = 11,
        // Names the main operation application's (009) download forms read them by, by the same rows as the
        // console's: a file started, failed, done, the whole download done, no data, the recorder's start
        // failure (the count stays at 0), cancelled.
        start = Downloading, error = DownloadNg, DownloadFileURLErr = DownloadNg, partialComplete = DownloadOk,
        complete = DownloadComplete, Play = DownloadComplete, nodata = NotData, Ambaerror = DownloadStartNg,
        DeviceServerErr = DownloadStartNg, cancel = DownloadCancel,
    }
}
