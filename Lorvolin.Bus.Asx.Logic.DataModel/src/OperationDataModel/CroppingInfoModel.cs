namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;


    /// <summary>
    /// クロップ/ROI情報モデルクラス
    /// </summary>
    [Serializable]
    public class CroppingInfoModel
    {
        /// <summary>
        /// Field for カメラID プロパティ
        /// </summary>
        private int _cameraId;

        /// <summary>
        /// Field for クロップ種別 プロパティ
        /// </summary>
        private short _croppingType;

        /// <summary>
        /// Field for クロップ番号 ROI番号 プロパティ
        /// </summary>
        private short _roiNo;

        /// <summary>
        /// Field for 始点横位置（レート） プロパティ
        /// </summary>
        private double _ratePosX;

        /// <summary>
        /// Field for 始点縦位置（レート） プロパティ
        /// </summary>
        private double _ratePosY;

        /// <summary>
        /// Field for データ横幅（レート） プロパティ
        /// </summary>
        private double _rateWidth;

        /// <summary>
        /// Field for データ縦枠（レート） プロパティ
        /// </summary>
        private double _rateHeight;

        /// <summary>
        /// Gets or sets カメラID プロパティ
        /// </summary>
        public int CameraID
        {
            // The camera ID and type fields are not validated.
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
        /// Gets or sets クロップ種別 プロパティ
        /// </summary>
        public short CroppingType
        {
            // CroppingType is a short here but an int in CroppingResolutionModel, so values moved
            // between the two must fit a short.
            get
            {
                return this._croppingType;
            }

            set
            {
                this._croppingType = value;
            }
        }

        /// <summary>
        /// Gets or sets クロップ番号 ROI番号 プロパティ
        /// </summary>
        public short RoiNo
        {
            // One number serves as both the crop number and the ROI number. Its meaning follows
            // CroppingType.
            get
            {
                return this._roiNo;
            }

            set
            {
                this._roiNo = value;
            }
        }

        /// <summary>
        /// Gets or sets 始点横位置（レート） プロパティ
        /// </summary>
        public double RatePosX
        {
            // The positions and sizes are rates relative to the frame rather than pixels. No range
            // such as 0 to 1 is enforced here.
            get
            {
                return this._ratePosX;
            }

            set
            {
                this._ratePosX = value;
            }
        }

        /// <summary>
        /// Gets or sets 始点縦位置（レート） プロパティ
        /// </summary>
        public double RatePosY
        {
            get
            {
                return this._ratePosY;
            }

            set
            {
                this._ratePosY = value;
            }
        }

        /// <summary>
        /// Gets or sets データ横幅（レート） プロパティ
        /// </summary>
        public double RateWidth
        {
            // Width and height are not checked against the start point. A rectangle that runs past
            // the frame can be stored.
            get
            {
                return this._rateWidth;
            }

            set
            {
                this._rateWidth = value;
            }
        }

        /// <summary>
        /// Gets or sets データ縦枠（レート） プロパティ
        /// </summary>
        public double RateHeight
        {
            get
            {
                return this._rateHeight;
            }

            set
            {
                this._rateHeight = value;
            }
        }
    }
}
