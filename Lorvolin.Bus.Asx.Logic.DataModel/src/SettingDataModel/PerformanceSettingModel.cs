/*
 * Extends SEQSettingModel with one unchecked integer for the reception frame rate; the constructor
 * only chains to the base constructor.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    #region パフォーマンス設定

    /// <summary>
    /// パフォーマンス設定モデル
    /// </summary>
    [Serializable]
    public class PerformanceSettingModel :SEQSettingModel
    {
        #region Field

        /// <summary>受信フレームレート</summary>
        private int _receptFrameRate;
        #endregion

        #region Property

        /// <summary>
        /// 受信フレームレート
        /// </summary>
        public int ReceptionFrameRate
        {
            // Reads 0 until set, and zero or negative rates are stored as given.
            get { return _receptFrameRate; }
            set { _receptFrameRate = value; }
        }
        #endregion

        #region Constructer

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PerformanceSettingModel() : base()
        {
        }
        #endregion
    }
    #endregion
}
