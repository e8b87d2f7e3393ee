/*
 * Collects shared constants: the 0 and 1 values of a disabled/enabled choice and, in Id, numeric
 * wording IDs.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon
{
    /// <summary>
    /// 共通の文言ID（WordingCtrl.GetWord に渡す）と、有効/無効の選択肢の値
    /// </summary>
    public static class Word
    {
        /// <summary>選択肢の値：無効</summary>
        public const int WD_DOC_CMN_FALSE = 0;
        /// <summary>選択肢の値：有効</summary>
        public const int WD_DOC_CMN_TRUE = 1;

        public static class Id
        {
            /// <summary>
            /// The four IDs run consecutively from 130000001 to 130000004.
            /// </summary>
            public const int DOC_NW_DEV_DHCP_INVALID = 130000001;
            public const int DOC_NW_DEV_DHCP_ENABLE = 130000002;
            public const int DOC_NW_FUNCTIONAL_INVALID = 130000003;
            public const int DOC_SUBNETMASK_ALL = 130000004;
        }
    }
}
