/*
 * Holds alarm handling settings on top of the management sequence number inherited from
 * SEQSettingModel: alarm display, sound output mode, automatic live monitor switching (on or off,
 * switch type and split count), the operation return time, automatic map switching, a link masking
 * period and alarm state clearing. All values are stored exactly as set. No logic ties
 * AutoLiveSwitchType or AutoLiveScreenCount to AutoLiveSwitchFlag, so they keep their values even
 * when switching is off.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// ALARM Level１～3と、PreAlarmに関して保持するクラスです
    /// </summary>
    [Serializable()]
    public class AlarmSettingModel : SEQSettingModel
    {
        #region メンバ変数
        /// <summary>
        /// アラームを表示するかのフラグ
        /// </summary>
        private Boolean _alarmDispFlag;
        /// <summary>
        /// アラーム時の音声出力
        /// </summary>
        private Int32 _alarmSoundOutStatus;
        /// <summary>
        /// アラーム発生時、ライブモニターを自動切替するかのフラグ
        /// </summary>
        private Boolean _autoLiveSwitchFlag;
        /// <summary>
        /// ライブモニターの自動切替のタイプ
        /// </summary>
        private Int32 _autoLiveSwitchType;
        /// <summary>
        /// ライブモニターの自動切替の分割数のタイプ
        /// </summary>
        private Int32 _autoLiveScreenCount;
        /// <summary>
        /// オペレーティング復帰時間(分）
        /// </summary>
        private Int32 _autoRetTime;
        /// <summary>
        /// アラーム時に地図は自動切替するかのフラグ
        /// </summary>
        private Boolean _autoMapSwitchFlag;
        #endregion

        #region プロパティ
        /// <summary>
        /// アラームを表示するかのフラグ
        /// </summary>
        public Boolean AlarmDispFlag
        {
            get { return _alarmDispFlag; }
            set { this._alarmDispFlag = value; }
        }
        /// <summary>
        /// アラーム時の音声出力
        /// </summary>
        public Int32 AlarmSoundOutStatus
        {
            get { return _alarmSoundOutStatus; }
            set { this._alarmSoundOutStatus = value; }
        }
        /// <summary>
        /// アラーム発生時、ライブモニターを自動切替するかのフラグ
        /// </summary>
        public Boolean AutoLiveSwitchFlag
        {
            get { return _autoLiveSwitchFlag; }
            set { this._autoLiveSwitchFlag = value; }
        }
        /// <summary>
        /// ライブモニターの自動切替のタイプ
        /// </summary>
        public Int32 AutoLiveSwitchType
        {
            get { return _autoLiveSwitchType; }
            set { this._autoLiveSwitchType = value; }
        }
        /// <summary>
        /// ライブモニターの自動切替の分割数のタイプ
        /// </summary>
        public Int32 AutoLiveScreenCount
        {
            // Per its description this is a type for the split count, not the count itself; no
            // conversion is done here.
            get { return _autoLiveScreenCount; }
            set { this._autoLiveScreenCount = value; }
        }
        /// <summary>
        /// オペレーティング復帰時間(分）
        /// </summary>
        public Int32 AutoRetTime
        {
            // The description gives the return time in minutes; the value is not checked, so 0 or
            // a negative number is stored unchanged.
            get { return _autoRetTime; }
            set { this._autoRetTime = value; }
        }
        /// <summary>
        /// アラーム時に地図は自動切替するかのフラグ
        /// </summary>
        public Boolean AutoMapSwitchFlag
        {
            get { return _autoMapSwitchFlag; }
            set { this._autoMapSwitchFlag = value; }
        }
        #endregion

        /// <summary>アラーム連動マスク時間</summary>
        public int AlarmLinkMaskingPeriod { get; set; }

        /// <summary>アラーム状態クリア</summary>
        public bool AlarmStateClear { get; set; }
    }
}
