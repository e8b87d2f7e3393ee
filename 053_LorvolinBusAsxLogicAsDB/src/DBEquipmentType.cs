namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 機器種別（T_MEQUIPMENT.EQUIPMENT_TYPE の値、EquipmentHardwareType と同じ番号）
    /// </summary>
    public enum DBEquipmentType
    {
        /// <summary>レコーダー</summary>
        Recorder = 0,
        /// <summary>カメラ（自立型）</summary>
        Camera = 1,
        /// <summary>エンコーダー</summary>
        Encoder = 2,
        /// <summary>デコーダー</summary>
        Decoder = 3,
        /// <summary>顔照合サーバー</summary>
        FMServer = 4,
        /// <summary>ネットワークマイク</summary>
        NetworkMic = 5,
        /// <summary>POS</summary>
        POS = 6,
        /// <summary>表示用カタログ名に地域接頭辞（"XX-"）が付く機種</summary>
        CrossBornType = 7,

        // Other spellings used by the callers (051 EquipmentSetting, SqlApplyOldDatabaseSetting).
        IndCamera = Camera,
    }
}
