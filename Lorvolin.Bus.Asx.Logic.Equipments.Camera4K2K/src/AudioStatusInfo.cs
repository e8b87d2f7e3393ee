/*
 * Builds a snapshot of one encoder channel's camera audio state. While holding a lock on the
 * channel's stored audio info, it copies the result, mode, output status and output id into a new
 * CameraAudioInfo. For streaming delivery it first rewrites the stored mode itself, so every later
 * read sees the rewritten value.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Camera4K2K
{

    public class AudioStatusInfo : ICameraStatus, ICommand
    {
        // 装置コンポーネント
        private Camera4K2KComponent _equipment;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">装置情報</param>
        public AudioStatusInfo(IEquipment equipment)
        {
            // The cast requires the passed equipment to be a Camera4K2KComponent; any other
            // IEquipment throws InvalidCastException here.
            _equipment = (Camera4K2KComponent)equipment;
        }


        /// <summary>
		/// 音声情報取得
		/// </summary>
		/// <param name="ch">エンコーダチャンネル番号</param>
        /// <returns>カメラ音声情報</returns>
        public CameraAudioInfo GetAudioInfo(int ch)
        {
            APLog.Print("Camera4K2K", APLog.LogLevel.Error, "AudioStatusInfo.AcquisitionAudioInfo()");

            // カメラ音声情報戻り値作成
            CameraAudioInfo cmrAudioInfo = new CameraAudioInfo();

            // Holding one lock across all the reads keeps the copied fields consistent with each
            // other against any code that locks the same AudioInfo object.
            lock (_equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo)
            {
                cmrAudioInfo.Result = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.Result;
                if (_equipment.EncoderChDictionary[ch].LogOnInfo.Delivery == Delivery.STREAMING)
                {
                    // The stored mode is overwritten, not just the copy: In2Stereo becomes Stereo,
                    // In8Stereo or In16 become Mono, and other modes stay as they are.
                    switch (_equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode)
                    {
                        case AudioMode.In2Stereo:
                            _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode = AudioMode.Stereo;
                            break;
                        case AudioMode.In8Stereo:
                        case AudioMode.In16:
                            _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode = AudioMode.Mono;
                            break;
                        default:
                            break;
                    }
                }
                cmrAudioInfo.AudioMode = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode;
                cmrAudioInfo.OutStatus = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.OutStatus;
                cmrAudioInfo.OutUid = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.OutUid;
            }

            // カメラ音声情報を返却
            return cmrAudioInfo;
        }
    }
}
