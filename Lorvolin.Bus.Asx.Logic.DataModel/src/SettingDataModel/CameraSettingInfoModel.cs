using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// システムが作成する地図設定カメラシーケンス情報設定情報を保持するクラスです
    /// </summary>
    [Serializable()]
    public class CameraSettingInfoModel
    {
        public int OriginCameraId
        {
            // The property is named OriginCameraId but is backed by _cameraId.
            get { return _cameraId; }
            set { _cameraId = value; }
        }
        /// <summary>
        /// カメラアイコンステータス
        /// </summary>
        public int CameraIconStatus
        {
            get { return _cameraIconStatus; }
            set { _cameraIconStatus = value; }
        }
        /// <summary>
        /// カメラ画像X座標値
        /// </summary>
        public int CameraXCoordinates
        {
            // Coordinates are integers stored as given; negative values are not rejected.
            get { return _cameraXCoordinates; }
            set { _cameraXCoordinates = value; }
        }
        /// <summary>
        /// カメラ画像Y座標値
        /// </summary>
        public int CameraYCoordinates
        {
            get { return _cameraYCoordinates; }
            set { _cameraYCoordinates = value; }
        }
        /// <summary>
        /// カメラアイコンファイルパス
        /// </summary>
        public String CameraIconFilePath
        {
            // The path defaults to an empty string rather than null; the image bytes default to
            // null.
            get { return _cameraIconFilePath; }
            set { _cameraIconFilePath = value; }
        }
        /// <summary>
        /// カメラアイコン画像
        /// </summary>
        public byte[] CameraIconImage
        {
            // The array is returned and stored by reference, so changes by a caller show up in
            // this object.
            get { return _cameraIconImage; }
            set { _cameraIconImage = value; }
        }

        /// <summary>
        /// カメラ配置順
        /// </summary>
        public int CameraArrangeSeq
        {
            // Arrangement order as an integer; no uniqueness or contiguity is enforced.
            get { return _cameraArrangeSeq; }
            set { _cameraArrangeSeq = value; }
        }
        /// <summary>
        /// カメラID
        /// </summary>
        /// <remarks> カメラID </remarks>
        private int _cameraId;
        /// <summary>
        /// カメラアイコンファイルパス
        /// </summary>
        /// <remarks> カメラアイコンファイルパス </remarks>
        private String _cameraIconFilePath = "";

        /// <summary>
        /// カメラアイコン画像
        /// </summary>
        /// <remarks> カメラアイコン画像 </remarks>
        private byte[] _cameraIconImage;

        /// <summary>
        /// カメラアイコンステータス
        /// </summary>
        /// <remarks> カメラアイコンステータス </remarks>
        private Int32 _cameraIconStatus;

        /// <summary>
        /// カメラ画像X座標値
        /// </summary>
        /// <remarks> カメラ画像X座標値 </remarks>
        private Int32 _cameraXCoordinates;

        /// <summary>
        /// カメラ画像Y座標値
        /// </summary>
        /// <remarks> カメラ画像Y座標値 </remarks>
        private Int32 _cameraYCoordinates;


        /// <summary>
        /// カメラ配置順
        /// </summary>
        private Int32 _cameraArrangeSeq;

        /// <summary>カメラの表示順</summary>
        public int CameraDisplayOrder { get; set; }
    }
}
