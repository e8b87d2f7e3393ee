namespace Lorvolin.Bus.Asx.Gui.LiveMonitor
{
    /// <summary>
    /// ライブ専用モニタの画像エリア
    /// The live monitor shows its video in the live IP windows it hosts; of the image area it keeps
    /// only the layout codes that its alarm switching names. Area numbers run on a grid of rows of
    /// 8 (16 areas: 0-3, 8-11, 16-19, 24-27).
    /// </summary>
    public static class ImageAreaUC
    {
        /// <summary>
        /// 画像エリアの表示モード
        /// </summary>
        public enum AreaModeType
        {
            /// <summary>無効</summary>
            TypeInvalid,
            /// <summary>1画面</summary>
            TypeOne,
            /// <summary>4画面</summary>
            TypeFour,
            /// <summary>9画面</summary>
            TypeNine,
            /// <summary>16画面</summary>
            TypeSixteen,
            /// <summary>25画面</summary>
            TypTwentyFive,
            /// <summary>36画面</summary>
            ThirtySix,
            /// <summary>49画面 (7 x 7)</summary>
            ThirtyNine,
            /// <summary>64画面</summary>
            SixtyFour,
            /// <summary>シーケンス 3画面 (103)</summary>
            SEQ103,
            /// <summary>シーケンス 3画面 (203)</summary>
            SEQ203,
            /// <summary>前画像 3画面 (301)</summary>
            PrevImg301,
            /// <summary>前画像 3画面 (302)</summary>
            PrevImg302,
            /// <summary>前画像 2画面</summary>
            PrevImgPrm02,
            /// <summary>顔照合 固定</summary>
            FCImgFixed,
            /// <summary>顔照合 可変 DFX</summary>
            FCImgFlexDfx,
            /// <summary>顔照合 可変</summary>
            FCImgFlex,
            /// <summary>顔照合 可変 ENT</summary>
            FCImgFlexEnt,
            /// <summary>顔照合 可変 EXTRA ENT</summary>
            FCImgFlexExtraEnt,
        }
    }
}
