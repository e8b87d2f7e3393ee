namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// メンテナンス画面戻り値定義クラス
    /// </summary>
    public enum MaintenanceRet
    {
        /// <summary>
        /// 成功
        /// </summary>
        RetOk  = 0,

        /// <summary>
        /// 保存エラー
        /// </summary>
        SaveError = 1,

        /// <summary>
        /// 読込エラー
        /// </summary>
        LoadError = 1,

        /// <summary>
        /// 初期化エラー
        /// </summary>
        InitializeError = 1,

        /// <summary>
        /// 停止エラー
        /// </summary>
        ServiceStopError = 2,

        /// <summary>
        /// 起動エラー
        /// </summary>
        ServiceStartError = 3,
        /// <summary>
        /// ログインポートエラー
        /// </summary>
        LogImportError = 4,

        /// <summary>
        /// レジストリ出力エラー
        /// </summary>
        RegistryError = 5,

        /// <summary>
        /// バージョン取得エラー
        /// </summary>
        VersionError = 6,

        /// <summary>
        /// 機能反映
        /// </summary>
        ApplyOK = 7,

        /// <summary>
        /// 未反映
        /// </summary>
        NotApply = 8,

        /// <summary>
        /// 回線エラー
        /// </summary>
        LineupError = 9,

        /// <summary>
        /// 装置台数エラー
        /// </summary>
        DeviceNumberError = 10,
        /// <summary>
        /// SQLServerバージョン取得エラー
        /// </summary>
        SqlServerVersionError = 11,

        /// <summary>
        /// ASR-500以外の情報削除OK
        /// </summary>
        RetOkDelExceptAsr500 = 12,

        /// <summary>
        /// 例外発生
        /// </summary>
        ExceptionError = -9999
    }
}
