namespace Lorvolin.Bus.Asx.FW.Account {
    using System;
    using Lorvolin.Bus.Asx.FW.Account.AccountDataSetTableAdapters;

    /// <summary>
    /// アプリケーション利用の権限を提供するクラスを示します。
    /// </summary>
    public class PermissionController {
        /// <summary>
        /// 処理成功
        /// </summary>
        public const ulong StatusOk = 0;
        /// <summary>
        /// ユーザがログオフしています
        /// </summary>
        public const ulong StatusUserLogOff = 1;
        /// <summary>
        /// コマンド許可レベルが不十分です
        /// </summary>
        public const ulong StatusCommandNotPermitted = 3;
        /// <summary>
        /// 未実装です
        /// </summary>
        public const ulong StatusNotImplemented = 4;
        /// <summary>The map monitor command (commands.xml) the console (017) checks before listing the map cameras.</summary>
        public const string COMMAND_MapMonitor_PATH = "MapMonitor";

        /// <summary>
        /// カメラ権限（LogOnUserInfo.CameraPartition）: the kinds the permitted cameras are kept under
        /// (EnableCameras' key: 0 an equipment id, 1 a camera id), as the main operation application (009) names them.
        /// </summary>
        public static class CameraPartition
        {
            public enum PartitionType
            {
                Equipment = 0,
                Camera = 1,
            }
        }

        /// <summary>
        /// 細かいアカウント情報取得時、
        /// ロードし終わったら通知するイベント
        /// </summary>
        public event System.EventHandler UserInfoLoaded;

        /// <summary>
        /// アカウント情報を
        /// アンロードし終わったら通知するイベント
        /// </summary>
        public event System.EventHandler UserInfoUnloaded;

        #region Private Fields

        /// <summary>
        /// シングルトン インスタンス
        /// </summary>
        private static PermissionController _permissionController;
        /// <summary>
        /// シングルトン インスタンスの初期化用
        /// </summary>
        private static object _syncRoot = new object();
        /// <summary>
        /// 発生した最後のエラー コード
        /// </summary>
        private ulong _lastErrorCode;
        /// <summary>
        /// ログオンしているユーザの情報
        /// </summary>
        private UserInfo _logOnUser;
        #endregion

        private PermissionController() {
        }

        /// <summary>
        /// The finalizer calls Dispose on the user info during finalization, so that object may
        /// already be finalized.
        /// </summary>
        ~PermissionController() {
            if (this._logOnUser != null) {
                this._logOnUser.Dispose();
            }
        }

        /// <summary>
        /// ユーザの権限情報をロードします。
        /// </summary>
        /// <param name="userInfoLoader">権限情報</param>
        /// <returns>読み込まれたら true</returns>
        public bool LoadUserInfo(IAccountDataProvider userInfoLoader) {
            if (userInfoLoader == null) {
                throw new ArgumentNullException("userInfoLoader");
            }
            // An earlier login is unloaded first, so UserInfoUnloaded fires before the new load.
            if (this.IsLogOn) {
                // 既に管理していたら、とりあえずはじいておく
                this.UnloadUserInfo();
            }

            // read account info.
            if (userInfoLoader.LoadData()) {
                // The previous user is already gone here, so a failure in this constructor leaves
                // nobody logged on.
                this._logOnUser = new UserInfo(userInfoLoader.AccountData);

                // notify
                if (this.UserInfoLoaded != null) {
                    // The handler is read twice, and unsubscribing between the check and the call
                    // can throw NullReferenceException.
                    this.UserInfoLoaded(this, new EventArgs());
                }
                return true;
            } else {
                // A failed load throws instead of returning false, so the method returns only
                // true.
                throw new ArgumentException("Incorrect User ID.", "userInfoLoader");
            }
        }

