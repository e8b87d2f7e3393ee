/*
 * Describes one operator level: its number, its name and a list of category names that split the
 * operation functions by screen. The category list starts empty. Unlike the group model's list, it
 * can be replaced through its setter, including with null.
 */
using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// レベル設定情報を保持するクラスです
    /// </summary>
    [Serializable()]
    public class LevelSettingModel
    {
        #region プロパティ
        /// <summary>
        /// オペレータレベル
        /// </summary>
        public int OperatorLevel
        {
            get { return _operatorLevel; }
            set { _operatorLevel = value; }
        }

        /// <summary>
        /// オペレータレベル名称
        /// </summary>
        public String OperatorLevelName
        {
            get { return _operatorLevelName; }
            set { _operatorLevelName = value; }
        }

        /// <summary>
        /// オペレーションの機能はオペレータレベル情報にて画面単位に分割されている。
        /// </summary>
        public Collection<String> CategoryCollection
        {
            // Returns the live collection, so callers adding or removing names change this
            // object's list directly.
            get { return _categoryCollection; }
            set { _categoryCollection = value; }
        }
        #endregion

        #region メンバ変数
        /// <summary>
        /// オペレータレベル
        /// </summary>
        private int _operatorLevel;

        /// <summary>
        /// オペレータレベル名称
        /// </summary>
        private String _operatorLevelName;

        /// <summary>
        /// オペレーションの機能はオペレータレベル情報にて画面単位に分割されている。
        /// </summary>
        private Collection<String> _categoryCollection = new Collection<String>();
        #endregion
    }
}
