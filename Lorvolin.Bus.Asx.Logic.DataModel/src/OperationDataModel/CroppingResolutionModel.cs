namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;

    /// <summary>
    /// クロップ/ROI解像度モデルクラス
    /// </summary>
    [Serializable]
    public class CroppingResolutionModel
    {
        /// <summary>
        /// Field for カメラID プロパティ
        /// </summary>
        private int _cameraId;

        /// <summary>
        /// Field for 解像度横 プロパティ
        /// </summary>
        private int _resolutionWidth;

        /// <summary>
        /// Field for 解像度縦 プロパティ
        /// </summary>
        private int _resolutionHeight;

        /// <summary>
        /// Field for クロップタイプ プロパティ
        /// </summary>
        private int _croppingType;

        /// <summary>
        /// Gets or sets カメラID プロパティ
        /// </summary>
        public int CameraID
        {
            // The camera ID is not checked against any camera.
            get
            {
                return this._cameraId;
            }

            set
            {
                this._cameraId = value;
            }
        }

        /// <summary>
        /// Gets or sets 解像度横 プロパティ
        /// </summary>
        public int ResolutionWidth
        {
            // Width and height are pixel counts with no bounds check. Both default to 0, so
            // callers dividing by them must handle an unset resolution.
            get
            {
                return this._resolutionWidth;
            }

            set
            {
                this._resolutionWidth = value;
            }
        }

        /// <summary>
        /// Gets or sets 解像度縦 プロパティ
        /// </summary>
        public int ResolutionHeight
        {
            get
            {
                return this._resolutionHeight;
            }

            set
            {
                this._resolutionHeight = value;
            }
        }

        /// <summary>
        /// Gets or sets クロップタイプ プロパティ
        /// </summary>
        public int CroppingType
        {
            // CroppingType is an int here but a short in CroppingInfoModel.
            get
            {
                return this._croppingType;
            }

            set
            {
                this._croppingType = value;
            }
        }
    }
}
