/*
 * Holds the lineup constants and the numeric codes that the maintenance save and load screen
 * compares against: the user admin flag, the database maintenance result and the progress value.
 */
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP
{
    /// <summary>
    /// コンソールの定義（データセーブ・ロード画面 MaintenanceInnerSaveLord が読む値）
    /// </summary>
    public static class asmDef
    {
        /// <summary>ラインナップ：ビジネス（フル機能の 300 系）</summary>
        public const ConstantManager.LineupValue LINE_UP_BUSINESS = ConstantManager.LineupValue.ASM300;
        /// <summary>ラインナップ：ライトエコ（機能を絞った 290 系。タイムラインのセーブ・ロードは出さない）</summary>
        public const ConstantManager.LineupValue LINE_UP_LITEECO = ConstantManager.LineupValue.ASM30;

        /// <summary>ユーザーの管理者フラグ（UserDataModel.AdminFlag）</summary>
        public enum EquipmentAdminFlag
        {
            IsUser = 0,
        }

        /// <summary>データベース保守の結果（DatabaseMaintenance.Result）</summary>
        public enum DBMaintenanceCheckResult
        {
            /// <summary>
            /// The first four results take their values from the settings logic's codes, so they
            /// compare equal to what maintenance reports. The others are fixed numbers that must
            /// match the values maintenance reports.
            /// </summary>
            Normal = Lorvolin.Bus.Asx.Logic.Setting.Constants.NormalCode,
            DBDataNg = (int)Lorvolin.Bus.Asx.Logic.Setting.DatabaseMaintenenceResult.DBMergeFailed,
            ServiceStopNg = Lorvolin.Bus.Asx.Logic.Setting.Constants.ErrorCode,
            ServiceStartNg = Lorvolin.Bus.Asx.Logic.Setting.Constants.DbAccessErrorCode,
            LogImportNg = 4,
            RegistryNg = 5,
            AppVersionIf = 6,
            LineupNg = 9,
            DeviceNumberNg = 10,
            SqlServerVersionNg = 11,
            /// <summary>成功（切り捨て対象外の相違あり）</summary>
            normalWarning = 12,
        }

        /// <summary>DatabaseMaintenance.Progress の値</summary>
        public enum ProgressChange
        {
            Complete = 100,
        }
    }
}
