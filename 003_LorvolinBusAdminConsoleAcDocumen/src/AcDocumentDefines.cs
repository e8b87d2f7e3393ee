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
            INTERVAL_2SEC = 0,
            INTERVAL_3SEC,
            INTERVAL_5SEC,
            INTERVAL_10SEC,
            INTERVAL_20SEC,
        }
        /// <summary>
        /// MNT_SERVER
        /// </summary>
        public enum MNT_SERVER
        {
            HOUR_METER_DECIMAL_HIGHT = 0,
            HOUR_METER_DECIMAL_INC,
            HOUR_METER_DECIMAL_LOW,
            HOUR_METER_DECIMAL_SQR,
            HOUR_METER_HEXCHANGE_HIGHT,
            HOUR_METER_HEXCHANGE_LOW,
        }
        /// <summary>
        /// MON_LIVE
        /// </summary>
        public enum MON_LIVE
        {
            DISPLAY_IPNO = 0,
            DISPLAY_STATUS,
            DWELL_2S,
            DWELL_3S,
            DWELL_5S,
            DWELL_10S,
            DWELL_20S,
            SCREEN_LS_4,
            SCREEN_LS_CH1,
            SCREEN_LS_CH2,
            SCREEN_LS_CH3,
            SCREEN_LS_CH4,
            SCREEN_LS_CH5,
            SCREEN_LS_CH6,
            SCREEN_LS_CH7,
            SCREEN_LS_CH8,
            SCREEN_LS_CH9,
            SCREEN_LS_CH10,
            SCREEN_LS_CH11,
            SCREEN_LS_CH12,
            SCREEN_LS_CH13,
            SCREEN_LS_CH14,
            SCREEN_LS_CH15,
            SCREEN_LS_CH16,
            SCREEN_LS_CH17,
            SCREEN_LS_CH18,
            SCREEN_LS_CH19,
            SCREEN_LS_CH20,
            SCREEN_LS_S1,
            SCREEN_LS_S2,
            SCREEN_LS_S3,
            SCREEN_LS_S4,
            SCREEN_LS_S5,
            SCREEN_LS_S6,
            SCREEN_LS_S7,
            SCREEN_LS_S8,
            SCREEN_LS_SEQ,
            SEQ_TIMING_ANY,
            SEQ_TIMING_END,
            SEQ_TIMING_START,
        }
        /// <summary>
        /// NET
        /// </summary>
        public enum NET
        {
            LINE_SPEED_ADSL = 0,
            LINE_SPEED_FULL,
            LINE_SPEED_LIGHT,
            LINE_SPEED_UPORT_28,
            LINE_SPEED_UPORT_33,
            LINE_SPEED_UPORT_56,
            LIVE_B_10P,
            LIVE_B_15P,
            LIVE_B_30P,
            LIVE_LS_4,
            LIVE_LS_CH1,
            LIVE_LS_CH2,
            LIVE_LS_CH3,
            LIVE_LS_CH4,
            LIVE_LS_CH5,
            LIVE_LS_CH6,
            LIVE_LS_CH7,
            LIVE_LS_CH8,
            LIVE_LS_CH9,
            LIVE_LS_CH10,
            LIVE_LS_CH11,
            LIVE_LS_CH12,
            LIVE_LS_CH13,
            LIVE_LS_CH14,
            LIVE_LS_CH15,
            LIVE_LS_CH16,
            LIVE_LS_SEQ1,
            LIVE_LS_SEQ2,
            LIVE_LS_SEQ3,
            LIVE_LS_SEQ4,
            LIVE_VGA_B10P,
            LIVE_VGA_B15P,
            LIVE_VGA_B30P,
            LIVE_VGA_QVGA_QCIF_B10P,
            LIVE_VGA_QVGA_QCIF_B15P,
            LIVE_VGA_QVGA_QCIF_B30P,
            LIVE_VGA_QVGA_QCIF_R30P,
            LIVE_VGA_R30P,
            METHOD_HTTP_11,
            METHOD_HTTP_12,
            MTU_1200,
            MTU_1250,
            MTU_1300,
            MTU_1350,
            MTU_1400,
            MTU_1450,
            MTU_1500,
            QUALITY_LEVEL_1 = (int)RecPropertiesHd600v10x.RecQuality.XF,
            QUALITY_LEVEL_2,
            QUALITY_LEVEL_3,
            QUALITY_LEVEL_4,
            QUALITY_LEVEL_5,
            RESOLUTION_QVGA = (int)RecPropertiesHd600v10x.RecNetTrnsLiveVideoResolution.SetupQVGA,
            RESOLUTION_VGA = (int)RecPropertiesHd600v10x.RecNetTrnsLiveVideoResolution.SetupRecResolution,
        }
        /// <summary>
        /// PROP_NO_BASE
        /// </summary>
        public enum PROP_NO_BASE
        {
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
            SEQ_1 = 0,
            SEQ_2 = 1,
            SEQ_3 = 2,
            SEQ_4 = 3,
            SEQ_5 = 4,
            SEQ_6 = 5,
            SEQ_7 = 6,
            SEQ_8 = 7,
            SEQ_9 = 8,
            SEQ_10 = 9,
            SEQ_11 = 10,
            SEQ_12 = 11,
            SEQ_13 = 12,
            SEQ_14 = 13,
            SEQ_15 = 14,
            SEQ_16 = 15,
            SEQ_END = 16,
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
            CRAM_MD5 = 0,
            NONE,
            PLAIN,
        }
        /// <summary>
        /// USR_BASE
        /// </summary>
        public enum USR_BASE
        {
            LOGOUT_1MIN = 0,
            LOGOUT_3MIN,
            LOGOUT_5MIN,
            LOGOUT_10MIN,
            LOGOUT_30MIN,
            LOGOUT_60MIN,
            LOGOUT_OFF,
        }
        /// <summary>
        /// USR_DISK
        /// </summary>
        public enum USR_DISK
        {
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
            STARTMONI_M1_LIVE_CH1 = 0,
            STARTMONI_M1_LIVE_CH2,
            STARTMONI_M1_LIVE_CH3,
            STARTMONI_M1_LIVE_CH4,
            STARTMONI_M1_LIVE_CH5,
            STARTMONI_M1_LIVE_CH6,
            STARTMONI_M1_LIVE_CH7,
            STARTMONI_M1_LIVE_CH8,
            STARTMONI_M1_LIVE_CH9,
            STARTMONI_M1_LIVE_CH10,
            STARTMONI_M1_LIVE_CH11,
            STARTMONI_M1_LIVE_CH12,
            STARTMONI_M1_LIVE_CH13,
            STARTMONI_M1_LIVE_CH14,
            STARTMONI_M1_LIVE_CH15,
            STARTMONI_M1_LIVE_CH16,
            STARTMONI_M1_LIVE_CH17,
            STARTMONI_M1_LIVE_CH18,
            STARTMONI_M1_LIVE_CH19,
            STARTMONI_M1_LIVE_CH20,
            STARTMONI_M1_LIVE_CH21,
            STARTMONI_M1_LIVE_CH22,
            STARTMONI_M1_LIVE_CH23,
            STARTMONI_M1_LIVE_CH24,
            STARTMONI_M1_SEQ,
        }
    }

    /// <summary>
    /// HD600 のカメラ機種/圧縮方式の組み合わせ（カメラ機種表のキー）
    /// </summary>
    public enum CameraModelComp
    {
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
        UseIpCamera = 0,
        UseCaptureCard = 1,
    }
    /// <summary>
    /// HD600 のカメラ入力IFとチャンネル
    /// </summary>
    public enum CameraFmtIfAndChannel
    {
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
            SPOT_OFF = 0,
            SPOT_1 = 1,
            SPOT_2 = 2,
        }
    }

    /// <summary>カメラ情報のプロパティ種別ID</summary>
    public static class CamNetId
    {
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
            SpecialCircumstances = 0,
            /// <summary>特別日の数</summary>
            SpecialDayCnt = 16,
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
        public const int NormalData = (int)ErrAcCommon.RC_ERR_NONE;
        public const int NeedNotInput = (int)ErrAcCommon.RC_ERR_OK;
        public const int ChkTimeSeries = (int)Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ChkRet.RetTimeSeries;
        public const int ChkTimeRange = (int)Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ChkRet.RetTimeRange;
        public const int ChkIPPortInside = (int)Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ChkRet.RetPortNum;
        public const int ChkIpFormat = 5;
        public const int ChkIpFlags = 40;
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
