/*
 * Computes decode settings for the video control from fixed rules. The decode width comes from the
 * number of screen panes, and the height is that width scaled to 16:9. Receive-buffer counts and
 * wait times are chosen by internet mode, and the decoder types are fixed values. The ImageFormat
 * overloads and the catalog-name overloads forward to the simpler forms, so the extra argument
 * does not change the result. CheckUseActiveXApiEnableQsv stands apart: it scans the display
 * adapters registered in the Windows registry.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 映像コントロールのデコードの設定: 画面分割数とレイアウトに応じたデコードサイズ、デコーダ、
    /// 受信バッファ。
    /// </summary>
    public static class DecodeSizeCalculation
    {
        /// <summary>等倍表示</summary>
        public enum DotByDot : int
        {
            /// <summary>
            /// Several names below share these two values, so any of them compares equal to On or
            /// Off, and ToString on such a value may return any of the matching names.
            /// </summary>
            Off = 0,
            On = 1,
            Disable = Off,
            Enable = On,
            // Spellings the 4K2K camera plug-in (021) uses.
            Use = On, NotUse = Off, Dot = On, Normal = Off,
            // The fish-eye camera's SD playback (055).
            UseDotByDot = On, NotUseDotByDot = Off,
        }

        /// <summary>映像の形式（055 の魚眼カメラが渡す）</summary>
        public enum ImageFormat : int
        {
            H264 = 0,
            H265 = 1,
        }

        /// <summary>デコードの幅（映像の形式つき: 大きさは形式によらない）</summary>
        public static int GetDecWidth(int screenNumber, DotByDot dotByDot, AreaLayoutType layoutType, AreaQuoridorType quoridorType, ImageFormat imageFormat)
        {
            return GetDecWidth(screenNumber, dotByDot, layoutType, quoridorType);
        }

        /// <summary>デコードの高さ（映像の形式つき）</summary>
        public static int GetDecHeight(int screenNumber, DotByDot dotByDot, AreaLayoutType layoutType, AreaQuoridorType quoridorType, ImageFormat imageFormat)
        {
            return GetDecHeight(screenNumber, dotByDot, layoutType, quoridorType);
        }

        /// <summary>デコードの幅（等倍表示では 0: 受信した大きさのまま）</summary>
        public static int GetDecWidth(int screenNumber, DotByDot dotByDot, AreaLayoutType layoutType, AreaQuoridorType quoridorType)
        {
            // A zero width means the decoder keeps the received size. That applies to dot-by-dot
            // display, a single pane, or the Large layout, whatever the pane count.
            if (dotByDot == DotByDot.On || screenNumber <= 1 || layoutType == AreaLayoutType.Large)
            {
                return 0;
            }
            // The panes are treated as a square grid with enough columns: 4 panes give 2 columns,
            // 5 to 9 give 3, and 10 to 16 give 4.
            int columns = (int)Math.Ceiling(Math.Sqrt(screenNumber));
            // This is integer division of a 1920-pixel row: 2 columns give 960, 3 give 640, and 4
            // give 480.
            return 1920 / columns;
        }

        /// <summary>デコードの高さ（幅の 9/16）</summary>
        public static int GetDecHeight(int screenNumber, DotByDot dotByDot, AreaLayoutType layoutType, AreaQuoridorType quoridorType)
        {
            // The multiplication comes before the integer division, so 960 gives 540, 640 gives
            // 360, 480 gives 270, and 0 stays 0.
            return GetDecWidth(screenNumber, dotByDot, layoutType, quoridorType) * 9 / 16;
        }

        /// <summary>H.264 のデコーダ（コントロールの cH264DecoderType_SSD）</summary>
        public static int GetH264DecoderType(string dispCatalogName, int screenNumber, AreaLayoutType layoutType)
        {
            // Returns 0 for every input.
            return 0;
        }

        /// <summary>H.264 のデコーダ（型番つき）</summary>
        public static int GetH264DecoderType(string dispCatalogName, int screenNumber, AreaLayoutType layoutType, string catalogName)
        {
            return GetH264DecoderType(dispCatalogName, screenNumber, layoutType);
        }

        /// <summary>H.265 のデコーダ</summary>
        public static int GetH265DecoderType(string dispCatalogName)
        {
            return 0;
        }

        /// <summary>H.265 のデコーダ</summary>
        public static int GetH265DecoderType(string dispCatalogName, string catalogName)
        {
            return GetH265DecoderType(dispCatalogName);
        }

        /// <summary>デコード前に溜めるフレーム数（インターネット接続では揺らぎに備えて多く）</summary>
        public static int GetDecodeBufferCount(int screenNumber, int fluctionCtrl, int decoderType, bool internetMode)
        {
            // Six frames when either internet mode or fluctuation control is on, three otherwise;
            // the pane count and decoder type do not affect it.
            return (internetMode || fluctionCtrl != 0) ? 6 : 3;
        }

        /// <summary>ビデオサーバー（VI）のコントロールの受信バッファ数（揺らぎ制御なし・LAN のときの数）</summary>
        public static int GetDecodeBufferCountForVI(int screenNumber)
        {
            // Always 3, because both fluctuation control and internet mode are passed as off.
            return GetDecodeBufferCount(screenNumber, 0, 0, false);
        }

        /// <summary>受信を待つ時間（ミリ秒）</summary>
        public static int GetReceiveWaitTime(int screenNumber, int fluctionCtrl, int decoderType, bool internetMode)
        {
            // 1000 ms in internet mode, 500 ms otherwise; the other parameters do not affect it.
            return internetMode ? 1000 : 500;
        }

        /// <summary>表示アダプターのクラス（Windows のデバイスクラス: ディスプレイ）</summary>
        private const string DISPLAY_CLASS_KEY = @"SYSTEM\CurrentControlSet\Control\Class\{4d36e968-e325-11ce-bfc1-08002be10318}";

        /// <summary>
        /// 映像コントロールがハードウェアデコード（Intel Quick Sync Video）を使えるか: インストールされた
        /// 表示アダプターに Intel のものがあるか。
        /// </summary>
        public static bool CheckUseActiveXApiEnableQsv()
        {
            using (Microsoft.Win32.RegistryKey displayClass = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(DISPLAY_CLASS_KEY))
            {
                if (displayClass == null)
                {
                    // With the key missing, no adapter can be examined, so hardware decoding is
                    // reported as unavailable.
                    return false;
                }
                foreach (string name in displayClass.GetSubKeyNames())
                {
                    using (Microsoft.Win32.RegistryKey adapter = displayClass.OpenSubKey(name))
                    {
                        // A subkey that cannot be opened or has no DriverDesc value is skipped;
                        // the scan goes on.
                        object description = (adapter == null) ? null : adapter.GetValue("DriverDesc");
                        // This is a case-insensitive substring match, so any description
                        // containing "intel" counts, and the first match ends the scan with true.
                        if (description != null && description.ToString().IndexOf("Intel", StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }
    }

    /// <summary>
    /// H.264 のデコーダ（GetH264DecoderType の値）: CPU（033 が戻す 1）とハードウェア（VI のライブが 3 と比べる）。
    /// </summary>
    public enum H264DecoderType : int
    {
        Software = 1,
        Hardware = 3,
    }
}
