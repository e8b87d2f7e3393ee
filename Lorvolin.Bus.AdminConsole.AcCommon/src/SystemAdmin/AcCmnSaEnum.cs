/*
 * Declares the setting kinds used by the system-administration screens as int-backed enums: SD
 * memory recording rates, summer time, time format, time zone, voice bit rate, camera menu items,
 * and motion-detection recording rate, type and notice. Most members take implicit values counted
 * up from zero, so declaration order is the stored value, and inserting or reordering a member
 * renumbers every member after it. Most of these enums end with a member whose value equals the
 * number of members before it, which can bound a loop or range check over the kinds.
 */
using System.Windows.Forms;


namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
    #region enum

    //--------------------------------------------
    // メモリ記録レート種類
    /// <summary>
    /// メモリ記録レート制御のid
    /// SdsPgps.MEM_REC_RATE_TIMING の値
    /// </summary>
    /// <remarks>
    /// 必需品調査SoAで実装で使っているので
    /// 勝手に変更しては本来はならない
    /// </remarks>
    public enum eSaSDMemoryRecRateKinds
    {
        /// <summary>
        /// Implicit values start at zero, so the ND300 block runs 0 to 9, ND200 10 to 13 and ND400
        /// 14 to 17. Each block keeps OFF first and the 1 rate last because the per-model count
        /// members below subtract those two ends. A rate inserted inside a block widens that
        /// block's count, while one placed outside it is not counted.
        /// </summary>
        SDR_RATE_ND300_MJPEG_OFF,
        SDR_RATE_ND300_MJPEG_DOT_ZERO_1,
        SDR_RATE_ND300_MJPEG_DOT_ZERO_2,
        SDR_RATE_ND300_MJPEG_DOT_ZERO_3,
        SDR_RATE_ND300_MJPEG_DOT_ZERO_5,
        SDR_RATE_ND300_MJPEG_DOT_1,
        SDR_RATE_ND300_MJPEG_DOT_2,
        SDR_RATE_ND300_MJPEG_DOT_3,
        SDR_RATE_ND300_MJPEG_DOT_5,
        SDR_RATE_ND300_MJPEG_1,
        SDR_RATE_ND200_MJPEG_OFF,
        SDR_RATE_ND200_MJPEG_DOT_1,
        SDR_RATE_ND200_MJPEG_DOT_5,
        SDR_RATE_ND200_MJPEG_1,
        SDR_RATE_ND400_MJPEG_OFF,
        SDR_RATE_ND400_MJPEG_DOT_1,
        SDR_RATE_ND400_MJPEG_DOT_5,
        SDR_RATE_ND400_MJPEG_1,

        /// <summary>
        /// Takes value 18 and stands alone, so its count member below works out to 18 - 18 + 1 = 1.
        /// </summary>
        SDR_RATE_NOT_SET,

        /// <summary>
        /// The model-independent rates take 19 to 28 and have no count member of their own;
        /// SDR_RATE_NUM, placed right after them, gets 29, the number of members declared before
        /// it. The count members that follow are computed rather than sequential: ND300 gives 9 - 0
        /// + 1 = 10, and ND200 and ND400 give 4. They therefore share values with rate members such
        /// as SDR_RATE_ND200_MJPEG_OFF (10), and a switch or Enum.GetName over this enum cannot
        /// tell them apart.
        /// </summary>
        SDR_RATE_OFF,
        SDR_RATE_DOT_ZERO_1,
        SDR_RATE_DOT_ZERO_2,
        SDR_RATE_DOT_ZERO_3,
        SDR_RATE_DOT_ZERO_5,
        SDR_RATE_DOT_1,
        SDR_RATE_DOT_2,
        SDR_RATE_DOT_3,
        SDR_RATE_DOT_5,
        SDR_RATE_1,

        /// <summary> 記録ﾚｰﾄの種類 </summary>
        SDR_RATE_NUM,

        /// <summary> SXGA ND300 MJPEG 記録ﾚｰﾄの種類 </summary>
        NO_OF_SD_MEMORY_REC_RATE_ND300_MJPEG_KINDS
        = (eSaSDMemoryRecRateKinds.SDR_RATE_ND300_MJPEG_1
        - eSaSDMemoryRecRateKinds.SDR_RATE_ND300_MJPEG_OFF + 1),

        /// <summary> VGA ND200 MJPEG 記録ﾚｰﾄの種類 </summary>
        NO_OF_SD_MEMORY_REC_RATE_ND200_MJPEG_KINDS
        = (eSaSDMemoryRecRateKinds.SDR_RATE_ND200_MJPEG_1
        - eSaSDMemoryRecRateKinds.SDR_RATE_ND200_MJPEG_OFF + 1),

        /// <summary> VGA ND400 MJPEG 記録ﾚｰﾄの種類 </summary>
        NO_OF_SD_MEMORY_REC_RATE_ND400_MJPEG_KINDS
        = (eSaSDMemoryRecRateKinds.SDR_RATE_ND400_MJPEG_1
        - eSaSDMemoryRecRateKinds.SDR_RATE_ND400_MJPEG_OFF + 1),

        /// <summary> カメラ未設定 記録ﾚｰﾄの種類 </summary>
        NO_OF_SD_MEMORY_REC_RATE_NOT_SET_KINDS
        = (eSaSDMemoryRecRateKinds.SDR_RATE_NOT_SET
        - eSaSDMemoryRecRateKinds.SDR_RATE_NOT_SET + 1),
    }

    //----------------------------------------------
    // サマータイム　ON/OFF
    /// <summary>
    /// サマータイム　ON/OFF
    /// </summary>
    public enum eSaSummerTimeSwitchKinds
    {
        /// <summary>
        /// Out is 0 and Auto is 1, so NoOfKinds is 2; the setting has only these two states.
        /// </summary>
        Out = 0,
        Auto,

        /// <summary> サマータイム　ON/OFF 種類数 </summary>
        NoOfKinds
    }

    //--------------------------------------------
    // 時間形式
    /// <summary>
    /// 時間形式種類
    /// </summary>
    public enum eSaTimeFormatKinds
    {
        /// <summary>
        /// FmtOff follows the two clock formats as value 2, so NoOfKinds is 3, and any mapping that
        /// uses the value as an index must keep this order.
        /// </summary>
        Fmt12h = 0,
        Fmt24h,
        FmtOff,

        /// <summary> 時間形式種類数 </summary>
        NoOfKinds
    }

    //--------------------------------------------
    // タイムゾーン
    /// <summary>
    /// タイムゾーン種類
    /// </summary>
    public enum eSaTimeZoneKinds
    {
        /// <summary>
        /// Members are ordered by ascending GMT offset and numbered from zero, so a zone's position
        /// is its stored value: GMT_P_0900_TOKYO is 63 and NO_OF_TIME_ZONE_KINDS is 75. Several
        /// zones share one offset, so the offset cannot be derived from the position alone, and a
        /// zone inserted mid-list renumbers every zone after it.
        /// </summary>
        GMT_M_1200_ENIWETOK_KWAJALEIN,
        GMT_M_1100_MIDWAY_SAMOA,
        GMT_M_1000_HAWAII,
        GMT_M_0900_ALASKA,
        GMT_M_0800_PACIFIC_US_CANADA_TIJUANA,
        GMT_M_0700_ARIZONA,
        GMT_M_0700_MOUNTAIN_US_CANADA,
        GMT_M_0600_SASKATCHEWAN,
        GMT_M_0600_MEXICO_CITY,
        GMT_M_0600_CENTRAL_AMERICA,
        GMT_M_0600_CENTRAL_TIME_US_CANADA,
        GMT_M_0500_INDIANA,
        GMT_M_0500_BOGOTA_LIMA_QUITO,
        GMT_M_0500_EASTERN_US_CANADA,
        GMT_M_0430_CARACAS,
        GMT_M_0400_CARACAS_LAPAZ,
        GMT_M_0400_SANTIAGO,
        GMT_M_0400_ATLANTIC_CANADA,
        GMT_M_0330_NEWFOUNDLAND,
        GMT_M_0300_GREENLAND,
        GMT_M_0300_BUENOS_AIRES_GEORGETOWN,
        GMT_M_0300_BRASILIA,
        GMT_M_0200_MID_ATLANTIC,
        GMT_M_0100_AZORES,
        GMT_M_0100_CAPE_VERDE,
        GMT_CASABLANCA_MONROVIA,
        GMT_GREENWICH_DUBLIN_EDINBURGH_LISBON_LONDON,
        GMT_P_0100_AMSTERDAM_BERLIN_BERN_ROME_STOCKHOLM_VIENNA,
        GMT_P_0100_SARAJEVO_SKOPJE_SOFIJA_VILNIUS_WARSAW_ZAGREB,
        GMT_P_0100_BRUSSELS_COPENHAGEN_MADRID_PARIS,
        GMT_P_0100_BELGRADE_BRATISLAVA_BUDAPEST_LJUBLJANA_PRAGUE,
        GMT_P_0100_WEST_CENTRAL_AFRICA,
        GMT_P_0200_ATHENS_ISTANBUL_MINSK,
        GMT_P_0200_JERUSALEM,
        GMT_P_0200_CAIRO,
        GMT_P_0200_HARARE_PRETORIA,
        GMT_P_0200_BUCHAREST,
        GMT_P_0200_HELSINKI_RIGA_TALLINN,
        GMT_P_0300_KUWAIT_RIYADH,
        GMT_P_0300_NAIROBI,
        GMT_P_0300_BAGHDAD,
        GMT_P_0300_MOSCOW_ST_PETERSBURG_VOLGOGRAD,
        GMT_P_0330_TEHRAN,
        GMT_P_0400_ABU_DHABI_MUSCAT,
        GMT_P_0400_BAKU_TBILISI_YEREVAN,
        GMT_P_0430_KABUL,
        GMT_P_0500_ISLAMABAD_KARACHI_TASHKENT,
        GMT_P_0500_EKATERINBURG,
        GMT_P_0530_CALCUTTA_CHENNAI_MUMBAI_NEW_DELHI,
        GMT_P_0545_KATHMANDU,
        GMT_P_0600_ASTANA_DHAKA,
        GMT_P_0600_ALMATY_NOVOSIBIRSK,
        GMT_P_0600_SRI_JAYAWARDENEPURA,
        GMT_P_0630_RANGOON,
        GMT_P_0700_KRASNOYARSK,
        GMT_P_0700_BANGKOK_HANOI_JAKARTA,
        GMT_P_0800_IRKUTSK_ULAAN_BATAAR,
        GMT_P_0800_KUALA_LUMPUR_SINGAPORE,
        GMT_P_0800_PERTH,
        GMT_P_0800_TAIPEI,
        GMT_P_0800_BEIJING_CHONGQING_HONG_KONG_SAR_URUMQI,
        GMT_P_0900_SEOUL,
        GMT_P_0900_YAKUTSK,
        GMT_P_0900_TOKYO,
        GMT_P_0930_ADELAIDE,
        GMT_P_0930_DARWIN,
        GMT_P_1000_VLADIVOSTOK,
        GMT_P_1000_CANBERRA_MELBOURNE_SYDNEY,
        GMT_P_1000_GUAM_PORT_MORESBY,
        GMT_P_1000_BRISBANE,
        GMT_P_1000_HOBART,
        GMT_P_1100_MAGADAN_SOLOMON_NEW_CALEDONIA,
        GMT_P_1200_AUCKLAND_WELLINGTON,
        GMT_P_1200_FIJI_KAMCHATKA_MARSHALL,
        GMT_P_1300_NUKUALOFA,

        /// <summary> タイムゾーン種類数 </summary>
        NO_OF_TIME_ZONE_KINDS
    }

    //--------------------------------------------
    // 音声ビットレート
    /// <summary>
    /// 音声ビットレート種類
    /// </summary>
    public enum eSaVoiceBitRateKinds
    {
        /// <summary>
        /// 16K is 0 and 32K is 1, giving NoOfKinds 2.
        /// </summary>
        VOICE_BR_16K = 0,
        VOICE_BR_32K,

        /// <summary> 音声ビットレート種類数 </summary>
        NoOfKinds
    }

    #region Camera
    /// <summary>
    /// カメラ設定項目 メニュー ID
    /// </summary>
    public enum eUpCamItem
    {
        /// <summary>
        /// Menu IDs run 0 to 2; Max is 3, the item count, not a selectable item.
        /// </summary>
        CamTitle = 0,
        H264MLADD,
        RecNetwork,
        Max
    }
    #endregion

    #region 動体検知記録

    //--------------------------------------------
    // VMD記録レート
    /// <summary>
    /// VMD記録レート種類
    /// </summary>
    public enum eSaVmdAlarmRecordingRateKinds
    {
        /// <summary>
        /// Off is 0 and IFrame is 1, so NoOfKinds is 2.
        /// </summary>
        Off = 0,
        IFrame,
        /// <summary> VMD記録レート種類数 </summary>
        NoOfKinds
    }

    //--------------------------------------------
    // VMD種別
    /// <summary>
    /// VMD種別種類
    /// </summary>
    public enum eSaVmdAlarmTypeKinds
    {
        /// <summary>
        /// Detect is 0 and Mask is 1, so NoOfKinds is 2.
        /// </summary>
        Detect = 0,
        Mask,
        /// <summary> VMD種別種類数 </summary>
        NoOfKinds
    }

    //--------------------------------------------
    // VMD通知
    /// <summary>
    /// VMD通知種類
    /// </summary>
    /// <remarks>
    /// ACSDDB::AC_SYS_VMD_ALARM_NOTICE_PARM.NOTICE_TYPE;
    /// の種類を表現している
    /// </remarks>
    public enum eVmdNoticeTypes
    {
        /// <summary> オフ </summary>
        None = 0,

        /// <summary> HTTP </summary>
        Http,

        /// <summary> e-mail </summary>
        Mail,
    }
    #endregion

    #endregion
}
