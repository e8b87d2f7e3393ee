using System;
using System.Text;

namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// 詳細装置情報タイプ
    /// </summary>
    [CLSCompliant(false)]
    public enum EquipmentSettingType : byte
    {
        /// <summary>
        /// レコーダー
        /// </summary>
        Recorder    = 0x00,

        /// <summary>
        /// カメラ
        /// </summary>
        Camera      = 0x01,

        /// <summary>
        /// エンコーダー
        /// </summary>
        Encoder     = 0x02,

        /// <summary>
        /// デコーダー
        /// </summary>
        Decoder     = 0x03,

        /// <summary>
        /// FMサーバー
        /// </summary>
        FMServer    = 0x04,

        /// <summary>
        /// ネットワークマイク
        /// </summary>
        NetworkMic  = 0x05,

        /// <summary>
        /// POS
        /// </summary>
        POS         = 0x06,

        /// <summary>
        /// 不明
        /// </summary>
        Unknown     = 0x07,
    }
}
