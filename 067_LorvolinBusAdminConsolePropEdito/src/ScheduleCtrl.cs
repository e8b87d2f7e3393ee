using Lorvolin.Bus.AdminConsole;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>時</summary>
    public enum HourIndex : int
    {
        /// <summary>
        /// Index 0 means no selection, so each hour sits one above its value: idx_00 is 1 and
        /// idx_23 is 24.
        /// </summary>
        idx_NoSelect = 0,
        idx_00,
        idx_01,
        idx_02,
        idx_03,
        idx_04,
        idx_05,
        idx_06,
        idx_07,
        idx_08,
        idx_09,
        idx_10,
        idx_11,
        idx_12,
        idx_13,
        idx_14,
        idx_15,
        idx_16,
        idx_17,
        idx_18,
        idx_19,
        idx_20,
        idx_21,
        idx_22,
        idx_23,
        /// <summary>
        /// idx_24 is 25, one past 23, so a schedule range can end at midnight.
        /// </summary>
        idx_24,

    }

    /// <summary>分</summary>
    public enum MinuteIndex : int
    {
        /// <summary>無選択</summary>
        idx_NoSelect = 0,
        /// <summary>0分</summary>
        idx_00,
        /// <summary>15分</summary>
        idx_15,
        /// <summary>30分</summary>
        idx_30,
        /// <summary>45分</summary>
        idx_45,
    }
}
