/*
 * Defines the numbers that two message paths of the monitor form compare against. The first block
 * is matched against the window message number, and the second against the command number carried
 * in copied-data text. Window messages count upward one at a time from WM_USER + 0x1000.
 * Copied-data commands count upward from 0x1000 with no WM_USER added, so the two sets sit in
 * separate ranges. A message is recognised only by its number, so a sender must put the same
 * number in it for the message to reach the case with that name.
 */
namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// Messages WndProc (LiveMainFormIP.21) and the copied-data dispatch (LiveMainFormIP.22) handle
    /// that no sender in the suite names. None is a standard Win32 message: each gets a value of its
    /// own, above the values the viewer's other messages use, so no case of either switch meets
    /// another.
    /// </summary>
    public partial class LiveMainFormIP
    {
        // Window messages (m.Msg in WndProc).
        private const int WM_MAIN_P_AREASTOP = WM_USER + 0x1000 + 0;
        /// <summary>
        /// Offsets run one per constant, from 0 (AREASTOP above) to 39 (SETASRMODE), with none
        /// skipped or reused; a new window message takes offset 40, and reusing an offset would
        /// make two names equal and two switch cases clash.
        /// </summary>
        private const int WM_MONI_P_ACTIVE = WM_USER + 0x1000 + 1;
        private const int WM_MONI_P_SETVISIBLE_FALSE = WM_USER + 0x1000 + 2;
        private const int WM_MONI_P_SETVISIBLE_TRUE = WM_USER + 0x1000 + 3;
        private const int WM_MONI_P_SEQGRP_CHGING_GRPMNU = WM_USER + 0x1000 + 4;
        private const int WM_MONI_P_SEQGRP_CHGING_SEQMNU = WM_USER + 0x1000 + 5;
        private const int WM_MONI_P_INFO_DISPLAY = WM_USER + 0x1000 + 6;
        private const int WM_MONI_P_CANCEL = WM_USER + 0x1000 + 7;
        private const int WM_MONI_P_LOCKON_CREATHND = WM_USER + 0x1000 + 8;
        private const int WM_MONI_P_FACEMACTCH_MFORM_ACTIVATED = WM_USER + 0x1000 + 9;
        private const int WM_MONI_P_FACEMACTCH_VIEW = WM_USER + 0x1000 + 10;
        private const int WM_MONI_P_CLLIVELINK_GETMONIINFO = WM_USER + 0x1000 + 11;
        private const int WM_MONI_P_CLLIVELINK_GETDATETIME = WM_USER + 0x1000 + 12;
        private const int WM_MONI_P_CLLIVELINK_GETDATETIMEFORJUST = WM_USER + 0x1000 + 13;
        /// <summary>
        /// Names in this block switch between the MAIN, MONI and MON prefixes, but the prefix does
        /// not change the range: each one is still WM_USER + 0x1000 plus its offset.
        /// </summary>
        private const int WM_MAIN_P_CHANGEMODE = WM_USER + 0x1000 + 14;
        private const int WM_MAIN_P_SETNOGOOD = WM_USER + 0x1000 + 15;
        private const int WM_MAIN_P_ALLUPDATE = WM_USER + 0x1000 + 16;
        private const int WM_MONI_P_AREACLICK = WM_USER + 0x1000 + 17;
        private const int WM_MONI_P_PLAYBACKCONTROL = WM_USER + 0x1000 + 18;
        private const int WM_MAIN_P_FULLSCREEN = WM_USER + 0x1000 + 19;
        private const int WM_MONI_P_JUDGE_OTHER_MENU = WM_USER + 0x1000 + 20;
        private const int WM_MONI_P_QUERY_CAMERALINK = WM_USER + 0x1000 + 21;
        private const int WM_MAIN_P_HEALTH_CHK_RESULT = WM_USER + 0x1000 + 22;
        private const int WM_MONI_P_COMMUNICATION_ERR_CLEAR = WM_USER + 0x1000 + 23;
        private const int WM_MONI_P_ALLFRAME_CLEAR = WM_USER + 0x1000 + 24;
        private const int WM_MONI_P_AREASTATUS_CLEAR = WM_USER + 0x1000 + 25;
        /// <summary>
        /// The two ASM_P names belong to the same window-message sequence despite their prefix, at
        /// offsets 26 and 27.
        /// </summary>
        private const int ASM_P_LIVE_SEQUENCE_CHANGE = WM_USER + 0x1000 + 26;
        private const int ASM_P_SELECT_AREA_FOCUS = WM_USER + 0x1000 + 27;
        private const int WM_MON_P_DISPLAY_FISHEYE_PANEL = WM_USER + 0x1000 + 28;
        private const int WM_MON_P_CLOSE_FISHEYE_PANEL = WM_USER + 0x1000 + 29;
        private const int WM_MON_P_FISHEYE_CONTROL_CALL = WM_USER + 0x1000 + 30;
        private const int WM_MON_P_FISHEYE_RECEIVE_MODE_CHANGE = WM_USER + 0x1000 + 31;
        private const int WM_MON_P_FISHEYE_CROPPOS_DELETE = WM_USER + 0x1000 + 32;
        private const int WM_MON_P_JUDGE_CONTINUE = WM_USER + 0x1000 + 33;
        private const int WM_MAIN_P_ASR500_PAN_TILT_RESET = WM_USER + 0x1000 + 34;
        private const int WM_MONI_P_GETVIDEOTIMEOUT_ERROR = WM_USER + 0x1000 + 35;
        private const int WM_MONI_P_RECONNECTTIMEOUT_ERROR = WM_USER + 0x1000 + 36;
        private const int WM_MONI_P_SIGNALAGREE_ERROR = WM_USER + 0x1000 + 37;
        private const int WM_MAIN_P_SINGULAR_LIVE = WM_USER + 0x1000 + 38;
        private const int WM_MONI_P_SETASRMODE = WM_USER + 0x1000 + 39;
        // Commands carried in WM_COPYDATA text (wmp).
        private const int WMP_FIX_P_LIVE_PLAY = 0x1000 + 0;
        /// <summary>
        /// Offsets here start again at 0 (WMP_FIX_P_LIVE_PLAY above) and run to 30, so
        /// WMP_MAIN_P_IMAGE_PLAY is 0x1000 + 1 = 4097 and MSG_MAIN_P_AREA_CHECK is 0x1000 + 30 =
        /// 4126.
        /// </summary>
        private const int WMP_MAIN_P_IMAGE_PLAY = 0x1000 + 1;
        private const int WMP_MAIN_P_IMAGE_PLAY2 = 0x1000 + 2;
        private const int WMP_MAIN_P_CAM_SELECT = 0x1000 + 3;
        private const int WMP_MONI_P_IMAGE_INFO_SET = 0x1000 + 4;
        private const int WMP_MAIN_P_CAM_RESET = 0x1000 + 5;
        private const int WMP_CAM_FOCUS_AUTOTRACK = 0x1000 + 6;
        private const int WMP_MAIN_P_CAM_AUTO_PRESETSEQUENCE = 0x1000 + 7;
        private const int WMP_MAIN_P_CAM_AUTO_PATROLEXTEND_PATROL = 0x1000 + 8;
        private const int WMP_MAIN_P_CAM_AUTO_PATROLEXTEND_SCOPE = 0x1000 + 9;
        private const int WMP_MAIN_P_CAM_AUTO_PATROLEXTEND_SCOPEXTEND = 0x1000 + 10;
        private const int WMP_MAIN_P_CAM_PRESET_POSITION = 0x1000 + 11;
        private const int WMP_MAIN_P_PRESET_ENTRY = 0x1000 + 12;
        private const int WMP_DEL_CAM_PRESET = 0x1000 + 13;
        private const int WMP_MAIN_P_CAM_PANTILT_START = 0x1000 + 14;
        /// <summary>
        /// Membership in this set comes from the bare 0x1000 base, not from the prefix: the MSG_,
        /// WM_MSGMENU_, WM_EDGEMENU_ and VIEW_ names below are copied-data command numbers too, and
        /// must be compared with the text's command value, not with the window message number.
        /// </summary>
        private const int MSG_MAIN_P_CAMERA_PANTILT_PADEND = 0x1000 + 15;
        private const int WMP_MAIN_P_IMAGE_ACQUIRE_IMAGE = 0x1000 + 16;
        private const int WMP_MAIN_P_TEXTAREA_SET = 0x1000 + 17;
        private const int WMP_MAIN_P_SEARCH_IMAGE_PLAY = 0x1000 + 18;
        private const int WMP_MAIN_P_REPLAY_Regular = 0x1000 + 19;
        /// <summary>
        /// Despite the WM_ prefix, this value is 0x1000 + 20 = 4116, which lies inside the
        /// copied-data command range.
        /// </summary>
        private const int WM_MSGMENU_REPLAY = 0x1000 + 20;
        private const int WMP_MAIN_P_SET_POST_AUX_TEST_LUMPLIGHT = 0x1000 + 21;
        private const int WM_MSGMENU_MIVIE_VIEW = 0x1000 + 22;
        private const int WM_EDGEMENU_REPLAY = 0x1000 + 23;
        private const int WMP_MSG_SDCARD_RECORD_START = 0x1000 + 24;
        private const int WMP_MSG_SDCARD_RECORD_STOP = 0x1000 + 25;
        private const int VIEW_FULLSCREEN = 0x1000 + 26;
        private const int WMP_MAIN_D_ALL_SELECT_START = 0x1000 + 27;
        private const int WMP_MAIN_P_LIVE_SELECT_PLAY = 0x1000 + 28;
        private const int MSG_MAIN_SEND_PLAY_STATUS_TOP = 0x1000 + 29;
        /// <summary>
        /// This is the highest command offset in use, so a new command takes 0x1000 + 31.
        /// </summary>
        private const int MSG_MAIN_P_AREA_CHECK = 0x1000 + 30;
    }
}
