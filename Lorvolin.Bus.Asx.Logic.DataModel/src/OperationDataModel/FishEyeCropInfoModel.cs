/*
 * Holds fish-eye crop positions for one camera: a one-slot and a four-slot array of
 * FishEyeCropPos, each with X, Y and Z doubles, plus panorama and double-panorama angle settings.
 * Each constructor that finishes builds both arrays with fresh elements before filling them, so
 * instances never share FishEyeCropPos objects and the expected slots always exist. Clone goes
 * through the copy constructor to make an element-by-element copy. GetObjectData and the private
 * SerializationInfo constructor flatten the arrays and angles into eighteen named values and
 * rebuild them from the same keys.
 */
namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    /// <summary>
    /// FishEyeクロップ情報制御クラス
    /// </summary>
    [Serializable]
    public class FishEyeCropInfoModel : ICloneable
    {
        /// <summary>
        /// Field for CameraId プロパティ
        /// </summary>
        private int _cameraId;

        /// <summary>
        /// Field for Crop1Ptz プロパティ
        /// </summary>
        private FishEyeCropPos[] _crop1Ptz;

        /// <summary>
        /// Field for Crop4Ptz プロパティ
        /// </summary>
        private FishEyeCropPos[] _crop4Ptz;

        /// <summary>
        /// Field for PanoramaStartAngle プロパティ
        /// </summary>
        private int _panoramaStartAngle;

        /// <summary>
        /// Field for WPanoramaUpsideDown プロパティ
        /// </summary>
        private int _wpanoramaUpsideDown;

        /// <summary>
        /// Field for WPanoramaStartAngle プロパティ
        /// </summary>
        private double _wpanoramaStartAngle;

        /// <summary>
        /// Gets or sets CameraId プロパティ
        /// </summary>
        public int CameraID
        {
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
        /// Gets Corp1Ptz プロパティ
        /// </summary>
        public FishEyeCropPos[] Crop1PtzPos
        {
            // There is only a getter, so callers change positions by editing the returned array's
            // elements in place. The one-slot array built in the constructors cannot be swapped
            // for another.
            get
            {
                return this._crop1Ptz;
            }
        }

        /// <summary>
        /// Gets Corp4Ptz プロパティ
        /// </summary>
        public FishEyeCropPos[] Crop4PtzPos
        {
            // Like Crop1PtzPos, this hands out the internal four-slot array itself, so edits to
            // its elements change this instance directly.
            get
            {
                return this._crop4Ptz;
            }
        }

        /// <summary>
        /// Gets or sets [PanoramaStartAngle プロパティ]
        /// </summary>
        public int PanoramaStartAngle
        {
            get
            {
                return this._panoramaStartAngle;
            }

            set
            {
                this._panoramaStartAngle = value;
            }
        }

        /// <summary>
        /// Gets or sets WPanormaUpsideDown プロパティ
        /// </summary>
        public int WPanoramaUpsideDown
        {
            get
            {
                return this._wpanoramaUpsideDown;
            }

            set
            {
                this._wpanoramaUpsideDown = value;
            }
        }

        /// <summary>
        /// Gets or sets WPanormaStartAngle プロパティ
        /// </summary>
        public double WPanoramaStartAngle
        {
            get
            {
                return this._wpanoramaStartAngle;
            }

            set
            {
                this._wpanoramaStartAngle = value;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FishEyeCropInfoModel"/> class.
        /// </summary>
        public FishEyeCropInfoModel()
        {
            // Each slot gets its own FishEyeCropPos because it is a class. An array created as new
            // FishEyeCropPos[1] alone would hold null, and reading PosX from it would throw.
            this._crop1Ptz = new FishEyeCropPos[1] 
                { 
                    new FishEyeCropPos() 
                };

            // Four separate instances, so editing one of the four positions never changes another.
            this._crop4Ptz = new FishEyeCropPos[4]
                {
                    new FishEyeCropPos(),
                    new FishEyeCropPos(), 
                    new FishEyeCropPos(),
                    new FishEyeCropPos()
                };
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FishEyeCropInfoModel"/> class.
        /// </summary>
        /// <param name="source">コピー元インスタンス</param>
        public FishEyeCropInfoModel(FishEyeCropInfoModel source)
        {
            // A null source is rejected in the else branch below. Clone always passes this, so it
            // never reaches that branch.
            if (source != null)
            {
                // New arrays are built instead of taking source's arrays. FishEyeCropPos is a
                // reference type, so sharing the arrays would make a later edit through either
                // instance show up in both.
                this._crop1Ptz = new FishEyeCropPos[1] 
                    { 
                        new FishEyeCropPos() 
                    };

                this._crop4Ptz = new FishEyeCropPos[4]
                {
                    new FishEyeCropPos(),
                    new FishEyeCropPos(), 
                    new FishEyeCropPos(),
                    new FishEyeCropPos()
                };

                this._cameraId = source._cameraId;

                // The length guard means a source array shorter than expected leaves this copy's
                // slots at their 0.0 defaults instead of indexing past its end.
                if (source._crop1Ptz.Length >= 1)
                {
                    this._crop1Ptz[0].PosX = source._crop1Ptz[0].PosX;
                    this._crop1Ptz[0].PosY = source._crop1Ptz[0].PosY;
                    this._crop1Ptz[0].PosZ = source._crop1Ptz[0].PosZ;
                }

                if (source._crop4Ptz.Length >= 4)
                {
                    // Values are copied field by field for indices 0 to 3. For example,
                    // source._crop4Ptz[2].PosZ = 1.5 ends up as 1.5 in this instance's own
                    // separate object.
                    for (int i = 0; i < 4; i++)
                    {
                        this._crop4Ptz[i].PosX = source._crop4Ptz[i].PosX;
                        this._crop4Ptz[i].PosY = source._crop4Ptz[i].PosY;
                        this._crop4Ptz[i].PosZ = source._crop4Ptz[i].PosZ;
                    }
                }

                this._panoramaStartAngle = source._panoramaStartAngle;

                this._wpanoramaUpsideDown = source._wpanoramaUpsideDown;

                this._wpanoramaStartAngle = source._wpanoramaStartAngle;
            }
            else
            {
                throw new ArgumentNullException("source");
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FishEyeCropInfoModel"/> class.
        /// </summary>
        /// <param name="info">シリアライズ時に必要な情報</param>
        /// <param name="context">シリアライズ時に必要なコンテキスト</param>
        private FishEyeCropInfoModel(SerializationInfo info, StreamingContext context)
        {
            // This constructor does not chain to the parameterless one, so the null check and the
            // array setup below are repeated here.
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            // The arrays must exist before the element assignments below. Without them, setting
            // _crop1Ptz[0].PosX would dereference null.
            this._crop1Ptz = new FishEyeCropPos[1] 
                        { 
                            new FishEyeCropPos() 
                        };

            this._crop4Ptz = new FishEyeCropPos[4]
                {
                    new FishEyeCropPos(),
                    new FishEyeCropPos(), 
                    new FishEyeCropPos(),
                    new FishEyeCropPos()
                };

            // Keys count from one while the arrays count from zero: _crop1Ptz[0] reads
            // crop1Ptz1X/Y/Z and _crop4Ptz[3] reads crop4Ptz4X/Y/Z. SerializationInfo.GetValue
            // throws SerializationException when a key is absent, so every key read here must have
            // been written by GetObjectData.
            this._crop1Ptz[0].PosX = (double)info.GetValue("crop1Ptz1X", typeof(double));
            this._crop1Ptz[0].PosY = (double)info.GetValue("crop1Ptz1Y", typeof(double));
            this._crop1Ptz[0].PosZ = (double)info.GetValue("crop1Ptz1Z", typeof(double));
            this._crop4Ptz[0].PosX = (double)info.GetValue("crop4Ptz1X", typeof(double));
            this._crop4Ptz[0].PosY = (double)info.GetValue("crop4Ptz1Y", typeof(double));
            this._crop4Ptz[0].PosZ = (double)info.GetValue("crop4Ptz1Z", typeof(double));
            this._crop4Ptz[1].PosX = (double)info.GetValue("crop4Ptz2X", typeof(double));
            this._crop4Ptz[1].PosY = (double)info.GetValue("crop4Ptz2Y", typeof(double));
            this._crop4Ptz[1].PosZ = (double)info.GetValue("crop4Ptz2Z", typeof(double));
            this._crop4Ptz[2].PosX = (double)info.GetValue("crop4Ptz3X", typeof(double));
            this._crop4Ptz[2].PosY = (double)info.GetValue("crop4Ptz3Y", typeof(double));
            this._crop4Ptz[2].PosZ = (double)info.GetValue("crop4Ptz3Z", typeof(double));
            this._crop4Ptz[3].PosX = (double)info.GetValue("crop4Ptz4X", typeof(double));
            this._crop4Ptz[3].PosY = (double)info.GetValue("crop4Ptz4Y", typeof(double));
            this._crop4Ptz[3].PosZ = (double)info.GetValue("crop4Ptz4Z", typeof(double));
            
            // The casts unbox to int, int and double, matching the types GetObjectData adds for
            // these three keys.
            this._panoramaStartAngle = (int)info.GetValue("panoramaStartAngle", typeof(int));
            this._wpanoramaUpsideDown = (int)info.GetValue("wpanoramaUpsideDown", typeof(int));
            this._wpanoramaStartAngle = (double)info.GetValue("wpanoramaStartAngle", typeof(double));
        }

        /// <summary>
        /// シリアライズ用のメソッド
        /// </summary>
        /// <param name="info">シリアライズ時に必要な情報</param>
        /// <param name="context">シリアライズ時に必要なコンテキスト</param>
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The SerializationFormatter demand on this method requires callers to hold
            // serialization-formatter permission under code access security. A null info is
            // rejected before any value is written.
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            // Each position is written as three doubles under the same one-based key scheme the
            // private constructor reads. Renaming a key on only one side makes reading it back
            // fail.
            info.AddValue("crop1Ptz1X", this._crop1Ptz[0].PosX);
            info.AddValue("crop1Ptz1Y", this._crop1Ptz[0].PosY);
            info.AddValue("crop1Ptz1Z", this._crop1Ptz[0].PosZ);
            info.AddValue("crop4Ptz1X", this._crop4Ptz[0].PosX);
            info.AddValue("crop4Ptz1Y", this._crop4Ptz[0].PosY);
            info.AddValue("crop4Ptz1Z", this._crop4Ptz[0].PosZ);
            info.AddValue("crop4Ptz2X", this._crop4Ptz[1].PosX);
            info.AddValue("crop4Ptz2Y", this._crop4Ptz[1].PosY);
            info.AddValue("crop4Ptz2Z", this._crop4Ptz[1].PosZ);
            info.AddValue("crop4Ptz3X", this._crop4Ptz[2].PosX);
            info.AddValue("crop4Ptz3Y", this._crop4Ptz[2].PosY);
            info.AddValue("crop4Ptz3Z", this._crop4Ptz[2].PosZ);
            info.AddValue("crop4Ptz4X", this._crop4Ptz[3].PosX);
            info.AddValue("crop4Ptz4Y", this._crop4Ptz[3].PosY);
            info.AddValue("crop4Ptz4Z", this._crop4Ptz[3].PosZ);

            // These are the last three of the eighteen values. The angle keys keep their int, int
            // and double types so the reading side's casts succeed.
            info.AddValue("panoramaStartAngle", this._panoramaStartAngle);
            info.AddValue("wpanoramaUpsideDown", this._wpanoramaUpsideDown);
            info.AddValue("wpanoramaStartAngle", this._wpanoramaStartAngle);
        }

        /// <summary>
        /// クローン作成処理
        /// </summary>
        /// <returns>クローン作成結果</returns>
        public object Clone()
        {
            // Returns object, so callers cast the result back to FishEyeCropInfoModel. The result
            // shares no FishEyeCropPos objects with this instance.
            return new FishEyeCropInfoModel(this);
        }    
    }
}