        /// <summary>
        /// ユーザ情報をアンロードします。
        /// </summary>
        public void UnloadUserInfo() {
            if (this._logOnUser != null) {
                this._logOnUser.Dispose();
                // Cleared before the event fires so handlers see IsLogOn as false.
                this._logOnUser = null;
                // notify
                if (this.UserInfoUnloaded != null) {
                    this.UserInfoUnloaded(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// <see cref="PermissionController"/> クラスのインスタンスを取得します。
        /// </summary>
        public static PermissionController Instance {
            get {
                // Double-checked lock: the first check avoids locking and the second stops two
                // threads from creating separate instances.
                if (_permissionController == null) {
                    lock (_syncRoot) {
                        if (_permissionController == null) {
                            _permissionController = new PermissionController();
                        }
                    }
                }
                return _permissionController;
            }
        }

        /// <summary>
        /// ユーザがログオンしているかどうかを取得します。
        /// </summary>
        public bool IsLogOn {
            get {
                return (this._logOnUser != null);
            }
        }

        /// <summary>
        /// ログオンしているユーザの情報を取得します。
        /// ログオンしていない場合は null を返します。
        /// </summary>
        public UserInfo LogOnUserInfo {
            get {
                return this._logOnUser;
            }
        }
        /// <summary>
        /// 発生した最後のエラー コードを取得します。
        /// </summary>
        public ulong LastErrorCode {
            get {
                return this._lastErrorCode;
            }
        }

        /// <summary>
        /// コマンド操作種別の実行が許可されいるかどうかが判定。
        /// </summary>
        /// <param name="commandCategoryName">コマンド操作種別</param>
        /// <returns>
        /// 許可されている場合は true、
        /// それ以外は false を返します。
        /// </returns>
        public bool QueryCommandCategory(string commandCategoryName) {
            if (this.IsLogOn) {
                // Grants by category name only; the user's operate level plays no part in this
                // check.
                return (this._logOnUser.OperateLevelInfo.EnableCommands.Contains(commandCategoryName));
            } else {
                return false;
            }
        }

        /// <summary>
        /// コマンドの実行が許可されいるかどうかが判定。
        /// </summary>
        /// <param name="commandName">コマンド名</param>
        /// <param name="queryCommandParameter">コマンド問い合わせパラメータ</param>
        /// <param name="comInfo"><see cref="Lorvolin.Bus.Asx.FW.Common.CommandInfo"/> を返します。</param>
        /// <returns>
        /// コマンドが許可されている場合は true、
        /// 許可されていない場合は false を返します。
        /// この場合、LastErrorCode プロパティでエラー内容がわかります。
        /// </returns>
        public bool QueryCommand(string commandName
                                    , Lorvolin.Bus.Asx.FW.Common.QueryCommandParameter queryCommandParameter
                                    , out Lorvolin.Bus.Asx.FW.Common.CommandInfo comInfo) {
            // comInfo is null on every path where the category check fails.
            comInfo = null;
            if (this.IsLogOn) {
                // まず、コマンドの分野（カテゴリ名）で処理を絞る

                string categoryName = Lorvolin.Bus.Asx.FW.Commands.CommandManager
                    .Instance.GetCategoryName(commandName);
                if (this.QueryCommandCategory(categoryName)) {
                    comInfo = Lorvolin.Bus.Asx.FW.Commands.CommandManager
                        .Instance.QueryCommand(commandName, queryCommandParameter);

                    // Any status other than Ok returns false; with the default branch
                    // LastErrorCode keeps its previous value.
                    switch(comInfo.CommandStatus) {
                    case Common.CommandStatus.CommandNotFound:
                        this._lastErrorCode = StatusCommandNotPermitted;
                        return false;
                    case Common.CommandStatus.NotImplemented:
                        this._lastErrorCode = StatusNotImplemented;
                        return false;
                    case Common.CommandStatus.Ok:
                        return true;
                    default:
                        return false;
                    }
                } else {
                    // LastErrorCode is never reset on success, so it is only meaningful just after
                    // a false result.
                    this._lastErrorCode = StatusCommandNotPermitted;
                    return false;
                }
            } else {
                this._lastErrorCode = StatusUserLogOff;
                return false;
            }
        }
    }
}
