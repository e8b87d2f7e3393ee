namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ダウンロード先へのビューアコピーの結果（DownloadFinalEventArgs.ViewerCopyResult）。
    /// The device plug-ins set it while copying the viewer before a download, the download forms
    /// (009, 017, 019) pass their own "nothing to report" value and warn on a failed copy. Each part
    /// names the three outcomes differently; the other spellings are aliases of the same values.
    /// </summary>
    public enum ViewerCopyResult : int
    {
        /// <summary>Nothing to report: no viewer asked for, the whole viewer folder copied, or no download made.</summary>
        None = 0,
        NONE = None,
        Off = None,
        NoCopy = None,
        NotCopied = None,
        NORMAL = None,
        Success = None,
        SUCCEEDED = None,
        OPERATION_SUCCESSFUL = None,

        /// <summary>Only the viewer setup program was copied: the English confirmation applies.</summary>
        EnglishConfirmDialog = 1,
        On = EnglishConfirmDialog,
        OK = EnglishConfirmDialog,
        SUCCESS = EnglishConfirmDialog,
        Succeeded = EnglishConfirmDialog,
        FtpCopyViewer2_6_1 = EnglishConfirmDialog,

        /// <summary>The viewer could not be copied (the forms show the viewer-copy warning).</summary>
        CopyViewerError = 2,
        Error = CopyViewerError,
        ERROR = CopyViewerError,
        FAIL = CopyViewerError,
        Failed = CopyViewerError,
        NG = CopyViewerError,
        ViewerCopyFault = CopyViewerError,
        NO_SPACE = CopyViewerError,
    }
}
