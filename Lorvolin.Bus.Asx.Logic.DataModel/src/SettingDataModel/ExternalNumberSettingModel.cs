/*
 * Bundles the group, sequence and camera rows of the external input device number settings into
 * one serializable object. Each collection starts empty, so a new instance can be enumerated or
 * added to at once. A setter replaces the whole collection, and assigning null makes its getter
 * return null.
 */
using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// 外部入力装置（グループ、シーケンス、カメラ）の番号設定を保持するクラスです
    /// </summary>
    [Serializable()]
    public class ExternalNumberSettingModel
    {
        private Collection<ExternalGroupNumberSettingModel> _colExternalGroupNumberSettingModel = new Collection<ExternalGroupNumberSettingModel>();
        private Collection<ExternalSequenceNumberSettingModel> _colExternalSequenceNumberSettingModel = new Collection<ExternalSequenceNumberSettingModel>();
        private Collection<ExternalCameraNumberSettingModel> _colExternalCameraNumberSettingModel = new Collection<ExternalCameraNumberSettingModel>();

        /// <summary>
        /// The getters return the stored collection itself, so items added through them change this
        /// object.
        /// </summary>
        public Collection<ExternalGroupNumberSettingModel> ColExternalGroupNumberSettingModel
        {
            get { return this._colExternalGroupNumberSettingModel; }
            set { this._colExternalGroupNumberSettingModel = value; }
        }
        public Collection<ExternalSequenceNumberSettingModel> ColExternalSequenceNumberSettingModel
        {
            get { return this._colExternalSequenceNumberSettingModel; }
            set { this._colExternalSequenceNumberSettingModel = value; }
        }
        public Collection<ExternalCameraNumberSettingModel> ColExternalCameraNumberSettingModel
        {
            get { return this._colExternalCameraNumberSettingModel; }
            set { this._colExternalCameraNumberSettingModel = value; }
        }
    }
}
