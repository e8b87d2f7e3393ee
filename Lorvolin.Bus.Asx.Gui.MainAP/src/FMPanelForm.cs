using CALRIVEX.control.GUI.FMPanel.FaceMatching;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 顔照合パネルの表示形式: the language, date, time and face-image slot numbers the main window
    /// hands the face-matching window (FMWindow.SetCulture, SetDayFormat, SetFaceImage), as the
    /// panel (048) numbers them.
    /// </summary>
    public static class FMPanelForm
    {
        public enum eLangType
        {
            ENG = FMPanelLanguageType.EN,
            CHN = FMPanelLanguageType.ZH,
            JPN = FMPanelLanguageType.JA,
            GRM = FMPanelLanguageType.DE,
            SPN = FMPanelLanguageType.ES,
            FTA = FMPanelLanguageType.FR,
            ITA = FMPanelLanguageType.IT,
            RUS = FMPanelLanguageType.RU,
            THA = FMPanelLanguageType.TH,
        }

        public enum eDayFormat
        {
            dd_mm_yyyy = FMPanelDateFormatType.DMY,
            dd_MMM_yyyy = FMPanelDateFormatType.DMonY,
            mm_dd_yyyy = FMPanelDateFormatType.MDY,
            MMM_dd_yyyy = FMPanelDateFormatType.MonDY,
            yyyy_mm_dd = FMPanelDateFormatType.YMD,
        }

        public enum eTimeFormat
        {
            Time24h = FMPanelTimeFormatType.TWENTY_FOUR,
            Time12h = FMPanelTimeFormatType.THREE_HOURS,
        }

        /// <summary>顔画像の枠: 1 と 2 は照合する顔、3 から 7 は KnowWho 検索の顔</summary>
        public enum eImgNum
        {
            Img1 = 1,
            Img2,
            Img3,
            Img4,
            Img5,
            Img6,
            Img7,
        }
    }
}
