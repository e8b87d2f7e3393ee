namespace Lorvolin.Bus.Asx.Logic.Equipments.CapabilityCamera
{
    /// <summary>
    /// SD play state kept in IVideoActiveX.SDStatus (1 while the SD recording plays, as the other
    /// camera plug-ins test it, 0 when stopped).
    /// </summary>
    public static class SdStatus
    {
        public const int PlayStop = 0;
        public const int PlayStatus = 1;
    }

    /// <summary>
    /// Result of a control CGI: ControlCgiSender gives 0 when there was no error, else the
    /// certificate error code of the HTTPS connection.
    /// </summary>
    public static class CGIError
    {
        public const int SUCCESS = 0;
    }

    /// <summary>
    /// PCMORComponent.PCMORLearningTimefromSettingSoftware: 1 when the learning time of each camera
    /// comes from the setting software.
    /// </summary>
    public enum PCMORLearningTimeFromSettingSoftware
    {
        Off = 0,
        On = 1,
    }
}
