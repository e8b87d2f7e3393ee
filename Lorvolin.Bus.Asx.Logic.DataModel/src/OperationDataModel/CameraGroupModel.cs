namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// カメラグループ情報モデルクラス
    /// </summary>
    [Serializable]
    public class CameraGroupModel
    {
        /// <summary>
        /// Field for グループシーケンス プロパティ
        /// </summary>
        private int _groupSeq;

        /// <summary>
        /// Field for グループ名 プロパティ
        /// </summary>
        private string _groupName;

        /// <summary>
        /// Field for 画面数 プロパティ
        /// </summary>
        private int _screenCount;

        /// <summary>
        /// Field for カメラグループ情報 プロパティ
        /// </summary>
        private Collection<CameraGroupDataModel> _cameraGroupData;

        /// <summary>
        /// Field for グループ追加表示情報 プロパティ
        /// </summary>
        private string _groupDetail;

        /// <summary>
        /// Gets or sets グループシーケンス プロパティ
        /// </summary>
        public int GroupSeq
        {
            // The sequence is not checked for uniqueness across groups.
            get
            {
                return this._groupSeq;
            }

            set
            {
                this._groupSeq = value;
            }
        }

        /// <summary>
        /// Gets or sets グループ名 プロパティ
        /// </summary>
        public string GroupName
        {
            get
            {
                return this._groupName;
            }

            set
            {
                this._groupName = value;
            }
        }

        /// <summary>
        /// Gets or sets 画面数 プロパティ
        /// </summary>
        public int ScreenCount
        {
            // ScreenCount is not tied to the number of entries in CameraGroupData. The two can
            // disagree.
            get
            {
                return this._screenCount;
            }

            set
            {
                this._screenCount = value;
            }
        }

        /// <summary>
        /// Gets or sets カメラグループ情報 プロパティ
        /// </summary>
        public Collection<CameraGroupDataModel> CameraGroupData
        {
            // CameraGroupData is null until assigned, so callers must create the collection before
            // adding cameras.
            get
            {
                return this._cameraGroupData;
            }

            set
            {
                this._cameraGroupData = value;
            }
        }

        /// <summary>
        /// Gets or sets グループ追加表示情報 プロパティ
        /// </summary>
        public string GroupDetail
        {
            // The extra display text is null until set.
            get
            {
                return this._groupDetail;
            }

            set
            {
                this._groupDetail = value;
            }
        }
    }
}
