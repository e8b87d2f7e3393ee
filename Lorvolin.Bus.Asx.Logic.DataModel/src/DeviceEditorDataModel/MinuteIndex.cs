/*
 * Quarter-hour minute choices; each member's value equals its minute, and -1 means nothing is
 * selected.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    public enum MinuteIndex
    {
        /// <summary>未選択</summary>
        idx_NoSelect = -1,
        /// <summary>0分</summary>
        idx_00,
        /// <summary>15分</summary>
        idx_15 = 15,
        /// <summary>30分</summary>
        idx_30 = 30,
        /// <summary>45分</summary>
        idx_45 = 45,
    }

}
