/*
 * Defines small enums that take their numbers from other types, so settings code can use local
 * names for stored values, plus string constants for model names. AdvancedSettingData nests
 * narrower copies of some of these enums. An empty subclass in FW.HttpControls exposes the same
 * nested types under that namespace.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using PanTiltType = Lorvolin.Bus.Asx.FW.Common.ConstantManager.PanTiltType;

namespace Lorvolin.Bus.Asx.Logic.Controls
{
    /// <summary>
    /// 映像取得対象（CameraModel.GetTarget）: コンソール（017）の録画機器のライブ取得の選択肢
    /// （LiveTargetType）と同じ番号。機器の一覧登録（EquipmentCatalogListSetting）も 1（レコーダ）・
    /// 2（カメラ）を渡す。オートはレコーダから取る。
    /// </summary>
    public enum VideoGetTarget
    {
        /// <summary>
        /// Both numbers come from LiveTargetType, so changing that type changes these members too.
        /// </summary>
        AutoInformation = AdvancedSettingViewModel.LiveTargetType.Recorder,
        Compatible = AdvancedSettingViewModel.LiveTargetType.Camera,
    }

    /// <summary>
    /// 4ストリーム（切り出し）モード（EquipmentModel/CameraModel.FourStreamMode: 0 なし、1 切り出した
    /// ストリームを機器の下に並べる、2 CH1 が機器を表す。017 の FourStreamMode と同じ番号）と、
    /// 既定の圧縮方式と比べる M-JPEG（CompressType の値）。
    /// </summary>
    public enum CompressMode
    {
        No = 0,
        Crop4stream1ch = 1,
        Crop4stream4ch = 2,
        /// <summary>
        /// Mjpeg takes the number of CompressType.Jpeg, so it compares equal to that compress type
        /// rather than to a crop mode.
        /// </summary>
        Mjpeg = (int)CompressType.Jpeg,
    }

    /// <summary>ストリーム種別の未選択（StreamType.None）</summary>
    public enum StreamMode
    {
        /// <summary>
        /// Takes its number from StreamType.None, so it stays equal to that value.
        /// </summary>
        None = (int)StreamType.None,
    }

    /// <summary>フレームレートの未選択</summary>
    public enum FrameRateMode
    {
        NoSelect = 0,
    }

    /// <summary>単体のネットワークマイクの連携情報を置くキー（マイクのチャンネル 1）</summary>
    public enum NetworkMicStreamMode
    {
        First = 1,
    }

    /// <summary>エンコーダのチャンネルの機種が登録済みのものと同じか（違えば既定値を取り直す）</summary>
    public enum OnlyFtpPortFlagEnum
    {
        NotDifferOnlyFtpPort = 0,
        DifferOnlyFtpPort = 1,
    }

    /// <summary>機器登録が比べる機種名（Equipments.xml の機種名、カメラは HDR 情報の機種名）</summary>
    public static class ModelDefine
    {
        /// <summary>
        /// These are const, so code in other assemblies copies the text in when it is built and
        /// sees a change only after a rebuild.
        /// </summary>
        public const string ND400 = "ND400";
        public const string NX400 = "NX400";
        public const string NT304 = "NT304";
        public const string NT314 = "NT314";
        public const string CAMERA_4K2K = "CAMERA_4K2K";
        public const string FISHEYE_CAMERA = "FISHEYE_CAMERA";
        public const string MULTISENSOR_CAMERA = "MULTISENSOR_CAMERA";
        public const string IND_CAMERA_4K2K = "IND_CAMERA_4K2K";
        public const string IND_FISHEYE_CAMERA = "IND_FISHEYE_CAMERA";
        public const string IND_MULTISENSOR_CAMERA = "IND_MULTISENSOR_CAMERA";
        public const string IND_GXE500 = "IND_GXE500";
        public const string IND_GXE100 = "IND_GXE100";
    }

    /// <summary>
    /// 詳細設定の値のうち機器登録（EquipmentSettingDataConvert）が書くもの。
    /// </summary>
    public class AdvancedSettingData
    {
        /// <summary>4ストリーム（切り出し）モード</summary>
        public enum CompressMode
        {
            /// <summary>
            /// Mirrors only the two crop members of Controls.CompressMode and stays in step with
            /// them. There is no No or Mjpeg member here.
            /// </summary>
            Crop4stream1ch = Controls.CompressMode.Crop4stream1ch,
            Crop4stream4ch = Controls.CompressMode.Crop4stream4ch,
        }

        /// <summary>御上（CameraModel.Mikami）: 0 は未設定・機能なし、1 は対応（MikamiType）</summary>
        public enum MikamiFunction
        {
            NoFunction = MikamiType.Normal,
            Compatible = MikamiType.Mikami,
        }

        /// <summary>
        /// パンチルト種別: 魚眼を 1CH ずつ切り出したストリームは子機の魚眼カメラと同じ種別
        /// （CameraCatalogInfo が子機に付ける FishEye2）、NW96x はコンソール（017）が同じ機種に書く種別。
        /// </summary>
        public enum PanTiltTypeConst
        {
            /// <summary>
            /// The member names do not describe the PanTiltType they hold. Callers go by the value,
            /// FishEye2 or Internal.
            /// </summary>
            NoImpactOnVideoQuality = PanTiltType.FishEye2,
            ExternalExpressionLineOut = PanTiltType.Internal,
        }

        /// <summary>映像取得対象</summary>
        public enum VideoGetTarget
        {
            /// <summary>
            /// Only AutoInformation is mirrored here. Compatible exists only on the outer enum.
            /// </summary>
            AutoInformation = Controls.VideoGetTarget.AutoInformation,
        }
    }
}

namespace Lorvolin.Bus.Asx.FW.HttpControls
{
    /// <summary>
    /// 同じ詳細設定の値を FW.HttpControls の名前で読む呼び出し元のためのもの（中の列挙型は上と同じ）。
    /// </summary>
    public class AdvancedSettingData : Logic.Controls.AdvancedSettingData
    {
    }
}
