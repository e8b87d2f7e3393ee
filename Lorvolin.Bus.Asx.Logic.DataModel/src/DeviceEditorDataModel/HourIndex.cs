namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// Hour choice for schedules. Each member's value equals its hour, idx_00 = 0 up to idx_24 =
    /// 24, so casting to int gives the hour directly. idx_24 lets a period end at 24 o'clock, and
    /// idx_NoSelect = -1 marks no choice, so neither is a clock hour in 0-23.
    /// </summary>
    public enum HourIndex
    {
        /// <summary>未選択</summary>
        idx_NoSelect = -1,
        /// <summary>0時</summary>
        idx_00,
        /// <summary>1時</summary>
        idx_01,
        /// <summary>2時</summary>
        idx_02,
        /// <summary>3時</summary>
        idx_03,
        /// <summary>4時</summary>
        idx_04,
        /// <summary>5時</summary>
        idx_05,
        /// <summary>6時</summary>
        idx_06,
        /// <summary>7時</summary>
        idx_07,
        /// <summary>8時</summary>
        idx_08,
        /// <summary>9時</summary>
        idx_09,
        /// <summary>10時</summary>
        idx_10,
        /// <summary>11時</summary>
        idx_11,
        /// <summary>12時</summary>
        idx_12,
        /// <summary>13時</summary>
        idx_13,
        /// <summary>14時</summary>
        idx_14,
        /// <summary>15時</summary>
        idx_15,
        /// <summary>16時</summary>
        idx_16,
        /// <summary>17時</summary>
        idx_17,
        /// <summary>18時</summary>
        idx_18,
        /// <summary>19時</summary>
        idx_19,
        /// <summary>20時</summary>
        idx_20,
        /// <summary>21時</summary>
        idx_21,
        /// <summary>22時</summary>
        idx_22,
        /// <summary>23時</summary>
        idx_23,
        /// <summary>24時</summary>
        idx_24,
    }
}
