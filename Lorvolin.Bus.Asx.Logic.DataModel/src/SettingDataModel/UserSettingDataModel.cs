/*
 * Extends UserDataModel with per-user visibility settings. It adds a list of camera partitions,
 * each pairing an integer with its camera IDs, plus ID lists for groups, sequences and maps, an
 * "all" flag for each of those four kinds, and a PC info string. None of the collections has an
 * initializer, so all of them are null until a caller assigns them. Reading code must check for
 * null before enumerating, and filling code must create each collection before adding to it.
 */
using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    #region ユーザー設定

    /// <summary>
    /// ユーザー設定モデル
    /// </summary>
    [Serializable]
    public class UserSettingDataModel : UserDataModel
    {
        #region Field

        /// <summary>設定対象カメラリスト</summary>
        Collection<UserDataCameraPartition> _cameraPartInfo;
        /// <summary>すべてのカメラ部門表示可否フラグ</summary>
        Boolean _allEnabledFlag;
        /// <summary>すべてのグループ表示可否フラグ</summary>
        Boolean _allGroupEnabledFlag;
        /// <summary>すべてのシーケンス表示可否フラグ</summary>
        Boolean _allSequenceEnabledFlag;
        /// <summary>すべてのマップ表示可否フラグ</summary>
        Boolean _allMapEnabledFlag;

        /// <summary>設定対象グループリスト</summary>
        Collection<int> _groupInfo;
        /// <summary>設定対象シーケンスリスト</summary>
        Collection<int> _seqInfo;
        /// <summary>設定対象マップリスト</summary>
        Collection<int> _mapInfo;

        #endregion

        #region Property

        /// <summary>
        /// 設定対象カメラ部門情報
        /// </summary>
        public Collection<UserDataCameraPartition> CameraPartInfo
        {
            // Null until assigned, because the field has no initializer.
            get { return _cameraPartInfo; }
            set { _cameraPartInfo = value; }
        }
        /// <summary>
        /// すべてのカメラ部門表示可否フラグ
        /// </summary>
        public Boolean AllEnabledFlag
        {
            // Defaults to false, like the other three "all" flags. This class does not relate any
            // flag to its matching list, so their combined meaning is decided by the code that
            // reads them.
            get { return _allEnabledFlag; }
            set { _allEnabledFlag = value; }
        }
        /// <summary>
        /// すべてのグループ表示可否フラグ
        /// </summary>
        public Boolean AllGroupEnabledFlag
        {
            get { return _allGroupEnabledFlag; }
            set { _allGroupEnabledFlag = value; }
        }
        /// <summary>
        /// 設定対象グループ部門情報
        /// </summary>
        public Collection<int> GroupPartInfo
        {
            // Null until assigned; duplicates are allowed once a collection is set.
            get { return _groupInfo; }
            set { _groupInfo = value; }
        }
        /// <summary>
        /// すべてのシーケンス表示可否フラグ
        /// </summary>
        public Boolean AllSequenceEnabledFlag
        {
            get { return _allSequenceEnabledFlag; }
            set { _allSequenceEnabledFlag = value; }
        }
        /// <summary>
        /// 設定対象シーケンス部門情報
        /// </summary>
        public Collection<int> SequencePartInfo
        {
            // Null until assigned, like the group and map lists.
            get { return _seqInfo; }
            set { _seqInfo = value; }
        }
        /// <summary>
        /// すべてのマップ表示可否フラグ
        /// </summary>
        public Boolean AllMapEnabledFlag
        {
            get { return _allMapEnabledFlag; }
            set { _allMapEnabledFlag = value; }
        }
        /// <summary>
        /// 設定対象マップ部門情報
        /// </summary>
        public Collection<int> MapPartInfo
        {
            // Null until assigned.
            get { return _mapInfo; }
            set { _mapInfo = value; }
        }
        #endregion

        /// <summary>PC情報</summary>
        public string PcInfo { get; set; }
    }
    #endregion

    #region ユーザー設定カメラ部門モデル

    /// <summary>
    /// ユーザー設定カメラ部門モデル
    /// </summary>
    [Serializable]
    public class UserDataCameraPartition
    {
        #region Fields

        /// <summary>カメラ部門</summary>
        private int _cameraPartEquip;
        /// <summary>カメラ部門カメラID</summary>
        private Collection<int> _cameraPartCameraId;

        #endregion

        #region Property

        /// <summary>
        /// カメラ部門
        /// </summary>
        public int CameraPartEquip
        {
            // Plain integer that reads 0 until set.
            get { return _cameraPartEquip; }
            set { _cameraPartEquip = value; }
        }
        /// <summary>
        /// カメラIDリスト
        /// </summary>
        public Collection<int> CameraPartCameraID
        {
            // Null until assigned; Collection<int> allows repeated IDs.
            get { return _cameraPartCameraId; }
            set { _cameraPartCameraId = value; }
        }
        #endregion
    }
    #endregion
}
