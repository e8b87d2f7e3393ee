namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;

    /// <summary>
    /// ネットワークマイク情報制御クラス
    /// </summary>
    [Serializable]
    public class NetworkMicModel : ICloneable
    {
        /// <summary>
        /// ネットワークマイクID
        /// </summary>
        private int _networkMicId;

        /// <summary>
        /// リンケージカメラID
        /// </summary>
        private int _linkageCameraId;

        /// <summary>
        /// AVタイミング補正
        /// </summary>
        private bool _AVTimingRevision;

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkMicModel"/> class.
        /// </summary>
        public NetworkMicModel()
        {    
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NetworkMicModel"/> class.
        /// </summary>
        /// <param name="source">コピー元のインスタンス</param>
        public NetworkMicModel(NetworkMicModel source)
        {
            // The copy reads the source's public properties. All three values are value types, so
            // the copy shares no state with the source.
            if (source != null)
            {
                this._networkMicId = source.NetworkMicId;
                this._linkageCameraId = source.LinkageCameraId;
                this._AVTimingRevision = source.AVTimingRevision;
            }
            else
            {
                // A null source throws instead of yielding a default microphone.
                throw new ArgumentNullException("source");
            }
        }

        /// <summary>
        /// Gets or sets ネットワークマイクID
        /// </summary>
        public int NetworkMicId
        {
            get
            {
                return this._networkMicId;
            }

            set
            {
                this._networkMicId = value;
            }
        }

        /// <summary>
        /// Gets or sets リンケージカメラID
        /// </summary>
        public int LinkageCameraId
        {
            // The linkage camera ID is not checked against any camera and defaults to 0.
            get
            {
                return this._linkageCameraId;
            }

            set
            {
                this._linkageCameraId = value;
            }
        }

        /// <summary>
        /// Gets or sets AVタイミング補正
        /// </summary>
        public bool AVTimingRevision
        {
            // The timing correction defaults to false for a new instance.
            get
            {
                return this._AVTimingRevision;
            }

            set
            {
                this._AVTimingRevision = value;
            }
        }

        /// <summary>
        /// クローン作成処理
        /// </summary>
        /// <returns>クローン作成結果</returns>
        public object Clone()
        {
            // Clone uses the copy constructor, so it yields an independent instance.
            return new NetworkMicModel(this);
        }
    }
}
