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
    }


    /// <summary>
    /// 共有メモリ識別名
    /// </summary>
    public enum SharedMemoryName
    {
        #region 共有メモリ名称

        /// <summary>
        /// なし
        /// </summary>
        None,

        /// <summary>
        /// ライブ画面（メイン）　共有メモリブロック
        /// </summary>
        LiveSharedMem,

        /// <summary>
        /// ライブ画面一画面目　共有メモリブロック
        /// </summary>
        Live1SharedMem,

        /// <summary>
        /// ライブ画面二画面目　共有メモリブロック
        /// </summary>
        Live2SharedMem,

        /// <summary>
        /// ライブ画面三画面目　共有メモリブロック
        /// </summary>
        Live3SharedMem,

        /// <summary>
        /// ASM300メイン画面　共有メモリブロック
        /// </summary>
        MainSharedMem,

        /// <summary>
        /// フル画面　共有メモリブロック
        /// </summary>
        FullSharedMem,

        /// <summary>
        /// HSMode  URI初期化　共有メモリブロック
        /// </summary>
        ASM200D9A0C118099C4586B891F1359C3699C1,

        /// <summary>
        /// DragDrop用の共有メモリ
        /// </summary>
        ASM_DragDrop,

        /// <summary>
        /// ASM　ダウンロードQueue　共有メモリブロック
        /// </summary>
        ASMDownloadQueueSharedMem,

        /// <summary>
        /// シーケンス図用の共有メモリ
        /// </summary>
        SequenceLogDateTime,

        #endregion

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
