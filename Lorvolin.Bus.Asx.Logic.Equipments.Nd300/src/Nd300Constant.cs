/*
 * Holds the shared constants for the ND300 equipment code: log category names, lineup aliases,
 * command names, and enums whose values are borrowed from framework types. The value-aliasing
 * enums let callers compare raw framework values against these members with a plain integer cast.
 */
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// ND300 の定数（ログの分類名、モニタ種別）。ログの分類名はこの部品の他のファイルが書く名前と同じ。
    /// </summary>
    public static class Nd300Constant
    {
        /// <summary>ND300 の制御ログの分類</summary>
        public const string CategoryNd300Control = "Nd300";
        /// <summary>カメラ操作の可否のログの分類（ND400 と共通の処理）</summary>
        public const string CategoryNd400Control = "Nd400";

        /// <summary>ビデオコントロールを置いたモニタ（IVideoActiveX.Monitor）: 0 が主画面（033 と同じ）</summary>
        public enum AxMonitorType
        {
            MonitorMonitor1 = 0,
        }
    }

    /// <summary>ND300 が比べる機器ラインナップ: ND3_20 は 300 シリーズ、ND2_90 は 290 シリーズ。</summary>
    public static class LineupSetting
    {
        /// <summary>
        /// Both are aliases of ConstantManager.LineupValue members, so PlayComponent compares
        /// ConstantManager.Lineup against them directly.
        /// </summary>
        public const ConstantManager.LineupValue ND3_20 = ConstantManager.LineupValue.ASM300, ND2_90 = ConstantManager.LineupValue.ASM30;
    }

    /// <summary>カメラの圧縮形式（Nd300Component.ImageFormat に入る CompressType の値）</summary>
    public enum EquipmentImageFormat
    {
        /// <summary>
        /// Each member carries its CompressType value, so PlayComponent.AxPlayPropertySet matches
        /// the integer from ImageFormat against these members by casting them to int.
        /// </summary>
        ImageFormatMJpeg = CompressType.Jpeg,
        ImageFormatMpeg4 = CompressType.Mpeg4,
        ImageFormatH264 = CompressType.H264,
    }

    /// <summary>表示する映像の取り方（Nd300Component.DisplayImage）: 録画装置の映像（主）か、カメラ直接（副表示）か。</summary>
    public enum DisplayImageCondition
    {
        /// <summary>
        /// The members take the ConnectionType values, so a connection type and a display condition
        /// can be compared without any mapping.
        /// </summary>
        Primary = Common.Camera.ConnectionType.Recorder,
        Secondary = Common.Camera.ConnectionType.Camera,
    }

    /// <summary>Equipments.xml のコマンド名</summary>
    public static class CommandName
    {
        public const string ForcedStop = "ForcedStop";
    }

    /// <summary>WebMedia コントロールの値</summary>
    public static class WebMediaDef
    {
        /// <summary>フレーム日時の時刻モード（GetImageData の TimeMode）: 1 は夏時間（033 と同じ）</summary>
        public enum TimeModeDef
        {
            Normal = 0,
            Summer = 1,
        }
    }
}
