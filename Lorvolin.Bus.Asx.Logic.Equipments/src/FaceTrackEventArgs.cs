/*
 * Carries the result of a face-tracking or face-search request to event handlers. It holds a
 * collection of DetectResult_asm entries and an integer recording which search menu started the
 * request. Both values are set once by the constructor and are read-only afterwards. The
 * collection is stored by reference as passed, so handlers see the caller's own collection,
 * including later changes to it or a null.
 */
using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    public class FaceTrackEventArgs : EventArgs
    {
        #region 列挙型
        /// <summary>
        /// 検索メニューの選択状態。
        /// </summary>
        public enum ParticularPersonMenuSelectType
        {
            /// <summary>
            /// 選択なし
            /// </summary>
            NoSelect = 0,
            /// <summary>
            /// 顔追跡画面の人物検索
            /// </summary>
            ParticularPersonQuickSearch = 1,
            /// <summary>
            /// ライブ画面の顔特徴抽出
            /// </summary>
            ParticularPersonSetFilter1 = 2,
            /// <summary>
            /// 再生画面の顔特徴抽出
            /// </summary>
            ParticularPersonSetFilter2 = 3,
            /// <summary>
            /// ライブ画面の顔特徴検索
            /// </summary>
            FaceSearchSetFilter1 = 4,
            /// <summary>
            /// 再生画面の顔特徴検索
            /// </summary>
            FaceSearchSetFilter2 = 5
        }
        #endregion
        #region メンバ
        /// <summary>応答情報</summary>
        private Collection<DetectResult_asm> _detectResult_asm;
        /// <summary>人物検知検索メニューの選択情報</summary>
        private int _particularPersonMenuSelect;
        #endregion

        #region プロパティ
        /// <summary>
        /// 応答情報を取得する。
        /// </summary>
        public Collection<DetectResult_asm> DetectResult
        {
            // Returns the stored reference, so every handler that receives this instance works on
            // one shared collection and can change what later handlers see.
            get { return this._detectResult_asm; }
        }
        /// <summary>
        /// 検索メニューの選択情報を取得する。
        /// </summary>
        public int ParticularPersonMenuSelect
        {
            // Exposed as a plain int rather than as ParticularPersonMenuSelectType; compare it
            // with the enum members cast to int, for example
            // (int)ParticularPersonMenuSelectType.ParticularPersonQuickSearch, which is 1.
            get { return this._particularPersonMenuSelect; }
        }
        #endregion
        #region メソッド
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="detectResult">応答情報</param>
        /// <param name="particularPersonMenuSelect">人物検知機能を含む検索機能類似画像検索の選択情報</param>
        public FaceTrackEventArgs(Collection<DetectResult_asm> detectResult, int particularPersonMenuSelect)
        {
            this._detectResult_asm = detectResult;
            // Any int is accepted here, including values outside 0 to 5 that match no
            // ParticularPersonMenuSelectType member.
            this._particularPersonMenuSelect = particularPersonMenuSelect;
        }
        #endregion
    }
}
