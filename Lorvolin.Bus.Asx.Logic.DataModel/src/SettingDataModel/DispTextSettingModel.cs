/*
 * Holds overlay text settings for two separate outputs: the general overlay (on or off, font size,
 * position) and the PC-MOR text (on or off, position). The two position values are independent
 * fields, so changing one never moves the other. The size and positions are integer codes stored
 * without range checks.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// オーバレイテキスト設定を保持するクラスです
    /// </summary>
    [Serializable()]
    public class DispTextSettingModel
    {
        #region メンバ変数
        private Boolean _dispTextFlag;
        private Int32 _dispTextFontSize;
        private Int32 _dispTextPosition;
        /// <summary>
        /// The PC-MOR properties are named PcMorDispTextFlag and PcMorDispTextPosition, while their
        /// fields drop the Disp part; both pairs are plain pass-throughs.
        /// </summary>
        private Boolean _pcMorTextFlag;
        private Int32 _pcMorTextPosition;
        #endregion

        #region プロパティ
        /// <summary>
        /// オーバーレイテキストの使用
        /// </summary>
        public Boolean DispTextFlag
        {
            get { return this._dispTextFlag; }
            set { this._dispTextFlag = value; }
        }
        /// <summary>
        /// 文字サイズ
        /// </summary>
        public Int32 DispTextFontSize
        {
            get { return this._dispTextFontSize; }
            set { this._dispTextFontSize = value; }
        }
        /// <summary>
        /// 表示位置
        /// </summary>
        public Int32 DispTextPosition
        {
            get { return this._dispTextPosition; }
            set { this._dispTextPosition = value; }
        }
        /// <summary>
        /// PC-MORテキストの使用
        /// </summary>
        public Boolean PcMorDispTextFlag
        {
            get { return this._pcMorTextFlag; }
            set { this._pcMorTextFlag = value; }
        }
        /// <summary>
        /// 表示位置
        /// </summary>
        public Int32 PcMorDispTextPosition
        {
            get { return this._pcMorTextPosition; }
            set { this._pcMorTextPosition = value; }
        }
        #endregion
    }
}
