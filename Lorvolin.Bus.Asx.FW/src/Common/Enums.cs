using System;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.FW.Common
{
    #region enum

    /// <summary>
    /// ASMサービスの種類
    /// </summary>
    public enum ASMServiceType : byte
    {
        /// <summary>
        /// オートデリータ
        /// </summary>
        AutoDeleter = 0,
        /// <summary>
        /// 警報受信サービス
        /// </summary>
        LorvolinAlarmReceiver = 1,
        /// <summary>
        /// タイムラインサービス
        /// </summary>
        ASM300TimeLineService = 2,
        /// <summary>
        /// HTTP連携受信サービス
        /// </summary>
        ASM300HTTPReceiveService = 3,
        /// <summary>
        /// READYASDB
        /// </summary>
        ASDB = 4,  // ASM dataBase

        ASMServiceManager = 5,
        ASM300HDDSMARTInfoService = 6,

        // Names the database maintenance (051) uses for the services above.
        AutoDeleterService = AutoDeleter, LorvolinAlarmReceiverService = LorvolinAlarmReceiver,
        TimeLineServer = ASM300TimeLineService, ASMNotificationReceiverService = ASM300HTTPReceiveService,
        ASDBRemoteService = ASDB, HDDInfo = ASM300HDDSMARTInfoService,
        // Services of other editions the database maintenance (051) stops and starts; this suite
        // installs none of them (ServiceName gives the member's name, which no service has here).
        ASMDataService = 7, Acceptance, Storage, OperationControl, Second, DataManager, AlarmControl,
        AlarmReceiveControl, AnalogInputControl, MonitoringControl, RecEquipmentControl, AsmAS,
        AsmCollector, AsmCore, AsmInit, AsmRegistry, AsmWatch, ASMProcess, MoveObjectAnalysisServer,
        ResourceManager, SendDataService, SystemManager, ASM_Communication_Service,
        ASM_Cooperation_Service, ASM_PanacastDataTransfer_Service, ASM_Setting_Service,
        ASM_SystemAlarm_Service, ASM_VideoInfo_Service,
    }

    /// <summary>
    /// コマンドの結果のステータスを表す列挙体
    /// </summary>
    public enum CommandStatus : int
    {
        /// <summary>
        /// 正常終了
        /// </summary>
        Ok = 0,
        /// <summary>
        /// サポート外
        /// </summary>
        NotImplemented = -1,
        /// <summary>
        /// 権限エラー
        /// </summary>
        NotPermitted = -2,
        /// <summary>
        /// コマンド未登録（CommandManager に無いコマンド名）
        /// </summary>
        CommandNotFound = -3,

        // Other spellings of Ok used by the callers across the suite.
        Allow = Ok,
        Approved = Ok,
        Aquired = Ok,
        Available = Ok,
        CMD_EXEC_SUCCEED = Ok,
        COMMAND_STATUS_SUCCESS = Ok,
        Command = Ok,
        Completed = Ok,
        ENABLE = Ok,
        Enabled = Ok,
        Executable = Ok,
        Executed = Ok,
        GetOk = Ok,
        NORMAL = Ok,
        NoError = Ok,
        None = Ok,
        NoneError = Ok,
        Normal = Ok,
        NormalEnd = Ok,
        OK = Ok,
        Permission = Ok,
        Permit = Ok,
        Permitted = Ok,
        Processable = Ok,
        Ready = Ok,
        SUCCEED = Ok,
        SUCCESS = Ok,
        Succeed = Ok,
        Succeeded = Ok,
        Success = Ok,
        Successful = Ok,
        Sucess = Ok,
        Supported = Ok,
        Use = Ok,
        Valid = Ok,
    }


    /// <summary>
    /// 中央監視画面の種別（1:標準, 3:ASDV, 5:DV500）
    /// </summary>
    public enum Mode
    {
        DefaultMode = 1,
        ASDV = 3,
        DV500 = 5,
    }

    /// <summary>
    /// ロゴ（0:標準, 1:ロゴ有り）
    /// </summary>
    public enum Logo
    {
        ADVAC = 1,
    }

    /// <summary>
    /// カメラの状態（0:通常, 1:アラーム, 2:接続不能）
    /// </summary>
    public enum CAMERA_STATE
    {
        NORMAL = 0,
        CAN_NOT_CONNECT = 2,

        // The alarm state (1) the map icon reads, and the console's (017) name for "cannot connect".
        ALARM = 1, ERROR = CAN_NOT_CONNECT,
    }

    #endregion

    #region 構造体
    /// <summary>
    /// ライセンス製品情報
    /// </summary>
    public struct LicencePluginInfo
    {
        /// <summary>
        /// プラグイン名
        /// </summary>
        public string Name;
        /// <summary>
        /// ベンダー名
        /// </summary>
        public string Vendor;
        /// <summary>
        /// 製品コード
        /// </summary>
        public string ProductCode;
        /// <summary>
        /// サブ製品コード
        /// </summary>
        public string[] SubProductCodes;
        /// <summary>
        /// 製品名
        /// </summary>
        public string ProductName;
    }
    #endregion

    public struct RegistKeyInfoMain
    {
        /// <summary>本体ライセンスのカテゴリ（コンソール 017 の名称）：永久版、ASR500 専用版、デモ版。No licence of this edition is a start package.</summary>
        public enum CategoryName
        {
            FullPackage = LicenceKeyManage.Category.Retail,
            StandardPackage = LicenceKeyManage.Category.OnlyForASR500,
            ExpirationType = LicenceKeyManage.Category.Demo,
            StartPackage = -1,
        }
        public string RegistKey;
        public string RegistrationNo;

        /// <summary>
        /// 製品番号
        /// </summary>
        public string ProductNo;

        /// <summary>
        /// カテゴリ
        /// </summary>
        public int Category;

        /// <summary>
        /// ソフトカテゴリ
        /// </summary>
        public int SoftCategory;

        /// <summary>
        /// 仕向先
        /// </summary>
        public int Destinations;

        /// <summary>
        /// 登録日時
        /// </summary>
        public DateTime RegistrationDate;
        public int RegistrationExistence;
    }
    public struct RegistKeyInfoOption
    {
        /// <summary>オプションライセンスのカテゴリ（コンソール 017 の名称）：永久、期限付き。</summary>
        public enum CategoryName
        {
            LicenseType = LicenceKeyManage.Category.Retail,
            ExpirationType = LicenceKeyManage.Category.Demo,
        }
        public string RegistKey;
        public string RegistrationNo;

        /// <summary>
        /// 製品番号
        /// </summary>
        public string ProductNo;

        /// <summary>
        /// カテゴリ
        /// </summary>
        public int Category;

        /// <summary>
        /// 機能
        /// </summary>
        public int Function;

        /// <summary>
        /// プラグイン名
        /// </summary>
        public string PluginName;

        /// <summary>
        /// 登録日時
        /// </summary>
        public DateTime RegistrationDate;
        public int RegistrationExistence;
    }
    public struct RegistKeyListInfo
    {
        public string RegistKey;

        /// <summary>
        /// 製品番号
        /// </summary>
        public string ProductNo;

        /// <summary>
        /// カテゴリ
        /// </summary>
        public string Category;

        /// <summary>
        /// 状態
        /// </summary>
        public string State;

        /// <summary>
        /// 状態
        /// </summary>
        public int RegistrationExistence;
        /// <summary>
        /// 登録日時
        /// </summary>
        public DateTime RegistrationDate;
    }



    /// <summary>
    /// インストール情報
    /// </summary>
    public struct InstallationInfo
    {
        public string EncryptedVersion;
        public string ProductCategory;
        public string ModelCode;
        public int DestinationsCode;
    }
}
