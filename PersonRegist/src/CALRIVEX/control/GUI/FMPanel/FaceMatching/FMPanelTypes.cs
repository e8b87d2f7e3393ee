namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    /// <summary>Panel language (the culture table of ucDateTimeContain / ucDateTimeContainWindow).</summary>
    public enum FMPanelLanguageType
    {
        EN = 0,
        ZH = 1,
        JA = 2,
        DE = 3,
        ES = 4,
        FR = 5,
        IT = 6,
        RU = 7,
        TH = 8,
    }

    /// <summary>Panel date layout (GetDateFormat of ucDateTimeContain / ucDateTimeContainWindow).</summary>
    public enum FMPanelDateFormatType
    {
        DMY = 0,    // dd/MM/yyyy
        DMonY = 1,  // dd/MMM/yyyy
        MDY = 2,    // MM/dd/yyyy
        MonDY = 3,  // MMM/dd/yyyy
        YMD = 4,    // yyyy/MM/dd
        YDM = 5,    // yyyy/dd/MM
    }

    /// <summary>Panel time layout.</summary>
    public enum FMPanelTimeFormatType
    {
        TWENTY_FOUR = 0,  // HH:mm:ss
        THREE_HOURS = 1,  // hh:mm:ss tt
    }

    /// <summary>
    /// What the face registration window (UCRegistFaceImage.screenClass) is opened for.
    /// </summary>
    public enum EvaluationType
    {
        /// <summary>New person from a face picture (evaluation screen).</summary>
        SCREEN_0 = (int)PersonRegist.UCRegistFaceImage.REGIST_CLASS.DISP_NEW,
        /// <summary>Picture added to a registered person (face selection list).</summary>
        SCREEN_3 = (int)PersonRegist.UCRegistFaceImage.REGIST_CLASS.DISP_ADD,
    }
}
