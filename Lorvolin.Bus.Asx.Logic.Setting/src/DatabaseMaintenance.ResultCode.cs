using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// DatabaseMaintenance の処理結果コード（Result の値）。設定画面が表示する番号と同じ
    /// （0:成功, 1:失敗, 2:サービス停止失敗, 3:サービス起動失敗）。
    /// </summary>
    public static class Constants
    {
        public const int NormalCode = 0;
        public const int ErrorCode = 2;
        public const int DbAccessErrorCode = 3;
    }

    /// <summary>サービスの停止・起動の結果（Result の値）</summary>
    public enum WindowsServiceResult
    {
        Success = Constants.NormalCode,
        /// <summary>利用者の中止（サービスを起動し直さない。設定画面は結果を表示しない）</summary>
        UserCancel = 7,
    }

    /// <summary>データベースの取り込み結果（Result の値）</summary>
    public enum DatabaseMaintenenceResult
    {
        Success = Constants.NormalCode,
        DBMergeFailed = 1,
    }

    /// <summary>SQL 処理の共通名</summary>
    public static class SqlBase
    {
        /// <summary>SQLiteDBConnection の接続名</summary>
        public static class DatabasePoolConstants
        {
            /// <summary>ログ DB を添付した接続</summary>
            public const string AttachLog = "AttachLog";
        }
    }

    public partial class DatabaseMaintenance
    {
        /// <summary>HDD SMART 情報サービスを停止する（NormalCode 正常・未登録 / ErrorCode 停止に失敗）</summary>
        public int StopHDDSmartInfoService()
        {
            return this.StopWindowsService(ASMServiceType.HDDInfo.ServiceName());
        }

        /// <summary>HDD SMART 情報サービスを開始する（NormalCode 正常 / DbAccessErrorCode 開始に失敗）</summary>
        public int StartHDDSmartInfoService()
        {
            return this.StartWindowsService(ASMServiceType.HDDInfo.ServiceName());
        }
    }
}
