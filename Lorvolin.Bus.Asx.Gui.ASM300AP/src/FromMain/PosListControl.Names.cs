namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// Names the POS list pieces use for their log name, sound and play modes, log window kinds and
    /// operation log keys.
    /// </summary>
    public partial class PosListControl
    {
        /// <summary>Log name of this control (the other pieces write "MainAp").</summary>
        private const string ProductName = "MainAp";

        /// <summary>Sound mode held in _soundMode (1 on, 0 off).</summary>
        private static class SoundMode
        {
            public const int OFF = 0;
            public const int ON = 1;
        }

        /// <summary>Recorder play mode of the status command (the play-state codes of SetPlayStateIcon).</summary>
        private static class PlayModeType
        {
            public const int PLAY = 1;
        }

        /// <summary>Window of the print / file output operation logs (OperationLogWriterLap windowMode).</summary>
        private enum logExportFlag : int
        {
            Initial = 0,  // POS search screen
            Execute = 3,  // print form
            Cancel = 4,   // export form
        }

        /// <summary>Fixed texts of the list.</summary>
        private static class APMessage
        {
            public const string COMMON_STRING_SP = "";
        }

        /// <summary>Operation log keys (LogCommonControl looks the texts up by these keys).</summary>
        private static class OperationLogWriterHelper
        {
            public static class OperationMessages
            {
                public const string OPE_LOG_REP_CLICK_PLAY = "OPE_LOG_REP_CLICK_PLAY";
                public const string OPE_LOG_REP_CLICK_CONTROL = "OPE_LOG_REP_CLICK_CONTROL";
                public const string OPE_LOG_POS_PLAY_CONTROL_PAUSE = "OPE_LOG_POS_PLAY_CONTROL_PAUSE";
                public const string OPE_LOG_POS_RESULT_SIZE_CHANGE = "OPE_LOG_POS_RESULT_SIZE_CHANGE";
                public const string OPE_LOG_POS_RESULT_COLUMN_VISIBLE = "OPE_LOG_POS_RESULT_COLUMN_VISIBLE";
                public const string OPE_LOG_POS_RESULT_COLUMN_HIDE = "OPE_LOG_POS_RESULT_COLUMN_HIDE";
                public const string OPE_LOG_POS_NOTES_SIZE_CHANGE = "OPE_LOG_POS_NOTES_SIZE_CHANGE";
            }
        }
    }
}

namespace Lorvolin.Bus.Asx.Logic
{
    /// <summary>
    /// Fixed sizes of the operation views.
    /// </summary>
    public static class Constants
    {
        /// <summary>Height of the camera area (the POS list's starting upper bound of its result list).</summary>
        public const double CameraAreaSize300Height = 300;
    }
}
