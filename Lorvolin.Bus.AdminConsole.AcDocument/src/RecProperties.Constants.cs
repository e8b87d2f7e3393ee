/*
 * Defines the numeric codes that RecProperties and its callers store and compare: result and check
 * codes, mode and model numbers, and camera maker, compression and model codes. Everything is
 * nested in RecProperties, so other code names it through that class, as in
 * RecProperties.RecModel.Model300.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// RecProperties の定数（処理結果、カメラ機種／メーカー／圧縮方式、録画機種など）
    /// </summary>
    public partial class RecProperties
    {
        /// <summary>
        /// 処理結果（0:正常）
        /// </summary>
        public static class Result
        {
            public const int SUCCESS = 0;
            /// <summary>
            /// Both names have the value 0, so a result compares equal to either one.
            /// </summary>
            public const int RESULT_SUCCESS = 0;
        }

        /// <summary>
        /// 入力値チェックの結果（0:正常）
        /// </summary>
        public enum AppErrDef
        {
            DOC_NO_ERR = 0,
            DOC_ERR_INVALID_NOT_NULL_STR_OPTION = (int)ErrAcCommon.RC_ERR_OK,
        }

        /// <summary>
        /// インターネットモード
        /// </summary>
        public enum NetInternetMode
        {
            Off = 0,
            On = 1,
            Private = 2,
        }

        /// <summary>
        /// 録画機種（値は機種番号）
        /// </summary>
        public enum RecModel
        {
            /// <summary>
            /// The number is the enum value itself, so (int)RecModel.Model300 is 300 and a stored
            /// model number casts straight back to a member.
            /// </summary>
            Model200 = 200,
            Model300 = 300,
            Model400 = 400,
        }

        /// <summary>
        /// カメラのメーカー（機種→メーカー変換表の値）
        /// </summary>
        public enum CameraMaker
        {
            Other = 0,
            Lorvolin = 1,
        }

        /// <summary>
        /// カメラの圧縮方式。CameraModel/ModelCompressOnly は機種で決まる圧縮方式を表す。
        /// </summary>
        public enum CameraCompress
        {
            Jpeg = 1,
            Mpeg4Advanced = 2,
            Mpeg4AdvancedPlus = 3,
            H264BaseLine = 4,
            H264BaseLineFD = 5,
            H264Main = 6,
            H264MainFD = 7,
            CameraModel = 8,
            ModelCompressOnly = 9,
        }

        /// <summary>
        /// 追加カメラ機種の機種コード（既存の機種コード 0～655 の後に続く）
        /// </summary>
        public enum CameraModel
        {
            /// <summary>
            /// Only the first member has an explicit value and each later one is one more than the
            /// one before, so CM720II is 657 and V32, the 48th member, is 703. A member inserted
            /// mid-list shifts every code after it, which changes the meaning of stored codes, so
            /// new models go at the end.
            /// </summary>
            CM720 = 656,
            CM720II,
            CM720II_IS,
            CM1380V_BG710A,
            CM1380V_BG717E,
            CM1380V_BB500_510_511A,
            CM1380V_WV_NP300_302,
            CM1380V_WV_NS202,
            CM1380V_WV_X800,
            CM1380V_WV_S2200_WV_X8570N,
            CM1380V_WV_S2100_S2100N,
            CM1380V_WV_SW530_559,
            CM1380V_WV_SW598_595,
            CM1380V_WV_SW558_SW559MK2,
            CM1380V_WV_SW598_WV_SW598MK2,
            CM1380V_WV_SF_SF134_SF334,
            CM1310H_Full_HD_WV_SF438,
            CM1310H_Full_HD_WV_SF438_02,
            CM1310H_Full_HD_WV_SF332,
            CM1310H_Full_HD_WV_SF332_02,
            SdiCamera,
            SdiCapture,
            SdiCaptureTwin,
            SdiCaptureHex,
            SdiCaptureSix,
            CaptureF54E,
            CaptureA38P,
            AW_HD130,
            AW_HE40EX,
            AW_HE40NEX,
            AW_HE60PEX,
            AW_HE60SEX,
            AW_NE100EX,
            AW_NE500EX,
            AW_HE60ST,
            AW_NE100ST,
            AW_NE500ST,
            I01_V23,
            I01_V24,
            V33,
            V34,
            AW_SE50N,
            AW_HE60N,
            AW_HE65N,
            I01_V21,
            I01_V22,
            V31,
            V32,
        }
    }
}
