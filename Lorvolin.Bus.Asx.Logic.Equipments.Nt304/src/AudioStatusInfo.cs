/*
 * Gives callers a copy of one channel's latest audio status, read from the shared CameraAudioInfo
 * of that channel's AudioStatusComponent while holding its lock. For NetworkTV delivery the stored
 * audio mode is remapped in place before copying, so the change stays in the shared object until
 * the polling thread replaces it.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nt304
{
    /// <summary>
    /// 集音状態情報
    /// </summary>
    public class AudioStatusInfo : ICameraStatus
    {
        #region フィールド

        private Nt304Component _equipment;//カメラ

        #endregion フィールド

        #region コンストラクタ
        /// <summary>
        /// 集音状態情報
        /// </summary>
        public AudioStatusInfo(Lorvolin.Bus.Asx.FW.Equipments.IEquipment equipment)
        {
            this._equipment = (Nt304Component)equipment;
        }
        #endregion コンストラクタ

        /// <summary>
        /// 集音状態情報情報を取得する。
        /// </summary>
        public CameraAudioInfo GetAudioInfo(int ch)
        {
            APLog.Print("Nt304", APLog.LogLevel.DETAIL, "AudioStatusInfo.AcquisitionAudioInfo()");

            // A new object is returned, so callers never hold the instance that the polling thread
            // swaps out.
            CameraAudioInfo audioInfo = new CameraAudioInfo();

            // For NetworkTV, a stored mode of Possible becomes Impossible, Playing or
            // PossibilityPlayingOnly becomes Possibility, and any other mode is left unchanged.
            lock (_equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo)
            {
                //集音状態情報 情報ST
                audioInfo.Result = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.Result;

                //NetworkTVの場合
                if (_equipment.EncoderChDictionary[ch].LogOnInfo.Delivery == Delivery.NetworkTV)
                {
                    //機器音声再生モード情報が再生可能(AudioMode.可能)の場合
                    if (_equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode == AudioMode.Possible)
                    {
                        //機器音声再生モード情報が不可(AudioMode.利不可)
                        _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode = AudioMode.Impossible;
                    }
                    //機器音声再生モード情報が再生可能で再生中(AudioMode.再生)または機器音声再生モード情報が再生のみ可能(AudioMode.再可のみ)
                    else if (_equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode == AudioMode.Playing ||
                        _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode == AudioMode.PossibilityPlayingOnly)
                    {
                        //機器音声再生モード情報を可(AudioMode.Possibility)にする
                        _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode = AudioMode.Possibility;
                    }
                }

                // Only Result, AudioMode, OutStatus and OutUid are copied; other fields of the
                // returned object keep their defaults.
                audioInfo.AudioMode = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode;
                audioInfo.OutStatus = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.OutStatus;
                audioInfo.OutUid = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.OutUid;
            }
            return audioInfo;
        }
    }
}
