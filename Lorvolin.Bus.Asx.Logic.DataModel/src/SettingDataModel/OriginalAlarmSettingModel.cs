/*
 * Holds the alarm reception settings for the PC-MOR-Ext-Int feature, a flag for recording
 * triggered from PC-MOR and a connection port number, beside the inherited management sequence
 * number.
 */
using System;


namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// PC-MOR-Ext-Int機能のアラーム受信設定情報を保持するクラスです
    /// </summary>
    [Serializable()]
    public class OriginalAlarmSettingModel : SEQSettingModel
    {
        #region メンバ変数

        /// <summary>
        /// PC-MORから自動/強制録画する
        /// </summary>
        private Boolean _originalAlarmReceptFlag;

        /// <summary>
        /// 接続先ポート番号
        /// </summary>
        private Int32 _originalPortNo;
        #endregion

        #region プロパティ
        /// <summary>
        /// PC-MORから自動/強制録画する
        /// </summary>
        public Boolean OriginalAlarmReceptionFlag
        {
            get { return this._originalAlarmReceptFlag; }
            set { this._originalAlarmReceptFlag = value; }
        }

        /// <summary>
        /// 接続先ポート番号
        /// </summary>
        public Int32 OriginalPortNo
        {
            // The port is not range checked; 0 is both the default and a storable value.
            get { return this._originalPortNo; }
            set { this._originalPortNo = value; }
        }
        #endregion
    }
}
