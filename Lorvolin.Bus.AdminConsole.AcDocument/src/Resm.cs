/*
 * Gives the NV3 input-check targets enum names whose values are the PropRecKind ids themselves, so
 * a property id casts straight to Resm. The members fixed at 2055 to 2058 sit just above
 * RecPropertyName's 2054.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// NV3 のプロパティ種別ID（入力チェック対象）と入力チェックのエラーコード。PropRecKind にない名前には
    /// 2000 番台の仮の番号を充てた（元のコードに値がない）。
    /// </summary>
    public enum Resm
    {
        STR_NV3_CAM_NET_ADDRESS = (int)RecProperties.PropRecKind.NWCamSetCamAdrNv3,
        STR_NV3_CAM_NET_PORT = (int)RecProperties.PropRecKind.NWCamSetCamPortNumNv3,
        STR_NV3_CAM_NET_USER = (int)RecProperties.PropRecKind.NWCamSetUserNameNv3,
        STR_NV3_CAM_NET_PASSWARD = (int)RecProperties.PropRecKind.NWCamSetPasswordNv3,
        STR_RECEVT_EVT_CMEVT_SV_HTTP = (int)RecProperties.PropRecKind.NWNwBaseHttpPortNv3,
        /// <summary>
        /// Every member value is explicit, so the fixed numbers placed among the PropRecKind values
        /// do not shift their neighbours; if a PropRecKind value equalled one of them, the two
        /// names would become aliases.
        /// </summary>
        STR_RECEVT_EVT_CMEVT_SV_HTTPS = 2055,
        STR_RECEVT_EVT_CMEVT_COM_ALM_PT = (int)RecProperties.PropRecKind.RECEvtEvntCommSiteAlmPortNv3,
        STR_NET_NW_PANP_PAN_ADR = (int)RecProperties.PropRecKind.NWNwPanpToPanpAdrPanpAdrNv3,
        STR_NET_NW_DNAR_HOST = (int)RecProperties.PropRecKind.NWNwDdnsUpdateHostNameNv3,
        STR_FORMAT_FIRST_CHAR = 2056,
        STR_NET_NW_MAIL_SMTP_SVR_ADR = (int)RecProperties.PropRecKind.NWNwMailSmtpSvrAdrNv3,
        STR_NET_NW_MAIL_POP_SVR_ADR = (int)RecProperties.PropRecKind.NWNwMailPopSvrAdrNv3,
        STR_NET_NW_MAIL_SENDADR = (int)RecProperties.PropRecKind.NWNwMailFromMailAdrNv3,
        STR_FORMAT = 2057,
        STR_NET_NW_MAIL_TOADR = (int)RecProperties.PropRecKind.NWNwMailToMailAdrMailAdrNv3,
        STR_NET_NW_NTP_SVR_ADR = (int)RecProperties.PropRecKind.NWNwNtpSvrAdrNv3,
        STR_NET_NW_NTP_SVR_ADR2 = (int)RecProperties.PropRecKind.NWNwNtpSvrAdr2Nv3,
        STR_NET_TMN_HOST = (int)RecProperties.PropRecKind.USRAddHostHostAdrNv3,
        /// <summary>
        /// STR_MON_SPT_MAIN_SPOT, STR_MON_SPT_SPOT_VIEW and STR_MON_SPT_SPOT_EVENT share their
        /// values with RecPropertyName's NetAuEnablePTZM members, because both read the same
        /// PropRecKind entries.
        /// </summary>
        STR_MON_SPT_MAIN_SPOT = (int)RecProperties.PropRecKind.MONISpotMainMoniSpotNv3,
        STR_MON_SPT_SPOT_VIEW = (int)RecProperties.PropRecKind.MONISpotSpotViewNv3,
        STR_SEQ_SPOT_VIEW = 2058,
        STR_MON_SPT_SPOT_EVENT = (int)RecProperties.PropRecKind.MONISpotSpotEventNv3,
        STR_NET_MIC_PAIRING_CAM = (int)RecProperties.PropRecKind.NWMicPairingCamNv3,
    }
}
