/*
 * Declares the storage for NX4 recorder settings and fills it in the constructor, so every array
 * and string exists before any other part of the class reads it. Per-camera items are sized by
 * NX4_CAMERA_COUNT, which makes the valid camera indexes 0 to 63; the other arrays use fixed
 * lengths. Element objects are created one per slot, through NewArray and the nested loop, so no
 * two slots share an instance. The option arrays for month, week, weekday, day, hour and minute
 * are built once here from their bounds.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// NX4 の設定値を保持するフィールドとその初期化
    /// </summary>
    public partial class RecordingPropertiesNx4
    {
        /// <summary>NX4 のカメラ数</summary>
        protected const int NX4_CAMERA_COUNT = 64;

        #region 日時
        /// <summary>
        /// The constructor creates both summer-time records, so either one can be read whatever
        /// value this method byte holds.
        /// </summary>
        protected byte m_bSummerTimeMethod;
        protected SummerTimeNx4 m_SummerTimeWeekDay;
        protected SummerTimeNx4 m_SummerTimeDate;
        #endregion

        #region カメラ
        /// <summary>
        /// Each per-camera array has NX4_CAMERA_COUNT elements, indexed by camera from 0 to 63; an
        /// index of 64 or more throws IndexOutOfRangeException.
        /// </summary>
        protected byte[] m_CamProtocol;
        protected byte[] m_bCamTimeZone;
        protected byte[] m_bCamSummerTime;
        protected byte[] m_bCamSummerTimeMethod;
        protected SummerTimeNx4[] m_CamSummerTimeWeekDay;
        protected SummerTimeNx4[] m_CamSummerTimeDate;
        protected byte[] m_bCamSecuritySsl;
        protected byte[] m_bCamSecuritySslStatus;
        protected ushort[] m_wCamSecuritySslPort;
        protected byte[] m_bCamSecurityEncrypt;
        protected byte[] m_bCamSecurityEncStatus;
        protected string m_strCamSecurityCommonPassword;
        #endregion

        #region 録画・イベント
        /// <summary>
        /// The constructor creates three schedule tables here; m_sNx4REASSchTimeTbl below holds
        /// twelve more, arranged as 2 × 2 × 3.
        /// </summary>
        protected TimeTableNx4[] RecordScheduleTables;
        protected TimeTableNx4[,,] m_sNx4REASSchTimeTbl;
        protected byte m_bNx4RESQRAudio;
        protected ushort[] m_wNx4RESAREmgRate;
        protected ushort[] m_wNx4RESAREveRate;
        protected byte[] m_bNx4RESARNWMICPairingCam;
        protected byte m_bNx4REESpotView;
        protected byte[] m_bNx4REESpotEvent;
        protected byte m_bNx4REEvtCommEmgTime;
        protected byte[] m_bNx4REEvtCommExtRec;
        protected SpecialDay[] m_bNx4REEvtCommExtSpecialDay;
        protected byte m_bNx4REEvtCommFixBitRate;
        protected byte m_bNx4REEvtCommFixPreRate;
        protected byte[] m_bNx4REEvtCommSdMemory;
        protected byte m_bNx4REEvtCommSubStreamRec;
        protected byte[] m_bNx4REFaceAlmAlmNoUseForm;
        protected byte[] m_bNx4REFaceAlmTokNoAlmIn;
        protected byte[] m_bNx4REFaceAlmTokNoAlmOut;
        #endregion

        #region 表示
        protected byte m_bNx4DISPBrowserFitModeNet;
        protected byte m_bNx4DISPBrowserGroupDisp;
        protected string[] m_bNx4DISPBrowserGroupDispTitle;
        protected byte[] m_bNx4DISPBrowserGroupNo;
        protected byte m_bNx4DISPCommonAudioHold;
        protected byte m_bNx4DISPCommonNtscPal;
        protected byte m_bNx4DISPCommonSubDetect;
        protected byte m_bNx4DISPLiveMoniCamTitleDisp;
        protected byte m_bNx4DISPLiveMoniNoFitMode;
        protected byte m_bNx4DISPMainMoniAutoHidden;
        protected byte m_bNx4DISPMainMoniCamTitleDisp;
        protected byte m_bNx4DISPMainMoniDuration;
        protected byte m_bNx4DISPMainMoniFitModeMoni;
        protected byte m_bNx4DISPMainMoniHdmiFixed;
        protected byte m_bNx4DISPMainMoniHdmiResol;
        protected byte[] m_bNx4DISPMainMoniLiveSeq;
        protected byte m_bNx4DISPMainMoniNoFitMode;
        protected byte[] m_bNx4DISPMainMoniScreenSel;
        protected byte m_bNx4DISPMainMoniSeqMode;
        #endregion

        #region ネットワーク
        protected IPv4AddressNx4[] m_sNx4NSNBIPv4Add;
        protected byte m_bNx4NSNBIPv6Use;
        protected byte m_bNx4NSNBInterNetMode;
        protected byte m_bNx4NSNBIpSetAccTime;
        protected byte m_bNx4NSNDDnsv6Mode;
        protected string m_strNx4NSNDDnsv6Domain;
        protected string m_strNx4NSNDDnsv6Primary;
        protected string m_strNx4NSNDDnsv6Secondary;
        protected byte m_bNx4NSPcSecuritySsl;
        protected ushort m_wNx4NSPcSecuritySslPort;
        protected byte m_bNx4NSPrtFwdMode;
        protected ushort[] m_wNx4NSPrtFwdPort;
        #endregion

        #region メンテナンス
        protected byte m_bNx4MNTHddPowerSave;
        protected byte m_bNx4MNTSafeTermTime;
        #endregion

        #region 選択肢
        protected int[] m_optMonth;
        protected int[] m_optWeek;
        protected int[] m_optDayOfWeek;
        protected int[] m_optDay;
        protected int[] m_optHour;
        protected int[] m_optMinute;
        #endregion

        /// <summary>
        /// コンストラクタ。配列は NV3 の同じ項目と同じ大きさ（カメラ単位は NX4 のカメラ数）で確保する。
        /// </summary>
        public RecordingPropertiesNx4()
            : base()
        {
            m_SummerTimeWeekDay = new SummerTimeNx4();
            m_SummerTimeDate = new SummerTimeNx4();

            // Byte and ushort arrays start at zero for every camera, so an unset camera reads as
            // 0.
            m_CamProtocol = new byte[NX4_CAMERA_COUNT];
            m_bCamTimeZone = new byte[NX4_CAMERA_COUNT];
            m_bCamSummerTime = new byte[NX4_CAMERA_COUNT];
            m_bCamSummerTimeMethod = new byte[NX4_CAMERA_COUNT];
            // NewArray fills every slot with its own new instance, so no two cameras share one
            // summer-time object.
            m_CamSummerTimeWeekDay = NewArray<SummerTimeNx4>(NX4_CAMERA_COUNT);
            m_CamSummerTimeDate = NewArray<SummerTimeNx4>(NX4_CAMERA_COUNT);
            m_bCamSecuritySsl = new byte[NX4_CAMERA_COUNT];
            m_bCamSecuritySslStatus = new byte[NX4_CAMERA_COUNT];
            m_wCamSecuritySslPort = new ushort[NX4_CAMERA_COUNT];
            m_bCamSecurityEncrypt = new byte[NX4_CAMERA_COUNT];
            m_bCamSecurityEncStatus = new byte[NX4_CAMERA_COUNT];
            // Strings start empty rather than null, here and for the DNS names and group titles
            // below, so readers can use them without a null check.
            m_strCamSecurityCommonPassword = string.Empty;

            RecordScheduleTables = NewArray<TimeTableNx4>(3);
            m_sNx4REASSchTimeTbl = new TimeTableNx4[2, 2, 3];
            // new TimeTableNx4[2, 2, 3] only reserves the cells, so the three loops, each bounded
            // by GetLength of its dimension, store a separate instance in each of the 2 × 2 × 3 =
            // 12 cells.
            for (int i = 0; i < m_sNx4REASSchTimeTbl.GetLength(0); i++)
            {
                for (int j = 0; j < m_sNx4REASSchTimeTbl.GetLength(1); j++)
                {
                    for (int k = 0; k < m_sNx4REASSchTimeTbl.GetLength(2); k++)
                    {
                        m_sNx4REASSchTimeTbl[i, j, k] = new TimeTableNx4();
                    }
                }
            }
            m_wNx4RESAREmgRate = new ushort[NX4_CAMERA_COUNT];
            m_wNx4RESAREveRate = new ushort[NX4_CAMERA_COUNT];
            // These lengths and the later ones (32, 4, 30, 16, 31, 2) are fixed numbers, not
            // NX4_CAMERA_COUNT, so changing the camera count leaves them as they are.
            m_bNx4RESARNWMICPairingCam = new byte[32];
            m_bNx4REESpotEvent = new byte[4];
            m_bNx4REEvtCommExtRec = new byte[NX4_CAMERA_COUNT];
            m_bNx4REEvtCommExtSpecialDay = NewArray<SpecialDay>(30);
            m_bNx4REEvtCommSdMemory = new byte[NX4_CAMERA_COUNT];
            m_bNx4REFaceAlmAlmNoUseForm = new byte[32];
            m_bNx4REFaceAlmTokNoAlmIn = new byte[32];
            m_bNx4REFaceAlmTokNoAlmOut = new byte[32];

            m_bNx4DISPBrowserGroupDispTitle = new string[16];
            for (int i = 0; i < m_bNx4DISPBrowserGroupDispTitle.Length; i++)
            {
                m_bNx4DISPBrowserGroupDispTitle[i] = string.Empty;
            }
            m_bNx4DISPBrowserGroupNo = new byte[16];
            m_bNx4DISPMainMoniLiveSeq = new byte[NX4_CAMERA_COUNT];
            m_bNx4DISPMainMoniScreenSel = new byte[31];

            m_sNx4NSNBIPv4Add = NewArray<IPv4AddressNx4>(2);
            m_strNx4NSNDDnsv6Domain = string.Empty;
            m_strNx4NSNDDnsv6Primary = string.Empty;
            m_strNx4NSNDDnsv6Secondary = string.Empty;
            m_wNx4NSPrtFwdPort = new ushort[16];

            // Each option list is built by Range from its first and last value: months 1 to 12,
            // weeks 1 to 5, weekdays 0 to 6, days 1 to 31, hours 0 to 23, minutes 0 to 59.
            m_optMonth = Range(1, 12);
            m_optWeek = Range(1, 5);
            m_optDayOfWeek = Range(0, 6);
            m_optDay = Range(1, 31);
            m_optHour = Range(0, 23);
            m_optMinute = Range(0, 59);
        }

        /// <summary>
        /// The new() constraint lets the helper call a parameterless constructor for each slot; a
        /// count of 0 returns an empty array, and a negative count throws OverflowException when
        /// the array is created.
        /// </summary>
        private static T[] NewArray<T>(int count) where T : new()
        {
            T[] items = new T[count];
            for (int i = 0; i < count; i++)
            {
                items[i] = new T();
            }
            return items;
        }

        /// <summary>
        /// 時刻表示形式（12/24時間）の設定
        /// </summary>
        protected virtual int SetValSysDateTimeFormatNx4(int value)
        {
            // Returns whatever SetValSysDateTimeFormat returns for the same value; because this
            // method is virtual, a derived NX4 class can replace this step without touching the
            // shared one.
            return SetValSysDateTimeFormat(value);
        }
    }
}
