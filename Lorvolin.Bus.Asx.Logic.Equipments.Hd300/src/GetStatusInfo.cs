/*
 * Gives the monitor screens the HD300 recorder's polled status as StatusInfoData snapshots, and
 * also gives its camera limit. AcquisitionRecorderInfo reads the recorder's status data while
 * holding a lock on that same object, and returns null unless the last status result was normal.
 */
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Exceptions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// ステータス情報取得クラス
    /// ステータス情報の取得処理を行います
    /// </summary>
    public class GetStatusInfo : IStatus
    {
        #region フィールド
        /// <summary>
        /// Recorder whose Status and MaxCameraCount are read. The constructor's cast requires a
        /// Hd300Component.
        /// </summary>
        private Hd300Component _equipment;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器クラス</param>
        public GetStatusInfo(IEquipment equipment)
        {
            this._equipment = (Hd300Component)equipment;
        }
        #endregion

        #region インタフェースメンバ
        #region IStatus メンバ

        /// <summary>
        /// HD機種の場合の、監視画面の状態変化通知を行うため、
        /// ステータス情報を取得する
        /// </summary>
        /// <remarks>HD機種の場合は、すべて監視Viewでは、HD機種のスレッドが監視画面表示に時間を要するのを回復するため、<br />視聴画面の再描画が行われて、状態の変化が取得できなくなるため</remarks>
        /// <returns>StatusInfoData</returns>
        public StatusInfoData AcquisitionRecorderInfo()
        {
            APLog.Print(APLog.LogEquipment.Hd300, APLog.LogLevel.ERROR, "GetStatusInfo.AcquisitionRecorderInfo()");
            StatusInfoData data = null;

            // Locks on the status data object itself, so all fields are read as one consistent
            // set, as long as whoever writes them locks the same object.
            lock (_equipment.Status.Data)
            {
                // Any result other than Normal yields null, so callers have to check for null
                // before they use the data.
                if (_equipment.Status.Data.StatusResultInfo == StatusResultInfo.Normal)
                {
                    // A new instance is built on every call.
                    data = new StatusInfoData();
                    data.Alarm = _equipment.Status.Data.Alarm;
                    data.AlarmMsg = _equipment.Status.Data.AlarmMsg;
                    data.Busy = _equipment.Status.Data.Busy;
                    data.Copy = _equipment.Status.Data.Copy;
                    data.Delete = _equipment.Status.Data.Delete;
                    data.Err = _equipment.Status.Data.Err;
                    data.LivePlay = _equipment.Status.Data.LivePlay;
                    data.PlayMode = _equipment.Status.Data.PlayMode;
                    data.PlaySpeed = _equipment.Status.Data.PlaySpeed;
                    data.RecordChannelAll = _equipment.Status.Data.RecordChannelAll;
                    data.RecordChannel = _equipment.Status.Data.RecordChannel;
                    data.AlarmControl = _equipment.Status.Data.AlarmControl;
                    data.EmergencyRecord = _equipment.Status.Data.EmergencyRecord;
                    data.ImageData = _equipment.Status.Data.ImageData;
                    data.SDRecordButton = _equipment.Status.Data.SDRecordButton;    // ◆追加【QC】DR.ソニー対応 
                    data.SDPlayMode = _equipment.Status.Data.SDPlayMode;            // ◆追加【QC】DR.ソニー対応 
                }
            }

            return data;
        }

        /// <summary>
        /// ステータス情報データを通知する
        /// </summary>
        /// <param name="statusInfo">通知するステータス情報データ</param>
        public void NoticeRecorderInfo(StatusInfoData statusInfo)
        {
        }

        /// <summary>
        /// ステータス取得対象のカメラの最大台数を取得する
        /// </summary>
        /// <returns>カメラ最大台数</returns>
        public int GetMaxCameraCount()
        {
            // Value set in Hd300Component.Load from the equipment type's MaxCameraConnection
            // entry; it stays 0 when Load got no equipment type.
            return this._equipment.MaxCameraCount;
        }
        #endregion
        #endregion
    }
}
