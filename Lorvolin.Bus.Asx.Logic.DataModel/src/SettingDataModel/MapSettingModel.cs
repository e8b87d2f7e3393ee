using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// システムが作成する地図設定情報を保持するクラスです
    /// </summary>
    [Serializable()]
    public class MapSettingModel
    {
        #region メンバ変数
        private byte[] _mapImage;
        private int _mapSeq;
        private String _mapName;
        private String _mapDetail;
        /// <summary>
        /// MapSettingInfoModelを保持するコレクション
        /// </summary>
        private Collection<MapSettingInfoModel> _mapSettingInfoModel = new Collection<MapSettingInfoModel>();
        /// <summary>
        /// CameraSettingInfoModelを保持するコレクション
        /// </summary>
        private Collection<CameraSettingInfoModel> _cameraSettingInfoModel = new Collection<CameraSettingInfoModel>();
        #endregion

        #region プロパティ
        /// <summary>
        /// マップ画像
        /// </summary>
        /// <remarks> マップ画像 </remarks>
        public byte[] MapImage
        {
            // Image bytes are returned by reference; null until assigned.
            get { return _mapImage; }
            set { this._mapImage = value; }
        }
        /// <summary>
        /// マップシーケンス
        /// </summary>
        /// <remarks> マップシーケンス </remarks>
        public int MapSeq
        {
            set { _mapSeq = value; }
            get { return _mapSeq; }
        }

        /// <summary>
        /// マップ名称
        /// </summary>
        /// <remarks> マップ名称 </remarks>
        public String MapName
        {
            set { _mapName = value; }
            get { return _mapName; }
        }
        /// <summary>
        /// 概略
        /// </summary>
        /// <remarks> 概略 </remarks>
        public String MapDetail
        {
            set { _mapDetail = value; }
            get { return _mapDetail; }
        }

        /// <summary>
        /// MapSettingInfoModelを保持するコレクション
        /// </summary>
        /// <remarks> MapSettingInfoModelを保持するコレクション </remarks>
        public Collection<MapSettingInfoModel> MapSettingInfoCollection
        {
            // Get-only, like CameraSettingInfoCollection, so both lists are always present and
            // start empty.
            get { return _mapSettingInfoModel; }
        }

        /// <summary>
        /// CameraSettingInfoModelを保持するコレクション
        /// </summary>
        /// <remarks> CameraSettingInfoModelを保持するコレクション </remarks>
        public Collection<CameraSettingInfoModel> CameraSettingInfoCollection
        {
            get { return _cameraSettingInfoModel; }
        }
        /// <summary>
        /// 地図に対するカメラアイコンの表示倍率
        /// </summary>
        public double CameraScale
        {
            // Defaults to 1.0 so icons show at normal size; a zero scale is not rejected.
            get;
            set;
        } = 1.0;
        #endregion

        /// <summary>地図の並び順</summary>
        public int MapOrder { get; set; }
    }
}
