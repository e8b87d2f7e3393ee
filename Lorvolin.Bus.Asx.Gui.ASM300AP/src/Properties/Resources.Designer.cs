namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Properties {
    using System;

    /// <summary>Strings read by the console (Resources.resx), looked up for the current UI culture.</summary>
    public class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.ASM300AP.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        public static string COMMON_0001 {
            get { return ResourceManager.GetString("COMMON_0001", resourceCulture); }
        }

        public static string COMMON_0002 {
            get { return ResourceManager.GetString("COMMON_0002", resourceCulture); }
        }

        public static string COMMON_0003 {
            get { return ResourceManager.GetString("COMMON_0003", resourceCulture); }
        }

        public static string COMMON_0004 {
            get { return ResourceManager.GetString("COMMON_0004", resourceCulture); }
        }

        public static string COMMON_0005 {
            get { return ResourceManager.GetString("COMMON_0005", resourceCulture); }
        }

        public static string COMMON_0006 {
            get { return ResourceManager.GetString("COMMON_0006", resourceCulture); }
        }

        public static string COMMON_0007 {
            get { return ResourceManager.GetString("COMMON_0007", resourceCulture); }
        }

        public static string COMMON_0008 {
            get { return ResourceManager.GetString("COMMON_0008", resourceCulture); }
        }

        public static string COMMON_0009 {
            get { return ResourceManager.GetString("COMMON_0009", resourceCulture); }
        }

        public static string COMMON_0010 {
            get { return ResourceManager.GetString("COMMON_0010", resourceCulture); }
        }

        public static string COMMON_0011 {
            get { return ResourceManager.GetString("COMMON_0011", resourceCulture); }
        }

        public static string COMMON_0012 {
            get { return ResourceManager.GetString("COMMON_0012", resourceCulture); }
        }

        public static string DIALOG_PASSWORD_0002 {
            get { return ResourceManager.GetString("DIALOG_PASSWORD_0002", resourceCulture); }
        }

        public static string DIALOG_PASSWORD_0006 {
            get { return ResourceManager.GetString("DIALOG_PASSWORD_0006", resourceCulture); }
        }

        public static string EX_DEVICE_DECORDER_REGIST_WINDOW_0013 {
            get { return ResourceManager.GetString("EX_DEVICE_DECORDER_REGIST_WINDOW_0013", resourceCulture); }
        }

        public static string NOTIFICATION_WINDOW_ALARM {
            get { return ResourceManager.GetString("NOTIFICATION_WINDOW_ALARM", resourceCulture); }
        }

        public static string NOTIFICATION_WINDOW_EVENT {
            get { return ResourceManager.GetString("NOTIFICATION_WINDOW_EVENT", resourceCulture); }
        }

        public static string OPERATION_CONTENT_MAXIMIZE {
            get { return ResourceManager.GetString("OPERATION_CONTENT_MAXIMIZE", resourceCulture); }
        }

        public static string OPERATION_CONTENT_MINIMIZE {
            get { return ResourceManager.GetString("OPERATION_CONTENT_MINIMIZE", resourceCulture); }
        }

        public static string OPERATION_CONTENT_RECSTART {
            get { return ResourceManager.GetString("OPERATION_CONTENT_RECSTART", resourceCulture); }
        }

        public static string OPERATION_CONTENT_RECSTOP {
            get { return ResourceManager.GetString("OPERATION_CONTENT_RECSTOP", resourceCulture); }
        }

        public static string SEARCH_LIST_VIEW_001 {
            get { return ResourceManager.GetString("SEARCH_LIST_VIEW_001", resourceCulture); }
        }

        public static string SEARCH_LIST_VIEW_002 {
            get { return ResourceManager.GetString("SEARCH_LIST_VIEW_002", resourceCulture); }
        }

        public static string SEARCH_LIST_VIEW_003 {
            get { return ResourceManager.GetString("SEARCH_LIST_VIEW_003", resourceCulture); }
        }

        public static string STATUS_ABORT {
            get { return ResourceManager.GetString("STATUS_ABORT", resourceCulture); }
        }

        public static string STATUS_CANCELED {
            get { return ResourceManager.GetString("STATUS_CANCELED", resourceCulture); }
        }

        public static string STATUS_COMPLETE {
            get { return ResourceManager.GetString("STATUS_COMPLETE", resourceCulture); }
        }

        public static string STATUS_TRUNCATION {
            get { return ResourceManager.GetString("STATUS_TRUNCATION", resourceCulture); }
        }

        public static string STR_EQUAL {
            get { return ResourceManager.GetString("STR_EQUAL", resourceCulture); }
        }

        public static string STR_FMWINDOW_TITLE {
            get { return ResourceManager.GetString("STR_FMWINDOW_TITLE", resourceCulture); }
        }

        public static string STR_GREATER {
            get { return ResourceManager.GetString("STR_GREATER", resourceCulture); }
        }

        public static string STR_GREATER_EQUAL {
            get { return ResourceManager.GetString("STR_GREATER_EQUAL", resourceCulture); }
        }

        public static string STR_LESS {
            get { return ResourceManager.GetString("STR_LESS", resourceCulture); }
        }

        public static string STR_LESS_EQUAL {
            get { return ResourceManager.GetString("STR_LESS_EQUAL", resourceCulture); }
        }

        public static string STR_NOT_EQUAL {
            get { return ResourceManager.GetString("STR_NOT_EQUAL", resourceCulture); }
        }

        public static string TAB_LIVE_0001 {
            get { return ResourceManager.GetString("TAB_LIVE_0001", resourceCulture); }
        }

        public static string TAB_OPE_0002_0001 {
            get { return ResourceManager.GetString("TAB_OPE_0002_0001", resourceCulture); }
        }

        public static string TAB_OPE_0002_0001_0001 {
            get { return ResourceManager.GetString("TAB_OPE_0002_0001_0001", resourceCulture); }
        }

        public static string TAB_OPE_0002_0003_0002 {
            get { return ResourceManager.GetString("TAB_OPE_0002_0003_0002", resourceCulture); }
        }

        public static string TAB_OPE_0002_0003_0003 {
            get { return ResourceManager.GetString("TAB_OPE_0002_0003_0003", resourceCulture); }
        }

        public static string TAB_OPE_0002_0003_0004 {
            get { return ResourceManager.GetString("TAB_OPE_0002_0003_0004", resourceCulture); }
        }

        public static string TAB_OPE_0002_0003_0005 {
            get { return ResourceManager.GetString("TAB_OPE_0002_0003_0005", resourceCulture); }
        }

        public static string TAB_OPE_0002_0003_0006 {
            get { return ResourceManager.GetString("TAB_OPE_0002_0003_0006", resourceCulture); }
        }

        public static string TAB_OPE_0002_0003_0007 {
            get { return ResourceManager.GetString("TAB_OPE_0002_0003_0007", resourceCulture); }
        }

        public static string TAB_OPE_0002_0003_0008 {
            get { return ResourceManager.GetString("TAB_OPE_0002_0003_0008", resourceCulture); }
        }

        public static string TAB_OPE_0002_0003_0009 {
            get { return ResourceManager.GetString("TAB_OPE_0002_0003_0009", resourceCulture); }
        }

        public static string TAB_OPE_0002_0003_0010 {
            get { return ResourceManager.GetString("TAB_OPE_0002_0003_0010", resourceCulture); }
        }

        public static string TAB_OPE_0002_0003_0011 {
            get { return ResourceManager.GetString("TAB_OPE_0002_0003_0011", resourceCulture); }
        }

        public static string TAB_OPE_0002_0003_0012 {
            get { return ResourceManager.GetString("TAB_OPE_0002_0003_0012", resourceCulture); }
        }

        public static string TAB_OPE_0002_0003_0013 {
            get { return ResourceManager.GetString("TAB_OPE_0002_0003_0013", resourceCulture); }
        }

        public static string TAB_OPE_0002_0003_0014 {
            get { return ResourceManager.GetString("TAB_OPE_0002_0003_0014", resourceCulture); }
        }

        public static string TAB_OPE_0003_0008 {
            get { return ResourceManager.GetString("TAB_OPE_0003_0008", resourceCulture); }
        }

        public static string TAB_OPE_0004_0001 {
            get { return ResourceManager.GetString("TAB_OPE_0004_0001", resourceCulture); }
        }

        public static string TAB_OPE_0004_0002 {
            get { return ResourceManager.GetString("TAB_OPE_0004_0002", resourceCulture); }
        }

        public static string TAB_OPE_0004_0003 {
            get { return ResourceManager.GetString("TAB_OPE_0004_0003", resourceCulture); }
        }

        public static string TAB_OPE_0004_0004 {
            get { return ResourceManager.GetString("TAB_OPE_0004_0004", resourceCulture); }
        }

        public static string TAB_OPE_0004_0005 {
            get { return ResourceManager.GetString("TAB_OPE_0004_0005", resourceCulture); }
        }

        public static string TAB_OPE_0004_0006 {
            get { return ResourceManager.GetString("TAB_OPE_0004_0006", resourceCulture); }
        }

        public static string TAB_OPE_0004_0007 {
            get { return ResourceManager.GetString("TAB_OPE_0004_0007", resourceCulture); }
        }

        public static string TAB_OPE_0004_0008 {
            get { return ResourceManager.GetString("TAB_OPE_0004_0008", resourceCulture); }
        }

        public static string TAB_OPE_0004_0009 {
            get { return ResourceManager.GetString("TAB_OPE_0004_0009", resourceCulture); }
        }

        public static string TAB_OPE_0004_0010 {
            get { return ResourceManager.GetString("TAB_OPE_0004_0010", resourceCulture); }
        }

        public static string TAB_OPE_0004_0011 {
            get { return ResourceManager.GetString("TAB_OPE_0004_0011", resourceCulture); }
        }

        public static string TAB_OPE_0004_0012 {
            get { return ResourceManager.GetString("TAB_OPE_0004_0012", resourceCulture); }
        }

        public static string TAB_OPE_0004_0016 {
            get { return ResourceManager.GetString("TAB_OPE_0004_0016", resourceCulture); }
        }

        public static string TAB_SET_0002_0001_001 {
            get { return ResourceManager.GetString("TAB_SET_0002_0001_001", resourceCulture); }
        }

        public static string TAB_SET_0002_0001_002 {
            get { return ResourceManager.GetString("TAB_SET_0002_0001_002", resourceCulture); }
        }

        public static string TAB_SET_0002_0001_003 {
            get { return ResourceManager.GetString("TAB_SET_0002_0001_003", resourceCulture); }
        }

        public static string TAB_SET_0002_0001_004 {
            get { return ResourceManager.GetString("TAB_SET_0002_0001_004", resourceCulture); }
        }

        public static string TAB_SET_0002_0001_005 {
            get { return ResourceManager.GetString("TAB_SET_0002_0001_005", resourceCulture); }
        }

        public static string TAB_SET_0002_0001_006 {
            get { return ResourceManager.GetString("TAB_SET_0002_0001_006", resourceCulture); }
        }

        public static string TAB_SET_0002_0002_001 {
            get { return ResourceManager.GetString("TAB_SET_0002_0002_001", resourceCulture); }
        }

        public static string TAB_SET_0002_0002_004 {
            get { return ResourceManager.GetString("TAB_SET_0002_0002_004", resourceCulture); }
        }

        public static string TAB_SET_0002_0002_005 {
            get { return ResourceManager.GetString("TAB_SET_0002_0002_005", resourceCulture); }
        }

        public static string TAB_SET_0002_0002_006 {
            get { return ResourceManager.GetString("TAB_SET_0002_0002_006", resourceCulture); }
        }

        public static string TAB_SET_0002_0002_007 {
            get { return ResourceManager.GetString("TAB_SET_0002_0002_007", resourceCulture); }
        }

        public static string TAB_SET_0002_0002_008 {
            get { return ResourceManager.GetString("TAB_SET_0002_0002_008", resourceCulture); }
        }

        public static string TAB_SET_0002_0002_009 {
            get { return ResourceManager.GetString("TAB_SET_0002_0002_009", resourceCulture); }
        }

        public static string TAB_SET_0002_0002_010 {
            get { return ResourceManager.GetString("TAB_SET_0002_0002_010", resourceCulture); }
        }

        public static string TAB_SET_0002_0004_001 {
            get { return ResourceManager.GetString("TAB_SET_0002_0004_001", resourceCulture); }
        }

        public static string TAB_SET_0002_0005_001 {
            get { return ResourceManager.GetString("TAB_SET_0002_0005_001", resourceCulture); }
        }

        public static string TAB_SET_0003_0003_0001 {
            get { return ResourceManager.GetString("TAB_SET_0003_0003_0001", resourceCulture); }
        }

        public static string TAB_SET_0003_0003_0002 {
            get { return ResourceManager.GetString("TAB_SET_0003_0003_0002", resourceCulture); }
        }

        public static string TAB_SET_0003_0003_0003 {
            get { return ResourceManager.GetString("TAB_SET_0003_0003_0003", resourceCulture); }
        }

        public static string TAB_SET_0003_0003_0006 {
            get { return ResourceManager.GetString("TAB_SET_0003_0003_0006", resourceCulture); }
        }

        public static string TAB_SET_0003_0003_0007 {
            get { return ResourceManager.GetString("TAB_SET_0003_0003_0007", resourceCulture); }
        }

        public static string TAB_SET_0003_0003_0009 {
            get { return ResourceManager.GetString("TAB_SET_0003_0003_0009", resourceCulture); }
        }

        public static string TAB_SET_0003_0003_0011 {
            get { return ResourceManager.GetString("TAB_SET_0003_0003_0011", resourceCulture); }
        }

        public static string TAB_SET_0003_0003_0014 {
            get { return ResourceManager.GetString("TAB_SET_0003_0003_0014", resourceCulture); }
        }

        public static string TAB_SET_0003_0003_0016 {
            get { return ResourceManager.GetString("TAB_SET_0003_0003_0016", resourceCulture); }
        }

        public static string TAB_SET_0003_0003_0017 {
            get { return ResourceManager.GetString("TAB_SET_0003_0003_0017", resourceCulture); }
        }

        public static string TAB_SET_0003_0003_0018 {
            get { return ResourceManager.GetString("TAB_SET_0003_0003_0018", resourceCulture); }
        }

        public static string TAB_SET_0003_0003_0019 {
            get { return ResourceManager.GetString("TAB_SET_0003_0003_0019", resourceCulture); }
        }

        public static string TAB_SET_0003_0003_0020 {
            get { return ResourceManager.GetString("TAB_SET_0003_0003_0020", resourceCulture); }
        }

        public static string TAB_SET_0003_0003_0021 {
            get { return ResourceManager.GetString("TAB_SET_0003_0003_0021", resourceCulture); }
        }

        public static string TAB_SET_0005_0001 {
            get { return ResourceManager.GetString("TAB_SET_0005_0001", resourceCulture); }
        }

        public static string TAB_SET_0005_0002 {
            get { return ResourceManager.GetString("TAB_SET_0005_0002", resourceCulture); }
        }

        public static string TAB_SET_0005_0003 {
            get { return ResourceManager.GetString("TAB_SET_0005_0003", resourceCulture); }
        }

        public static string TAB_SET_0006_0001 {
            get { return ResourceManager.GetString("TAB_SET_0006_0001", resourceCulture); }
        }

        public static string TAB_SET_COMMON_0003 {
            get { return ResourceManager.GetString("TAB_SET_COMMON_0003", resourceCulture); }
        }

        // The report entry form's button pictures (blank placeholders in Resources.resx).
        public static System.Drawing.Bitmap bk_7_but_ff {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_ff", resourceCulture); }
        }

        public static System.Drawing.Bitmap bk_7_but_ff2 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_ff2", resourceCulture); }
        }

        public static System.Drawing.Bitmap bk_7_but_pause {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_pause", resourceCulture); }
        }

        public static System.Drawing.Bitmap bk_7_but_play {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_play", resourceCulture); }
        }

        public static System.Drawing.Bitmap bk_7_but_play2 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_play2", resourceCulture); }
        }

        public static System.Drawing.Bitmap bk_7_but_sp {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_sp", resourceCulture); }
        }

        public static System.Drawing.Bitmap bk_7_but_sp2 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_sp2", resourceCulture); }
        }

        public static System.Drawing.Bitmap bk_7_but_stop {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_stop", resourceCulture); }
        }

        public static System.Drawing.Bitmap bk_7_but_skip {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_skip", resourceCulture); }
        }

        public static System.Drawing.Bitmap bk_7_but_skip2 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_skip2", resourceCulture); }
        }

        public static System.Drawing.Bitmap decoder_area1_off {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("decoder_area1_off", resourceCulture); }
        }

        public static System.Drawing.Bitmap decoder_area1_on {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("decoder_area1_on", resourceCulture); }
        }

        public static System.Drawing.Bitmap decoder_area3_off {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("decoder_area3_off", resourceCulture); }
        }

        public static System.Drawing.Bitmap decoder_area3_on {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("decoder_area3_on", resourceCulture); }
        }

        public static System.Drawing.Bitmap decoder_area6_off {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("decoder_area6_off", resourceCulture); }
        }

        public static System.Drawing.Bitmap decoder_area6_on {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("decoder_area6_on", resourceCulture); }
        }

        public static System.Drawing.Bitmap bk_b_gray_s {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bk_b_gray_s", resourceCulture); }
        }

        public static System.Drawing.Bitmap bk_b_set2 {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("bk_b_set2", resourceCulture); }
        }

        public static System.Drawing.Bitmap postmark_arrow {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("postmark_arrow", resourceCulture); }
        }
    }
}
