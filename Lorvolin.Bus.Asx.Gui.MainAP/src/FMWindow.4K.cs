using CALRIVEX.control.GUI.FMPanel.FaceMatching;

namespace CALRIVEX.control.GUI.MainWindow
{
    public partial class FMWindow
    {
        /// <summary>
        /// The values the large-display main window (MainForm_4K) passes to SetCulture and
        /// SetDayFormat, by the face panel's numbering (048 FMPanelLanguageType,
        /// FMPanelDateFormatType, FMPanelTimeFormatType): D is the day first, M the month first,
        /// the 2 forms with the month's name (dd/MMM/yyyy, MMM/dd/yyyy).
        /// </summary>
        public enum CategoryType
        {
            kLangType_English = (int)FMPanelLanguageType.EN,
            kLangType_Chinese = (int)FMPanelLanguageType.ZH,
            kLangType_Japanese = (int)FMPanelLanguageType.JA,
            kLangType_Deutsch = (int)FMPanelLanguageType.DE,
            kLangType_Espanol = (int)FMPanelLanguageType.ES,
            kLangType_Francois = (int)FMPanelLanguageType.FR,
            kLangType_Italiano = (int)FMPanelLanguageType.IT,
            kLangType_Russia = (int)FMPanelLanguageType.RU,
            kLangType_Thai = (int)FMPanelLanguageType.TH,

            kDateType_DM = (int)FMPanelDateFormatType.DMY,
            kDateType_DM2 = FMPanelDateFormatType.DMonY,
            kDateType_MD = (int)FMPanelDateFormatType.MDY,
            kDateType_MD2 = FMPanelDateFormatType.MonDY,
            kDateType_YMD = (int)FMPanelDateFormatType.YMD,

            kTimeType_24hour = (int)FMPanelTimeFormatType.TWENTY_FOUR,
            kTimeType_12hour = (int)FMPanelTimeFormatType.THREE_HOURS,
        }

        /// <summary>
        /// 顔画像の枠: the two faces to match (1 the upper, 2 the lower pane); 3 to 7 are the
        /// KnowWho search's (MainForm's FMPanelForm.eImgNum Img1, Img2).
        /// </summary>
        public enum PaneType
        {
            kPaneTypeTop = 1,
            kPaneTypeBottom = 2,
        }
    }
}
