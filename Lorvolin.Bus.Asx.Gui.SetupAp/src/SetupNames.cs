using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 機器の4ストリームモード（EquipmentModel.FourStreamMode の値、FourStreamModeType と同じ番号）
    /// </summary>
    internal enum FourStreamMode
    {
        /// <summary>4ストリームモード無し</summary>
        FourStreamMode_Nothing = FourStreamModeType.None,
        /// <summary>再配信サーバストリーム</summary>
        FourStreamMode_Recorded = FourStreamModeType.On,
        /// <summary>オリジナルストリーム</summary>
        FourStreamMode_Original = FourStreamModeType.Off,

        // The same modes under the names of the user camera permission dialog.
        NODIVIDE = FourStreamMode_Nothing, DIVIDE = FourStreamMode_Recorded, DISP_CH1_ONLY = FourStreamMode_Original,
    }

    /// <summary>
    /// 機器種別（EquipmentModel.EquipmentType）の設定画面での名称
    /// </summary>
    /// <remarks>
    /// The camera trees of the setup dialogs name the equipment kinds of DBEquipmentType
    /// (053) under these names. Kinds this system does not register (NVR, external input, DIO
    /// digitizer, sensor box) have values no equipment row holds.
    /// </remarks>
    internal enum SetupEquipmentType
    {
        Camera = DBEquipmentType.Camera,
        Encorder = DBEquipmentType.Encoder,
        VIDEO_SOURCE = DBEquipmentType.Camera,
        VS_DECODER = DBEquipmentType.Encoder,
        MicIpHub = DBEquipmentType.NetworkMic,
        AUDIO_SOURCE = DBEquipmentType.NetworkMic,
        NVR = -1,
        ExternalInput = -2,
        DIO_DIGITIZER = -3,
        SENSOR_BOX = -4,
    }

    /// <summary>
    /// カメラのストリーム種別（CameraModel.StreamType の値）のうち設定画面が見分けるもの
    /// </summary>
    internal enum FourStreamType
    {
        /// <summary>魚眼（切り出し）ストリーム</summary>
        FishEye = 2,
    }

    /// <summary>
    /// 機器のカメラ一覧のストリーム番号（CameraList のキー）
    /// </summary>
    internal enum StreamNo
    {
        /// <summary>ストリーム1（高画質）</summary>
        High = 1,
    }

    /// <summary>
    /// 録画装置のログ取得（IRecorderLogList）の結果
    /// </summary>
    internal static class RecorderLogManager
    {
        /// <summary>IRecorderLogList の各取得メソッドの戻り値</summary>
        public enum IrleErrCode
        {
            /// <summary>取得成功</summary>
            RLE_OK = 0,
            /// <summary>ログ無し（応答にデータが無い）</summary>
            RLE_NO_DATA = 1,
            /// <summary>ログオンしていない（UID無し）</summary>
            RLE_NO_UID = -1,
            /// <summary>応答の形式エラー</summary>
            RLE_FORMAT_ERROR = -2,
            /// <summary>CGI送信失敗</summary>
            RLE_CGI_ERROR = -1001,
        }
    }
}
