/*
 * Declares the option values, ranges, counts and property kind IDs used when reading and writing
 * recorder settings. Many members take their numbers from other enums such as
 * RecProperties.PropRecKind, so those enums and these constants must agree; the rest are fixed
 * literals. Inside one enum, members often form several groups that reuse the same small numbers.
 * A value means something only together with the property it is read from.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// HD600 の選択肢の値と範囲、プロパティ種別ID
    /// </summary>
    public static class SharedEnum
    {
        /// <summary>
        /// EVENT
        /// </summary>
        public enum EVENT
        {
            /// <summary>
            /// Stored preset values span 0 to 256, while the displayed range starts at 1; both end
            /// at 256.
            /// </summary>
            CTRL_PRESET_MIN = 0,
            CTRL_PRESET_MAX = 256,
            CTRL_PRESET_DISP_MIN = 1,
            CTRL_PRESET_DISP_MAX = 256,
        }
        /// <summary>
        /// INTERVAL
        /// </summary>
        public enum INTERVAL
        {
            /// <summary>
            /// Each value equals the interval in seconds, so INTERVAL_10SEC is 10.
            /// </summary>
            INTERVAL_2SEC = 2,
            INTERVAL_3SEC = 3,
            INTERVAL_5SEC = 5,
            INTERVAL_10SEC = 10,
            INTERVAL_20SEC = 20,
        }
        /// <summary>
        /// MNT_SERVER
        /// </summary>
        public enum MNT_SERVER
        {
            /// <summary>
            /// Members are listed out of value order; only the explicit numbers count, so
            /// HOUR_METER_DECIMAL_INC is 2 although it is listed second.
            /// </summary>
            HOUR_METER_DECIMAL_HIGHT = 0,
            HOUR_METER_DECIMAL_INC = 2,
            HOUR_METER_DECIMAL_LOW = 1,
            HOUR_METER_DECIMAL_SQR = 3,
            HOUR_METER_HEXCHANGE_HIGHT = 4,
            HOUR_METER_HEXCHANGE_LOW = 5,
        }
        /// <summary>
        /// MON_LIVE
        /// </summary>
        public enum MON_LIVE
        {
            /// <summary>
            /// Several groups share the small numbers: DISPLAY_STATUS, SCREEN_LS_4 and
            /// SEQ_TIMING_ANY are all 0, so Enum.ToString on such a value may return any of these
            /// names.
            /// </summary>
            DISPLAY_IPNO = 1,
            DISPLAY_STATUS = 0,
            /// <summary>
            /// Each DWELL_ value equals the dwell time in seconds.
            /// </summary>
            DWELL_2S = 2,
            DWELL_3S = 3,
            DWELL_5S = 5,
            DWELL_10S = 10,
            DWELL_20S = 20,
            SCREEN_LS_4 = 0,
            /// <summary>
            /// SCREEN_LS_CHn equals the channel number n; the S1 to S8 entries are not in ascending
            /// order (S3 is 22, S1 is 26).
            /// </summary>
            SCREEN_LS_CH1 = 1,
            SCREEN_LS_CH2 = 2,
            SCREEN_LS_CH3 = 3,
            SCREEN_LS_CH4 = 4,
            SCREEN_LS_CH5 = 5,
            SCREEN_LS_CH6 = 6,
            SCREEN_LS_CH7 = 7,
            SCREEN_LS_CH8 = 8,
            SCREEN_LS_CH9 = 9,
            SCREEN_LS_CH10 = 10,
            SCREEN_LS_CH11 = 11,
            SCREEN_LS_CH12 = 12,
            SCREEN_LS_CH13 = 13,
            SCREEN_LS_CH14 = 14,
            SCREEN_LS_CH15 = 15,
            SCREEN_LS_CH16 = 16,
            SCREEN_LS_CH17 = 17,
            SCREEN_LS_CH18 = 18,
            SCREEN_LS_CH19 = 19,
            SCREEN_LS_CH20 = 20,
            SCREEN_LS_S1 = 26,
            SCREEN_LS_S2 = 27,
            SCREEN_LS_S3 = 22,
            SCREEN_LS_S4 = 23,
            SCREEN_LS_S5 = 24,
            SCREEN_LS_S6 = 28,
            SCREEN_LS_S7 = 29,
            SCREEN_LS_S8 = 30,
            SCREEN_LS_SEQ = 31,
            SEQ_TIMING_ANY = 0,
            SEQ_TIMING_END = 2,
            SEQ_TIMING_START = 1,
        }
        /// <summary>
        /// NET
        /// </summary>
        public enum NET
        {
            // undecided: no first-commit table or enum gives LINE_SPEED_*, LIVE_B_* (314) or LIVE_VGA_* (312) a value (README)
            LINE_SPEED_ADSL = 0,
            /// <summary>
            /// Implicit values continue from LINE_SPEED_ADSL: LINE_SPEED_FULL is 1, and so on up to
            /// LIVE_B_30P at 8.
            /// </summary>
            LINE_SPEED_FULL,
            LINE_SPEED_LIGHT,
            LINE_SPEED_UPORT_28,
            LINE_SPEED_UPORT_33,
            LINE_SPEED_UPORT_56,
            LIVE_B_10P,
            LIVE_B_15P,
            LIVE_B_30P,
            LIVE_LS_4 = 0,
            LIVE_LS_CH1 = 1,
            LIVE_LS_CH2 = 2,
            LIVE_LS_CH3 = 3,
            LIVE_LS_CH4 = 4,
            LIVE_LS_CH5 = 5,
            LIVE_LS_CH6 = 6,
            LIVE_LS_CH7 = 7,
            LIVE_LS_CH8 = 8,
            LIVE_LS_CH9 = 9,
            LIVE_LS_CH10 = 10,
            LIVE_LS_CH11 = 11,
            LIVE_LS_CH12 = 12,
            LIVE_LS_CH13 = 13,
            LIVE_LS_CH14 = 14,
            LIVE_LS_CH15 = 15,
            LIVE_LS_CH16 = 16,
            LIVE_LS_SEQ1 = 17,
            LIVE_LS_SEQ2 = 18,
            LIVE_LS_SEQ3 = 19,
            LIVE_LS_SEQ4 = 20,
            /// <summary>
            /// From 30 the VGA group counts up by one: LIVE_VGA_B15P is 31, LIVE_VGA_QVGA_QCIF_B10P
            /// 33 and LIVE_VGA_R30P 37.
            /// </summary>
            LIVE_VGA_B10P = 30,
            LIVE_VGA_B15P,
            LIVE_VGA_B30P,
            LIVE_VGA_QVGA_QCIF_B10P,
            LIVE_VGA_QVGA_QCIF_B15P,
            LIVE_VGA_QVGA_QCIF_B30P,
            LIVE_VGA_QVGA_QCIF_R30P,
            LIVE_VGA_R30P,
            METHOD_HTTP_11 = 0,
            METHOD_HTTP_12 = 1,
            /// <summary>
            /// MTU values rise as the size falls: MTU_1500 is 0 and MTU_1200 is 6.
            /// </summary>
            MTU_1200 = 6,
            MTU_1250 = 5,
            MTU_1300 = 4,
            MTU_1350 = 3,
            MTU_1400 = 2,
            MTU_1450 = 1,
            MTU_1500 = 0,
            /// <summary>
            /// Only level 1 is tied to RecQuality.XF; levels 2 to 5 are that value plus 1 to 4, so
            /// they all move with it.
            /// </summary>
            QUALITY_LEVEL_1 = (int)RecPropertiesHd600v10x.RecQuality.XF,
            QUALITY_LEVEL_2,
            QUALITY_LEVEL_3,
            QUALITY_LEVEL_4,
            QUALITY_LEVEL_5,
            /// <summary>
            /// Both resolutions are aliases of RecNetTrnsLiveVideoResolution members and change
            /// when those do.
            /// </summary>
            RESOLUTION_QVGA = (int)RecPropertiesHd600v10x.RecNetTrnsLiveVideoResolution.SetupQVGA,
            RESOLUTION_VGA = (int)RecPropertiesHd600v10x.RecNetTrnsLiveVideoResolution.SetupRecResolution,
        }
        /// <summary>
        /// PROP_NO_BASE
        /// </summary>
        public enum PROP_NO_BASE
        {
            /// <summary>
            /// These give the PropRecKind IDs of the admin name, user name and user table
            /// properties under the names this code uses.
            /// </summary>
            PROP_ADMIN_USER = (int)RecProperties.PropRecKind.UsrAdminName,
            PROP_NOLOGIN = (int)RecProperties.PropRecKind.UsrUserName,
            PROP_NOLOGIN_NUM = (int)RecProperties.PropRecKind.UsrUserTbl,
        }
        /// <summary>
        /// PROP_NO_RECORDING
        /// </summary>
        public enum PROP_NO_RECORDING
        {
            REC_SCREEN = (int)RecProperties.PropRecKind.SimpleResolution,
        }
        /// <summary>
        /// RECORDING
        /// </summary>
        public enum RECORDING
        {
            REC_SCREEN_720X240 = 0,
        }
        /// <summary>
        /// SCREEN_STEPPING
        /// </summary>
        public enum SCREEN_STEPPING
        {
            /// <summary>
            /// SEQ_n is 64 plus n, so SEQ_1 is 65 and SEQ_16 is 80, with SEQ_END following at 81.
            /// </summary>
            SEQ_1 = 65,
            SEQ_2 = 66,
            SEQ_3 = 67,
            SEQ_4 = 68,
            SEQ_5 = 69,
            SEQ_6 = 70,
            SEQ_7 = 71,
            SEQ_8 = 72,
            SEQ_9 = 73,
            SEQ_10 = 74,
            SEQ_11 = 75,
            SEQ_12 = 76,
            SEQ_13 = 77,
            SEQ_14 = 78,
            SEQ_15 = 79,
            SEQ_16 = 80,
            SEQ_END = 81,
            /// <summary>
            /// Stored preset values run from 0 and displayed ones from 1; both stop at 256, as in
            /// EVENT.
            /// </summary>
            STS_PRESET_VALUE_MIN = 0,
            STS_PRESET_VALUE_MAX = 256,
            STS_PRESET_VIEW_VALUE_MIN = 1,
            STS_PRESET_VIEW_VALUE_MAX = 256,
        }
        /// <summary>
        /// SRV_MAIL
        /// </summary>
        public enum SRV_MAIL
        {
            /// <summary>
            /// NONE (0), PLAIN (1) and CRAM_MD5 (2) choose the mail authentication method; the
            /// order they are listed in differs from their value order.
            /// </summary>
            CRAM_MD5 = 2,
            NONE = 0,
            PLAIN = 1,
        }
        /// <summary>
        /// USR_BASE
        /// </summary>
        public enum USR_BASE
        {
            /// <summary>
            /// LOGOUT_OFF is 0; every member carries an explicit number, so the order they are
            /// listed in has no effect.
            /// </summary>
            LOGOUT_1MIN = 1,
            LOGOUT_3MIN = 3,
            LOGOUT_5MIN = 5,
            // undecided: no first-commit table or enum gives LOGOUT_10MIN/60MIN a value (README)
            LOGOUT_10MIN = 10,
            LOGOUT_30MIN = 6,
            LOGOUT_60MIN = 60,
            LOGOUT_OFF = 0,
        }
        /// <summary>
        /// USR_DISK
        /// </summary>
        public enum USR_DISK
        {
            /// <summary>
            /// Values are zero-based: CHECK_AUTO_DEL_n is n minus 1, so CHECK_AUTO_DEL_1 is 0 and
            /// CHECK_AUTO_DEL_20 is 19.
            /// </summary>
            CHECK_AUTO_DEL_1 = 0,
            CHECK_AUTO_DEL_2,
            CHECK_AUTO_DEL_3,
            CHECK_AUTO_DEL_4,
            CHECK_AUTO_DEL_5,
            CHECK_AUTO_DEL_6,
            CHECK_AUTO_DEL_7,
            CHECK_AUTO_DEL_8,
            CHECK_AUTO_DEL_9,
            CHECK_AUTO_DEL_10,
            CHECK_AUTO_DEL_11,
            CHECK_AUTO_DEL_12,
            CHECK_AUTO_DEL_13,
            CHECK_AUTO_DEL_14,
            CHECK_AUTO_DEL_15,
            CHECK_AUTO_DEL_16,
            CHECK_AUTO_DEL_17,
            CHECK_AUTO_DEL_18,
            CHECK_AUTO_DEL_19,
            CHECK_AUTO_DEL_20,
        }
        /// <summary>
        /// USR_USER
        /// </summary>
        public enum USR_USER
        {
            /// <summary>
            /// For channels 1 to 20, STARTMONI_M1_LIVE_CHn equals n; the sequence entry is 31.
            /// </summary>
            STARTMONI_M1_LIVE_CH1 = 1,
            STARTMONI_M1_LIVE_CH2 = 2,
            STARTMONI_M1_LIVE_CH3 = 3,
            STARTMONI_M1_LIVE_CH4 = 4,
            STARTMONI_M1_LIVE_CH5 = 5,
            STARTMONI_M1_LIVE_CH6 = 6,
            STARTMONI_M1_LIVE_CH7 = 7,
            STARTMONI_M1_LIVE_CH8 = 8,
            STARTMONI_M1_LIVE_CH9 = 9,
            STARTMONI_M1_LIVE_CH10 = 10,
            STARTMONI_M1_LIVE_CH11 = 11,
            STARTMONI_M1_LIVE_CH12 = 12,
            STARTMONI_M1_LIVE_CH13 = 13,
            STARTMONI_M1_LIVE_CH14 = 14,
            STARTMONI_M1_LIVE_CH15 = 15,
            STARTMONI_M1_LIVE_CH16 = 16,
            STARTMONI_M1_LIVE_CH17 = 17,
            STARTMONI_M1_LIVE_CH18 = 18,
            STARTMONI_M1_LIVE_CH19 = 19,
            STARTMONI_M1_LIVE_CH20 = 20,
            // undecided: no first-commit table or enum gives CH21-CH24 a value (README)
            STARTMONI_M1_LIVE_CH21 = 32,
            STARTMONI_M1_LIVE_CH22 = 33,
            STARTMONI_M1_LIVE_CH23 = 34,
            STARTMONI_M1_LIVE_CH24 = 35,
            STARTMONI_M1_SEQ = 31,
        }
    }

    /// <summary>
    /// HD600 のカメラ機種/圧縮方式の組み合わせ（カメラ機種表のキー）
    /// </summary>
    public enum CameraModelComp
    {
        /// <summary>
        /// Values count up by one from 10000000: the 32 CompAxB pairs take 10000000 to 10000031,
        /// FullHd1x1_01 is 10000032 and CaptureA38P is 10000042, so inserting a member renumbers
        /// every later key.
        /// </summary>
        Comp1x1_01 = 10000000,
        Comp1x1_02,
        Comp1x2_01,
        Comp1x2_02,
        Comp1x3_01,
        Comp1x3_02,
        Comp1x4_01,
        Comp1x4_02,
        Comp2x1_01,
        Comp2x1_02,
        Comp2x2_01,
        Comp2x2_02,
        Comp2x3_01,
        Comp2x3_02,
        Comp2x4_01,
        Comp2x4_02,
        Comp3x1_01,
        Comp3x1_02,
        Comp3x2_01,
        Comp3x2_02,
        Comp3x3_01,
        Comp3x3_02,
        Comp3x4_01,
        Comp3x4_02,
        Comp4x1_01,
        Comp4x1_02,
        Comp4x2_01,
        Comp4x2_02,
        Comp4x3_01,
        Comp4x3_02,
        Comp4x4_01,
        Comp4x4_02,
        FullHd1x1_01,
        FullHd1x1_02,
        FullHd2x1_01,
        FullHd2x1_02,
        SdiSingle,
        SdiQuad,
        SdiTwin,
        SdiHex,
        SdiSix,
        CaptureF54E,
        CaptureA38P,
    }
    /// <summary>
    /// HD600 のカメラ入力形式
    /// </summary>
    public enum CameraFormat
    {
        /// <summary>
        /// Chooses between an IP camera (0) and a capture card (1) as the video source.
        /// </summary>
        UseIpCamera = 0,
        UseCaptureCard = 1,
    }
    /// <summary>
    /// HD600 のカメラ入力IFとチャンネル
    /// </summary>
    public enum CameraFmtIfAndChannel
    {
        /// <summary>
        /// Numbering is implicit: InputSDI is 1, InputSDI5 5, Input720_1 6 and Input720_10 15, so
        /// Input720_n is n plus 5.
        /// </summary>
        InputFullHD = 0,
        InputSDI,
        InputSDI2,
        InputSDI3,
        InputSDI4,
        InputSDI5,
        Input720_1,
        Input720_2,
        Input720_3,
        Input720_4,
        Input720_5,
        Input720_6,
        Input720_7,
        Input720_8,
        Input720_9,
        Input720_10,
    }
    /// <summary>
    /// 追加カメラの製品番号と解像度のIF番号
    /// </summary>
    public enum RecPropertyValue
    {
        /// <summary>
        /// Two groups share this enum: camera product numbers 215 to 217 and resolution IF numbers
        /// 17, 35, 36 and 49; the two ranges do not overlap.
        /// </summary>
        AW_HD130 = 215,
        AW_HE100S = 216,
        AW_HE40N = 217,
        VGA = 17,
        HD720 = 35,
        HD1080 = 36,
        MP5 = 49,
    }
    /// <summary>
    /// DDNS モード
    /// </summary>
    public enum NetDdnsMode
    {
        /// <summary>
        /// Values rise from 0, where no host is used, to 3; the names list the features each level
        /// adds.
        /// </summary>
        NET_DDNS_HOST_NOT_USED = 0,
        NET_DDNS_TR069_ACCESS_USED = 1,
        NET_DDNS_TR069_ACCESS_VIEWNET_ACCESS_USED = 2,
        NET_DDNS_TR069_ACCESS_VIEWNET_ACCESS_DDNS_UPDATE_USED = 3,
    }
    /// <summary>
    /// カメラ解像度
    /// </summary>
    public enum CamNetResolve
    {
        /// <summary>
        /// VGA is 6, so 3 to 5 are left unused in this enum.
        /// </summary>
        D1 = 0,
        CIF = 1,
        QCIF = 2,
        VGA = 6,
    }
    /// <summary>
    /// ハードディスク稼働時間の表示
    /// </summary>
    public enum MntHourMeter
    {
        MNT_HOUR_METER_TOTAL_RUNNING_TIME = 0,
        MNT_HOUR_METER_END_OF_RECORDING_TIME = 1,
        MNT_HOUR_METER_TIME_FROM_DISK_CHANGING = 2,
    }
    /// <summary>
    /// カメラ種別ごとの選択肢のプロパティ種別ID
    /// </summary>
    public enum PropOption
    {
        /// <summary>
        /// Property kind IDs 144 and 145 are given as literals rather than taken from PropRecKind.
        /// </summary>
        CAM_NC4_CAMERA_AUDIO = 144,
        CAM_NC4_SD_MEMORY = 145,
    }
    /// <summary>
    /// 登録可能カメラ表のキー
    /// </summary>
    public enum PropIndex
    {
        CAM_REC_N4_1 = 0,
        CAM_REC_N4_MP_1 = 1,
    }
    /// <summary>
    /// NV25 のスポット表示の文言ID
    /// </summary>
    public enum WordId
    {
        /// <summary>
        /// The implicit values are OFF 0, ON 1 and SPOT_2 2.
        /// </summary>
        OFF = 0,
        ON,
        SPOT_2,
    }
    /// <summary>
    /// AdminConsoleException の詳細コード
    /// </summary>
    public enum AdminConsoleErrorEnum
    {
        EC_PPKOBJ_IDX_ERROR = 19001,
    }
    /// <summary>
    /// 使用する/しない
    /// </summary>
    public enum PosTimeWeekEvent
    {
        /// <summary>
        /// These 0/1 enums are separate types, so a value of one needs an explicit cast before it
        /// can be used as another, even though all hold the same numbers.
        /// </summary>
        NotUsed = 0,
        Used = 1,
    }
    /// <summary>
    /// 使用する/しない
    /// </summary>
    public enum PosTimeWeekFtpIntSend
    {
        NotUsed = 0,
        Used = 1,
    }
    /// <summary>
    /// 使用する/しない
    /// </summary>
    public enum PosTimeWeekFtpAlmSend
    {
        NotUsed = 0,
        Used = 1,
    }
    /// <summary>
    /// 使用する/しない
    /// </summary>
    public enum PosTimeWeekAlmPopup
    {
        NotUsed = 0,
        Used = 1,
    }
    /// <summary>
    /// 使用する/しない
    /// </summary>
    public enum PosTimeWeekPANPSend
    {
        NotUsed = 0,
        Used = 1,
    }
    /// <summary>
    /// 使用する/しない
    /// </summary>
    public enum PosTimeWeekAlmMail
    {
        NotUsed = 0,
        Used = 1,
    }
    /// <summary>
    /// 使用する/しない
    /// </summary>
    public enum Hd600FrontLock
    {
        NotUsed = 0,
        Used = 1,
    }
    /// <summary>SaCamStdafx4 の定義</summary>
    public static class SaCamStdafx4
    {
        /// <summary>スポット出力</summary>
        public enum SpotNo
        {
            /// <summary>
            /// SPOT_OFF (0) and outputs 1 and 2 carry the same numbers as WordId's OFF, ON and
            /// SPOT_2.
            /// </summary>
            SPOT_OFF = 0,
            SPOT_1 = 1,
            SPOT_2 = 2,
        }
    }

    /// <summary>カメラ情報のプロパティ種別ID</summary>
    public static class CamNetId
    {
        /// <summary>
        /// These are int constants rather than enum members, so they compare with int property IDs
        /// without a cast.
        /// </summary>
        public const int NetModel = (int)RecProperties.PropRecKind.CamNetModel;
        public const int NetCompress = (int)RecProperties.PropRecKind.CamNetCompress;
    }

    /// <summary>VMD エリアのプロパティ種別ID</summary>
    public static class PropIndexNW30
    {
        public const int VMD_AREA = (int)RecProperties.PropRecKind.EveVmdAreaRectangle;
    }

    /// <summary>HD600 の遠隔設定用のプロパティ種別IDと値</summary>
    public static class PropIndexRemote
    {
        /// <summary>
        /// 3001 to 3003 are literals outside PropRecKind, so nothing ties them to that enum.
        /// </summary>
        public const int VMD_AREACOUNT = 3001;
        public const int SCH_SATELLITE_TIME_UPDATE_SUPPORTID = 3002;
        public const int SCH_SATELLITE_TIME_UPDATE_V2_SUPPORTID = 2;
        public const int SCH_CAM_ENABLE_RATE_ADD_RATE = 3003;
    }

    /// <summary>カレンダー（特別日）の定義</summary>
    public static class CommUtility
    {
        public enum CalenderCfg
        {
            /// <summary>特別日の選択肢の先頭（特殊日）</summary>
            SpecialCircumstances = 99,
            /// <summary>特別日の数</summary>
            SpecialDayCnt = 9,
            /// <summary>特別日ごとの時間帯の表示行数</summary>
            SpecialTableDispCnt = 6,
        }
    }

    /// <summary>HD600 の配列数</summary>
    public static class BMCLibrary
    {
        public const int N_CAM_COUNT_V12 = 16;
        // schedule programs: four, as HD700 keeps one maximum recording rate per program (byte[4])
        public const int N_SCHEDULE_COUNT_V12 = 4;
        public const int N_RESOLUTION_COUNT = 16;
    }

    /// <summary>HD600 の配列数</summary>
    public static class ConstDefine
    {
        public const int PPPOE_COUNT = 2;
    }

    /// <summary>HD600 の配列数</summary>
    public static class BusConst
    {
        public static class Schedule
        {
            /// <summary>
            /// Each nested enum holds only Num, which is read as a count by casting:
            /// (int)dayKind.Num is 16.
            /// </summary>
            public enum dayKind { Num = 16 }
            public enum dlTime { Num = 16 }
        }
        public static class Network
        {
            public enum iptype { Num = 3 }
        }
        public static class NetworkHD600
        {
            public static class PortForwarding
            {
                /// <summary>
                /// PortForwarding.num is a plain const int, unlike the Num enums above, so it needs
                /// no cast.
                /// </summary>
                public const int num = 32;
            }
        }
    }

    /// <summary>ND400 V3.4x の参照結果</summary>
    public static class Define
    {
        public const int RECLOOKUP_SUCCESS = 0;
    }

    /// <summary>IPv4 アドレスチェックの種別（ChkIpv4Unit の chkFlag）</summary>
    public static class AcDataDefine
    {
        public const int ChkIpBNC_CHK = 2;
        public const int ChkIpV4_UNIT_COL = 4;
    }

    /// <summary>
    /// ND400 系の入力値チェックの結果。NormalData(0) が正常、NeedNotInput は任意項目の未入力
    /// (ErrAcCommon.RC_ERR_OK と同じ)、ChkIpFormat(5) は書式エラー、ChkIpFlags(40) はフラグエラー。
    /// </summary>
    public static class RecPropertyCheckError
    {
        /// <summary>
        /// These five take their numbers from ErrAcCommon and ChkRet, so a change there changes
        /// them; the literal codes 5 and 40 to 50 follow.
        /// </summary>
        public const int NormalData = (int)ErrAcCommon.RC_ERR_NONE;
        public const int NeedNotInput = (int)ErrAcCommon.RC_ERR_OK;
        public const int ChkTimeSeries = (int)Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ChkRet.RetTimeSeries;
        public const int ChkTimeRange = (int)Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ChkRet.RetTimeRange;
        public const int ChkIPPortInside = (int)Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ChkRet.RetPortNum;
        public const int ChkIpFormat = 5;
        public const int ChkIpFlags = 40;
        /// <summary>
        /// ChkIP to ChkTimePeriodOverlap run consecutively from 41 to 50.
        /// </summary>
        public const int ChkIP = 41;
        public const int ChkCamSd2 = 42;
        public const int ChkNoRecCam = 43;
        public const int ChkSummerNoInput = 44;
        public const int ChkSummerTimeRange = 45;
        public const int ChkSummerTimeSeries = 46;
        public const int ChkTimeOnly = 47;
        public const int ChkTimeOrder = 48;
        public const int ChkTimePeriodOrder = 49;
        public const int ChkTimePeriodOverlap = 50;
    }
}
