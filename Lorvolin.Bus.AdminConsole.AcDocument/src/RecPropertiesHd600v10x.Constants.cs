/*
 * Holds fixed counts for the HD600 arrays as protected constants, so every part of this partial
 * class and any subclass read the same sizes; N_CAM_COUNT_HD600, for one, also bounds the
 * split-screen camera option list.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// HD600 の配列数
    /// </summary>
    public partial class RecPropertiesHd600v10x
    {
        /// <summary>
        /// Being const, each value is copied into its uses at compile time, so code in another
        /// assembly keeps the old number until it is rebuilt.
        /// </summary>
        protected const int N_CAM_COUNT_HD600 = 16;
        protected const int N_SYSTEM_SUMMER_TIME_COUNT = 20;
        protected const int N_ALARM_COUNT_SITE_ARRAY_HD600V = 16;
        protected const int N_ALARM_COUNT_TRM_HD600V = 16;
        protected const int N_ALARM_COUNT_VIDEO_HD600V = 16;
        protected const int N_ALARM_COUNT_VMD_HD600V = 16;
        protected const int N_SCH_SPDAY_COUNT = 30;
        protected const int N_DISP_SET_SCREEN_COUNT = 14;
        protected const int N_DISPLAY_MON1_CYCLE_MAX = 16;
        protected const int N_DISPLAY_MON2_CYCLE_MAX = 16;
        protected const int N_DISPLAY_ENABLE_CAMERA = 16;
        protected const int N_DISPLAY_MON_SCRN1_CYCLE_MAX = 64;
        protected const int N_DISPLAY_MON_SCRN4_CYCLE_MAX = 16;
        protected const int N_SERVER_FTP_CAMERA = 16;
        protected const int N_SERVER_MAIL_ADDRESS = 4;
        protected const int N_ATH_USER_CAM_CHANGE = 16;
        protected const int N_ATH_USER_ENABLE_SUM = 32;
        protected const int N_ATH_USER_ENABLE_HOST = 32;
        protected const int N_LEVEL_PEMMIT_NUM_HD600 = 4;
    }
}
