using System;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// レイアウト設定を保持するクラスです。
    /// </summary>
    [Serializable()]
    public class LayoutSettingModel
    {
        #region メンバ変数
        /// <summary>
        /// レイアウトシーケンス番号
        /// </summary>
        private Int32 _layoutSeq;

        /// <summary>
        /// 画面分割数
        /// </summary>
        private Int32 _screenCount;
        #endregion

        #region プロパティ
        /// <summary>
        /// レイアウトシーケンス番号
        /// </summary>
        /// <remarks> レイアウトシーケンス番号 </remarks>
        public Int32 LayoutSeq
        {
            // The setter stores any value unchecked, so zero or negative sequence numbers are kept
            // as given.
            set {
                this._layoutSeq = value;
            }
            get {
                return this._layoutSeq;
            }
        }

        /// <summary>
        /// 画面分割数
        /// </summary>
        /// <remarks> 画面分割数 </remarks>
        public Int32 ScreenCount
        {
            // No range check here; any split count, including zero, is stored and read back
            // unchanged.
            set {
                this._screenCount = value;
            }
            get {
                return this._screenCount;
            }
        }
        #endregion
    }
}
