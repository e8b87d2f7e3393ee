/*
 * Holds how equipment trouble is reported, whether it is shown and a sound output mode, on top of
 * the management sequence number from SEQSettingModel.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// システムのエラー時に内部で使用する情報を保持するクラスです
    /// </summary>
    [Serializable()]
    public class ErrorSettingModel : SEQSettingModel
    {
        #region メンバ変数
        /// <summary>
        /// 障害を表示するかのフラグ
        /// </summary>
        private Boolean _troubleDispFlag;
        /// <summary>
        /// 障害時の音声出力
        /// </summary>
        private Int32 _troubleSoundOutStatus;
        #endregion
        #region プロパティ
        /// <summary>
        /// 障害を表示するかのフラグ
        /// </summary>
        public Boolean TroubleDispFlag
        {
            get { return _troubleDispFlag; }
            set { this._troubleDispFlag = value; }
        }
        /// <summary>
        /// 障害時の音声出力
        /// </summary>
        public Int32 TroubleSoundOutStatus
        {
            // An integer mode rather than a flag, stored unchanged with no range check, like
            // AlarmSoundOutStatus in the alarm settings.
            get { return _troubleSoundOutStatus; }
            set { this._troubleSoundOutStatus = value; }
        }
        #endregion
    }
}
