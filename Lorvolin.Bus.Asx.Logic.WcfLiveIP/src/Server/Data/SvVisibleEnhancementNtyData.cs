using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 視認性向上通知データ
    /// </summary>
    [DataContract]
    public class SvVisibleEnhancementNtyData
    {
        /// <summary>
        /// 視認性向上の制御種類(SvVisibleEnhancementNtyDataで使用)
        /// </summary>
        public enum EnhancementType
        {
            /// <summary>
            /// ON
            /// </summary>
            ON,

            /// <summary>
            /// CLEAR
            /// </summary>
            CLEAR,

            /// <summary>
            /// SET_AREA
            /// </summary>
            SET_AREA,

            /// <summary>
            /// CLEAR_AREA
            /// </summary>
            CLEAR_AREA,

            /// <summary>
            /// テキスト
            /// </summary>
            TEXT,

            /// <summary>
            /// テキスト(+ASM30)
            /// </summary>
            TEXT_ASM30,
            // Names the viewer (016) reads the same kinds under.
            Enhancement = ON, EnhancementStop = CLEAR, MaskArea = SET_AREA, MaskAreaClear = CLEAR_AREA, VisibilityText = TEXT, CameraText = TEXT_ASM30,
            // The console (017): the camera title display (shown, font size, position).
            CameraInfo = TEXT_ASM30,
            // The console's (017) enhancement set/clear, mask range set/clear, and the enhancement text display.
            EnhancementSetting = ON, EnhancementClear = CLEAR, MaskRange = SET_AREA, MaskClear = CLEAR_AREA, ViewTextDisp = TEXT,

        } ;

        /// <summary>設定・解除</summary>
        [DataMember]
        public Boolean setting;

        /// <summary>設定モード</summary>
        [DataMember]
        public Boolean settingMode;

        /// <summary>文字列表示</summary>
        [DataMember]
        public Boolean textDisp;

        /// <summary>雪SD利用フラグ</summary>
        [DataMember]
        public Int32 snowIsUse = -1;

        /// <summary>雪SD動作モード</summary>
        [DataMember]
        public Int32 snowIsMode = -1;

        /// <summary>雪SD実行レベル</summary>
        [DataMember]
        public Int32 snowIsLevel = -1;

        /// <summary>DTCC利用フラグ</summary>
        [DataMember]
        public Int32 dtccIsUse = -1;

        /// <summary>DTCC動作モード</summary>
        [DataMember]
        public Int32 dtccMode = -1;

        /// <summary>DTCC実行レベル</summary>
        [DataMember]
        public Int32 dtccLevel = -1;

        /// <summary>DTCC明るさ調整</summary>
        [DataMember]
        public Int32 dtccBrightness = -1;

        /// <summary>DTCC色階調</summary>
        [DataMember]
        public Int32 dtccColorLevel = -1;

        /// <summary>DTCC処理サイズ</summary>
        [DataMember]
        public Int32 dtccSize = -1;

        /// <summary>フレーム同期利用フラグ</summary>
        [DataMember]
        public Int32 frmsynIsUse = -1;

        /// <summary>フレーム同期動作モード</summary>
        [DataMember]
        public Int32 frmsynType = -1;

        /// <summary>フレーム同期精度</summary>
        [DataMember]
        public Int32 frmsynPrecision = -1;

        /// <summary>フレーム同期範囲</summary>
        [DataMember]
        public Int32 frmsynRange = -1;

        /// <summary>フレーム同期検出モード</summary>
        [DataMember]
        public Int32 frmsynDetectMode = -1;

        /// <summary>フレーム同期検出レベル</summary>
        [DataMember]
        public Int32 frmsynDetectLevel = -1;

        /// <summary>フレーム同期ノイズ除去レベル</summary>
        [DataMember]
        public Int32 frmsynNoiseLevel = -1;

        /// <summary>映像情報</summary>
        [DataMember]
        public Int32 ImageInfo = -1;

        /// <summary>始点ライン比X</summary>
        [DataMember]
        public Int32 startRatioX = -1;

        /// <summary>始点ライン比Y</summary>
        [DataMember]
        public Int32 startRatioY = -1;

        /// <summary>終点ライン比X</summary>
        [DataMember]
        public Int32 endRatioX = -1;

        /// <summary>終点ライン比Y</summary>
        [DataMember]
        public Int32 endRatioY = -1;

        /// <summary>文字列の表示位置</summary>
        [DataMember]
        public Int32 pos = -1;

        /// <summary>文字列の表示サイズ</summary>
        [DataMember]
        public Int32 fontSize = 32;

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="type">視認性向上の制御種類</param>
        /// <param name="data">視認性向上制御NTY通知データ</param>
        public delegate void DelegateSvVisibleEnhancementNtyEvent(EnhancementType type, SvVisibleEnhancementNtyData data);
    }
}
