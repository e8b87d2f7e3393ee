using System;
using System.Collections.Generic;
using System.Drawing;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// PC-MOR形式のマスク設定のデータを保持するクラスです
    /// </summary>
    [Serializable()]
    public class PCMORSettingModel
    {
        #region 列挙型
        /// <summary>
        /// マスクカテゴリ種別列挙型
        /// </summary>
        public enum MaskCategoryType
        {
            /// <summary>Unmasked 場所にマスクカテゴリ名、値 0 を指定する必要があることを表します。</summary>
            Unmasked = 0,
            /// <summary>Mask	場所にマスクカテゴリ名、値 1 を指定する必要があることを表します。</summary>
            Mask = 1,
            /// <summary>None 場所にマスクカテゴリ名、値 -1 を指定する必要があることを表します。</summary>
            None = -1,
            /// <summary>The console (017) reads Unmasked under this name.</summary>
            UnMask = Unmasked,
        }
        #endregion


        #region メンバ変数
        /// <summary>
        /// 対象カメラID
        /// </summary>
        private Int32 _cameraId;

        /// <summary>
        /// マスクカテゴリ種別(Enum)MaskCategoryType
        /// </summary>
        private MaskCategoryType _maskType;

        /// <summary>
        /// イメージの幅
        /// </summary>
        private Int32 _imageWidth;

        /// <summary>
        /// イメージの高さ
        /// </summary>
        private Int32 _imageHeight;

        /// <summary>
        /// ポリゴンの座標のリストです。
        /// </summary>
        private List<Point> _polygonPosList = new List<Point>();
        #endregion

        #region プロパティ
        /// <summary>
        /// 対象カメラIDを取得/設定する
        /// </summary>
        public Int32 CameraID
        {
            // The camera this mask applies to; no check that the camera exists.
            set { this._cameraId = value; }
            get { return this._cameraId; }
        }

        /// <summary>
        /// マスクカテゴリ種別(Enum)MaskCategoryType
        /// </summary>
        public MaskCategoryType MaskType
        {
            // The field defaults to Unmasked (0), not None (-1), because enum fields start at
            // zero.
            get { return this._maskType; }
            set { this._maskType = value; }
        }

        /// <summary>
        /// イメージの幅
        /// </summary>
        public Int32 ImageWidth
        {
            // Width and height record the image size the polygon points refer to; the points are
            // not scaled here.
            set { this._imageWidth = value; }
            get { return this._imageWidth; }
        }

        /// <summary>
        /// イメージの高さ
        /// </summary>
        public Int32 ImageHeight
        {
            set { this._imageHeight = value; }
            get { return this._imageHeight; }
        }

        /// <summary>
        /// ポリゴンの座標のリストです。
        /// </summary>
        public List<Point> Polygon
        {
            // Starts as an empty list; the setter replaces it by reference and accepts null.
            get { return _polygonPosList; }
            // An empty list means a polygon with no points; this class does not require at least
            // three.
            set { this._polygonPosList = value; }
        }
        #endregion
    }
}
