/*
 * Holds the audio state read for a camera: the mode, the output status, the output device ID and
 * whether the read succeeded. The defaults describe a failed read with audio off until a caller
 * fills in the values.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 音声情報クラスです。
    /// </summary>
    public class CameraAudioInfo
    {
        private AudioMode _audioMode;
        private OutStatus _outStatus;
        /// <summary>
        /// The initializer and the constructor both set Ng, so a fresh instance reports a failed
        /// result until Result is assigned.
        /// </summary>
        private CameraAudioResult _cameraStatusResult = CameraAudioResult.Ng;
        private string _outUid;

        /// <summary>
        /// 音声データのモードを取得・設定します。
        /// </summary>
        public AudioMode AudioMode
        {
            get { return _audioMode; }
            set { _audioMode = value; }
        }

        /// <summary>
        /// 音声データの出力状態を取得・設定します。
        /// </summary>
        public OutStatus OutStatus
        {
            get { return _outStatus; }
            set { _outStatus = value; }
        }

        /// <summary>
        /// 音声情報の取得結果を取得・設定します。
        /// </summary>
        public CameraAudioResult Result
        {
            get { return _cameraStatusResult; }
            set { _cameraStatusResult = value; }
        }

        /// <summary>
        /// 出力装置IDを取得・設定します。
        /// </summary>
        public string OutUid
        {
            get { return _outUid; }
            set { _outUid = value; }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CameraAudioInfo()
        {
            _cameraStatusResult = CameraAudioResult.Ng;
            _audioMode = AudioMode.Off;
            _outStatus = OutStatus.Off;
            // Starts as an empty string rather than null, so callers can compare or concatenate it
            // without a null check.
            _outUid = string.Empty;
        }
    }
}
