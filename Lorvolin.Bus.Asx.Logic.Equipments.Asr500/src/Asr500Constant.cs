/*
 * Defines values that the ASR500 components pass to the video control: the direct-camera image
 * source taken from CameraGetTypeList, the no-zoom value, and direct or proxy access mapped onto
 * AccessType.
 */
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// 表示する映像の取り方（Asr500Component.DisplayImage の値: カメラの GET_TARGET）。2 はカメラ直接。
    /// </summary>
    public static class DisplayImageFlag
    {
        public const int DIRECT_CAMERA = (int)CameraGetTypeList.DIRECT;
    }

    /// <summary>映像コントロールの電子ズーム（EvVideo.EleZoom）: 1 はズームなし（再生と同じ値）。</summary>
    public enum Display : uint
    {
        None = 1,
    }

    /// <summary>映像コントロールの接続方法（EvVideo.AccessType）: 直接かプロキシ経由か。</summary>
    public enum ConnectOptions : uint
    {
        ASM1000 = AccessType.Direct,
        ASM1000WithProxy = AccessType.Proxy,
    }
}
