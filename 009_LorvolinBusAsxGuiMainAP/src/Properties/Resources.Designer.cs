namespace Lorvolin.Bus.Asx.Gui.MainAP.Properties {
    using System;

    /// <summary>
    /// The operation application's images (Resources.resx), as its windows read them: each access
    /// returns a new Bitmap.
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap ALARM_ICO_red { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ALARM_ICO_red", resourceCulture); } }
        internal static global::System.Drawing.Bitmap ALARM_ICO_red_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ALARM_ICO_red_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap ERROR_ICO { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ERROR_ICO", resourceCulture); } }
        internal static global::System.Drawing.Bitmap ERROR_ICO_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ERROR_ICO_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap PosSearchLogo { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PosSearchLogo", resourceCulture); } }
        internal static global::System.Drawing.Bitmap PosSearchLogo_Demo { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PosSearchLogo_Demo", resourceCulture); } }
        internal static global::System.Drawing.Bitmap PosSearchLogo_P_Demo { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PosSearchLogo_P_Demo", resourceCulture); } }
        internal static global::System.Drawing.Bitmap ToolHomeIcon { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ToolHomeIcon", resourceCulture); } }
        internal static global::System.Drawing.Bitmap ToolHomeIcon_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ToolHomeIcon_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap ToolPosSearchIcon { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ToolPosSearchIcon", resourceCulture); } }
        internal static global::System.Drawing.Bitmap ToolPosSearchIcon_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ToolPosSearchIcon_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bar_H { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bar_H", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bar_V { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bar_V", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_area_date { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_area_date", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_area_date_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_area_date_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_date_am { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_date_am", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_date_am_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_date_am_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_copy_off { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_copy_off", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_copy_off_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_copy_off_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_dele_off { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_dele_off", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_dele_off_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_dele_off_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_ff { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_ff", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_ff2 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_ff2", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_live { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_live", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_pause { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_pause", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_play { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_play", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_play2 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_play2", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_rec_off { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_rec_off", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_rec_off_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_rec_off_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_step0 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_step0", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_step0_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_step0_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_step1 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_step1", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_step2 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_step2", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_step3 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_step3", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_step4 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_step4", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_step5 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_step5", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_step6 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_step6", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_step7 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_step7", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_ff { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_ff", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_ff2 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_ff2", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_ff2_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_ff2_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_ff_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_ff_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_pause { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_pause", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_pause_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_pause_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_play { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_play", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_play2 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_play2", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_play2_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_play2_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_play_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_play_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_rec { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_rec", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_rec2 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_rec2", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_rec2_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_rec2_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_rec_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_rec_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_scroll { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_scroll", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_scroll_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_scroll_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_skip { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_skip", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_skip2 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_skip2", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_skip2_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_skip2_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_skip_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_skip_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_sp { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_sp", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_sp2 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_sp2", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_sp2_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_sp2_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_sp_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_sp_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_stop { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_stop", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_7_but_stop_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_7_but_stop_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_ALM_g { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_ALM_g", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_ALM_g_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_ALM_g_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_ERR_g { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_ERR_g", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_ERR_g_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_ERR_g_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_SD_blue { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_SD_blue", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_SD_blue_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_SD_blue_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_SpeedDown { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_SpeedDown", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_SpeedDown_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_SpeedDown_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_SpeedUp { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_SpeedUp", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_SpeedUp_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_SpeedUp_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_b_gray_s { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_b_gray_s", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_b_gray_s_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_b_gray_s_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_b_set { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_b_set", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_b_set2 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_b_set2", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_b_set2_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_b_set2_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_b_set_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_b_set_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_btn_zoom_down { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_btn_zoom_down", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_btn_zoom_down_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_btn_zoom_down_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_btn_zoom_reset { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_btn_zoom_reset", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_btn_zoom_reset_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_btn_zoom_reset_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_btn_zoom_up { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_btn_zoom_up", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_btn_zoom_up_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_btn_zoom_up_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_buttan_alarm { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_buttan_alarm", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_buttan_alarm_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_buttan_alarm_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_cntl { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_cntl", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_cntl_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_cntl_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_jump { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_jump", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_jump2 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_jump2", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_jump2_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_jump2_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_jump_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_jump_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_menuber_grd { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_menuber_grd", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_menuber_grd_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_menuber_grd_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_mic { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_mic", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_mic_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_mic_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_mic_mute { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_mic_mute", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_mic_mute_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_mic_mute_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_mic_mute_gout { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_mic_mute_gout", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_mic_mute_gout_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_mic_mute_gout_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_openpanel_close { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_openpanel_close", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_openpanel_close_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_openpanel_close_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_sd_ff { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_sd_ff", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_sd_ff2 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_sd_ff2", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_sd_pause { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_sd_pause", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_sd_play { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_sd_play", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_sd_play2 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_sd_play2", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_sound { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_sound", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_sound_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_sound_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_sound_mute { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_sound_mute", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_sound_mute_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_sound_mute_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_sound_mute_gout { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_sound_mute_gout", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_sound_mute_gout_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_sound_mute_gout_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_1 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_1", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_10 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_10", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_10_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_10_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_13 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_13", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_13_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_13_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_16", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_16_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_16_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_16_6 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_16_6", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_16_6_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_16_6_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_16a { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_16a", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_16a_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_16a_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_16b { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_16b", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_16b_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_16b_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_16c { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_16c", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_16c_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_16c_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_16d { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_16d", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_16d_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_16d_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_1_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_1_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_25 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_25", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_25_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_25_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_36 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_36", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_36_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_36_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_3A { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_3A", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_3A_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_3A_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_3B { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_3B", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_3B_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_3B_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_49 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_49", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_49_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_49_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_64 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_64", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_64_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_64_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_7 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_7", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_7_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_7_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_9 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_9", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_9_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_9_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_Cropping1 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_Cropping1", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_Cropping1_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_Cropping1_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_Cropping5 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_Cropping5", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_Cropping5_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_Cropping5_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_DVI { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_DVI", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_DVI_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_DVI_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_OneDisplay { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_OneDisplay", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_OneDisplay_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_OneDisplay_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_SelectDisplay { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_SelectDisplay", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_SelectDisplay_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_SelectDisplay_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_VisibilityEnhancement { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_VisibilityEnhancement", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_VisibilityEnhancement_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_VisibilityEnhancement_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_dec { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_dec", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_dec_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_dec_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_enlarged { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_enlarged", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_enlarged_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_enlarged_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_fisheye { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_fisheye", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_fisheye_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_fisheye_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_fsmonitor_png { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_fsmonitor_png", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_fsmonitor_png_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_fsmonitor_png_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_heatmap { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_heatmap", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_heatmap_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_heatmap_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_logout { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_logout", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_logout_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_logout_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_plugin { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_plugin", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_plugin2 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_plugin2", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_plugin2_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_plugin2_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_plugin_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_plugin_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_print { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_print", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_print_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_print_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_reporting { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_reporting", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_reporting_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_reporting_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_search { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_search", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_search_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_search_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab01_cam_off { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab01_cam_off", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab01_cam_off_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab01_cam_off_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab01_cam_off_J { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab01_cam_off_J", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab01_cam_off_J_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab01_cam_off_J_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab01_cam_on { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab01_cam_on", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab01_cam_on_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab01_cam_on_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab01_cam_on_J { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab01_cam_on_J", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab01_cam_on_J_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab01_cam_on_J_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab02_hdd_off { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab02_hdd_off", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab02_hdd_off_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab02_hdd_off_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab02_hdd_off_J { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab02_hdd_off_J", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab02_hdd_off_J_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab02_hdd_off_J_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab02_hdd_on { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab02_hdd_on", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab02_hdd_on_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab02_hdd_on_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab02_hdd_on_J { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab02_hdd_on_J", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab02_hdd_on_J_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab02_hdd_on_J_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab02_sd_off { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab02_sd_off", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab02_sd_off_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab02_sd_off_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab02_sd_off_J { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab02_sd_off_J", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab02_sd_off_J_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab02_sd_off_J_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab02_sd_on { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab02_sd_on", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab02_sd_on_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab02_sd_on_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab02_sd_on_J { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab02_sd_on_J", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab02_sd_on_J_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab02_sd_on_J_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tittle_ASM200 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tittle_ASM200", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tittle_ASM200_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tittle_ASM200_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tlpControlPanel_close { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tlpControlPanel_close", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tlpOperationPanel_close { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tlpOperationPanel_close", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_toolbar_back { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_toolbar_back", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_toolbar_back_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_toolbar_back_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap cam_back { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("cam_back", resourceCulture); } }
        internal static global::System.Drawing.Bitmap cam_back_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("cam_back_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap cam_set { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("cam_set", resourceCulture); } }
        internal static global::System.Drawing.Bitmap cam_set_4K { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("cam_set_4K", resourceCulture); } }
        internal static global::System.Drawing.Bitmap decoder_area1_off { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("decoder_area1_off", resourceCulture); } }
        internal static global::System.Drawing.Bitmap decoder_area1_on { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("decoder_area1_on", resourceCulture); } }
        internal static global::System.Drawing.Bitmap decoder_area3_off { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("decoder_area3_off", resourceCulture); } }
        internal static global::System.Drawing.Bitmap decoder_area3_on { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("decoder_area3_on", resourceCulture); } }
        internal static global::System.Drawing.Bitmap decoder_area6_off { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("decoder_area6_off", resourceCulture); } }
        internal static global::System.Drawing.Bitmap decoder_area6_on { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("decoder_area6_on", resourceCulture); } }
        internal static global::System.Drawing.Bitmap micVolume_06 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("micVolume_06", resourceCulture); } }
        internal static global::System.Drawing.Bitmap postmark_arrow { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("postmark_arrow", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab01_none_off { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab01_none_off", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tab02_none_off { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tab02_none_off", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_openpanel_open { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_openpanel_open", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_date_pm { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_date_pm", resourceCulture); } }
        internal static global::System.Drawing.Bitmap micVolume_01 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("micVolume_01", resourceCulture); } }
        internal static global::System.Drawing.Bitmap micVolume_02 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("micVolume_02", resourceCulture); } }
        internal static global::System.Drawing.Bitmap micVolume_03 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("micVolume_03", resourceCulture); } }
        internal static global::System.Drawing.Bitmap micVolume_04 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("micVolume_04", resourceCulture); } }
        internal static global::System.Drawing.Bitmap micVolume_05 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("micVolume_05", resourceCulture); } }
        internal static global::System.Drawing.Bitmap micVolume_07 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("micVolume_07", resourceCulture); } }
        internal static global::System.Drawing.Bitmap micVolume_08 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("micVolume_08", resourceCulture); } }
        internal static global::System.Drawing.Bitmap micVolume_09 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("micVolume_09", resourceCulture); } }
        internal static global::System.Drawing.Bitmap micVolume_10 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("micVolume_10", resourceCulture); } }
        internal static global::System.Drawing.Bitmap micVolume_11 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("micVolume_11", resourceCulture); } }
        internal static global::System.Drawing.Bitmap micVolume_12 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("micVolume_12", resourceCulture); } }
        internal static global::System.Drawing.Bitmap micVolume_13 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("micVolume_13", resourceCulture); } }
        internal static global::System.Drawing.Bitmap micVolume_14 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("micVolume_14", resourceCulture); } }
        internal static global::System.Drawing.Bitmap micVolume_15 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("micVolume_15", resourceCulture); } }
        internal static global::System.Drawing.Bitmap micVolume_16 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("micVolume_16", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tittle_ASM200_demo { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tittle_ASM200_demo", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_tittle_ASM200_demo_option { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_tittle_ASM200_demo_option", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_4 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_4", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_0901 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_0901", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_t_0902 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_t_0902", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_copy { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_copy", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_dele { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_dele", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_rec01 { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_rec01", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_ALM { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_ALM", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_ERR { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_ERR", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_SD_red { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_SD_red", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_buff_off { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_buff_off", resourceCulture); } }
        internal static global::System.Drawing.Bitmap bk_3_sta_buff { get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("bk_3_sta_buff", resourceCulture); } }
    }
}
