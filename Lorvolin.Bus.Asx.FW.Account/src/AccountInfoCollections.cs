namespace Lorvolin.Bus.Asx.FW.Account {
    using System;
    using Lorvolin.Bus.Asx.FW.Account.AccountDataSetTableAdapters;
    using System.Data;

    #region カメラ部門情報

    /// <summary>
    /// カメラ部門情報を提供するクラス。
    /// </summary>
    public class CameraPartitionInfo : AccountInfo {
        /// <summary>
        /// カメラ部門の識別情報を示す列名。
        /// </summary>
        private const string COL_NAME_CAMERA_PART_SEQ = "CAMERA_PART_SEQ";
        /// <summary>
        /// カメラ部門の名称部を示す列名。
        /// </summary>
        private const string COL_NAME_CAMERA_PART_NAME = "CAMERA_PART_NAME";
        /// <summary>
        /// カメラ部門の全カメラ自由参照フラグを示す列名。
        /// </summary>
        private const string COL_NAME_ALL_ENABLED_FLG = "ALL_ENABLED_FLG";
        /// <summary>
        /// カメラ部門の削除可フラグを示す列名。
        /// </summary>
        private const string COL_NAME_DELETE_ENABLE_FLG = "DELETE_ENABLE_FLG";
        /// <summary>
        /// 参照可能カメラ情報のコレクション
        /// </summary>
        private EnableCameraInfoCollection _enableCameras;

        /// <summary>
        /// CameraPartitionSeq, CameraPartitionName, 
        /// AllEnabledFlag, DeleteEnableFlag
        /// </summary>
        private readonly string[] _columnNames = new string[]{
            COL_NAME_CAMERA_PART_SEQ, COL_NAME_CAMERA_PART_NAME,
            COL_NAME_ALL_ENABLED_FLG, COL_NAME_DELETE_ENABLE_FLG};

        /// <summary>
        /// <see cref="CameraPartitionInfo"/> の新しいインスタンスを生成します。
        /// </summary>
        internal CameraPartitionInfo() {
        }
        /// <summary>
        /// <see cref="CameraPartitionInfo"/> の新しいインスタンスを生成します。
        /// </summary>
        /// <param name="values">カメラ部門の識別情報, カメラ部門の名称部, 
        /// カメラ部門の全カメラ自由参照フラグ, カメラ部門の削除可フラグ</param>
        internal CameraPartitionInfo(object[] values)
            : base(values) {
        }
        /// <summary>
        /// <see cref="CameraPartitionInfo"/> の新しいインスタンスを生成します。
        /// </summary>
        /// <param name="accountDataSet">カメラ部門情報が格納されたデータセット</param>
        internal CameraPartitionInfo(AccountDataSet accountDataSet)
            : base(accountDataSet.T_MCAMERA_PART.DefaultView[0].Row) {
            // Every row of T_MENABLE_HW_INFO is loaded, whatever its CAMERA_PART_SEQ.
            this._enableCameras = new EnableCameraInfoCollection(accountDataSet.T_MENABLE_HW_INFO);
            // Must be set before Contains is called, since Contains reads IsAllCameraUsage from
            // the parent.
            this._enableCameras.ParentCameraPartition = this;
        }

        /// <summary>
        /// このインスタンスが保持する列名定義を取得します。
        /// </summary>
        public override string[] ColumnNames {
            get {
                return this._columnNames;
            }
        }
        #region カメラ部門情報

        /// <summary>
        /// カメラ部門の識別情報を取得します。
        /// </summary>
        public int CameraPartitionSeq {
            get {
                // Casts unbox directly and throw InvalidCastException on DBNull or on a column
                // type that differs.
                return (int)this.Columns[COL_NAME_CAMERA_PART_SEQ];
            }
        }

        /// <summary>
        /// カメラ部門の名称部を取得します。
        /// </summary>
        public string CameraPartitionName {
            get {
                return (string)this.Columns[COL_NAME_CAMERA_PART_NAME];
            }
        }

        /// <summary>
        /// カメラ部門の全カメラ自由参照フラグを取得します。
        /// </summary>
        public bool IsAllCameraUsage {
            get {
                return (bool)this.Columns[COL_NAME_ALL_ENABLED_FLG];
            }
        }

        /// <summary>
        /// カメラ部門の削除可フラグを取得します。
        /// </summary>
        public bool AllowDelete {
            get {
                return (bool)this.Columns[COL_NAME_DELETE_ENABLE_FLG];
            }
        }

        /// <summary>
        /// 参照可能カメラ情報
        /// </summary>
        public EnableCameraInfoCollection EnableCameras {
            get {
                return this._enableCameras;
            }
        }
        #endregion
    }

    /// <summary>
    /// 保持可能なカメラ情報のコレクションを提供するクラス。
    /// </summary>
    public class EnableCameraInfoCollection
        : AccountInfoCollection<EnableCameraInfo> {
        //スタティック フィールドの初期化
        internal static string COL_NAME_CAMERA_PART_SEQ = "CAMERA_PART_SEQ";
        /// <summary>
        /// These fields are static but not readonly, and the column list below copies their values
        /// when each instance is created.
        /// </summary>
        internal static string COL_NAME_HW_TYPE = "HW_TYPE";
        /// <summary>
        /// Instances of this class report these names, but the items are built from the base
        /// collection's column names, which were taken from the table schema.
        /// </summary>
        internal static string COL_NAME_HW_ID = "HW_ID";
        /// <summary>
        /// 親のカメラ部門情報
        /// </summary>
        private CameraPartitionInfo _parentCameraPartition;

        /// <summary>
        /// <see cref="CameraPartitionSeq"/>, <see cref="HWType"/>, <see cref="HWId"/>
        /// </summary>
        private readonly string[] _columnNames = new string[]{
            COL_NAME_CAMERA_PART_SEQ, COL_NAME_HW_TYPE, COL_NAME_HW_ID};

        internal EnableCameraInfoCollection(DataTable sourceTable)
            : base(sourceTable) {
        }

        /// <summary>
        /// このインスタンスが保持する列名定義を取得します。
        /// </summary>
        public override string[] ColumnNames {
            get {
                return this._columnNames;
            }
        }
        /// <summary>
        /// 親のカメラ部門情報
        /// </summary>
        public CameraPartitionInfo ParentCameraPartition {
            get {
                return this._parentCameraPartition;
            }
            internal set {
                this._parentCameraPartition = value;
            }
        }

        /// <summary>
        /// 保持可能なカメラ機器情報であるかどうかを取得します。
        /// </summary>
        /// <param name="hwType">HW_TYPE列に対応する情報</param>
        /// <param name="hwId">HW_ID列に対応する情報</param>
        /// <returns>
        /// <see langword="false"/> : 保持できない
        /// 、または、保持可能カメラ情報項目に該当機器のレコードが存在しない。
        /// <br />
        /// <see langword="true"/> : 自由参照が許可されているか、該当機器は保持可能である。
        /// </returns>
        public bool Contains(int hwType, int hwId) {
            // 指定機器番号が存在しないと告げている。
            if (hwId <= 0) return false;

            // 全カメラ自由参照の場合、保持可能とする。
            if (this._parentCameraPartition.IsAllCameraUsage) {
                // The all-camera flag is checked before the row list, so an empty list still
                // allows every camera.
                return true;
            }
            // Probe item: its CAMERA_PART_SEQ stays null and so acts as a wildcard in CompareTo.
            EnableCameraInfo searchEquip = new EnableCameraInfo(this);
            searchEquip.HWType = hwType;
            searchEquip.HWId = hwId;
            // Each stored item compares itself against the probe; a stored null value is
            // compared without throwing.
            foreach (AccountInfoCollectionItem item in this.Items) {
                if (item.CompareTo(searchEquip) == 0) {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// 各カメラ情報を提供することを示すクラス。
    /// </summary>
    public class EnableCameraInfo : AccountInfoCollectionItem {
        /// <summary>
        /// <see cref="EnableCameraInfo"/> の新しいインスタンスを生成します。
        /// </summary>
        [Obsolete("Use the argument.")]
        internal EnableCameraInfo() {
        }

        /// <summary>
        /// <see cref="EnableCameraInfo"/> の新しいインスタンスを生成します。
        /// <para>
        /// 予約行を生成します。
        /// </para>
        /// </summary>
        /// <param name="parentCollection">親コレクション</param>
        internal EnableCameraInfo(EnableCameraInfoCollection parentCollection)
            : base(parentCollection) {
        }

        /// <summary>
        /// <see cref="EnableCameraInfo"/> の新しいインスタンスを生成します。
        /// </summary>
        /// <param name="parentCollection">親コレクション</param>
        /// <param name="enableCameraInfoDataRow">
        /// 保持可能カメラ情報が格納されたテーブル行
        /// </param>
        internal EnableCameraInfo(EnableCameraInfoCollection parentCollection
            , DataRow enableCameraInfoDataRow)
            : base(parentCollection, enableCameraInfoDataRow) {
        }

        /// <summary>
        /// <see cref="EnableCameraInfo"/> の新しいインスタンスを生成します。
        /// </summary>
        /// <param name="parentCollection">親コレクション</param>
        /// <param name="values">
        /// カメラ部門の識別情報, 機器種別, 機器番号
        /// </param>
        internal EnableCameraInfo(EnableCameraInfoCollection parentCollection, object[] values)
            : base(parentCollection, values) {
        }

        #region Public Properties
        #region 保持可能カメラ情報

        /// <summary>
        /// 参照可能に設定されているカメラ部門情報のSEQ値を取得します。
        /// </summary>
        public int CameraPartSeq {
            get {
                return (int)this.Columns[EnableCameraInfoCollection.COL_NAME_CAMERA_PART_SEQ];
            }
        }

        /// <summary>
        /// 参照可能に設定されている機器項目のHW種別を取得・設定します。
        /// </summary>
        public int HWType {
            get {
                return (int)this.Columns[EnableCameraInfoCollection.COL_NAME_HW_TYPE];
            }
            internal set {
                this.Columns[EnableCameraInfoCollection.COL_NAME_HW_TYPE] = value;
            }
        }

        /// <summary>
        /// 参照可能に設定されている機器項目のHW IDを取得・設定します。
        /// </summary>
        public int HWId {
            get {
                return (int)this.Columns[EnableCameraInfoCollection.COL_NAME_HW_ID];
            }
            internal set {
                this.Columns[EnableCameraInfoCollection.COL_NAME_HW_ID] = value;
            }
        }
        #endregion
        #endregion
    }
    #endregion
    #region コマンド操作情報

    /// <summary>
    /// 操作権限情報
    /// </summary>
    public class OperateLevelInfo : AccountInfo {
        /// <summary>
        /// 操作レベルを示す列名。
        /// </summary>
        private const string COL_NAME_OPERATE_LEVEL = "OPERATE_LEVEL";

        /// <summary>
        /// 実行可能コマンド情報のコレクション
        /// </summary>
        private EnableCommandInfoCollection _enableCommands;

        /// <summary>
        /// OperateLevel
        /// </summary>
        private readonly string[] _columnNames = new string[] {
            COL_NAME_OPERATE_LEVEL
        };
        /// <summary>
        /// <see cref="OperateLevelInfo"/> の新しいインスタンスを生成します。
        /// </summary>
        internal OperateLevelInfo() {
        }
        /// <summary>
        /// <see cref="OperateLevelInfo"/> の新しいインスタンスを生成します。
        /// </summary>
        /// <param name="accountDataSet">操作権限情報が格納されたデータセット</param>
        internal OperateLevelInfo(AccountDataSet accountDataSet)
            : base(accountDataSet.T_MOPERATE_LEVEL.DefaultView[0].Row) {
            // All rows of T_MENABLE_COMMAND_INFO are loaded, whatever their OPERATE_LEVEL.
            this._enableCommands = new EnableCommandInfoCollection(
                accountDataSet.T_MENABLE_COMMAND_INFO);
        }

        /// <summary>
        /// このインスタンスが保持する列名定義を取得します。
        /// </summary>
        public override string[] ColumnNames {
            get {
                return this._columnNames;
            }
        }
        #region 操作権限情報

        /// <summary>
        /// 操作レベルを取得します。
        /// </summary>
        public int OperateLevel {
            get {
                return (int)this.Columns[COL_NAME_OPERATE_LEVEL];
            }
        }

        /// <summary>
        /// 実行可能コマンド情報
        /// </summary>
        public EnableCommandInfoCollection EnableCommands {
            get {
                return this._enableCommands;
            }
        }
        #endregion
    }

    /// <summary>
    /// 実行可能なコマンド情報のコレクションを提供するクラス。
    /// </summary>
    public class EnableCommandInfoCollection
        : AccountInfoCollection<EnableCommandInfo> {
        internal static string COL_NAME_OPERATE_LEVEL = "OPERATE_LEVEL";
        internal static string COL_NAME_COMMAND_CATEGORY_NAME = "COMMAND_CATEGORY_NAME";

        /// <summary>
        /// OperateLevel, CommandCategoryName
        /// </summary>
        private readonly string[] _columnNames = new string[] {
            COL_NAME_OPERATE_LEVEL, COL_NAME_COMMAND_CATEGORY_NAME
        };

        /// <summary>
        /// <see cref="EnableCommandInfoCollection"/> の新しいインスタンスを生成します。
        /// </summary>
        /// <param name="sourceTable">データソース</param>
        internal EnableCommandInfoCollection(DataTable sourceTable)
            : base(sourceTable) {
        }

        /// <summary>
        /// このインスタンスが保持する列名定義を取得します。
        /// </summary>
        public override string[] ColumnNames {
            get {
                return this._columnNames;
            }
        }

        /// <summary>
        /// 指定したコマンド操作種別が実行可能かどうかを取得します。
        /// </summary>
        /// <param name="commandCategoryName">COMMAND_CATEGORY_NAME列に対応する情報</param>
        /// <returns>
        /// <see langword="false"/> : 該当するコマンド操作種別のレコードが存在しない。
        /// <br />
        /// <see langword="true"/> : 該当するコマンド操作種別は実行可能である。
        /// </returns>
        public bool Contains(string commandCategoryName) {
            // OPERATE_LEVEL is left null on the probe, so only the category name is compared.
            EnableCommandInfo info = new EnableCommandInfo(this);
            info.CommandCategoryName = commandCategoryName;
            foreach (AccountInfoCollectionItem item in this.Items) {
                if (item.CompareTo(info) == 0) {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// 各コマンド情報を提供することを示すクラス。
    /// </summary>
    public class EnableCommandInfo : AccountInfoCollectionItem {
        /// <summary>
        /// <see cref="EnableCommandInfo"/> の新しいインスタンスを生成します。
        /// </summary>
        [Obsolete("Use the argument.")]
        internal EnableCommandInfo() {
        }

        /// <summary>
        /// <see cref="EnableCommandInfo"/> の新しいインスタンスを生成します。
        /// <para>
        /// 予約行を生成します。
        /// </para>
        /// </summary>
        /// <param name="parentCollection">親コレクション</param>
        internal EnableCommandInfo(EnableCommandInfoCollection parentCollection)
            : base(parentCollection) {
        }

        /// <summary>
        /// <see cref="EnableCommandInfo"/> の新しいインスタンスを生成します。
        /// </summary>
        /// <param name="parentCollection">親コレクション</param>
        /// <param name="enableCommandInfoDataRow">
        /// 実行可能コマンド情報が格納されたテーブル行
        /// </param>
        internal EnableCommandInfo(EnableCommandInfoCollection parentCollection
            , DataRow enableCommandInfoDataRow)
            : base(parentCollection, enableCommandInfoDataRow) {
        }

        /// <summary>
        /// <see cref="EnableCommandInfo"/> の新しいインスタンスを生成します。
        /// </summary>
        /// <param name="parentCollection">親コレクション</param>
        /// <param name="values">
        /// 操作レベル, コマンド操作種別
        /// </param>
        internal EnableCommandInfo(EnableCommandInfoCollection parentCollection, object[] values)
            : base(parentCollection, values) {
        }

        #region Public Properties
        #region 実行可能コマンド情報

        public int OperateLevel {
            get {
                return (int)this.Columns[EnableCommandInfoCollection.COL_NAME_OPERATE_LEVEL];
            }
        }

        public string CommandCategoryName {
            get {
                return (string)this.Columns[EnableCommandInfoCollection.COL_NAME_COMMAND_CATEGORY_NAME];
            }
            internal set {
                this.Columns[EnableCommandInfoCollection.COL_NAME_COMMAND_CATEGORY_NAME] = value;
            }
        }
        #endregion
        #endregion
    }
    #endregion
}
