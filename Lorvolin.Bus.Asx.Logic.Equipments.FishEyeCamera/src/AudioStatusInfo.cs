/*
 * Builds a per-channel audio status snapshot for the fish-eye camera from the parent component's
 * encoder channel state. GetAudioInfo locks the channel's stored AudioInfo and reads it. When the
 * channel's delivery is Virtual, it first rewrites the stored mode in place. It then copies the
 * values into a new CameraAudioInfo, whose mode is adjusted a second time, in the copy only, when
 * that channel's network mic logon succeeded.
 */
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera
{
    using DeliveryMode = Lorvolin.Bus.Asx.Logic.Equipments.FishEyeCamera.Delivery;

    /// <summary>
    /// 本クラスは、カメラのオーディオ状態の取得を行います。
    /// </summary>
    public class AudioStatusInfo : ICameraStatus, ICommand
    {
        /// <summary>
        /// 親コンポーネント。
        /// </summary>
        private FishEyeCameraComponent _equipment;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="equipment">親コンポーネント。</param>
        public AudioStatusInfo(IEquipment equipment)
        {
            // An argument that is not a FishEyeCameraComponent throws InvalidCastException here,
            // at construction rather than at a later call.
            _equipment = (FishEyeCameraComponent)equipment;
        }

        /// <summary>
        /// 指定カメラのオーディオ状態を返却。
        /// </summary>
        public CameraAudioInfo GetAudioInfo(int ch)
        {
            APLog.Print("FishEyeCamera", APLog.LogLevel.Info, "AudioStatusInfo.AcquisitionAudioInfo()");
            CameraAudioInfo camAudioInfo = new CameraAudioInfo();

            #region AudioMode補正

            // 配信方式がVirtualの場合は、AudioModeを差し替える。

            lock (_equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo)
            {
                // Locking the stored AudioInfo object means Result, AudioMode, OutStatus and
                // OutUid are read as one consistent state with respect to other code taking the
                // same lock.
                camAudioInfo.Result = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.Result;

                if (_equipment.EncoderChDictionary[ch].LogOnInfo.Delivery == DeliveryMode.Virtual)
                {
                    // This changes the stored AudioInfo, not only the returned copy, so the new
                    // mode persists; for example, a stored Multicast becomes Mix and stays Mix.
                    switch (_equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode)
                    {
                        // Multicast時は、Mixに差し替える
                        case AudioMode.Multicast:
                            {
                                _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode = AudioMode.Mix;
                            }
                            break;

                        // HTTP(+Multicast)時はHttpOnlyに差し替える
                        case AudioMode.HttpOrMulticast:
                        case AudioMode.Http:
                            {
                                _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode = AudioMode.HttpOnly;
                            }
                            break;
                    }
                }

                camAudioInfo.AudioMode = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.AudioMode;

                // This second adjustment touches only camAudioInfo. Trace: Virtual delivery with
                // stored Multicast becomes Mix above, and with the mic logged on it is returned as
                // HttpOnly while the stored value stays Mix. Modes not listed pass through
                // unchanged.
                if (_equipment.MicInfo[ch].LogOnInfo.Result == NetworkMic.LogOnResult.Ok)
                {
                    switch (camAudioInfo.AudioMode)
                    {
                        case AudioMode.Mix:
                            {
                                // NetworkMicのログオンが成功しているため、HttpOnlyに切り替え。
                                camAudioInfo.AudioMode = AudioMode.HttpOnly;
                            }
                            break;

                        // Httpの場合は切り替えを行わない。
                        case AudioMode.Http:
                            {

                            }
                            break;

                        // Multicast、Http or Multicastの場合は、Http固定とする
                        case AudioMode.Multicast:
                        case AudioMode.HttpOrMulticast:
                            {
                                camAudioInfo.AudioMode = AudioMode.Http;
                            }
                            break;
                    }
                }

                camAudioInfo.OutStatus = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.OutStatus;
                camAudioInfo.OutUid = _equipment.EncoderChDictionary[ch].AudioStatus.AudioInfo.OutUid;
            }

            #endregion

            // Setting properties on the returned object does not change the stored channel
            // AudioInfo.
            return camAudioInfo;
        }
    }
}
