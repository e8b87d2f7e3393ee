namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;

    /// <summary>
    /// FishEyeCropPosモデルクラス
    /// </summary>
    [Serializable]
    public class FishEyeCropPos
    {
        /// <summary>
        /// Field for PosX プロパティ
        /// </summary>
        private double _posX;

        /// <summary>
        /// Field for PosY プロパティ
        /// </summary>
        private double _posY;

        /// <summary>
        /// Field for PosZ プロパティ
        /// </summary>
        private double _posZ;

        /// <summary>
        /// Gets or sets PosX プロパティ
        /// </summary>
        public double PosX
        {
            // This is a plain holder for three doubles with no range checks. Any value, including
            // NaN or a negative value, is stored as given, and a new instance starts with all
            // coordinates at 0.
            get
            {
                return this._posX;
            }

            set
            {
                this._posX = value;
            }
        }

        /// <summary>
        /// Gets or sets PosY プロパティ
        /// </summary>
        public double PosY
        {
            // The setters are independent, so a position can be updated one coordinate at a time.
            get
            {
                return this._posY;
            }

            set
            {
                this._posY = value;
            }
        }

        /// <summary>
        /// Gets or sets PosZ プロパティ
        /// </summary>
        public double PosZ
        {
            get
            {
                return this._posZ;
            }

            set
            {
                this._posZ = value;
            }
        }
    }
}
