using System;
using Lorvolin.Bus.Asx.FW.DateLib;


namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// システム異常発生/復旧情報Ｅｖｅｎｔイベントデータクラス
    /// </summary>
    public class SystemErrorEventArgs : EventArgs
    {
        /// <summary>
        /// MessageID：SYS_LOG_FAILOVER_OFF
        /// </summary>
        public const string FailOverOff = "SYS_LOG_FAILOVER_OFF";
        /// <summary>
        /// MessageID：SYS_LOG_FAILOVER_STANDBY
        /// </summary>
        public const string FailOverStandby = "SYS_LOG_FAILOVER_STANDBY";
        /// <summary>
        /// MessageID：SYS_LOG_FAILOVER_ACTIVE
        /// </summary>
        public const string FailOverActive = "SYS_LOG_FAILOVER_ACTIVE";
        /// <summary>
        /// MessageIDは指定なし
        /// </summary>
        public const string NoMessage = "";

        #region メンバ
        /// <summary>
        /// 機器ID
        /// </summary>
        private int _equipmentId;
        /// <summary>
        /// カメラID
        /// </summary>
        private int _cameraId;
        /// <summary>
        /// エラーID
        /// </summary>
        private string _messageId;
        /// <summary>
        /// エラー時補足情報
        /// </summary>
        private string _param;
        /// <summary>
        /// システムエラー発生日時
        /// </summary>
        private AsDateTime _riseSystemErrorTime;
        /// <summary>
        /// システムエラー状態
        /// </summary>
        private SystemErrorStatus _systemErrorInfo;
        #endregion

        #region プロパティ
        /// <summary>
        /// 機器IDを取得
        /// </summary>
        public int EquipmentId
        {
            // All values are set once in the constructor and cannot change afterwards.
            get { return _equipmentId; }
        }
        /// <summary>
        /// カメラIDを取得
        /// </summary>
        public int CameraId
        {
            get { return _cameraId; }
        }
        /// <summary>
        /// エラーIDを取得
        /// </summary>
        public string MessageId
        {
            // Compare against FailOverOff, FailOverStandby, FailOverActive or NoMessage. NoMessage
            // is the empty string, so no message ID means an empty ID, not null.
            get { return _messageId; }
        }
        /// <summary>
        /// エラー時補足情報を取得
        /// </summary>
        public string Param
        {
            get { return _param; }
        }
        /// <summary>
        /// システムエラー発生日時を取得
        /// </summary>
        public AsDateTime RiseSystemErrorTime
        {
            get { return _riseSystemErrorTime; }
        }
        /// <summary>
        /// システムエラー
        /// </summary>
        public SystemErrorStatus SystemErrorInfo
        {
            get { return _systemErrorInfo; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipmentId">機器ID</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="messageId">メッセージID</param>
        /// <param name="sysTroubleStatus">システム状態</param>
        /// <param name="sysErrParam">エラー時補足情報のパラメータ</param>
        /// <param name="riseSystemErrorTime">発生日時</param>
        public SystemErrorEventArgs(
            int equipmentId
            , int cameraId
            , string messageId
            , SystemErrorStatus sysTroubleStatus
            , string sysErrParam, AsDateTime riseSystemErrorTime)
        {
            _equipmentId = equipmentId;
            _cameraId = cameraId;
            _messageId = messageId;
            // The time is kept as given, and null is not rejected.
            _riseSystemErrorTime = riseSystemErrorTime;
            _systemErrorInfo = sysTroubleStatus;
            // The supplementary parameter is stored unchecked and may be null.
            _param = sysErrParam;
        }
        #endregion
    }
}
