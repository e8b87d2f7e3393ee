/*
 * Gives callers a snapshot of an Nd400 device's recorder status, plus its maximum camera count.
 * AcquisitionRecorderInfo copies fields from the equipment's Status.Data into a new StatusInfoData
 * while holding a lock on that data object. It returns null when the stored result is not Normal.
 * NoticeRecorderInfo accepts status data but does nothing with it.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// 機器状態情報クラス。
    /// </summary>
    /// <remarks>
    /// 機器状態情報を扱う。
    /// </remarks>
    public class GetStatusInfo : IStatus, ICommand
    {
        #region ＜局所的変数＞
        /// <summary>
        /// Device whose status is read. The constructor's cast means only an Nd400Component can be
        /// passed without an InvalidCastException.
        /// </summary>
        private Nd400Component _equipment;
        #endregion

        /// <summary>
        /// 機器状態情報クラスのコンストラクタ。
        /// </summary>
        /// <param name="equipment">機器クラス</param>
        /// <remarks>
        /// 機器状態情報クラスのコンストラクタです。
        /// </remarks>
        public GetStatusInfo(IEquipment equipment)
        {
            _equipment = (Nd400Component)equipment;
        }

        /// <summary>
        /// レコーダ機器情報取得処理。
        /// </summary>
        /// <remarks>
        /// 機器状態情報の中からレコーダ機器状態情報を取得する。
        /// </remarks>
        /// <returns>status</returns>
        public StatusInfoData AcquisitionRecorderInfo()
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "GetStatusInfo.AcquisitionRecorderInfo()");
            StatusInfoData status = null;

            // Locks the shared status object, so the field-by-field copy is not interleaved with
            // other code that locks the same object, and the copied values stay consistent with
            // one another.
            lock (_equipment.Status.Data)
            {
                // Any result other than Normal leaves status null, so callers must handle a null
                // return.
                if (_equipment.Status.Data.StatusResultInfo == StatusResultInfo.Normal)
                {
                    // A fresh StatusInfoData is created on each call, so later assignments to the
                    // returned object do not touch Status.Data's own fields.
                    status = new StatusInfoData();

                    // 現在設定値を取得する
                    status.Alarm = _equipment.Status.Data.Alarm;
                    status.AlarmMsg = _equipment.Status.Data.AlarmMsg;
                    status.Busy = _equipment.Status.Data.Busy;
                    status.Copy = _equipment.Status.Data.Copy;
                    status.Delete = _equipment.Status.Data.Delete;
                    status.Err = _equipment.Status.Data.Err;
                    status.LivePlay = _equipment.Status.Data.LivePlay;
                    status.PlayMode = _equipment.Status.Data.PlayMode;
                    status.PlaySpeed = _equipment.Status.Data.PlaySpeed;
                    status.RecordChannelAll = _equipment.Status.Data.RecordChannelAll;
                    status.RecordChannel = _equipment.Status.Data.RecordChannel;
                    status.AudioCameraChannel = _equipment.Status.Data.AudioCameraChannel;		// 音声入力のカメラＣｈを保持
                    status.LiveAudioChannel = _equipment.Status.Data.LiveAudioChannel;			// 音声出力の音声入力Ｃｈを保持
                    status.AlarmControl = _equipment.Status.Data.AlarmControl;
                    status.EmergencyRecord = _equipment.Status.Data.EmergencyRecord;
                    status.ImageData = _equipment.Status.Data.ImageData;
                    status.SDRecordButton = _equipment.Status.Data.SDRecordButton;

                    status.SDPlayMode = _equipment.Status.Data.SDPlayMode;
                }
            }

            return status;
        }

        /// <summary>
        /// レコーダ機器情報設定処理。
        /// </summary>
        /// <remarks>
        /// Logicへの通知は不要(空メソッドで実装)
        /// </remarks>
        public void NoticeRecorderInfo(StatusInfoData statusInfo)
        {

        }

        /// <summary>
        /// 最大登録カメラ台数取得処理。
        /// </summary>
        /// <remarks>
        /// 最大登録カメラ台数取得処理。
        /// </remarks>
        /// <returns>maxCameraCount</returns>
        public Int32 GetMaxCameraCount()
        {
            // Read straight from the equipment, without taking the status lock.
            return _equipment.MaxCameraCount;
        }
    }
}
