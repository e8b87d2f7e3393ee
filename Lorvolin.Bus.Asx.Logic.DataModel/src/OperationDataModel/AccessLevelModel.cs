namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;

    /// <summary>
    /// アクセスレベルモデルクラス
    /// </summary>
    [Serializable]
    public class AccessLevelModel
    {
        /// <summary>
        /// Field for アクセスレベル プロパティ
        /// </summary>
        private int _accessLevel;

        /// <summary>
        /// Field for 機器ログインID プロパティ
        /// </summary>
        private string _equipmentLogId;

        /// <summary>
        /// Field for 機器ログインパスワード プロパティ
        /// </summary>
        private string _equipmentLogPass;

        /// <summary>
        /// Field for 削除可能フラグ プロパティ
        /// </summary>
        private bool _deleteEnableFlag;

        /// <summary>
        /// Gets or sets アクセスレベル プロパティ
        /// </summary>
        public int AccessLevel
        {
            // The level is a plain int with no range check and defaults to 0.
            get
            {
                return this._accessLevel;
            }

            set
            {
                this._accessLevel = value;
            }
        }

        /// <summary>
        /// Gets or sets 機器ログインID プロパティ
        /// </summary>
        public string EquipmentLogId
        {
            // The ID and password are stored as given and are null until set.
            get
            {
                return this._equipmentLogId;
            }

            set
            {
                this._equipmentLogId = value;
            }
        }

        /// <summary>
        /// Gets or sets 機器ログインパスワード プロパティ
        /// </summary>
        public string EquipmentLogPass
        {
            get
            {
                return this._equipmentLogPass;
            }

            set
            {
                this._equipmentLogPass = value;
            }
        }

        /// <summary>
        /// Gets or sets 削除可能フラグ プロパティ
        /// </summary>
        public bool DeleteEnableFlag
        {
            // The delete flag defaults to false for a new instance.
            get
            {
                return this._deleteEnableFlag;
            }

            set
            {
                this._deleteEnableFlag = value;
            }
        }
    }
}
