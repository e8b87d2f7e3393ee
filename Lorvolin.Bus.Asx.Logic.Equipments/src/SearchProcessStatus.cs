namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 検索処理の状態（SearchProgressEventArgs.SearchProcessStatus, SearchCompleteEventArgs.SearchResultStatus）.
    /// Every search component of the device plug-ins runs the same cycle (request, listing of result
    /// pages, closing) and the search forms (009, 017) read the outcome; each part names the states
    /// differently, the other spellings are aliases of the same values. States that only one part
    /// distinguishes keep a value of their own.
    /// </summary>
    public enum SearchProcessStatus : int
    {
        /// <summary>Search requested, nothing listed yet.</summary>
        Ready = 0,
        Requesting = Ready,
        Connecting = Ready,
        UnkownError = Ready,

        /// <summary>Result pages are being listed (more may follow).</summary>
        Searching = 1,
        ProgressResult = Searching,
        SearchContinue = Searching,
        Listing = Searching,
        Lisking = Searching,
        SearchingWaitResult = Searching,

        /// <summary>Ended normally: every match listed.</summary>
        Complete = 2,
        CompleteAsNormal = Complete,
        CompleteToLast = Complete,
        Succeed = Complete,
        SearchEnd = Complete,
        SearchSuccessful = Complete,
        COMPLETE = Complete,
        normalEnd = Complete,
        NoneOfResult = Complete,
        SS_SEARCHEND = Complete,
        Present_Complete = Complete,

        /// <summary>Ended normally at the limit of results: the rest was not listed.</summary>
        CompleteMaxResult = 3,
        CompleteArrivalAtRecordLimit = CompleteMaxResult,
        AbortBySearch = CompleteMaxResult,
        Cs_LimitOver = CompleteMaxResult,
        SearchOverflow = CompleteMaxResult,
        SearchSuccessfulMaxOver = CompleteMaxResult,
        TRUNCATION = CompleteMaxResult,
        MaxResultReach = CompleteMaxResult,
        SS_MAXRESULTOVERRUN = CompleteMaxResult,
        Overflow_Complete = CompleteMaxResult,

        /// <summary>Cancel asked for: the recorder's search is being closed.</summary>
        Canceling = 4,
        CompleteAsCancel = Canceling,
        CompleteCancelled = Canceling,
        Cancel = Canceling,
        CancelingSearch = Canceling,
        SearchCanceled = Canceling,

        /// <summary>Ended by cancel.</summary>
        Canceled = 5,
        CompleteAbort = Canceled,
        AbortByRequest = Canceled,
        AbortedSearch = Canceled,
        SearchCanceledCompleted = Canceled,
        CANCEL = Canceled,
        SearchStop = Canceled,
        SS_SEARCHCANCELED = Canceled,
        Cancel_Complete = Canceled,

        /// <summary>Ended by an error of the device or the communication.</summary>
        Error = 6,
        Fail = Error,
        Failed = Error,
        Cs_Error = Error,
        CommunicationError = Error,
        FAILURE = Error,
        SS_SEARCHERROR = Error,
        Present_Abort = Error,

        /// <summary>Ended by an error on this side (no answer in time, application or database error).</summary>
        AppError = 7,
        CONFIRM_ERROR = AppError,
        SS_TIMEOUTERROR = AppError,
        DBError_Abort = AppError,

        /// <summary>Listing paused (VI).</summary>
        Pause = 8,
        /// <summary>The server reported the search finished; listing still to end (VI).</summary>
        Finish = 9,
        /// <summary>Listing ended (VI).</summary>
        Lisked = 10,
        /// <summary>Stopped by the server (VI).</summary>
        Stop = 11,
    }
}
