/*
 * Groups constants under EnumWrapper.Contains that settings screens compare with stored database
 * values. The numbers are those stored values, so renumbering a member would break the comparison.
 */
namespace Lorvolin.Bus.Asx.Gui.ASM300AP
{
    /// <summary>
    /// 設定画面が DB の値と比べる定数（ユーザーの管理者フラグ、アラーム時の自動ライブ切替）。
    /// </summary>
    public static class EnumWrapper
    {
        public static class Contains
        {
            /// <summary>T_MUSER.ADMIN_FLG（1：管理者）</summary>
            public enum AdminFlag
            {
                AdminFlag_NO = 0,
                AdminFlag_YES = 1,
            }

            /// <summary>AUTO_LIVE_SWITCH_TYPE（0：切り替えない）</summary>
            public enum AutoLiveScreenSwitchType
            {
                OFF = 0,
                ON = 1,
            }

            /// <summary>
            /// AUTO_LIVE_SCREEN_COUNT: the pane count, or count*100+variant for the variant layouts,
            /// as the live monitors (008, 016) read it.
            /// </summary>
            public enum AutoLiveScreenCount
            {
                Split1 = 1,
                /// <summary>
                /// Variant layouts encode count*100+variant: Split2A is 201, meaning 2 panes,
                /// variant 1, and Split4E is 405, meaning 4 panes, variant 5. Plain layouts such as
                /// Split4 keep the bare count 4.
                /// </summary>
                Split2A = 201,
                Split2B = 202,
                Split3A = 301,
                Split3B = 302,
                Split3C = 303,
                Split4 = 4,
                Split4E = 405,
                Split5 = 5,
                Split6 = 6,
                Split6A = 601,
                Split7 = 7,
                Split7A = 701,
                Split9 = 9,
                Split10 = 10,
                Split13 = 13,
                Split16 = 16,
                Split25 = 25,
                Split36 = 36,
                Split49 = 49,
                Split64 = 64,
            }
        }
    }
}
