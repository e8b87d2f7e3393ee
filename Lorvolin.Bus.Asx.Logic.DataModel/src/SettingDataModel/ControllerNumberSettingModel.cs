/*
 * Bundles the three controller assignment lists, for cameras, groups and sequences, into one
 * object. Each list is created empty when the object is built, so a fresh instance can be filled
 * with Add right away. The setters replace a whole list by reference, and assigning null makes the
 * matching getter return null.
 */
using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// NumberSettingにコントローラを指定した場合の情報を保持するクラスです
    /// </summary>
    [Serializable()]
    public class ControllerNumberSettingModel
    {
        #region メンバ変数
        /// <summary>
        /// Initialised at declaration so the collections are never null on a new instance.
        /// </summary>
        private Collection<ControllerCameraNumberSettingModel> _colControllerCameraNumberSettingModel = new Collection<ControllerCameraNumberSettingModel>();
        private Collection<ControllerGroupNumberSettingModel> _colControllerGroupNumberSettingModel = new Collection<ControllerGroupNumberSettingModel>();
        private Collection<ControllerSequenceNumberSettingModel> _colControllerSequenceNumberSettingModel = new Collection<ControllerSequenceNumberSettingModel>();
        #endregion

        #region プロパティ
        /// <summary>
        /// ATTS対応コントローラ割り付けカメラデータの記憶
        /// </summary>
        public Collection<ControllerCameraNumberSettingModel> ColControllerCameraNumberSettingModel
        {
            get { return this._colControllerCameraNumberSettingModel; }
            // The collection is stored by reference, not copied, so later changes made through the
            // caller's reference show up here too.
            set { this. _colControllerCameraNumberSettingModel = value; }
        }
        /// <summary>
        /// ATTS対応コントローラ割り付けグループデータの記憶
        /// </summary>
        public Collection<ControllerGroupNumberSettingModel> ColControllerGroupNumberSettingModel
        {
            get { return this._colControllerGroupNumberSettingModel; }
            set { this._colControllerGroupNumberSettingModel = value; }
        }
        /// <summary>
        /// ATTS対応コントローラ割り付けシーケンスデータの記憶
        /// </summary>
        public Collection<ControllerSequenceNumberSettingModel> ColControllerSequenceNumberSettingModel
        {
            get { return this._colControllerSequenceNumberSettingModel; }
            set { this._colControllerSequenceNumberSettingModel = value; }
        }
        #endregion
    }
}
