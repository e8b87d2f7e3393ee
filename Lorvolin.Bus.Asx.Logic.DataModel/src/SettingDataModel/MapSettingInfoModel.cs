/*
 * Places one map link on a map: the map sequence number it refers to, an icon status code, its X
 * and Y coordinates and a display order. Values are stored exactly as set. Coordinates may be
 * negative or outside the map, because nothing checks them against a map image.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// システムが作成する地図設定情報を保持するクラスです
    /// </summary>
    [Serializable()]
    public class MapSettingInfoModel
    {
        #region メンバ変数
        /// <summary>
        /// int and Int32 are the same type, so the mixed spelling in these fields has no effect.
        /// </summary>
        private int _originMapSeq;
        private Int32 _mapIconStatus;
        private Int32 _mapXCoordinates;
        private Int32 _mapYCoordinates;
        #endregion

        #region プロパティ
        /// <summary>
        /// マップシーケンス番号
        /// </summary>
        /// <remarks> マップシーケンス番号 </remarks>
        public int OriginMapSeq
        {
            set { _originMapSeq = value; }
            get { return _originMapSeq; }
        }

        /// <summary>
        /// マップアイコンステータス
        /// </summary>
        /// <remarks> マップアイコンステータス </remarks>
        public Int32 MapIconStatus
        {
            set { _mapIconStatus = value; }
            get { return _mapIconStatus; }
        }

        /// <summary>
        /// マップX座標値
        /// </summary>
        /// <remarks> マップX座標値 </remarks>
        public Int32 MapXCoordinates
        {
            set { _mapXCoordinates = value; }
            get { return _mapXCoordinates; }
        }

        /// <summary>
        /// マップY座標値
        /// </summary>
        /// <remarks> マップY座標値 </remarks>
        public Int32 MapYCoordinates
        {
            set { _mapYCoordinates = value; }
            get { return _mapYCoordinates; }
        }
        #endregion

        /// <summary>地図の表示順</summary>
        public int MapDisplayOrder { get; set; }
    }
}
