/*
 * Gives PropRecKind property IDs as int constants for code that works with int IDs; each value is
 * exactly the cast PropRecKind member.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// NV3 共通のプロパティ種別ID。値は RecProperties.PropRecKind と同じ。
    /// </summary>
    public static class CommDef
    {
        /// <summary>
        /// The sources mix suffixes: time zone uses an Nv2 member, while adjust mode and language
        /// use Nv3 members.
        /// </summary>
        public const int VAL_ID_SYS_DATE_TZ = (int)RecProperties.PropRecKind.SysDateTimeZoneNv2;
        public const int VAL_ID_SYS_DATE_AUTO_ADJUST = (int)RecProperties.PropRecKind.SysDateTimeAdjModeNv3;
        public const int VAL_ID_SYS_BAS_LANG = (int)RecProperties.PropRecKind.SysBasLanguageNv3;
        public const int VAL_ID_SYS_DATE_YEAR_FM_IN = (int)RecProperties.PropRecKind.SysDateInYear;
        public const int VAL_ID_SYS_DATE_YEAR_FM_OUT = (int)RecProperties.PropRecKind.SysDateOutYear;
    }
}
