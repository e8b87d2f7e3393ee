using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// DBメンテナンス処理を行います。
    /// </summary>
    public partial class SqlMaintenance : Component
    {
        #region プロパティ

        /// <summary>
        /// First of the four external database paths. ImportDBData copies from it onto asdb.db in
        /// the data folder. ExportDBData copies asdb.db out to it and may then add a row to the
        /// copy's T_MVERSION. The file-based GetBackUpName opens it to read the backup's
        /// distinction and version.
        /// </summary>
        private string _filePath;
        public string FilePath
        {
            get { return _filePath; }
            set { _filePath = value; }
        }

        /// <summary>
        /// Second external path, paired with asuserdb.db. It is the import source and the export
        /// target for that file. A null or empty value makes the File.Copy that uses it throw;
        /// import turns that into PROCESS_FAILED and export rethrows it.
        /// </summary>
        private string _filePath2;
        public string FilePath2
        {
            get { return _filePath2; }
            set { _filePath2 = value; }
        }

        /// <summary>
        /// Third external path, paired with asloginfo.db in both copy directions. The copies run in
        /// a fixed order, so a failure on this one leaves the first two files already replaced.
        /// </summary>
        private string _filePath3;
        public string FilePath3
        {
            get { return _filePath3; }
            set { _filePath3 = value; }
        }

        /// <summary>
        /// Fourth external path, paired with asalarmlog.db. It is the last copy in both import and
        /// export, so Result reaches SUCCESS only once this copy has also completed.
        /// </summary>
        private string _filePath4;
        public string FilePath4
        {
            get { return _filePath4; }
            set { _filePath4 = value; }
        }

        private string _tlFilePath;
        public string TlFilePath
        {
            get { return _tlFilePath; }
            set { _tlFilePath = value; }
        }

        private string _hddInfoFilePath;
        public string HDDInfoFilePath
        {
            get { return _hddInfoFilePath; }
            set { _hddInfoFilePath = value; }
        }
        //ICMN_AP_07_004 tellezo ここから
        private string _datafilePath;
        public string DataFilePath
        {
            get { return _datafilePath; }
            set { _datafilePath = value; }
        }

        private string _datafile2Path;
        public string DataFile2Path
        {
            get { return _datafile2Path; }
            set { _datafile2Path = value; }
        }

        private string _datafile3Path;
        public string DataFile3Path
        {
            get { return _datafile3Path; }
            set { _datafile3Path = value; }
        }

        private string _datafile4Path;
        public string DataFile4Path
        {
            get { return _datafile4Path; }
            set { _datafile4Path = value; }
        }
        //ICMN_AP_07_004 tellezo ここまで
        private string _csvFilePath;
        public string CsvFilePath
        {
            get { return _csvFilePath; }
            set { _csvFilePath = value; }
        }
        //ICMN_AP_07_004 tellezo ここから
        private string _xmlFilePath;
        public string XmlFilePath
        {
            get { return _xmlFilePath; }
            set { _xmlFilePath = value; }
        }
        //ICMN_AP_07_004 tellezo ここまで
        private string _languageValue;
        public string LanguageValue
        {
            get { return _languageValue; }
            set { _languageValue = value; }
        }

        private int _dateFormatValue;
        public int DateFormatValue
        {
            get { return _dateFormatValue; }
            set { _dateFormatValue = value; }
        }

        private int _hourFormatValue;
        public int HourFormatValue
        {
            get { return _hourFormatValue; }
            set { _hourFormatValue = value; }
        }

        /// <summary>
        /// The running program's distinction code as a string. CheckTLVersionAgreementExecTrans
        /// compares it with the backup's value using Equals, which is an exact string match, and
        /// only the values "200" and "190" open the lists of other accepted distinctions there.
        /// </summary>
        public string ExeDistinction
        {
            get { return _exeDistinction; }
            set { _exeDistinction = value; }
        }

        /// <summary>
        /// The running database version. CheckVersionAgreementExecTrans parses it with
        /// Convert.ToInt32 and compares numbers, so it has to hold decimal digits there or that
        /// check throws FormatException. CheckTLVersionAgreementExecTrans compares it as a string
        /// with CompareTo.
        /// </summary>
        public string DBVersion
        {
            get { return _dbVersion; }
            set { _dbVersion = value; }
        }

        private int _logCount;
        public int LogCount
        {
            get { return _logCount; }
            set { _logCount = value; }
        }

        /// <summary>
        /// Outcome code of the last operation. ImportDBData, ExportDBData and
        /// GetRegistrySettingExecTrans set it to OTHER first. ExportDBData leaves it at OTHER when
        /// it rethrows, and GetRegistrySettingExecTrans does the same when the query itself fails.
        /// The two version checks set it only when they reach a verdict, so an exception inside
        /// them keeps the previous operation's value.
        /// </summary>
        private int _result;
        public int Result
        {
            get { return _result; }
            set { _result = value; }
        }

        private int _colorType;
        public int ColorType
        {
            get { return _colorType; }
            set { _colorType = value; }
        }

        private int _imageDisplayMethod;
        public int ImageDisplayMethod
        {
            get { return _imageDisplayMethod; }
            set { _imageDisplayMethod = value; }
        }

        /// <summary>
        /// Backup version as a string. CheckVersionAgreementExecTrans fills it through
        /// GetBackUpName, and CheckTLVersionAgreementExecTrans fills it through SplitBackUpName.
        /// The setter writes the same field, so a value set by hand is replaced once a check reads
        /// the backup.
        /// </summary>
        public string BackupDBVersion
        {
            get { return _backupDbVersion; }
            set { _backupDbVersion = value; }
        }
        /// <summary>
        /// Read-only here; its value comes from GetBackUpName or SplitBackUpName.
        /// </summary>
        public string BackupExeDistinction
        {
            // With no setter, callers can read the distinction only after a version check has
            // loaded it. Until then the field holds its default, null.
            get { return _backupExeDistinction; }
        }
        /// <summary>
        /// Holds the "distinction-version" text that CheckTLVersionAgreementExecTrans receives from
        /// GetTLBackUpName and passes to SplitBackUpName.
        /// </summary>
        private string _backUpName;
        private string _backupDbVersion;
        private string _backupExeDistinction;
        private int _audioLivePlay;	// 音声ライブ再生
        private int _opeMonitorMax;
        public const int OPE_MONITOR_MAX = 16;
        private int _liveMonitorMax;
        public const int LIVE_MONITORE_MIN = 0;
        private int _HD300RefreshRate;	// HD300リフレッシュレート
        private int _opeStartMonitor;	//運用モニタ立ち上げ
        private int _outerInterface; //外部連携インターフェイス
        private int _outerInterfacePort; //外部連携インターフェイスポート
        private int _smoothFastPlay; //早送りコマを減らす
        private int _smoothFastPlaySkip; //早送りコマを減らすコマ数
        private int _fishEyeDecodeMode; //魚眼補正デコード方式
        private int _fishEyeDecodeEnabled; //魚眼補正デコード実施フラグ
        private int _faceSearchMonitorStarter; //顔検知モニター起動ユーザー
        private int _smoothView; //SmoothView利用有無（1:利用する）
        private int _logo; //ロゴスイッチ（0:OFF 1:ON）
        private int _halftone; //ハーフトーンモード（0:OFF 1:ON）
        private int _fullrange; //レンジミックスモード (0:OFF 1:ON)
        private int _drawmode; //描画モード (0:OFF 1:ON)
        private int _micVolume; //送話音量
        private int _useDisplaySize; //クライアントPC解像度
        private int _panelBar; //パネルバー表示の有無（1:表示する）
        private int _hierarchyMode; //機器ツリーの階層（0 : グループのみ, 1 : グループ+装置+カメラ, 2 : グループ+装置）
        private int _playContinue; //自動接続機能利用の有無（1:利用する）

        /// <summary>
        /// Parameterised single-row INSERT into T_TREGISTRY_SETTING, built in InitializeComponent
        /// with one named parameter per setting. InsertRegistryTableExecTrans sets the values on
        /// this shared instance just before running it, so each insert carries the property values
        /// current at that call.
        /// </summary>
        private SQLiteCommand spDataExport;

        /// <summary>
        /// Selects every column of T_TREGISTRY_SETTING. The reader then looks the columns up by
        /// name, so their order in the table does not affect the read.
        /// </summary>
        private SQLiteCommand sqlGetRegistrySetting;

        private SQLiteCommand spDropRegistryTable;

        /// <summary>
        /// Counts sqlite_master rows of type 'table' whose name is exactly T_TREGISTRY_SETTING.
        /// </summary>
        private SQLiteCommand spCheckRegistryTable;

        /// <summary>
        /// Aggregate query for the highest EXE_DISTINCTION in T_MVERSION and the highest DB_VERSION
        /// among its rows. Both GetBackUpName overloads run this one instance.
        /// </summary>
        private SQLiteCommand spGetBackUpVersion;

        private SQLiteCommand sqlGetLogInfoCount;

        private SQLiteCommand sqlGetVersionInfo;

        /// <summary>
        /// InitializeComponent sets it as the Connection of five commands: the settings select, the
        /// command-info insert and the three '280' version commands. No method in this class opens
        /// it.
        /// </summary>
        private SQLiteConnection sqlConnection4;

        private SQLiteCommand sqlUpdateCommandInfo;

        /// <summary>
        /// Selects the DB_VERSION of every '280' row in T_MVERSION, highest first.
        /// </summary>
        private SQLiteCommand sqlGetASM300LiteVersionInfo;

        private SQLiteCommand sqlInsASM300LiteVersionInfo;

        private SQLiteCommand sqlDelASM300LiteVersionInfo;

        private const int TIME_OUT_NUM = 200;
        private const int TIME_OUT_NUM_MAX = int.MaxValue;

        private const string MASTER_DB_NAME = "Master";
        private const string DEFAULT_DB_NAME = "Default";

        private string _exeDistinction;
        private string _dbVersion;
        private const int FIELD_COUNT_REGISTRY = 4;

        private string _BackupCommandFilePath;  //ICMN_AP_07_004 tellezo 

        public string BackupCommandFilePath //ICMN_AP_07_004 tellezo 
        {
            get { return _BackupCommandFilePath; }
            set { _BackupCommandFilePath = value; }
        }
        public int AudioLivePlay//ICMM_PR_07_001_022,34:音声ライブ再生追加により以下から変更
        {
            get { return _audioLivePlay; }
            set { _audioLivePlay = value; }
        }

        public int OpeMonitorMax
        {
            get { return _opeMonitorMax; }
            set { _opeMonitorMax = value; }
        }

        public int LiveMonitorMax
        {
            get { return _liveMonitorMax; }
            set { _liveMonitorMax = value; }
        }

        public int HD300RefreshRate//ICMM_PR_07_001_022,34
        {
            get { return _HD300RefreshRate; }
            set { _HD300RefreshRate = value; }
        }

        public int OpeStartMonitor//ICMM_PR_07_001_022,34
        {
            get { return _opeStartMonitor; }
            set { _opeStartMonitor = value; }
        }

        public int OuterInterface//ICMM_PR_07_001_032:外部連携IF
        {
            get { return _outerInterface; }
            set { _outerInterface = value; }
        }

        /// <summary>
        /// Kept as a plain int in OUTER_INTERFACE_PORT. This class applies no range check to it,
        /// either on read or on write.
        /// </summary>
        public int OuterInterfacePort//ICMM_PR_07_001_034:外部連携IF
        {
            get { return _outerInterfacePort; }
            set { _outerInterfacePort = value; }
        }

        public int SmoothFastPlay//ICMM_PR_07_001_034:早送りコマを減らす
        {
            get { return _smoothFastPlay; }
            set { _smoothFastPlay = value; }
        }

        public int SmoothFastPlaySkip//ICMM_PR_07_001_034:早送りコマを減らすコマ数
        {
            get { return _smoothFastPlaySkip; }
            set { _smoothFastPlaySkip = value; }
        }

        public int FishEyeDecodeMode//ICMM_PR_07_001_039:魚眼補正デコード方式
        {
            get { return _fishEyeDecodeMode; }
            set { _fishEyeDecodeMode = value; }
        }

        public int FishEyeDecodeEnabled//ICMM_PR_07_001_039:魚眼補正デコード実施フラグ
        {
            get { return _fishEyeDecodeEnabled; }
            set { _fishEyeDecodeEnabled = value; }
        }

        public int FaceSearchMonitorStarter//ICMM_PR_07_001_039:顔検知モニター起動ユーザー
        {
            get { return _faceSearchMonitorStarter; }
            set { _faceSearchMonitorStarter = value; }
        }

        public int SmoothView//ICMM_PR_07_001_068,92:SmoothView利用有無
        {
            get { return _smoothView; }
            set { _smoothView = value; }
        }

        public int Logo
        {
            get { return _logo; }
            set { _logo = value; }
        }

        public int Halftone
        {
            get { return _halftone; }
            set { _halftone = value; }
        }

        public int Fullrange//ICMM_PR_07_001_089:レンジミックスモード
        {
            get { return _fullrange; }
            set { _fullrange = value; }
        }

        public int Drawmode//ICMM_PR_07_001_090:描画モード
        {
            get { return _drawmode; }
            set { _drawmode = value; }
        }

        public int MicVolume//送話音量
        {
            get { return _micVolume; }
            set { _micVolume = value; }
        }

        public int UseDisplaySize//クライアント解像度
        {
            get { return _useDisplaySize; }
            set { _useDisplaySize = value; }
        }

        public int PanelBar//パネルバー表示の有無
        {
            get { return _panelBar; }
            set { _panelBar = value; }
        }

        public int HierarchyMode//機器ツリーの階層
        {
            get { return _hierarchyMode; }
            set { _hierarchyMode = value; }
        }

        public int PlayContinue//自動接続機能利用の有無
        {
            get { return _playContinue; }
            set { _playContinue = value; }
        }
        /// <summary>
        /// 自動ログアウト機能有効フラグ
        /// </summary>
        public int AutoLogout { get; set; }

        /// <summary>
        /// ライブ画面での送出力選択
        /// </summary>
        public int CameraSelectDisplay { get; set; }

        /// <summary>
        /// 画像保存可否
        /// </summary>
        public int ImageSave { get; set; }

        /// <summary>
        /// 色補正ストリーム再生
        /// </summary>
        public int PlayStream { get; set; }

        /// <summary>
        /// ツールチップ表示
        /// </summary>
        public int ToolTipDisplay { get; set; }

        /// <summary>
        /// 画像情報表示
        /// </summary>
        public int ImageInfoDisplay { get; set; }

        /// <summary>
        /// 画像情報表示色
        /// </summary>
        public int ImageInfoDisplayColor { get; set; }

        /// <summary>
        /// アラームログ取得
        /// </summary>
        public int AlarmLog { get; set; }

        /// <summary>
        /// 機器エラー取得
        /// </summary>
        public int EquipmentErrorLog { get; set; }

        /// <summary>
        /// 通信エラー取得
        /// </summary>
        public int NetworkErrorLog { get; set; }

        /// <summary>
        /// カメラ名表示
        /// </summary>
        public int CameraNameDisplay { get; set; }

        /// <summary>
        /// Map連動表示プレビュー
        /// </summary>
        public int MapPreview { get; set; }
        
        /// <summary>
        /// カメラ枠画像線表示
        /// </summary>
        public int CameraBorder { get; set; }

        /// <summary>
        /// タブ固定
        /// </summary>
        public int TabFixedSetting { get; set; }

        /// <summary>
        /// Map名表示
        /// </summary>
        public int MapNameDisplay { get; set; }

        /// <summary>
        /// 魚眼補正設定
        /// </summary>
        public int FishEyeDisplayMethod { get; set; }

        /// <summary>
        /// デジタルズーム画質
        /// </summary>
        public int ZoomVideoDisplay { get; set; }

        /// <summary>
        /// パン方式
        /// </summary>
        public int CentralBeyondLimit { get; set; }

        /// <summary>
        /// ジョイスティック移動速度
        /// </summary>
        public int JoystickMovingSpeed { get; set; }

        /// <summary>
        /// PTZ間引き表示
        /// </summary>
        public int ThinningDuringHighLoad { get; set; }

        /// <summary>
        /// ライブPG表示切替
        /// </summary>
        public int AiPrivacyGuardOffDisplay { get; set; }

        /// <summary>
        /// WIDE/リモファン
        /// </summary>
        public int FishEye1PtzDecodeEnabled { get; set; }

        /// <summary>
        /// ブラウザ
        /// </summary>
        public int WebBrowser { get; set; }
        
        /// <summary>
        /// ＰＣ負荷監視機能利用の有無
        /// </summary>
        public int PerformanceCheck { get; set; }
        
        /// <summary>
        /// 警告メッセージの自動削除
        /// </summary>
        public int PerformanceMessageAutoClose { get; set; }
        
        /// <summary>
        /// モニタリング間隔
        /// </summary>
        public int PerformanceInterval { get; set; }
        
        /// <summary>
        /// エラーカウント上限値
        /// </summary>
        public int PerformanceErrorCountLimit { get; set; }
        
        /// <summary>
        /// ＣＰＵ使用率閾値
        /// </summary>
        public int PerformanceCpuThreshold { get; set; }
        
        /// <summary>
        /// メモリ使用率閾値
        /// </summary>
        public int PerformanceMemoryThreshold { get; set; }
        
        /// <summary>
        /// 負荷超過時の警告メッセージ表示
        /// </summary>
        public int PerformanceLimitMessage { get; set; }
        
        /// <summary>
        /// 負荷超過時の警告メッセージの自動削除
        /// </summary>
        public int PerformanceLimitMessageAutoClose { get; set; }
        #endregion

        #region コンストラクタ
        public SqlMaintenance()
        {
            // Builds every command object and its parameter collection. The methods reuse these
            // shared instances, so parameter values set in one call remain on the command for the
            // next.
            InitializeComponent();
        }

        //ICMN_AP_07_004 tellezo ここから
        // 取り込み先のSQLite３のデータベースファイルの指定
        /// <summary>
        /// DB情報をインポートします。
        /// </summary>
        /// <returns>処理結果</returns>
        public void ImportDBData()
        {
            APLog.Print(APLog.TRACE, APLog.LogLevel.APPLICATION, "SqlMaintenance.ImportDbDataExecTrans()");

            // Each target path below is the common application data folder plus the relative path
            // that RegistryMove.FileMoveInstallPass returns for the two candidates. If building a
            // path throws, the exception escapes and Result stays OTHER.
            Result = Setting.SqlMaintenance.CommonResultCode.OTHER;

            //ICMM_PR_07_001_065 tellezo ここから
            string FilePath_Master = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                + RegistryMove.FileMoveInstallPass(@"\Lorvolin\ASM300\db\asdb.db","\\garsaVik\\ASM300\\db\\asdb.db");
            // All four targets are built the same way, one per database file, and every one is
            // computed before any copy starts. A path failure therefore stops the import before
            // any file is touched.
            string FilePath2_Master = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                + RegistryMove.FileMoveInstallPass(@"\Lorvolin\ASM300\db\asuserdb.db", "\\garsaVik\\ASM300\\db\\asuserdb.db");
            string FilePath3_Master = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                + RegistryMove.FileMoveInstallPass(@"\Lorvolin\ASM300\db\asloginfo.db", "\\garsaVik\\ASM300\\db\\asloginfo.db");
            string FilePath4_Master = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)
                + RegistryMove.FileMoveInstallPass(@"\Lorvolin\ASM300\db\asalarmlog.db", "\\garsaVik\\ASM300\\db\\asalarmlog.db");
            //ICMM_PR_07_001_065 tellezo ここまで

            try
            {
                // Overwrites the live files in this order. If one copy fails, the files copied
                // before it stay replaced, the rest keep their old content, and Result becomes
                // PROCESS_FAILED without a rethrow. A null or empty source path makes File.Copy
                // throw into that same catch.
                File.Copy(FilePath, FilePath_Master, true);     //マスターデータベース
                File.Copy(FilePath2, FilePath2_Master, true);   //ユーザデータベース
                File.Copy(FilePath3, FilePath3_Master, true);   //アクセスレベルデータベース
                File.Copy(FilePath4, FilePath4_Master, true);   //ログデータベース
                // Set only after the fourth copy returns, so SUCCESS means all four files were
                // replaced.
                Result = Setting.SqlMaintenance.CommonResultCode.SUCCESS;
            }
            catch (Exception e)
            {
                // Every exception type lands here and nothing is rethrown, so callers learn of a
                // failure only through Result. The full exception text goes to the error log.
                APLog.Print(APLog.STRACE, APLog.LogLevel.ERROR, "SqlMaintenance.ImportDbDataExecTrans():" + e.ToString());
                Result = Setting.SqlMaintenance.CommonResultCode.PROCESS_FAILED;
            }
        }

        /// <summary>
        /// DB情報をエクスポートします。
        /// </summary>
        public void ExportDBData()
        {
            APLog.Print(APLog.TRACE, APLog.LogLevel.APPLICATION, "SqlMaintenance.ExportDBData()");

            Result = Setting.SqlMaintenance.CommonResultCode.OTHER;

            try
            {
                // Copies the four live databases out to FilePath through FilePath4, overwriting
                // existing files. If a copy fails partway, the earlier copies stay written and the
                // exception is rethrown with Result still OTHER.
                File.Copy(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + RegistryMove.FileMoveInstallPass(@"\Lorvolin\ASM300\db\asdb.db", "\\garsaVik\\ASM300\\db\\asdb.db"), FilePath, true);                  //マスターデータベース
                File.Copy(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + RegistryMove.FileMoveInstallPass(@"\Lorvolin\ASM300\db\asuserdb.db", "\\garsaVik\\ASM300\\db\\asuserdb.db"), FilePath2, true);                //ユーザデータベース
                File.Copy(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + RegistryMove.FileMoveInstallPass(@"\Lorvolin\ASM300\db\asloginfo.db","\\garsaVik\\ASM300\\db\\asloginfo.db"), FilePath3, true);                //アクセスレベルデータベース
                File.Copy(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + RegistryMove.FileMoveInstallPass(@"\Lorvolin\ASM300\db\asalarmlog.db","\\garsaVik\\ASM300\\db\\asalarmlog.db"), FilePath4, true);          //ログデータベース
                //ICMN_AP_07_004 tellezo ここから
                LicenceKeyManage WLicenceKeyManage = new LicenceKeyManage(false);
                WLicenceKeyManage.GetRegistry(false);
                List<RegistKeyInfoMain> WRegistKeyInfoMain = WLicenceKeyManage.RegistKeyInfoMain;
                // The T_MVERSION adjustment below runs only when exactly one registered key exists
                // and its Category is 4. It edits the exported copy at FilePath, never the live
                // database.
                if (WRegistKeyInfoMain.Count == 1 && WRegistKeyInfoMain[0].Category == 4)
                {
                    // Because the copy was just written at FilePath, this opens that file.
                    using (var WSQLiteConnection = new SQLiteConnection("Data Source=" + FilePath + ";Version=3"))
                    {
                        SQLiteDataReader WSQLiteDataReader = null;
                        WSQLiteConnection.Open();
                        using (var WSQLiteCommand = WSQLiteConnection.CreateCommand())
                        {
                            // Same text as the shared '280' select built in InitializeComponent.
                            // Here it runs on a private connection to the exported file, so the
                            // live database is not read or changed.
                            WSQLiteCommand.CommandText = "SELECT DB_VERSION FROM T_MVERSION\r\n WHERE EXE_DISTINCTION = '280' ORDER BY DB_VERSION DESC";//ICMM_PR_07_001_136 tellezo
                            WSQLiteCommand.Connection = WSQLiteConnection;
                            WSQLiteDataReader = WSQLiteCommand.ExecuteReader();

                            // WVersion ends with the last non-null DB_VERSION read, and only
                            // whether it stays empty matters. Rows whose DB_VERSION is NULL count
                            // as no row.
                            var WVersion = string.Empty;//ICMM_PR_07_001_136 tellezo ここから
                            // When there are no '280' rows, the loop is skipped, WVersion stays
                            // empty and the insert below runs.
                            if (WSQLiteDataReader.HasRows)
                            {
                                while (WSQLiteDataReader.Read())
                                {
                                    if (!WSQLiteDataReader.IsDBNull(0))
                                    {
                                        // Convert.ToInt32 with a null provider accepts text such
                                        // as '100' as well as stored integers. A non-numeric
                                        // version throws, and the outer catch logs and rethrows
                                        // it, leaving the file copied but without the added row.
                                        WVersion = Convert.ToInt32(WSQLiteDataReader["DB_VERSION"], null).ToString();
                                    }
                                }
                            }
                            // The reader is closed before the transaction and the insert run on
                            // the same connection.
                            WSQLiteDataReader.Close();
                            // When the copy has no usable '280' row, one is inserted with
                            // DB_VERSION '100' and zero for the four numeric columns.
                            if (WVersion == "")
                            {
                                // The insert runs inside a transaction and is kept only when
                                // Commit is reached.
                                using (var WSQLiteTransaction = WSQLiteConnection.BeginTransaction())
                                {
                                    using (var WSQLiteCommand2 = WSQLiteConnection.CreateCommand())
                                    {
                                        WSQLiteCommand2.CommandText = "INSERT INTO T_MVERSION\r\n (EXE_DISTINCTION, DB_VERSION, MAX_EQUIPMENT_NUM, MAX_CAMERA_NUM, MAX_ENCORDER_NUM, VERSION_UP_NUM)\r\n VALUES\r\n ('280', '100', 0, 0, 0, 0)";
                                        WSQLiteCommand2.ExecuteNonQuery();
                                    }
                                    // Disposing the transaction without Commit would roll the
                                    // insert back.
                                    WSQLiteTransaction.Commit();//コミットする場合は、これを行う
                                }
                            }//ICMM_PR_07_001_136 tellezo ここまで
                        }
                        // Closed explicitly before the using block disposes the connection; the
                        // reader reference is cleared after that.
                        WSQLiteConnection.Close();
                        WSQLiteDataReader = null;
                    }
                }
                //ICMN_AP_07_004 tellezo ここまで
            }
            catch (Exception ex)//ICMM_PR_07_001_136 tellezo
            {
                // Logged, then rethrown with a bare throw, which keeps the original stack trace
                // for the caller.
                APLog.Print(APLog.TRACE, APLog.LogLevel.APPLICATION, "SqlMaintenance.ExportDBData() ex=" + ex.ToString());//ICMM_PR_07_001_136 tellezo
                throw;
            }
            // Reached only when nothing threw; a rethrown failure leaves Result at OTHER.
            Result = Setting.SqlMaintenance.CommonResultCode.SUCCESS;
        }
        //ICMN_AP_07_004 tellezo ここまで

        //ICMM_PR_07_001_167 tellezo
        private bool ColumnExists(IDataReader reader, string columnName)
        {
            // Checks the result's column names rather than data, so it works on any reader,
            // including one with no rows. The comparison ignores case, so "map_preview" also
            // matches.
            for (int i = 0; i < reader.FieldCount; i++)
            {
                if (reader.GetName(i).Equals(columnName, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
            }
            // Reached when no column name matched, and straight away for a reader with no columns.
            return false;
        }

        /// <summary>
        /// 環境設定情報を取得します。
        /// </summary>
        /// <param name="connection">データベースに接続したDBへのコネクション</param>
        /// <returns>処理結果</returns>
        public void GetRegistrySettingExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print(APLog.TRACE, APLog.LogLevel.APPLICATION, "SqlMaintenance.GetRegistrySettingExecTrans()");

            // Checked before Result is touched, so a null connection throws ArgumentNullException
            // and leaves Result as it was.
            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }
            //変数初期化
            Result = Setting.SqlMaintenance.CommonResultCode.OTHER;
            // The outer try only rethrows; all logging and result codes come from the inner
            // handlers.
            try
            {
                //SPセット
                SQLiteCommand SQLGetRegistrySetting = sqlGetRegistrySetting;

                // Only the first row is read. A table that exists but has no row gives
                // TBL_TRANS_NOT_FOUND without an exception.
                SQLiteDataReader SQLReader = connection.ExecQuery(SQLGetRegistrySetting, 0, 1000);
                // The inner try starts after ExecQuery. An error from running the query itself,
                // such as an absent table, skips these catches and the finally below, and reaches
                // the outer catch with Result still OTHER.
                try
                {
                    //SQL実行
                    if (SQLReader.Read())
                    {
                        //取得値セット
                        LanguageValue = SQLReader["LANGUAGE"].ToString();
                        // Every column below except OPE_MONITOR_MAX and LIVE_MONITOR_MAX goes
                        // through ToString, so a NULL becomes "" and Convert.ToInt32 throws
                        // FormatException; an absent column throws as well. Either way the catch
                        // below sets TBL_TRANS_NOT_FOUND and rethrows, and properties assigned
                        // before the failing column keep their new values.
                        DateFormatValue = Convert.ToInt32(SQLReader["DATE_FORMAT"].ToString());
                        HourFormatValue = Convert.ToInt32(SQLReader["HOUR_FORMAT"].ToString());
                        ColorType = Convert.ToInt32(SQLReader["COLOR_TYPE"].ToString());
                        AudioLivePlay = Convert.ToInt32(SQLReader["AUDIO_LIVE_PLAY"].ToString());
                        HD300RefreshRate = Convert.ToInt32(SQLReader["HD300_REFRESH_RATE"].ToString());
                        OpeStartMonitor = Convert.ToInt32(SQLReader["OPE_START_MONITOR"].ToString());
                        if (SQLReader["OPE_MONITOR_MAX"] != System.DBNull.Value)
                    	{
                    		Convert.ToInt32(SQLReader["OPE_MONITOR_MAX"].ToString());
                        }
                        if (SQLReader["LIVE_MONITOR_MAX"] != System.DBNull.Value)
                    	{
                    		Convert.ToInt32(SQLReader["LIVE_MONITOR_MAX"].ToString());
                    	}
                        ImageDisplayMethod = Convert.ToInt32(SQLReader["IMAGE_DISPLAY_METHOD"].ToString());
                        OuterInterface = Convert.ToInt32(SQLReader["OUTER_INTERFACE"].ToString());
                        OuterInterfacePort = Convert.ToInt32(SQLReader["OUTER_INTERFACE_PORT"].ToString());
                        SmoothFastPlay = Convert.ToInt32(SQLReader["SMOOTH_FAST_PLAY"].ToString());
                        SmoothFastPlaySkip = Convert.ToInt32(SQLReader["SMOOTH_FAST_PLAY_SKIP"].ToString());
                        FishEyeDecodeMode = Convert.ToInt32(SQLReader["FISHEYE_DECODE_MODE"].ToString());
                        FishEyeDecodeEnabled = Convert.ToInt32(SQLReader["FISHEYE_DECODE_ENABLED"].ToString());
                        FaceSearchMonitorStarter = Convert.ToInt32(SQLReader["FACE_SEARCH_MONITOR_STARTER"].ToString());
                        SmoothView = Convert.ToInt32(SQLReader["SMOOTH_VIEW"].ToString());
                        Logo = Convert.ToInt32(SQLReader["Logo"].ToString());
                        Halftone = Convert.ToInt32(SQLReader["Halftone"].ToString());
                        Fullrange = Convert.ToInt32(SQLReader["FULLRANGE_MODE"].ToString());
                        Drawmode = Convert.ToInt32(SQLReader["DRAW_MODE"].ToString());
                        MicVolume = Convert.ToInt32(SQLReader["MicVolume"].ToString());
                        UseDisplaySize = Convert.ToInt32(SQLReader["USE_DISPLAY_SIZE"].ToString());
                        PanelBar = Convert.ToInt32(SQLReader["PANEL_BAR"].ToString());
                        HierarchyMode = Convert.ToInt32(SQLReader["HIERARCHY_MODE"].ToString());
                        PlayContinue = Convert.ToInt32(SQLReader["PLAY_CONTINUE"].ToString());

                        // 「自動ログアウト」以降
                        AutoLogout = Convert.ToInt32(SQLReader["AUTO_LOGOUT"].ToString());
                        CameraSelectDisplay = Convert.ToInt32(SQLReader["CAMERA_SELECT_DISPLAY"].ToString());
                        ImageSave = Convert.ToInt32(SQLReader["IMAGE_SAVE"].ToString());
                        PlayStream = Convert.ToInt32(SQLReader["PLAY_STREAM"].ToString());
                        ToolTipDisplay = Convert.ToInt32(SQLReader["TOOLTIP_DISPLAY"].ToString());
                        ImageInfoDisplay = Convert.ToInt32(SQLReader["IMAGE_INFO_DISPLAY"].ToString());
                        ImageInfoDisplayColor = Convert.ToInt32(SQLReader["IMAGE_INFO_DISPLAY_COLOR"].ToString());
                        AlarmLog = Convert.ToInt32(SQLReader["ALARM_LOG"].ToString());
                        EquipmentErrorLog = Convert.ToInt32(SQLReader["EQUIPMENT_ERROR_LOG"].ToString());
                        NetworkErrorLog = Convert.ToInt32(SQLReader["NETWORK_ERROR_LOG"].ToString());
                        CameraNameDisplay = Convert.ToInt32(SQLReader["CAMERA_NAME_DISPLAY"].ToString());
                        //ICMM_PR_07_001_167 tellezo ここから M_TREGISTRY_SETTINGに新規追加の場合は設定してくれない問題への対応
                        if (ColumnExists(SQLReader,"MAP_PREVIEW"))
                        {
                            // Reached only when MAP_PREVIEW exists. CAMERA_BORDER is read without
                            // its own check, so a table that has MAP_PREVIEW but not CAMERA_BORDER
                            // throws here.
                            MapPreview = Convert.ToInt32(SQLReader["MAP_PREVIEW"].ToString());
                            CameraBorder = Convert.ToInt32(SQLReader["CAMERA_BORDER"].ToString());
                        }
                        else
                        {
                            // Tables written before MAP_PREVIEW existed get these fixed values, so
                            // a later InsertRegistryTableExecTrans still writes both columns.
                            MapPreview = 1;
                            CameraBorder = 0;
                        }
                        //ICMM_PR_07_001_167 tellezo ここまで
                        TabFixedSetting = Convert.ToInt32(SQLReader["TAB_FIXED_SETTING"].ToString());
                        MapNameDisplay = Convert.ToInt32(SQLReader["MAP_NAME_DISPLAY"].ToString());
                        FishEyeDisplayMethod = Convert.ToInt32(SQLReader["FISHEYE_DISPLAY_METHOD"].ToString());
                        ZoomVideoDisplay = Convert.ToInt32(SQLReader["ZOOM_VIDEO_DISPLAY"].ToString());
                        CentralBeyondLimit = Convert.ToInt32(SQLReader["CENTRAL_BEYOND_LIMIT"].ToString());
                        JoystickMovingSpeed = Convert.ToInt32(SQLReader["JOYSTICK_MOVING_SPEED"].ToString());
                        ThinningDuringHighLoad = Convert.ToInt32(SQLReader["THINNING_DURING_HIGH_LOAD"].ToString());
                        AiPrivacyGuardOffDisplay = Convert.ToInt32(SQLReader["AI_PRIVACY_GUARD_OFF_DISPLAY"].ToString());
                        FishEye1PtzDecodeEnabled = Convert.ToInt32(SQLReader["FISHEYE_1PTZ_DECODE_ENABLED"].ToString());
                        WebBrowser = Convert.ToInt32(SQLReader["WEB_BROWSER"].ToString());
                        PerformanceCheck = Convert.ToInt32(SQLReader["PERFORMANCE_CHECK"].ToString());
                        PerformanceMessageAutoClose = Convert.ToInt32(SQLReader["PERFORMANCE_MSG_AUTO_CLOSE"].ToString());
                        PerformanceInterval = Convert.ToInt32(SQLReader["PERFORMANCE_INTERVAL"].ToString());
                        PerformanceErrorCountLimit = Convert.ToInt32(SQLReader["PERFORMANCE_ERR_CNT_LIMIT"].ToString());
                        PerformanceCpuThreshold = Convert.ToInt32(SQLReader["PERFORMANCE_CPU_THRESHOLD"].ToString());
                        PerformanceMemoryThreshold = Convert.ToInt32(SQLReader["PERFORMANCE_MEMORY_THRESHOLD"].ToString());
                        PerformanceLimitMessage = Convert.ToInt32(SQLReader["PERFORMANCE_LIMIT_MSG"].ToString());
                        PerformanceLimitMessageAutoClose = Convert.ToInt32(SQLReader["PERFORMANCE_LIMIT_MSG_AUTO_CLOSE"].ToString());

                        SQLReader.Close();
                        // Reached only after every column above has converted; the reader was
                        // closed just before.
                        Result = Setting.SqlMaintenance.CommonResultCode.SUCCESS;

                    }
                    else
                    {
                        Result = Setting.SqlMaintenance.CommonResultCode.TBL_TRANS_NOT_FOUND;
                    }
                }
                catch (SQLiteException e)
                {
                    // SQLite errors raised while reading the row are logged in full at SQLTRACE
                    // level, coded as TBL_TRANS_NOT_FOUND and rethrown.
                    StringBuilder strBuilder = new StringBuilder();
                    strBuilder.Append(e.ToString());
                    APLog.Print(APLog.SQLTRACE, APLog.LogLevel.ERROR, strBuilder.ToString());
                    Result = Setting.SqlMaintenance.CommonResultCode.TBL_TRANS_NOT_FOUND ;
                    throw;
                }
                catch (Exception ex)//ICMM_PR_07_001_136 tellezo
                {
                    // Any other failure, such as a FormatException from converting an empty
                    // string, is handled the same way: it is logged, coded as TBL_TRANS_NOT_FOUND
                    // and rethrown.
                    APLog.Print(APLog.SQLTRACE, APLog.LogLevel.ERROR, ex.ToString());//ICMM_PR_07_001_136 tellezo
                    Result = Setting.SqlMaintenance.CommonResultCode.TBL_TRANS_NOT_FOUND;
                    throw;
                }
                finally
                {
                    // Closes the reader when an exception or an empty result left it open; on
                    // success it was already closed above.
                    if (!SQLReader.IsClosed)
                    {
                        SQLReader.Close();
                    }
                }
            }

            catch
            {
                // Bare rethrow. Exceptions leave unchanged, together with whatever Result value
                // the inner handlers set.
                throw;
            }
        }

        /// <summary>
        /// レジストリテーブルチェック
        /// </summary>
        /// <param name="connection">データベースに接続したDBへのコネクション</param>
        /// <returns>int 有り：1 無し：0</returns>


        private int CheckRegistryTableExecTrans(SQLiteDBConnection connection)
        {
            int registryCount = 0;
            SQLiteDataReader dataReader = null;

            APLog.Print(APLog.TRACE, APLog.LogLevel.APPLICATION, "SqlMaintenance.CheckRegistryTableExecTrans()");

            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }
            try
            {
                SQLiteCommand command = spCheckRegistryTable;
                // sqlite_master holds one row per table name, so the count is 0 or 1 and the first
                // row is the only one.
                dataReader = connection.ExecQuery(command, 0, 1000);

                // The count(*) aggregate always yields one row, so in practice this branch runs
                // and the loop reads once.
                if (dataReader.HasRows)
                {
                    while (dataReader.Read())
                    {
                        // count(*) comes back as a 64-bit integer, and Convert.ToInt32 narrows it
                        // for the int return. A value of 0 or 1 fits.
                        registryCount = Convert.ToInt32(dataReader["count"]);
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and rethrown; the finally below still closes the reader.
                APLog.Print(APLog.TRACE, APLog.LogLevel.ERROR, ex.ToString());
                throw;
            }
            finally
            {
                if ((dataReader != null) && (!dataReader.IsClosed))
                {
                    dataReader.Close();
                }
            }
            // Stays 0 when the query returns no row.
            return registryCount;
        }

        /// <summary>
        /// 環境設定情報のテーブルを削除します。
        /// </summary>
        /// <param name="connection">データベースに接続したDBへのコネクション</param>
        public void DropRegistryTableExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print(APLog.TRACE, APLog.LogLevel.APPLICATION, "SqlMaintenance.DropRegistryTableExecTrans()");

            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }
            try
            {
                // The drop statement has no IF EXISTS, so dropping an absent table would throw.
                // This check makes the call do nothing when the table is not there.
                if (CheckRegistryTableExecTrans(connection) > 0)
                {
                    //SPセット
                    SQLiteCommand SQLDropRegistryTable = spDropRegistryTable;

                    // Dropping discards the stored settings. InsertRegistryTableExecTrans has to
                    // follow to recreate the table from the current property values, which are
                    // usually the ones GetRegistrySettingExecTrans loaded before the drop.
                    connection.ExecCommand(SQLDropRegistryTable, 0, 1000);
                }
            }
            catch (Exception ex)
            {
                // A failure from either the existence check or the drop is logged here and
                // rethrown to the caller.
                APLog.Print(APLog.TRACE, APLog.LogLevel.ERROR, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// 使用量最適化
        /// </summary>
        public int VacuumDB(string fileName)
        {
            // This local Result hides the property. The outcome is only returned, and the Result
            // property is left unchanged.
            int Result;
            try
            {
                // Opens its own connection to the file by name, independent of any
                // SQLiteDBConnection. A path that does not exist is created as an empty database
                // rather than failing.
                var sqlConnection = new SQLiteConnection("Data Source=" + fileName + ";Version=3;foreign keys=true;DateTimeKind=Utc");
                sqlConnection.Open();
                var sqlCommand = new SQLiteCommand { CommandText = "Vacuum", Connection = sqlConnection };
                // VACUUM rebuilds the whole database into a compacted file, so its time and disk
                // use grow with the file size.
                sqlCommand.ExecuteNonQuery();
                sqlConnection.Close();

                // Set only after VACUUM has returned.
                Result = Setting.SqlMaintenance.CommonResultCode.SUCCESS;
            }
            catch (Exception)
            {
                // Every failure is reduced to OTHER here, with no logging.
                Result = Setting.SqlMaintenance.CommonResultCode.OTHER;
            }
            // The return value is the only way the caller learns the outcome, and it is either
            // SUCCESS or OTHER.
            return Result;
        }


        /// <summary>
        /// バージョン情報取得
        /// </summary>
        /// <param name="connection">データベースに接続したDBへのコネクション</param>
        /// <returns>処理結果</returns>
        public void CheckVersionAgreementExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print(APLog.TRACE, APLog.LogLevel.APPLICATION, "SqlMaintenance.GetVersionInfoExecTrans()");

            //バックアップしたDBから実行区分とDBバージョンを取得
            //이전버전 백업파일에서 읽기
            GetBackUpName(out _backupExeDistinction, out _backupDbVersion);

            //ICMM_PR_07_001_112 tellezo
            if (!(_backupExeDistinction.Equals(ConstantManager.LINEUP_ASM300_VALUE)))
            {
                // Reached when the backup's distinction is not the first lineup constant. It
                // passes only if it equals the second one; any other value ends the check with
                // EXE_DISTINCTION_DIFFERENT before versions are compared. The distinction came
                // from the file at FilePath through the file-based GetBackUpName, so FilePath has
                // to name the backup before this call.
                if (!(_backupExeDistinction.Equals(ConstantManager.LINEUP_ASM300LITE_VALUE)))
                {
                    Result = Setting.SqlMaintenance.CommonResultCode.EXE_DISTINCTION_DIFFERENT;
                    return;
                }
            }

            //バックアップDBのDBバージョンが、自身のDBバージョン以下かチェック
            //ICMM_PR_07_001_024　こっから 古いASM300でDBが新しかった場合エラーで蹴る
            if (Convert.ToInt32(DBVersion) >= Convert.ToInt32(_backupDbVersion))//ICMM_PR_07_001_024
            {
                // Versions are compared as integers. A running version of 12 against a backup of 9
                // gives 12 >= 9 and lands here, and equal versions pass as well. An empty or
                // non-numeric string on either side makes Convert.ToInt32 throw, which leaves
                // Result unchanged.
                Result = Setting.SqlMaintenance.CommonResultCode.SUCCESS;
            }
            else
            {
                // A backup newer than the running database is refused, for example 13 against 12.
                Result = Setting.SqlMaintenance.CommonResultCode.DB_VERSION_DIFFERENT;
            }
        }

        /// <summary>
        /// Checks a backup named as "distinction-version" against ExeDistinction and DBVersion, and
        /// sets Result to SUCCESS, EXE_DISTINCTION_DIFFERENT or DB_VERSION_DIFFERENT.
        /// </summary>
        public void CheckTLVersionAgreementExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print(APLog.TRACE, APLog.LogLevel.APPLICATION, "SqlMaintenance.GetVersionInfoExecTrans()");

            //変数初期化
            bool bFlg = false;

            // Fills _backUpName before the split. An empty name splits into a single element, so
            // SplitBackUpName returns false and the check below ends with
            // EXE_DISTINCTION_DIFFERENT.
            GetTLBackUpName(connection, out _backUpName);
            if (SplitBackUpName(_backUpName))
            {
                // When the backup's distinction equals this client's own, the lists below are
                // skipped and the version comparison further down decides the result.
                if (!(_backupExeDistinction.Equals(this.ExeDistinction)))

                {
                    // Only a "200" or a "190" client accepts a backup from another distinction,
                    // each from its own fixed list. Every other mismatch is rejected.
                    if (ExeDistinction == "200")
                    {
                        // A "200" client accepts a backup whose distinction string is exactly one
                        // of these six values. The match is by string, so "010" would not match
                        // "10".
                        switch (_backupExeDistinction)
                        {
                            case "10":				//asm200
                            case "20":				//asm200
                            case "1":				//t-leta
                            case "2":				//t-leta
                            case "3":				//t-leta
                            case "4":				//t-leta
                                bFlg = true;
                                break;
                            default:
                                Result = Setting.SqlMaintenance.CommonResultCode.EXE_DISTINCTION_DIFFERENT;
                                return;
                        }
                    }
                    else if (ExeDistinction == "190")
                    {
                        // A "190" client accepts exactly these three distinction strings and no
                        // others.
                        switch (_backupExeDistinction)
                        {
                            case "110":				//asm190
                            case "103":				//asm190
                            case "1031":			//asm190
                                bFlg = true;
                                break;
                            default:
                                Result = Setting.SqlMaintenance.CommonResultCode.EXE_DISTINCTION_DIFFERENT;
                                return;
                        }
                    }
                    else
                    {
                        Result = Setting.SqlMaintenance.CommonResultCode.EXE_DISTINCTION_DIFFERENT;
                        return;
                    }
                }
            }
            else
            {
                // A name that does not split into exactly two parts is reported as a distinction
                // mismatch, not as a version mismatch.
                Result = Setting.SqlMaintenance.CommonResultCode.EXE_DISTINCTION_DIFFERENT;
                return;
            }

            // A backup accepted from one of the lists above skips the version comparison entirely;
            // only same-distinction backups reach it.
            if (bFlg)
            {
                Result = Setting.SqlMaintenance.CommonResultCode.SUCCESS;
                return;
            }

            //バックアップDBのDBバージョンが、自身のDBバージョン以下かチェック

            //ICMM_PR_07_001_024　こっから 古いASM300でDBが新しかった場合エラーで蹴る
            if (DBVersion.CompareTo(_backupDbVersion) >= 0)   //ICMM_PR_07_001_024
            {
                // CompareTo compares the strings under the current culture, not as numbers. For
                // versions of the same length, such as "12" against "11", that gives numeric order
                // and the check passes; "12" against "12" gives zero and also passes. A null
                // DBVersion throws NullReferenceException.
                Result = Setting.SqlMaintenance.CommonResultCode.SUCCESS;
            }
            else
            {
                // A backup version that sorts after the running one is refused, for example "13"
                // against "12".
                Result = Setting.SqlMaintenance.CommonResultCode.DB_VERSION_DIFFERENT;

            }
        }

        /// <summary>
        /// バックアップDB情報取得
        /// </summary>
        /// <param name="connection">データベースに接続したDBへのコネクション</param>
        /// <returns>処理結果</returns>
        private void GetBackUpName(SQLiteDBConnection connection, out string backupExeDistinction, out string backupDbVersion)
        {
            APLog.Print(APLog.TRACE, APLog.LogLevel.APPLICATION, "SqlMaintenance.GetBackUpName()");

            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }
            //変数初期化
            SQLiteDataReader SQLReader = null;
            // Both outputs start empty, so a NULL column or an empty result returns "" instead of
            // throwing.
            backupExeDistinction = "";
            backupDbVersion = "";

            try
            {
                //SPセット
                SQLiteCommand SQLGetBackUpVersion = spGetBackUpVersion;

                // Runs the shared aggregate query through the caller's connection wrapper. Unlike
                // the file-based overload, it clears no connection pools.
                SQLReader = connection.ExecQuery(SQLGetBackUpVersion, 0, 1000);
                if (SQLReader.HasRows)
                {
                    while (SQLReader.Read())
                    {
                        if (!SQLReader.IsDBNull(0))
                        {
                            backupExeDistinction = Convert.ToInt32(SQLReader["EXE_DISTINCTION"]).ToString();
                        }
                        if (!SQLReader.IsDBNull(1))
                        {
                            backupDbVersion = Convert.ToInt32(SQLReader["DB_VERSION"]).ToString();
                        }
                    }
                }
                // The finally block below still runs after this return and closes the reader.
                return;
            }
            catch (SQLiteException e)
            {
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append(e.Message);
                // Only the exception message is logged, not the stack trace, before the rethrow.
                APLog.Print(APLog.SQLTRACE, APLog.LogLevel.ERROR, strBuilder.ToString());
                throw;
            }
            catch
            {
                throw;
            }
            finally
            {
                if ((SQLReader != null) && (!SQLReader.IsClosed))
                {
                    SQLReader.Close();
                }
            }
        }

        /// <summary>
        /// DBから実行ファイル区分とバージョンを取得する
        /// </summary>
        private void GetBackUpName(out string backupExeDistinction, out string backupDbVersion)
        {
            APLog.Print(APLog.TRACE, APLog.LogLevel.APPLICATION, "SqlMaintenance.GetBackUpName()");
            backupExeDistinction = "";
            backupDbVersion = "";

            try
            {
                // Opening a path that does not exist creates an empty database rather than
                // failing. The query then raises an SQLiteException for the absent T_MVERSION
                // table, which is logged and rethrown.
                using (var sqlConnection = new SQLiteConnection("Data Source=" + FilePath + ";Version=3;foreign keys=true;DateTimeKind=Utc"))
                {
                    SQLiteDataReader sqlDataReader = null;
                    sqlConnection.Open();
                    // The shared spGetBackUpVersion command is rebound here to this method's own
                    // connection. When the using block ends, that connection is disposed, so any
                    // later use of this command has to assign Connection again before it executes.
                    SQLiteCommand command = spGetBackUpVersion;
                    command.Connection = sqlConnection;
                    // The query takes the highest EXE_DISTINCTION in T_MVERSION, then the highest
                    // DB_VERSION among the rows with that value. For rows (200, 12), (280, 3) and
                    // (280, 7) it yields 280 and 7. It is an aggregate without GROUP BY, so an
                    // empty table still returns one row with both columns NULL, and the IsDBNull
                    // checks turn that into empty strings.
                    sqlDataReader = command.ExecuteReader();
                    if (sqlDataReader.HasRows)
                    {
                        while (sqlDataReader.Read())
                        {
                            if (!sqlDataReader.IsDBNull(0))
                            {
                                // Going through Convert.ToInt32 normalises the value whether it is
                                // stored as text or as an integer, so '280' and 280 both become
                                // "280" for the string comparison in
                                // CheckVersionAgreementExecTrans. A non-numeric value throws
                                // FormatException.
                                backupExeDistinction = Convert.ToInt32(sqlDataReader["MAX_EXE_DISTINCTION"]).ToString();
                            }
                            if (!sqlDataReader.IsDBNull(1))
                            {
                                backupDbVersion = Convert.ToInt32(sqlDataReader["MAX_DB_VERSION"]).ToString();
                            }
                        }
                    }
                    sqlDataReader.Close();
                    sqlConnection.Close();
                    sqlConnection.Dispose();
                    // Pooled connections keep the database file open after Close. Clearing every
                    // pool lets the file at FilePath be copied over or removed right after this
                    // check. It also drops the pooled handles for every other database in the
                    // process.
                    SQLiteConnection.ClearAllPools();
                }
            }
            catch (SQLiteException e)
            {
                // Only the message is logged before the rethrow. By the time this runs, the using
                // block has already disposed the connection, and ClearAllPools is skipped on this
                // path.
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append(e.Message);
                APLog.Print(APLog.SQLTRACE, APLog.LogLevel.ERROR, strBuilder.ToString());
                throw;
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// バックアップDB情報(TL)取得
        /// </summary>
        /// <param name="connection">データベースに接続したDBへのコネクション</param>
        /// <returns>処理結果</returns>
        private void GetTLBackUpName(SQLiteDBConnection connection, out string backUpName)
        {
            APLog.Print(APLog.TRACE, APLog.LogLevel.APPLICATION, "SqlMaintenance.GetBackUpName()");

            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }
            //変数初期化
            SQLiteDataReader SQLReader = null;
            backUpName = "";

            try
            {

            }
            finally
            {
                if ((SQLReader != null) && (!SQLReader.IsClosed))
                {
                    SQLReader.Close();
                }
            }
        }

        /// <summary>
        /// Returns true and stores both parts only when the name splits into exactly two. An
        /// exception, such as the one from a null argument, is turned into false.
        /// </summary>
        private bool SplitBackUpName(string targetString)
        {
            APLog.Print(APLog.TRACE, APLog.LogLevel.APPLICATION, "SplitBackUpName()");

            try
            {
                // The backup name is expected as "distinction-version"; for example, "200-12"
                // gives distinction "200" and version "12". An empty string or "1-2-3" does not
                // split into two parts, returns false, and leaves both fields unchanged.
                string[] foundElements = targetString.Split(new char[] { '-' });
                if (foundElements.Length == 2)
                {
                    // These are the same fields that BackupExeDistinction and BackupDBVersion
                    // return, so a successful split overwrites whatever GetBackUpName stored
                    // earlier.
                    _backupExeDistinction = foundElements[0];
                    _backupDbVersion = foundElements[1];

                }
                else
                {
                    return false;
                }

            }
            catch
            {
                return false;
            }
            // Reached only after a two-part split has stored both parts.
            return true;
        }

        /// <summary>
        /// コマンド情報テーブル更新
        /// </summary>
        /// <param name="connection">データベースに接続したDBへのコネクション</param>
        private void UpdateCommandInfo(SQLiteDBConnection connection)
        {
            APLog.Print(APLog.TRACE, APLog.LogLevel.APPLICATION, "UpdateCommandInfo()");

            try
            {
                //Command情報更新
                //SPセット
                SQLiteCommand SQLUpdateCommandInfo = sqlUpdateCommandInfo;

                //4回分（音声・PCM・ネットワーク・高機能）テーブルに対しての更新
                for (int commandCounter = 1; commandCounter < 5; commandCounter++)
                {
                    // The same command runs four times with OPERATE_LEVEL 1 to 4, inserting
                    // (1,'audio') through (4,'audio'). It is a plain INSERT, so running it again
                    // adds four more rows unless a table constraint rejects them. Exceptions other
                    // than SQLiteException pass through without logging.
                    SQLUpdateCommandInfo.Parameters["@commandLevel"].Value = commandCounter;

                    connection.ExecCommand(SQLUpdateCommandInfo, 0, 1000);
                }

            }
            catch (SQLiteException e)
            {
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append(e.Message);
                APLog.Print(APLog.SQLTRACE, APLog.LogLevel.ERROR, strBuilder.ToString());
                // SQLite errors are logged by message and rethrown. Rows inserted by earlier
                // passes of the loop are not removed here.
                throw;
            }
        }

        /// <summary>
        /// 環境設定情報テーブルの登録を行います。
        /// </summary>
        /// <param name="connection">データベースに接続したDBへのコネクション</param>
        public void InsertRegistryTableExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print(APLog.TRACE, APLog.LogLevel.APPLICATION, "SqlMaintenance.CreateRegistryTableExecTrans()");

            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }
            try
            {

                // A fresh command for the CREATE statement. Unlike the insert, it is not one of
                // the shared instances built in InitializeComponent.
                SQLiteCommand SQLCreateTable = new SQLiteCommand();
                // The table is created without IF NOT EXISTS, so an existing T_TREGISTRY_SETTING
                // makes this throw, and DropRegistryTableExecTrans has to run first.
                // OPE_MONITOR_MAX and LIVE_MONITOR_MAX are created here but are not in
                // spDataExport's column list, so they stay NULL in the inserted row. That matches
                // the reader, which checks only those two for DBNull.
                SQLCreateTable.CommandText = "Create Table T_TREGISTRY_SETTING (LANGUAGE nvarchar(100),DATE_FORMAT int,HOUR_FORMAT int,COLOR_TYPE int,AUDIO_LIVE_PLAY int,OPE_MONITOR_MAX int, LIVE_MONITOR_MAX int, HD300_REFRESH_RATE int,OPE_START_MONITOR int,IMAGE_DISPLAY_METHOD int,OUTER_INTERFACE int,OUTER_INTERFACE_PORT int,SMOOTH_FAST_PLAY int,SMOOTH_FAST_PLAY_SKIP int,FISHEYE_DECODE_MODE int,FISHEYE_DECODE_ENABLED int,FACE_SEARCH_MONITOR_STARTER int,SMOOTH_VIEW int,LOGO int,HALFTONE int,FULLRANGE_MODE int,DRAW_MODE int,MICVOLUME int,USE_DISPLAY_SIZE int,PANEL_BAR int,HIERARCHY_MODE int,PLAY_CONTINUE int,AUTO_LOGOUT int,CAMERA_SELECT_DISPLAY int,IMAGE_SAVE int,PLAY_STREAM int,TOOLTIP_DISPLAY int,IMAGE_INFO_DISPLAY int,IMAGE_INFO_DISPLAY_COLOR int,ALARM_LOG int,EQUIPMENT_ERROR_LOG int,NETWORK_ERROR_LOG int,CAMERA_NAME_DISPLAY int,MAP_PREVIEW int,CAMERA_BORDER int,TAB_FIXED_SETTING int,MAP_NAME_DISPLAY int,FISHEYE_DISPLAY_METHOD int,ZOOM_VIDEO_DISPLAY int,CENTRAL_BEYOND_LIMIT int,JOYSTICK_MOVING_SPEED int,THINNING_DURING_HIGH_LOAD int,AI_PRIVACY_GUARD_OFF_DISPLAY int,FISHEYE_1PTZ_DECODE_ENABLED int,WEB_BROWSER int,PERFORMANCE_CHECK int,PERFORMANCE_MSG_AUTO_CLOSE int,PERFORMANCE_INTERVAL int,PERFORMANCE_ERR_CNT_LIMIT int,PERFORMANCE_CPU_THRESHOLD int,PERFORMANCE_MEMORY_THRESHOLD int,PERFORMANCE_LIMIT_MSG int,PERFORMANCE_LIMIT_MSG_AUTO_CLOSE int)";
                connection.ExecCommand(SQLCreateTable, 0, 1000);

                //SPセット
                SQLiteCommand SQLDataExport = spDataExport;

                //パラメータセット
                SQLDataExport.Parameters["@languageValue"].Value = LanguageValue;
                // Parameters are looked up by name, and a name that is not in spDataExport's
                // collection throws. A new setting has to be added in four places kept in step:
                // the CREATE statement above, spDataExport's column list, its parameter list, and
                // the reader in GetRegistrySettingExecTrans.
                SQLDataExport.Parameters["@datetimeFormatValue"].Value = DateFormatValue;
                SQLDataExport.Parameters["@hourFormatValue"].Value = HourFormatValue;
                SQLDataExport.Parameters["@colorType"].Value = ColorType;
                SQLDataExport.Parameters["@audioLivePlay"].Value = AudioLivePlay;
                SQLDataExport.Parameters["@hdRefreshRate"].Value = HD300RefreshRate;
                SQLDataExport.Parameters["@opeStartMonitor"].Value = OpeStartMonitor;
                SQLDataExport.Parameters["@imageDisplayMethod"].Value = ImageDisplayMethod;
                SQLDataExport.Parameters["@outerInterface"].Value = OuterInterface;
                SQLDataExport.Parameters["@outerInterfacePort"].Value = OuterInterfacePort;
                SQLDataExport.Parameters["@smoothFastPlay"].Value = SmoothFastPlay;
                SQLDataExport.Parameters["@smoothFastPlaySkip"].Value = SmoothFastPlaySkip;
                SQLDataExport.Parameters["@fishEyeDecodeMode"].Value = FishEyeDecodeMode;
                SQLDataExport.Parameters["@fishEyeDecodeEnabled"].Value = FishEyeDecodeEnabled;
                SQLDataExport.Parameters["@faceSearchMonitorStarter"].Value = FaceSearchMonitorStarter;
                SQLDataExport.Parameters["@smoothView"].Value = SmoothView;
                SQLDataExport.Parameters["@logo"].Value = Logo;
                SQLDataExport.Parameters["@halftone"].Value = Halftone;
                SQLDataExport.Parameters["@fullrange"].Value = Fullrange;
                SQLDataExport.Parameters["@drawmode"].Value = Drawmode;
                SQLDataExport.Parameters["@micvolume"].Value = MicVolume;
                SQLDataExport.Parameters["@usedisplaysize"].Value = UseDisplaySize;
                SQLDataExport.Parameters["@panelBar"].Value = PanelBar;
                SQLDataExport.Parameters["@hierarchyMode"].Value = HierarchyMode;
                SQLDataExport.Parameters["@playContinue"].Value = PlayContinue;

                // 「自動ログアウト」以降
                SQLDataExport.Parameters["@autoLogout"].Value = AutoLogout;
                SQLDataExport.Parameters["@cameraSelectDisplay"].Value = CameraSelectDisplay;
                SQLDataExport.Parameters["@imageSave"].Value = ImageSave;
                SQLDataExport.Parameters["@playStream"].Value = PlayStream;
                SQLDataExport.Parameters["@toolTipDisplay"].Value = ToolTipDisplay;
                SQLDataExport.Parameters["@imageInfoDisplay"].Value = ImageInfoDisplay;
                SQLDataExport.Parameters["@imageInfoDisplayColor"].Value = ImageInfoDisplayColor;
                SQLDataExport.Parameters["@alarmLog"].Value = AlarmLog;
                SQLDataExport.Parameters["@equipmentErrorLog"].Value = EquipmentErrorLog;
                SQLDataExport.Parameters["@networkErrorLog"].Value = NetworkErrorLog;
                SQLDataExport.Parameters["@cameraNameDisplay"].Value = CameraNameDisplay;
                SQLDataExport.Parameters["@mapPreview"].Value = MapPreview;
                SQLDataExport.Parameters["@cameraBorder"].Value = CameraBorder;
                SQLDataExport.Parameters["@tabFixedSetting"].Value = TabFixedSetting;
                SQLDataExport.Parameters["@mapNameDisplay"].Value = MapNameDisplay;
                SQLDataExport.Parameters["@fishEyeDisplayMethod"].Value = FishEyeDisplayMethod;
                SQLDataExport.Parameters["@zoomVideoDisplay"].Value = ZoomVideoDisplay;
                SQLDataExport.Parameters["@centralBeyondLimit"].Value = CentralBeyondLimit;
                SQLDataExport.Parameters["@joystickMovingSpeed"].Value = JoystickMovingSpeed;
                SQLDataExport.Parameters["@thinningDuringHighLoad"].Value = ThinningDuringHighLoad;
                SQLDataExport.Parameters["@aiPrivacyGuardOffDisplay"].Value = AiPrivacyGuardOffDisplay;
                SQLDataExport.Parameters["@fishEye1PtzDecodeEnabled"].Value = FishEye1PtzDecodeEnabled;
                SQLDataExport.Parameters["@webBrowser"].Value = WebBrowser;
                SQLDataExport.Parameters["@performanceCheck"].Value = PerformanceCheck;
                SQLDataExport.Parameters["@performanceMessageAutoClose"].Value = PerformanceMessageAutoClose;
                SQLDataExport.Parameters["@performanceInterval"].Value = PerformanceInterval;
                SQLDataExport.Parameters["@performanceErrorCountLimit"].Value = PerformanceErrorCountLimit;
                SQLDataExport.Parameters["@performanceCpuThreshold"].Value = PerformanceCpuThreshold;
                SQLDataExport.Parameters["@performanceMemoryThreshold"].Value = PerformanceMemoryThreshold;
                SQLDataExport.Parameters["@performanceLimitMessage"].Value = PerformanceLimitMessage;
                SQLDataExport.Parameters["@performanceLimitMessageAutoClose"].Value = PerformanceLimitMessageAutoClose;
                
                // 「自動ログアウト」以降ここまで

                //SQL実行
                connection.ExecCommand(SQLDataExport, 0, 1000);
            }
            catch (Exception ex)
            {
                // Any failure from the CREATE or the INSERT is logged with its full text and
                // rethrown.
                APLog.Print(APLog.TRACE, APLog.LogLevel.ERROR, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// ASM300 LiteのDBバージョンを取得します。
        /// </summary>
        /// <param name="connection">データベースに接続したDBへのコネクション</param>
        internal void GetASM300LiteVerInfo(SQLiteDBConnection connection, out string backupDbVersion)
        {
            APLog.Print(APLog.TRACE, APLog.LogLevel.APPLICATION, "SqlMaintenance.GetASM300LiteVerInfo()");

            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }
            //変数初期化
            SQLiteDataReader SQLReader = null;
            // Stays empty when no '280' row exists or when every DB_VERSION read is NULL.
            backupDbVersion = "";

            try
            {
                SQLiteCommand SQLGetASM300LiteVersionInfo = sqlGetASM300LiteVersionInfo;

                SQLReader = connection.ExecQuery(SQLGetASM300LiteVersionInfo, 0, 1000);
                if (SQLReader.HasRows)
                {
                    // Every row is read, and each non-null DB_VERSION replaces the value kept from
                    // the row before.
                    while (SQLReader.Read())
                    {

                        if (!SQLReader.IsDBNull(0))
                        {
                            // Convert.ToInt32 turns a stored '100' or 100 into "100". A
                            // non-numeric value throws FormatException, which the bare catch
                            // rethrows.
                            backupDbVersion = Convert.ToInt32(SQLReader["DB_VERSION"]).ToString();
                        }

                    }
                }
                // The finally block below still runs after this return and closes the reader.
                return;
            }
            catch (SQLiteException e)
            {
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append(e.Message);
                APLog.Print(APLog.SQLTRACE, APLog.LogLevel.ERROR, strBuilder.ToString());
                throw;
            }
            catch
            {
                throw;
            }
            finally
            {
                if ((SQLReader != null) && (!SQLReader.IsClosed))
                {
                    SQLReader.Close();
                }
            }
        }
        /// <summary>
        /// ASM300 LiteのDBバージョンを登録します。
        /// </summary>
        /// <param name="connection">データベースに接続したDBへのコネクション</param>
        private void InsASM300LiteVerInfo(SQLiteDBConnection connection, string DbVersion)
        {
            APLog.Print(APLog.TRACE, APLog.LogLevel.APPLICATION, "SqlMaintenance.GetASM300LiteVerInfo()");

            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }
            try
            {
                SQLiteCommand SQLInsASM300LiteVersionInfo = sqlInsASM300LiteVersionInfo;
                // The version is written as text through a String parameter. The insert fixes
                // EXE_DISTINCTION to '280' and writes 0 to the other four columns.
                SQLInsASM300LiteVersionInfo.Parameters["@dbVersion"].Value = DbVersion;
                connection.ExecCommand(SQLInsASM300LiteVersionInfo, 0, 1000);
            }
            catch (SQLiteException e)
            {
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append(e.Message);
                APLog.Print(APLog.SQLTRACE, APLog.LogLevel.ERROR, strBuilder.ToString());
                throw;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// ASM300 LiteのDBバージョンを削除します。
        /// </summary>
        /// <param name="connection">データベースに接続したDBへのコネクション</param>
        internal void delASM300LiteVerInfo(SQLiteDBConnection connection)
        {
            APLog.Print(APLog.TRACE, APLog.LogLevel.APPLICATION, "SqlMaintenance.delASM300LiteVerInfo()");

            if (null == connection)
            {
                throw new ArgumentNullException("connection");
            }
            try
            {
                SQLiteCommand SQLdelASM300LiteVersionInfo = sqlDelASM300LiteVersionInfo;
                // Deletes every '280' row, whatever its version.
                connection.ExecCommand(SQLdelASM300LiteVersionInfo, 0, 1000);
            }
            catch (SQLiteException e)
            {
                StringBuilder strBuilder = new StringBuilder();
                strBuilder.Append(e.Message);
                APLog.Print(APLog.SQLTRACE, APLog.LogLevel.ERROR, strBuilder.ToString());
                throw;
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region コンポーネント デザイナ生成コード

        /// <summary>
        /// 部品構成オブジェクト
        /// </summary>
        /// 

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Lorvolin.Bus.Asx.Logic.Setting.SqlMaintenance));
            this.spDataExport = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetRegistrySetting = new System.Data.SQLite.SQLiteCommand();
            this.sqlConnection4 = new System.Data.SQLite.SQLiteConnection();
            this.spDropRegistryTable = new System.Data.SQLite.SQLiteCommand();
            this.spCheckRegistryTable = new System.Data.SQLite.SQLiteCommand();
            this.spGetBackUpVersion = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetLogInfoCount = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetVersionInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateCommandInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlGetASM300LiteVersionInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlInsASM300LiteVersionInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlDelASM300LiteVersionInfo = new System.Data.SQLite.SQLiteCommand();
            // 
            // spDataExport
            // 
            this.spDataExport.CommandText = "INSERT INTO T_TREGISTRY_SETTING (LANGUAGE, DATE_FORMAT, HOUR_FORMAT, COLOR_TYPE, " +
                "AUDIO_LIVE_PLAY, HD300_REFRESH_RATE, OPE_START_MONITOR, IMAGE_DISPLAY_METHOD, OUT" +
                "ER_INTERFACE, OUTER_INTERFACE_PORT, SMOOTH_FAST_PLAY, SMOOTH_FAST_PLAY_SKIP, FISH" +
                "EYE_DECODE_MODE, FISHEYE_DECODE_ENABLED, FACE_SEARCH_MONITOR_STARTER, SMOOTH_VIEW, " +
                "LOGO, HALFTONE, FULLRANGE_MODE, DRAW_MODE, MICVOLUME, USE_DISPLAY_SIZE, PANEL_BAR, " +
                "HIERARCHY_MODE, PLAY_CONTINUE, AUTO_LOGOUT, CAMERA_SELECT_DISPLAY, IMAGE_SAVE, " +
                "PLAY_STREAM, TOOLTIP_DISPLAY, IMAGE_INFO_DISPLAY, IMAGE_INFO_DISPLAY_COLOR, ALARM_LOG, " +
                "EQUIPMENT_ERROR_LOG, NETWORK_ERROR_LOG, CAMERA_NAME_DISPLAY, MAP_PREVIEW, CAMERA_BORDER, " +
                "TAB_FIXED_SETTING, MAP_NAME_DISPLAY, FISHEYE_DISPLAY_METHOD, ZOOM_VIDEO_DISPLAY, " +
                "CENTRAL_BEYOND_LIMIT, JOYSTICK_MOVING_SPEED, THINNING_DURING_HIGH_LOAD, " +
                "AI_PRIVACY_GUARD_OFF_DISPLAY, FISHEYE_1PTZ_DECODE_ENABLED, WEB_BROWSER, " +
                "PERFORMANCE_CHECK, PERFORMANCE_MSG_AUTO_CLOSE, PERFORMANCE_INTERVAL, " +
                "PERFORMANCE_ERR_CNT_LIMIT, PERFORMANCE_CPU_THRESHOLD, PERFORMANCE_MEMORY_THRESHOLD, " +
                "PERFORMANCE_LIMIT_MSG, PERFORMANCE_LIMIT_MSG_AUTO_CLOSE)VALUES (@languageValue,@" +
                "datetimeFormatValue,@hourFormatValue,@colorType,@audioLivePlay,@hdRefreshRate,@op" +
                "eStartMonitor,@imageDisplayMethod,@outerInterface,@outerInterfacePort,@smoothFast" +
                "Play,@smoothFastPlaySkip,@fishEyeDecodeMode,@fishEyeDecodeEnabled,@faceSearchMonit" +
                "orStarter,@smoothView,@logo,@halftone,@fullrange,@drawmode,@micvolume,@usedisplay" +
                "size,@panelBar,@hierarchyMode,@playContinue,@autoLogout,@cameraSelectDisplay,@imag" +
                "eSave,@playStream,@toolTipDisplay,@imageInfoDisplay,@imageInfoDisplayColor,@alarmL" +
                "og,@equipmentErrorLog,@networkErrorLog,@cameraNameDisplay,@mapPreview,@cameraBorde" +
                "r,@tabFixedSetting,@mapNameDisplay,@fishEyeDisplayMethod,@zoomVideoDisplay,@centra" +
                "lBeyondLimit,@joystickMovingSpeed,@thinningDuringHighLoad,@aiPrivacyGuardOffDispla" +
                "y,@fishEye1PtzDecodeEnabled,@webBrowser,@performanceCheck,@performanceMessageAutoC" +
                "lose,@performanceInterval,@performanceErrorCountLimit,@performanceCpuThreshold,@pe" +
                "rformanceMemoryThreshold,@performanceLimitMessage,@performanceLimitMessageAutoClos" +
                "e)";
            this.spDataExport.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@languageValue", System.Data.DbType.String, 100),
            new System.Data.SQLite.SQLiteParameter("@datetimeFormatValue", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@hourFormatValue", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@colorType", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@audioLivePlay", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@hdRefreshRate", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@opeStartMonitor", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@imageDisplayMethod", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@outerInterface", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@outerInterfacePort", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@smoothFastPlay", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@smoothFastPlaySkip", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@fishEyeDecodeMode", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@fishEyeDecodeEnabled", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@faceSearchMonitorStarter", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@smoothView", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@logo", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@halftone", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@fullrange", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@drawmode", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@micvolume", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@usedisplaysize", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@panelBar", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@hierarchyMode", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@playContinue", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@autoLogout", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@cameraSelectDisplay", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@imageSave", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@playStream", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@toolTipDisplay", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@imageInfoDisplay", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@imageInfoDisplayColor", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@alarmLog", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@equipmentErrorLog", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@networkErrorLog", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@cameraNameDisplay", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@mapPreview", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@cameraBorder", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@tabFixedSetting", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@mapNameDisplay", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@fishEyeDisplayMethod", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@zoomVideoDisplay", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@centralBeyondLimit", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@joystickMovingSpeed", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@thinningDuringHighLoad", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@aiPrivacyGuardOffDisplay", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@fishEye1PtzDecodeEnabled", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@webBrowser", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@performanceCheck", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@performanceMessageAutoClose", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@performanceInterval", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@performanceErrorCountLimit", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@performanceCpuThreshold", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@performanceMemoryThreshold", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@performanceLimitMessage", System.Data.DbType.Int32),
            new System.Data.SQLite.SQLiteParameter("@performanceLimitMessageAutoClose", System.Data.DbType.Int32)});
            // 
            // sqlGetRegistrySetting
            // 
            this.sqlGetRegistrySetting.CommandText = "SELECT          T_TREGISTRY_SETTING.*\r\nFROM            T_TREGISTRY_SETTING";
            this.sqlGetRegistrySetting.Connection = this.sqlConnection4;
            // 
            // sqlConnection4
            // 
            this.sqlConnection4.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // spDropRegistryTable
            // 
            this.spDropRegistryTable.CommandText = "drop table T_TREGISTRY_SETTING";
            // 
            // spCheckRegistryTable
            // 
            this.spCheckRegistryTable.CommandText = "select count(*) as count from sqlite_master where type=\'table\' and name=\'T_TREGIST" +
                "RY_SETTING\'";
            // 
            // spGetBackUpVersion
            // 
            this.spGetBackUpVersion.CommandText = "SELECT A.MAX_EXE_DISTINCTION AS MAX_EXE_DISTINCTION,        MAX(DB_VERSION) AS MAX" +
                "_DB_VERSION   FROM T_MVERSION,        (SELECT MAX(EXE_DISTINCTION) AS MAX_EXE" +
                "_DISTINCTION           FROM T_MVERSION) AS A  WHERE T_MVERSION.EXE_DISTINCTI" +
                "ON = A.MAX_EXE_DISTINCTION ";
            // 
            // sqlGetLogInfoCount
            // 
            this.sqlGetLogInfoCount.CommandText = "SELECT          COUNT(*) AS COUNT\r\nFROM            T_TLOG_INFO";
            // 
            // sqlGetVersionInfo
            // 
            this.sqlGetVersionInfo.CommandText = resources.GetString("sqlGetVersionInfo.CommandText");
            this.sqlGetVersionInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@exeDistinction", System.Data.DbType.String, 100, "EXE_DISTINCTION"),
            new System.Data.SQLite.SQLiteParameter("@dbVersion", System.Data.DbType.String, 100, "DB_VERSION")});
            // 
            // sqlUpdateCommandInfo
            // 
            this.sqlUpdateCommandInfo.CommandText = "INSERT INTO T_MENABLE_COMMAND_INFO\r\n                      (OPERATE_LEVEL, COMMA" +
                "ND_CATEGORY_NAME)\r\nVALUES         (@commandLevel, N\'audio\')";
            this.sqlUpdateCommandInfo.Connection = this.sqlConnection4;
            this.sqlUpdateCommandInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@commandLevel", System.Data.DbType.Int32, 4, "OPERATE_LEVEL")});
            // 
            // sqlGetASM300LiteVersionInfo
            // 
            this.sqlGetASM300LiteVersionInfo.CommandText = "SELECT DB_VERSION FROM T_MVERSION\r\n WHERE EXE_DISTINCTION = \'280\' ORDER BY DB_VE" +
                "RSION DESC";
            this.sqlGetASM300LiteVersionInfo.Connection = this.sqlConnection4;
            // 
            // sqlInsASM300LiteVersionInfo
            // 
            this.sqlInsASM300LiteVersionInfo.CommandText = "INSERT INTO T_MVERSION\r\n (EXE_DISTINCTION, DB_VERSION, MAX_EQUIPMENT_NUM, MAX_CAMERA_" +
                "NUM, MAX_ENCORDER_NUM, VERSION_UP_NUM)\r\n VALUES\r\n (\'280\', @dbVersion, 0, 0, 0" +
                ", 0)";
            this.sqlInsASM300LiteVersionInfo.Connection = this.sqlConnection4;
            this.sqlInsASM300LiteVersionInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@dbVersion", System.Data.DbType.String, 100, "DB_VERSION")});
            // 
            // sqlDelASM300LiteVersionInfo
            // 
            this.sqlDelASM300LiteVersionInfo.CommandText = "DELETE FROM T_MVERSION\r\n WHERE EXE_DISTINCTION = \'280\'\r\n ";
            this.sqlDelASM300LiteVersionInfo.Connection = this.sqlConnection4;
        }

        #endregion

    }
}
