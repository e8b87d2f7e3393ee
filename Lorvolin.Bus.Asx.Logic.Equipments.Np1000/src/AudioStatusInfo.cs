/*
 * Gives callers a snapshot of the audio status held by the equipment's AudioStatusComponent.
 * GetAudioInfo locks the shared AudioInfo object, adjusts its mode for COM delivery, and copies
 * Result, AudioMode, OutStatus and OutUid into a new CameraAudioInfo. Callers therefore never hold
 * the object that the polling thread replaces.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Np1000
{
    /// <summary>
    /// カメラ状態情報クラス
    /// </summary>
    public class AudioStatusInfo : ICameraStatus, ICommand
    {

        #region メンバ変数

        /// <summary>
        /// Np1000コンポーネント
        /// </summary>
        private Np1000Component _equipment;

        #endregion

        #region 公開メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">Np1000コンポーネント</param>
        public AudioStatusInfo(IEquipment equipment)
        {
            // The cast throws InvalidCastException for any IEquipment that is not an
            // Np1000Component.
            _equipment = (Np1000Component)equipment;
        }

        /// <summary>
        /// カメラ音声情報を取得する
        /// </summary>
        /// <returns>カメラ音声情報</returns>
        public CameraAudioInfo GetAudioInfo(int ch)
        {
            APLog.Print("Np1000", APLog.LogLevel.Debug, "GetCameraStatusInfo.AcquisitionAudioInfo()");
            CameraAudioInfo cameraAudioStatusInfo = new CameraAudioInfo();
            //_____カメラ音声情報排他処理-----処理開始------------>>
            lock (_equipment.AudioStatus.AudioInfo)
            {
                //カメラ技術情報取得結果格納
                cameraAudioStatusInfo.Result = _equipment.AudioStatus.AudioInfo.Result;        
                // For COM delivery the output part of the mode is dropped: Out becomes Off, and
                // InOut and InOutFull become In, while In and Off stay as they are. The change is
                // written into the shared object, so it lasts until the polling thread stores its
                // next result.
                if (_equipment.LogOnInfo.Delivery == Delivery.Com) //COM:切り替えの為 OutOnの場合はInに変換する
                {
                    switch (_equipment.AudioStatus.AudioInfo.AudioMode)
                    {
                        case AudioMode.Out:
                            _equipment.AudioStatus.AudioInfo.AudioMode = AudioMode.Off;
                            break;
                        case AudioMode.InOut:
                        case AudioMode.InOutFull:
                            _equipment.AudioStatus.AudioInfo.AudioMode = AudioMode.In;
                            break;
                    }
                }
                cameraAudioStatusInfo.AudioMode = _equipment.AudioStatus.AudioInfo.AudioMode;
                cameraAudioStatusInfo.OutStatus = _equipment.AudioStatus.AudioInfo.OutStatus;
                cameraAudioStatusInfo.OutUid = _equipment.AudioStatus.AudioInfo.OutUid;                                                                                   
            }
            //_____カメラ音声情報排他処理-----処理終了------------<<
            return cameraAudioStatusInfo;
        }
        #endregion
    }
}
