/*
 * Base class for settings that carry a management sequence number. The alarm, basic, error, live
 * monitor, network and PC-MOR alarm models derive from it and share this one integer, 0 by
 * default.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// システム設定の基本クラスです
    /// </summary>
    [Serializable()]
    public class SEQSettingModel
    {
        #region プロパティ
        /// <summary>
        /// 管理シーケンス番号
        /// </summary>
        public int ManagementSeq
        {
            get { return _managementSeq; }
            set { _managementSeq = value; }
        }
        #endregion
        #region メンバ変数
        /// <summary>
        /// 管理シーケンス番号
        /// </summary>
        private int _managementSeq;
        #endregion
    }
}
