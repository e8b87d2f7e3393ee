namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;
    using System.Security.Permissions;

    /// <summary>
    /// 音抜き設定情報制御クラス
    /// </summary>
    [Serializable]
    public class ExtractionAudioModel
    {
        /// <summary>
        /// Field for カメラID プロパティ
        /// </summary>
        private int _cameraID;

        /// <summary>
        /// Field for グループシーケンスID プロパティ
        /// </summary>
        private int _grpID;

        /// <summary>
        /// Field for 音抜き設定有効01 プロパティ
        /// </summary>
        private bool _enable01;

        /// <summary>
        /// Field for 音抜き設定水平01 プロパティ
        /// </summary>
        private int _horizontal01;

        /// <summary>
        /// Field for 音抜き設定垂直01 プロパティ
        /// </summary>
        private int _vertical01;

        /// <summary>
        /// Field for 音抜き設定有効02 プロパティ
        /// </summary>
        private bool _enable02;

        /// <summary>
        /// Field for 音抜き設定水平02 プロパティ
        /// </summary>
        private int _horizontal02;

        /// <summary>
        /// Field for 音抜き設定垂直02 プロパティ
        /// </summary>
        private int _vertical02;

        /// <summary>
        /// Field for 音声クリア プロパティ
        /// </summary>
        private int _voiceClear;

        /// <summary>
        /// Field for ノイズリダクション プロパティ
        /// </summary>
        private int _noiseReduction;

        /// <summary>
        /// Field for MICボリューム プロパティ
        /// </summary>
        private int _micVolume;

        /// <summary>
        /// Gets or sets カメラID プロパティ
        /// </summary>
        public int CameraID
        {
            // The camera and group IDs are plain ints. Nothing checks that they refer to an
            // existing camera or group.
            get
            {
                return this._cameraID;
            }

            set
            {
                this._cameraID = value;
            }
        }

        /// <summary>
        /// Gets or sets グループシーケンスID プロパティ
        /// </summary>
        public int GroupSeqID
        {
            get
            {
                return this._grpID;
            }

            set
            {
                this._grpID = value;
            }
        }

        /// <summary>
        /// Gets or sets 音抜き設定有効01 プロパティ
        /// </summary>
        public bool ExtractionAudioEnable01
        {
            // Each of the two extraction slots has its own enable flag. Its horizontal and
            // vertical values are kept even while the flag is false.
            get
            {
                return this._enable01;
            }

            set
            {
                this._enable01 = value;
            }
        }

        /// <summary>
        /// Gets or sets 音抜き設定水平01 プロパティ
        /// </summary>
        public int ExtractionAudioHorizontal01
        {
            // The horizontal and vertical values are not range checked and default to 0.
            get
            {
                return this._horizontal01;
            }

            set
            {
                this._horizontal01 = value;
            }
        }

        /// <summary>
        /// Gets or sets 音抜き設定垂直01 プロパティ
        /// </summary>
        public int ExtractionAudioVertical01
        {
            get
            {
                return this._vertical01;
            }

            set
            {
                this._vertical01 = value;
            }
        }

        /// <summary>
        /// Gets or sets 音抜き設定有効02 プロパティ
        /// </summary>
        public bool ExtractionAudioEnable02
        {
            // The second slot is independent of the first. Enabling one does not change the other.
            get
            {
                return this._enable02;
            }

            set
            {
                this._enable02 = value;
            }
        }

        /// <summary>
        /// Gets or sets 音抜き設定水平02 プロパティ
        /// </summary>
        public int ExtractionAudioHorizontal02
        {
            // The horizontal and vertical values for slot 02 are likewise stored unchecked.
            get
            {
                return this._horizontal02;
            }

            set
            {
                this._horizontal02 = value;
            }
        }

        /// <summary>
        /// Gets or sets 音抜き設定垂直02 プロパティ
        /// </summary>
        public int ExtractionAudioVertical02
        {
            get
            {
                return this._vertical02;
            }

            set
            {
                this._vertical02 = value;
            }
        }

        /// <summary>
        /// Gets or sets 音声クリア プロパティ
        /// </summary>
        public int VoiceClear
        {
            // VoiceClear and NoiseReduction are ints, not flags, so any value the caller supplies
            // is stored unchanged.
            get
            {
                return this._voiceClear;
            }

            set
            {
                this._voiceClear = value;
            }
        }

        /// <summary>
        /// Gets or sets ノイズリダクション プロパティ
        /// </summary>
        public int NoiseReduction
        {
            get
            {
                return this._noiseReduction;
            }

            set
            {
                this._noiseReduction = value;
            }
        }

        /// <summary>
        /// Gets or sets MICボリューム プロパティ
        /// </summary>
        public int MicVolume
        {
            // The mic volume has no bounds check here and defaults to 0.
            get
            {
                return this._micVolume;
            }

            set
            {
                this._micVolume = value;
            }
        }
    }
}
