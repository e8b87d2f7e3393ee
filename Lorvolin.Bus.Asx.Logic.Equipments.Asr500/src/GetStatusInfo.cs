/*
 * Copies recorder status fields in both directions between a StatusComponent built over the Asr500
 * equipment and StatusInfoData objects. AcquisitionRecorderInfo reads the fields out into a new
 * snapshot, and NoticeRecorderInfo writes a caller's snapshot back in. Both methods hold a lock on
 * the equipment's Status.Data while copying. Both act only when that data exists and its
 * StatusResultInfo is Success; otherwise they return null or do nothing. GetMaxCameraCount passes
 * the equipment's camera count through unchanged.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    public class GetStatusInfo : IStatus, Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        #region Privateメンバ変数
        /// <summary>
        /// Set once in the constructor, and is the only equipment this command reads.
        /// </summary>
        private Asr500Component _equipment;
        /// <summary>
        /// Its Data is the source that AcquisitionRecorderInfo reads and the target that
        /// NoticeRecorderInfo writes.
        /// </summary>
        private StatusComponent _status;
        #endregion

        #region 初期化
        public GetStatusInfo(Lorvolin.Bus.Asx.FW.Equipments.IEquipment equipment)
        {
            // The cast throws InvalidCastException for any IEquipment that is not an
            // Asr500Component, so construction fails before _status is built.
            _equipment = (Asr500Component)equipment;
            _status = new StatusComponent(_equipment);
        }

        /// <summary>
        /// Returns null when there is no status data or the last result was not Success, so every
        /// caller must handle null.
        /// </summary>
        public StatusInfoData AcquisitionRecorderInfo()
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print
                (LogDef.THIS_NAME,
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Debug,
                    ("GetStatusInfo.AcquisitionRecorderInfo()"));
            
            StatusInfoData status = null;
            // This check must come before the lock, because locking a null reference throws
            // ArgumentNullException.
            if (_equipment.Status.Data == null)
            {
                return status;
            }

            // NoticeRecorderInfo takes this same lock, so a read cannot interleave with a write
            // and return a half-updated mix of fields.
            lock (_equipment.Status.Data)
            {
                // For any result other than Success, status stays null and null is returned.
                if (_equipment.Status.Data.StatusResultInfo == StatusResultInfo.Success)
                {
                    // Each call creates a new object, so a caller can change the snapshot's fields
                    // without touching _status.Data.
                    status = new StatusInfoData();

                    status.Alarm = _status.Data.Alarm;
                    status.AlarmMsg = _status.Data.AlarmMsg;
                    status.Busy = _status.Data.Busy;
                    status.Copy = _status.Data.Copy;
                    status.Delete = _status.Data.Delete;
                    status.Err = _status.Data.Err;
                    status.LivePlay = _status.Data.LivePlay;
                    status.PlayMode = _status.Data.PlayMode;
                    status.PlaySpeed = _status.Data.PlaySpeed;
                    status.RecordChannelAll = _status.Data.RecordChannelAll;
                    status.RecordChannel = _status.Data.RecordChannel;
                    status.AlarmControl = _status.Data.AlarmControl;
                    status.EmergencyRecord = _status.Data.EmergencyRecord;
                    status.ImageData = _status.Data.ImageData;
                    status.SDRecordButton = _status.Data.SDRecordButton;        // SDによる録画ボタン状態
                    status.SDPlayMode = _status.Data.SDPlayMode;                // SDによる再生状態
                    status.LiveAudioChannel = _status.Data.LiveAudioChannel;    // モニター時における音声を選択するカメラ
                    status.AudioCameraChannel = _status.Data.AudioCameraChannel;    // ライブ映像再生時の音声取得するカメラ

                }
            }
            return status;
        }
        #endregion
        #region 依存関係設定
        /// <summary>
        /// Copies every field of statusInfo into _status.Data. The update is dropped silently when
        /// there is no status data or the result is not Success. A null statusInfo throws only once
        /// the Success branch is reached.
        /// </summary>
        public void NoticeRecorderInfo(StatusInfoData statusInfo)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print
                (LogDef.THIS_NAME,
                    Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.Debug,
                    ("GetStatusInfo.NoticeRecorderInfo()"));
            
            // Same guard as in AcquisitionRecorderInfo; lock would throw on a null reference.
            if (_equipment.Status.Data == null)
            {
                return;
            }

            lock (_equipment.Status.Data)
            {
                // No update is written here unless the status read succeeded.
                if (_equipment.Status.Data.StatusResultInfo == StatusResultInfo.Success)
                {
                    _status.Data.Alarm = statusInfo.Alarm;
                    _status.Data.AlarmMsg = statusInfo.AlarmMsg;
                    _status.Data.Busy = statusInfo.Busy;
                    _status.Data.Copy = statusInfo.Copy;
                    _status.Data.Delete = statusInfo.Delete;
                    _status.Data.Err = statusInfo.Err;
                    _status.Data.LivePlay = statusInfo.LivePlay;
                    _status.Data.PlayMode = statusInfo.PlayMode;
                    _status.Data.PlaySpeed = statusInfo.PlaySpeed;
                    _status.Data.RecordChannelAll = statusInfo.RecordChannelAll;
                    _status.Data.RecordChannel = statusInfo.RecordChannel;
                    _status.Data.AlarmControl = statusInfo.AlarmControl;
                    _status.Data.EmergencyRecord = statusInfo.EmergencyRecord;
                    _status.Data.ImageData = statusInfo.ImageData;
                    _status.Data.SDRecordButton = statusInfo.SDRecordButton;        // SDによる録画ボタン状態
                    _status.Data.SDPlayMode = statusInfo.SDPlayMode;                // SDによる再生状態
                    _status.Data.LiveAudioChannel = statusInfo.LiveAudioChannel;    // モニター時における音声を選択するカメラ
                    _status.Data.AudioCameraChannel = statusInfo.AudioCameraChannel;    // ライブ映像再生時の音声取得するカメラ
                }
            }
        }
        #endregion

        #region カメラ台数取得

        /// <summary>
        /// カメラ台数を取得する。
        /// </summary>
        public Int32 GetMaxCameraCount()
        {
            // Reads the value from the equipment on each call; nothing is cached here.
            return this._equipment.MaxCameraCount;
        }
        #endregion
    }
}
