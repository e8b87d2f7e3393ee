/*
 * Numeric definitions shared by the ND and HD setting-file code. NdrModelType lists model numbers.
 * The two PropertyIndex enums give file-specific names to existing RecProperties.PropRecKind
 * values, so casting a member to int yields the same property number that SetValue and GetValue
 * take.
 */
namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// ND 系設定ファイルの定義
    /// </summary>
    public static class DataFileNd4
    {
        /// <summary>
        /// 設定ファイルに書き込む本体の機種番号（HD600 v1.0x は 9）
        /// </summary>
        public enum NdrModelType
        {
            /// <summary>
            /// The values are fixed explicitly, so reordering members does not change the numbers.
            /// </summary>
            Hd442V22x = 10,
            Hd700V10x = 11,
        }
    }

    /// <summary>
    /// ND400 設定ファイルで使うプロパティ種別ID（RecProperties.PropRecKind と同じ値）
    /// </summary>
    public enum PropertyIndexNd400
    {
        /// <summary>
        /// Each member is an alias rather than a new number; if the PropRecKind value on the right
        /// changes, this changes with it.
        /// </summary>
        SetupNetworkPortFordwardingNumber = Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPortNumCam,
        SetupNetworkPortFordwardingAddCount = Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.NetPortFwCamTbl,
    }

    /// <summary>
    /// HD600/HD700 設定ファイルで使うプロパティ種別ID（RecProperties.PropRecKind と同じ値）
    /// </summary>
    public enum PropertyIndexHd600v10x
    {
        /// <summary>
        /// Go by the right-hand side: SetupCameraCount equals SchProgramTbl and
        /// SetupCameraScheduleCount equals SchCamTbl.
        /// </summary>
        SetupCameraCount = Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.SchProgramTbl,
        SetupCameraScheduleCount = Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.SchCamTbl,
        SetupCameraResolution = Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.SchCamResolution,
        SetupCameraMaxRecRate = Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.SchCamMaxRecRate,
        SetupCamScheduleQualityManual = Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.SchCamManualQuality,
        SetupCamScheduleRateManual = Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.SchCamManualRate,
        SetupCamScheduleQualitySchedule = Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.SchCamScheduleQuality,
        SetupCamScheduleRateSchedule = Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.SchCamScheduleRate,
        SetupCamEvtPreRate = Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.SchCamEvtPreRate,
        SetupCamEvtPreTime = Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.SchCamEvtPreTime,
        SetupCamEvtPreQuality = Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.SchCamEvtPreQuality,
        SetupCamEvtPostRate = Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.SchCamEvtPostRate,
        SetupCamEvtPostTime = Lorvolin.Bus.AdminConsole.AcDocument.RecProperties.PropRecKind.SchCamEvtPostTime,
    }
}
