/*
 * Extends AccessLevelModel so that every new instance starts with deletion allowed. It re-exposes
 * DeleteEnableFlag as a property that reads and writes the base class's property, so both views
 * always show the same value.
 */
using System;
using System.Security.Cryptography;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// アクセスレベルを保持するクラスです
    /// </summary>
    [Serializable()]
    public class AccessLevelInfo : AccessLevelModel
    {
        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AccessLevelInfo()
        {
            base.DeleteEnableFlag = true;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 削除許可フラグ
        /// </summary>
        public Boolean DeleteEnableFlag
        {
            get { return base.DeleteEnableFlag; }
            set { base.DeleteEnableFlag = value; }
        }
        #endregion
    }
}
