/*
 * Gives short constant names to a few property kind IDs, each made by casting a member of
 * RecProperties.PropRecKind to int, so the numbers follow that enum instead of being written out.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// NX2 のプロパティ種別ID。値は RecProperties.PropRecKind と同じ。
    /// </summary>
    public static class FnNo
    {
        /// <summary>
        /// Being const, each value is copied into any assembly that uses it when that assembly
        /// compiles, so callers keep an old number until rebuilt.
        /// </summary>
        public const int NW_SEQ = (int)RecProperties.PropRecKind.NWManPortNv3;
        public const int NW_TRM_ALM_2 = (int)RecProperties.PropRecKind.RECEvtx4EvntCommSiteAlmPortNv3;
        public const int NW_TRM_ALM = (int)RecProperties.PropRecKind.RECEvtEvntCommSiteAlmPortNv3;
        public const int NW_CAM_ADDRESS = (int)RecProperties.PropRecKind.NWCamSetCamPortNumNv3;
        public const int NW_SEC_PC_SSL_PORT = (int)RecProperties.PropRecKind.NWNwSecurityPcSslPortNx4;
        public const int CAM_FTP_PORTNO = (int)RecProperties.PropRecKind.NWNwBaseFtpPortNv3;
        public const int ALMOUT_EVRECORDING = (int)RecProperties.PropRecKind.RECEvtTrmAlmAlmNoAlmOutNv3;
        public const int EVRECORDING = (int)RecProperties.PropRecKind.RECEvtSiteAlmAlmNoAlmOutNv3;
        public const int CMD_EVRECORDING = (int)RecProperties.PropRecKind.RECEvtCmdAlmAlmNoAlmOutNv3;
        public const int N2CAM_GOP = (int)RecProperties.PropRecKind.RECEvtSmartCodeGopNx4;
    }
}
