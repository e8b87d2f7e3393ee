using System;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ユニークID採番対象テーブル種別
    /// </summary>
    public enum UniqueIdNumberingTable
    {
        /// <summary>
        /// 未定義
        /// </summary>
        [Obsolete("この列挙値はテスト以外で使用しないで下さい。")]
        UnknownTable = 0,
        /// <summary>
        /// M_EQUIPMENTテーブル
        /// </summary>
        MEquipment = 1,

        /// <summary>
        /// M_CAMERAテーブル
        /// </summary>
        MCamera = 2,

        /// <summary>
        /// O_OFFLINE_EQUIPMENTテーブル
        /// </summary>
        OffLineEquipment = 3,

        /// <summary>
        /// O_OFFLINE_CAMERAテーブル
        /// </summary>
        OffLineCamera = 4,

        // Other spellings used by the callers (051 SqlEquipmentSetting).
        T_MEQUIPMENT = MEquipment,
        T_MCAMERA = MCamera,
        T_MOFFLINE_EQUIPMENT = OffLineEquipment,
        T_MOFFLINE_CAMERA = OffLineCamera,
    }   
}
