/*
 * Returns a snapshot of a camera's audio output status. The constructor keeps the injected
 * equipment as a CameraH265Component. GetAudioInfo copies the result, mode, output status and
 * output id from that component's shared AudioStatus.AudioInfo while holding a lock on that
 * object. Under multicast delivery it also rewrites G.722 modes in the copy.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;


namespace Lorvolin.Bus.Asx.Logic.Equipments.CameraH265
{
    /// <summary>カメラ部品保持情報取得処理クラス</summary>
    public class AudioStatusInfo : ICameraStatus, ICommand
    {
        /// <summary>装置機器部品インタフェース格納フィールド</summary>
        private CameraH265Component _equipment = null;

        /// <summary>コンストラクタ</summary>
        /// <param name="equipment">装置機器部品インタフェース</param>
        /// <exception cref="ArgumentNullException">引数が未設定の場合</exception>
        /// <exception cref="ArgumentException">引数が規定の型でない場合</exception>
        public AudioStatusInfo(IEquipment equipment)
        {
            // The direct cast throws InvalidCastException for any other equipment type, while a
            // null argument is stored without error.
            this._equipment = (CameraH265Component)equipment;
        }

        /// <summary>カメラ音声通信部状態保持部分取得処理／音声の出力状態を取得する</summary>
        /// <param name="ch">音声チャンネル</param>
        /// <returns>部品情報</returns>
        public CameraAudioInfo GetAudioInfo(int ch)
        {
            APLog.Print("CameraH265", APLog.LogLevel.ERROR, "GetCameraStatusInfo.AcquisitionAudioInfo()");

            CameraAudioInfo cameraAudioInfo = new CameraAudioInfo();

            // Reading every field under one lock keeps the copy from mixing values of two updates,
            // as long as writers lock this same instance.
            lock (this._equipment.AudioStatus.AudioInfo)
            {
                // 結果を返却
                cameraAudioInfo.Result = this._equipment.AudioStatus.AudioInfo.Result;
                // Copied first so that unicast delivery, and any multicast mode not listed below,
                // keep the stored mode unchanged.
                cameraAudioInfo.AudioMode = this._equipment.AudioStatus.AudioInfo.AudioMode;

                // マルチキャスト状態の場合に音声モードの調整処理を行う
                if (this._equipment.LogOnInfo.Delivery == Delivery.Multicast)
                {
                    // Under multicast delivery, G.722 modes are rewritten only in the returned copy,
                    // not in the stored info; middle G.722 maps to the low mode.
                    switch (this._equipment.AudioStatus.AudioInfo.AudioMode)
                    {
                        case AudioMode.MULTICAST_G722:
                            cameraAudioInfo.AudioMode = AudioMode.MULTICAST;
                            break;
                        case AudioMode.MULTICAST_LOW_G722:
                        case AudioMode.MULTICAST_MIDDLE_G722:
                            cameraAudioInfo.AudioMode = AudioMode.MULTICAST_LOW;
                            break;
                    }
                }

                cameraAudioInfo.OutStatus = this._equipment.AudioStatus.AudioInfo.OutStatus;
                cameraAudioInfo.OutUid = this._equipment.AudioStatus.AudioInfo.OutUid;
            }

            // A new object is built on each call, so the caller may change it without touching the
            // shared status.
            return cameraAudioInfo;
        }
    }
}
