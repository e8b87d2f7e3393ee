namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    // Names under which PropEditor's HD600 pages (066 RecHD600) read the property kinds of
    // PropRecKind and the result codes through RecProperties itself; each member is the kind or
    // code it means.
    public partial class RecProperties
    {
        /// <summary>HD600 terminal alarm detail dialog</summary>
        public static class Props
        {
            public const int EventHistory_AlarmScreenST_Multi = (int)PropRecKind.EveTermTrmMonitorAction;
            public const int EventHistory_MonitorAlarmScreen_Channel = (int)PropRecKind.EveTermTrmRecCam;
            public const int EventHistory_MonitorAlarmScreen_PresetNumber = (int)PropRecKind.EveTermTrmPresetDisp;
        }

        /// <summary>HD600 audio page and RS485 camera control dialog</summary>
        public static class GTagID
        {
            public const int Audio1Select = (int)PropRecKind.AudioAudio1;
            public const int Audio2Select = (int)PropRecKind.AudioAudio2;
            public const int Audio3Select = (int)PropRecKind.AudioAudio3;
            public const int Audio4Select = (int)PropRecKind.AudioAudio4;
            public const int RcvIntForPC = (int)PropRecKind.AudioRcvIntForPC;
            public const int CameraPort = (int)PropRecKind.NetRS485ControlCameraCh;
        }
    }
}
