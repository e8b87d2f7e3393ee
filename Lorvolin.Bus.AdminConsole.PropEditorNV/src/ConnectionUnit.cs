/*
 * Defines the recording-setting option values as enums whose members take their numbers straight
 * from the RecProperties and RecPropertiesNd4V32x enums. Because the numbers are shared, a value
 * picked in the editor can be cast through int to the device-setting enum and back without any
 * lookup table. InputResolution, InputRate, AudioMode and Define.CameraQuality sit inside the
 * static class ConnectionUnit, and MicroAudioChannel sits at namespace level. None of these types
 * holds state or logic. The numbers and their order are fixed entirely by the source enums, so
 * changing those enums changes these values on the next build.
 */
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 録画設定の値（録画装置の設定ファイルに入る値）。解像度は RecProperties.RecResolveNv3、
    /// 画質は RecPropertiesNd4V32x.RecQuality、音声は RecCamAudioNx4 の値と同じ。
    /// </summary>
    public static class ConnectionUnit
    {
        /// <summary>撮影画像サイズ</summary>
        public enum InputResolution
        {
            /// <summary>
            /// Each member is the int value of the RecResolveNv3 member beside it. The numbers and
            /// their order come from that enum, not from the order written here, so code must not
            /// assume the values are consecutive or ascending.
            /// </summary>
            RESOL_QVGA = (int)RecProperties.RecResolveNv3.SetupQVGA,
            RESOL_VGA = (int)RecProperties.RecResolveNv3.SetupVGA,
            RESOL_SXVGA = (int)RecProperties.RecResolveNv3.SetupSXVGA,
            RESOL_QVGAW = (int)RecProperties.RecResolveNv3.SetupQVGAW,
            RESOL_HVGAW = (int)RecProperties.RecResolveNv3.SetupHVGAW,
            RESOL_HD = (int)RecProperties.RecResolveNv3.SetupHD,
            RESOL_FHD = (int)RecProperties.RecResolveNv3.SetupFHD,
            RESOL_SVGA = (int)RecProperties.RecResolveNv3.SetupSVGA,
            RESOL_QXGA = (int)RecProperties.RecResolveNv3.SetupQXGA,
            RESOL_12M = (int)RecProperties.RecResolveNv3.Setup12M,
            RESOL_5M = (int)RecProperties.RecResolveNv3.Setup5M,
            RESOL_4KUHD = (int)RecProperties.RecResolveNv3.Setup4KUHD,
            RESOL_WQHD = (int)RecProperties.RecResolveNv3.SetupWQHD,
            RESOL_9M = (int)RecProperties.RecResolveNv3.Setup9M,
            RESOL_8M = (int)RecProperties.RecResolveNv3.Setup8M,
            RESOL_4M = (int)RecProperties.RecResolveNv3.Setup4M,
            RESOL_1_6M = (int)RecProperties.RecResolveNv3.Setup1_6M,
            RESOL_0_4M = (int)RecProperties.RecResolveNv3.Setup0_4M,
            RESOL_0_1M = (int)RecProperties.RecResolveNv3.Setup0_1M,
        }

        /// <summary>撮影フレームレート（ips × 100）</summary>
        public enum InputRate
        {
            /// <summary>
            /// The number in each member name is only a label. The stored value is that of the
            /// matching RecRate member, so RATE_300 is not 300 unless RecRate makes it so.
            /// </summary>
            RATE_100 = (int)RecProperties.RecRate.SetupNt0100,
            RATE_300 = (int)RecProperties.RecRate.SetupNt0300,
            RATE_500 = (int)RecProperties.RecRate.SetupNt0500,
            RATE_1000 = (int)RecProperties.RecRate.SetupNt1000,
            RATE_1500 = (int)RecProperties.RecRate.SetupNt1500,
            RATE_3000 = (int)RecProperties.RecRate.SetupNt3000,
            RATE_6000 = (int)RecProperties.RecRate.SetupNt6000,
        }

        /// <summary>音声録音</summary>
        public enum AudioMode
        {
            /// <summary>
            /// There are only two named states. Casting a device value that is neither SetupOff nor
            /// SetupOn still gives an AudioMode value, just one with no named member.
            /// </summary>
            OFF = (int)RecProperties.RecCamAudioNx4.SetupOff,
            ON = (int)RecProperties.RecCamAudioNx4.SetupOn,
        }

        /// <summary>
        /// A nested static class that holds only CameraQuality; code reaches it as
        /// ConnectionUnit.Define.CameraQuality.
        /// </summary>
        public static class Define
        {
            /// <summary>画質</summary>
            public enum CameraQuality
            {
                /// <summary>
                /// The quality values come from RecPropertiesNd4V32x.RecQuality, a different source
                /// class from the one the other enums here use.
                /// </summary>
                ExtremeSuperior = (int)RecPropertiesNd4V32x.RecQuality.XF,
                SUPERIOR = (int)RecPropertiesNd4V32x.RecQuality.SF,
                FINE = (int)RecPropertiesNd4V32x.RecQuality.FQ,
                NORMAL = (int)RecPropertiesNd4V32x.RecQuality.NQ,
            }
        }
    }

    /// <summary>音声録音に指向性マイクのカメラを選ぶ値（カメラ番号）</summary>
    public enum MicroAudioChannel
    {
        /// <summary>
        /// There is one member per RecCamCh member, 1 to 32. As with the rates, the channel number
        /// in the name is not the stored value, which comes from RecCamCh.
        /// </summary>
        CAM_CH1 = (int)RecProperties.RecCamCh.SetupCh1,
        CAM_CH2 = (int)RecProperties.RecCamCh.SetupCh2,
        CAM_CH3 = (int)RecProperties.RecCamCh.SetupCh3,
        CAM_CH4 = (int)RecProperties.RecCamCh.SetupCh4,
        CAM_CH5 = (int)RecProperties.RecCamCh.SetupCh5,
        CAM_CH6 = (int)RecProperties.RecCamCh.SetupCh6,
        CAM_CH7 = (int)RecProperties.RecCamCh.SetupCh7,
        CAM_CH8 = (int)RecProperties.RecCamCh.SetupCh8,
        CAM_CH9 = (int)RecProperties.RecCamCh.SetupCh9,
        CAM_CH10 = (int)RecProperties.RecCamCh.SetupCh10,
        CAM_CH11 = (int)RecProperties.RecCamCh.SetupCh11,
        CAM_CH12 = (int)RecProperties.RecCamCh.SetupCh12,
        CAM_CH13 = (int)RecProperties.RecCamCh.SetupCh13,
        CAM_CH14 = (int)RecProperties.RecCamCh.SetupCh14,
        CAM_CH15 = (int)RecProperties.RecCamCh.SetupCh15,
        CAM_CH16 = (int)RecProperties.RecCamCh.SetupCh16,
        CAM_CH17 = (int)RecProperties.RecCamCh.SetupCh17,
        CAM_CH18 = (int)RecProperties.RecCamCh.SetupCh18,
        CAM_CH19 = (int)RecProperties.RecCamCh.SetupCh19,
        CAM_CH20 = (int)RecProperties.RecCamCh.SetupCh20,
        CAM_CH21 = (int)RecProperties.RecCamCh.SetupCh21,
        CAM_CH22 = (int)RecProperties.RecCamCh.SetupCh22,
        CAM_CH23 = (int)RecProperties.RecCamCh.SetupCh23,
        CAM_CH24 = (int)RecProperties.RecCamCh.SetupCh24,
        CAM_CH25 = (int)RecProperties.RecCamCh.SetupCh25,
        CAM_CH26 = (int)RecProperties.RecCamCh.SetupCh26,
        CAM_CH27 = (int)RecProperties.RecCamCh.SetupCh27,
        CAM_CH28 = (int)RecProperties.RecCamCh.SetupCh28,
        CAM_CH29 = (int)RecProperties.RecCamCh.SetupCh29,
        CAM_CH30 = (int)RecProperties.RecCamCh.SetupCh30,
        CAM_CH31 = (int)RecProperties.RecCamCh.SetupCh31,
        CAM_CH32 = (int)RecProperties.RecCamCh.SetupCh32,
    }
}
