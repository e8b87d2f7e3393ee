/*
 * Extends SEQSettingModel with two settings for automatic deletion of operation logs: an on/off
 * flag and a retention period in days. Both are passed through unchecked, so a zero or negative
 * day count is stored as is.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    #region 自動削除設定モデル

    /// <summary>
    /// 自動削除設定モデルクラス
    /// </summary>
    [Serializable]
    public class AutoDeleteSettingModel : SEQSettingModel
    {
        #region Field
        /// <summary>操作ログ自動削除フラグ</summary>
        private bool _logAutoDelFlag;
        /// <summary>ログ保存日数</summary>
        private int _logSaveDays;
        #endregion

        #region Property

        /// <summary>
        /// 操作ログ自動削除フラグ
        /// </summary>
        public bool LogAutoDelFlag
        {
            get { return _logAutoDelFlag; }
            set { _logAutoDelFlag = value; }
        }
        /// <summary>
        /// ログ保存日数
        /// </summary>
        public int LogSaveDays
        {
            // Reads 0 until set, the default for an int field.
            get { return _logSaveDays; }
            set { _logSaveDays = value; }
        }
        #endregion

        #region Constructer
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AutoDeleteSettingModel()
        {
        }
        #endregion
    }
    #endregion
}
