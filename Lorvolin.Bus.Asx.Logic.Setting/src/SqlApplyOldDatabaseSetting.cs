/*
 * Imports a backup database into the current one. A temporary copy is opened from up to four
 * backup file paths, and its version picks an importData node from an XML scheme file. Device
 * counts and licence state are then checked, and the table data is moved over to the current
 * connection. Callers set the path properties, may call CreateTempDatabase, then
 * ApplyOldDatabaseExecTrans, and read the outcome from Result. CheckApplyDBVersion and
 * IsASM200Data share one command object and read the same two columns, MAX_DB_VERSION and
 * MAX_EXE_DISTINCTION.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml;
using System.IO;
using System.Net.NetworkInformation;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.Common;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public partial class SqlApplyOldDatabaseSetting : System.ComponentModel.Component
    {
        #region パフォーマンス改善対応
        /// <summary>
        /// Lookup dictionaries keyed by string, created once with the instance, so whatever they
        /// hold persists across calls on the same object.
        /// </summary>
        private Dictionary<string, Collection<AddColumnData>> _dicTableScchemeColumnInfoData = new Dictionary<string, Collection<AddColumnData>>();
        private Dictionary<string, Collection<Collection<AddColumnData>>> _dicTableScchemeAddDataRows = new Dictionary<string, Collection<Collection<AddColumnData>>>();
        private Dictionary<string, string> _dicTableScchemeChangeTableNames = new Dictionary<string, string>();
        private Dictionary<string, string> _dicTableScchemeChangeColumnNames = new Dictionary<string,string>();

        private List<int> _listUpdateMapId = new List<int>();
        #endregion

        private const double CHECK_DB_VERSION = 3d;
        private const int ALARM_BUZZER_COUNT_ONCE = 1;
        private const int ALARM_BUZZER_COUNT_OFF = 0;
        private const int TROUBLE_BUZZER_COUNT_ONCE = 1;
        private const int TROUBLE_BUZZER_COUNT_OFF = 0;
        /// <summary>
        /// CommandTimeout for the version queries, in seconds; TIME_OUT_NUM_MAX is given to the
        /// temp database command so that one step has no practical time limit.
        /// </summary>
        private const int TIME_OUT_NUM = 200;
        private const int TIME_OUT_NUM_MAX = int.MaxValue;
        private const int X_COORDINATE = 275;
        private const int Y_COORDINATE = 362;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Reusable command objects; each method sets connection, parameters or timeout on the
        /// field itself before running it, so those settings stay on the command for the next
        /// caller.
        /// </summary>
        private SQLiteConnection sqlConnection1;
        private SQLiteCommand sqlGetTableData;
        private SQLiteCommand sqlGetTableColmuns;
        private SQLiteCommand sqlCreatTempDatabase;
        private SQLiteCommand sqlCheckTable;
        private SQLiteCommand sqlCheckRegistryTable;
        private SQLiteCommand sqlDeleteRegistryTable;
        private SQLiteCommand sqlCreateRegistryTable;
        private SQLiteCommand sqlDropTempDatabase;
        private SQLiteCommand SqlUpdateMapImage;
        private SQLiteCommand sqlGetMaxDBVersion;
        private SQLiteCommand sqlUpdataLiveMonitorMax;
        private SQLiteCommand sqlUpdataOpeMonitorMax;
        private SQLiteCommand sqlGetAlarmTroubleSound;
        private SQLiteCommand sqlUpdateAlarmTroubleSound;
        private SQLiteCommand sqlChangeCameraCoordinates;
        private SQLiteCommand sqlChangeMapCoordinates;
        private SQLiteCommand sqlChangeLanguage;
        private SQLiteCommand sqlChangeCameraIconStatus;
        private SQLiteCommand sqlChangeJpegResolution;
        private SQLiteCommand sqlGetCameraText;
        private SQLiteCommand sqlGetEquipmentLoginInfo;
        private SQLiteCommand sqlGetOtherCameraUnderRecorder;
        private SQLiteCommand sqlChangeGetTarget;
        private SQLiteCommand sqlGetOtherEquipment;
        private SQLiteCommand sqlDeleteEquipment;
        private SQLiteCommand sqlGetOtherEquipmentGroup;
        private SQLiteCommand sqlGetOtherEquipmentMap;
        private SQLiteCommand sqlGetRegistedCameraCount;
        private SQLiteCommand sqlGetRegistedRecorderCount;
        private SQLiteCommand sqlGetRegistedEncoderCount;
        private SQLiteCommand sqlDeleteSequence;
        private SQLiteCommand sqlGetSequence;
        private SQLiteCommand sqlGetAlarmLogCount;
        private SQLiteCommand sqlDeleteAlarmLog;
        private SQLiteCommand sqlGetCapabilityInfo;
        private SQLiteCommand sqlUpdateRecCamInfo;
        private SQLiteCommand sqlEquipNextIdCommand;
        private SQLiteCommand sqlInsertCamera;
        private SQLiteCommand sqlUpdateIndCamInfo;
        private SQLiteCommand sqlUpdaetEquipInfo;
        private SQLiteCommand sqlGetAlarmTroubleBuzzerCount;
        private SQLiteCommand sqlGetRegistedNetworkMicCount;
        private SQLiteCommand sqlDeleteCroppingInfo;
        private SQLiteCommand sqlDeleteCroppingResolutionInfo;
        private SQLiteCommand sqlGetASM300LiteVersionInfo;
        private SQLiteCommand sqlDelASM300LiteVersionInfo;

        private string _backupFilePath;
        /// <summary>バックアップのパスを保持します。</summary>
        public string BackupFilePath
        {
            get
            {
                return _backupFilePath;
            }
            set
            {
                _backupFilePath = value;
            }
        }

        /// <summary>
        /// The second to fourth backup paths are used only as extra arguments to
        /// SqlConnectionForTemp when the temp copy is opened in ApplyOldDatabaseExecTrans.
        /// </summary>
        private string _backupFilePath2;
        /// <summary>バックアップのパスを保持します。(バックアップ２)</summary>
        public string BackupFilePath2
        {
            get
            {
                return _backupFilePath2;
            }
            set
            {
                _backupFilePath2 = value;
            }
        }

        private string _backupFilePath3;
        /// <summary>バックアップのパスを保持します。(バックアップ３)</summary>
        public string BackupFilePath3
        {
            get
            {
                return _backupFilePath3;
            }
            set
            {
                _backupFilePath3 = value;
            }
        }

        private string _backupFilePath4;
        /// <summary>バックアップのパスを保持します。(バックアップ４)</summary>
        public string BackupFilePath4
        {
            get
            {
                return _backupFilePath4;
            }
            set
            {
                _backupFilePath4 = value;
            }
        }

        private string _databaseFilePath;
        /// <summary>データベースのパスを保持します。</summary>
        public string DatabaseFilePath
        {
            get
            {
                return _databaseFilePath;
            }
            set
            {
                _databaseFilePath = value;
            }
        }

        /// <summary>
        /// _arrayOldTableName supplies, in array order, the tables copied one by one in
        /// ApplyOldDatabaseExecTrans.
        /// </summary>
        private string _dumpFilePath;
        private string _backupDBLineup;
        private string[] _arrayNewTableName; // ADD 【TV-A600】　ポーリング関連改修
        private string[] _arrayOldTableName; // ADD 【TV-A600】　ポーリング関連改修
        /// <summary>バックアップDBのラインナップを保持します。</summary>
        public string BackupDBLineup
        {
            get
            {
                return _backupDBLineup;
            }
            set
            {
                _backupDBLineup = value;
            }
        }

        /// <summary>
        /// Version attribute of each importData node in document order, refilled on every
        /// ApplyOldDatabaseExecTrans run.
        /// </summary>
        private string[] _arrayDBVersion; 
        private int _updateLiveMonitorMax;
        /// <summary>最大画面数を保持します。</summary>
        public int LiveMonitorMax
        {
            get
            {
                return _updateLiveMonitorMax;
            }
            set
            {
                _updateLiveMonitorMax = value;
            }
        }

        private int _updateOpeMonitorMax;
        /// <summary>高動作画面数を保持します。</summary>
        public int OpeMonitorMax
        {
            get
            {
                return _updateOpeMonitorMax;
            }
            set
            {
                _updateOpeMonitorMax = value;
            }
        }

        /// <summary>
        /// Status set by ApplyOldDatabaseExecTrans: 1 on entry and on any exception, 10 when the
        /// device check fails, 9 when the single ASM300Lite key has no limit date, 8 when no XML
        /// node matched the backup version, 7 after a full import.
        /// </summary>
        private int _retValue;
        /// <summary>結果を返します。</summary>
        public int Result
        {
            get
            {
                return _retValue;
            }
        }

        private string _backupDBVersion;
        /// <summary>バックアップDBのバージョンを取得します。</summary>
        public string BackupDBVersion
        {
            get
            {
                return _backupDBVersion;
            }
            set
            {
                _backupDBVersion = value;
            }
        }

        /// <summary>
        /// The camera text and equipment login values start as empty strings rather than null and
        /// have no public setter.
        /// </summary>
        private string _camTextDisp = string.Empty;
        /// <summary>カメラID・カメラタグ表示切替を取得します。</summary>
        public string CamTextDisp
        {
            get
            {
                return _camTextDisp;
            }
        }

        private string _camTextSize = string.Empty;
        /// <summary>カメラID・カメラタグ文字サイズを取得します。</summary>
        public string CamTextSize
        {
            get
            {
                return _camTextSize;
            }
        }

        private string _camTextPosition = string.Empty;
        /// <summary>ID・カメラタグ表示位置を取得します。</summary>
        public string CamTextPosition
        {
            get
            {
                return _camTextPosition;
            }
        }

        private string _equipmentLoginId = string.Empty;
        /// <summary>レコーダ・エンコーダログインIDを取得します。</summary>
        public string EquipmentLoginId
        {
            get
            {
                return _equipmentLoginId;
            }
        }

        private string _equipmentLoginPass = string.Empty;
        /// <summary>レコーダ・エンコーダログインパスワードを取得します。</summary>
        public string EquipmentLoginPass
        {
            get
            {
                return _equipmentLoginPass;
            }
        }

        private bool _equipmentLoginIdDisableFlag = false;

        /// <summary>レコーダ・エンコーダログインID発行禁止フラグを取得します。</summary>
        public bool EquipmentLoginIdDisableFlag
        {
            get
            {
                return _equipmentLoginIdDisableFlag;
            }
        }

        // レコーダ・カメラ情報（取扱い説明書で表示用）
        private List<RecorderCameraInfo> _getTargetList = new List<RecorderCameraInfo>();
        
        /// <summary>レコーダ・カメラ情報リストを取得します。</summary>
        public List<RecorderCameraInfo> GetTargetList
        {
            get
            {
                return _getTargetList;
            }
        }

        // レコーダ・カメラ情報（その他の機器のレコーダ・カメラ情報）
        private List<RecorderCameraInfo> _otherEquipmentList = new List<RecorderCameraInfo>();
        /// <summary>その他の機器のレコーダ・カメラ情報を取得します。</summary>
        public List<RecorderCameraInfo> OtherEquipmentList
        {
            get
            {
                return _otherEquipmentList;
            }
        }

        // レコーダ・カメラ情報（その他の機器のグループのレコーダ・カメラ情報）
        private List<RecorderCameraInfo> _otherEquipmentGroupList = new List<RecorderCameraInfo>();
        /// <summary>その他の機器のグループのレコーダ・カメラ情報を取得します。</summary>
        public List<RecorderCameraInfo> OtherEquipmentGroupList
        {
            get
            {
                return _otherEquipmentGroupList;
            }
        }

        // レコーダ・カメラ情報（その他の機器の地図配置のレコーダ・カメラ情報）
        private List<RecorderCameraInfo> _otherEquipmentMapList = new List<RecorderCameraInfo>();
        /// <summary>その他の機器の地図配置のレコーダ・カメラ情報を取得します。</summary>
        public List<RecorderCameraInfo> OtherEquipmentMapList
        {
            get
            {
                return _otherEquipmentMapList;
            }
        }

        /// <summary>
        /// エラーデータリストを取得します。
        /// </summary>
        public List<string> ErrorDataList
        {
            // Get-only auto-property: the list is created with the instance and cannot be
            // replaced, only its contents changed.
            get;
        } = new List<string>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SqlApplyOldDatabaseSetting()
        {
            // The dump path is fixed here at construction, so every later run of this instance
            // uses the same timestamped file name.
            InitializeComponent();
            GetDumpFilePath();
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="container"></param>
        public SqlApplyOldDatabaseSetting(System.ComponentModel.IContainer container)
        {
            // Registers the component with the container so it is disposed with it; unlike the
            // parameterless constructor this one does not call GetDumpFilePath, so _dumpFilePath
            // stays null.
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>DBデータをxml化するダンプファイルの保存先を取得　現在時刻でファイル名を設定</summary>
        private void GetDumpFilePath()
        {
            APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Trace, "GetDumpFilePath()");

            // When TEMP is unset, the configured backup path takes its place as input.
            string tempPath = Environment.GetEnvironmentVariable("TEMP");
            if (tempPath == null)
            {
                tempPath = ConstantManager.GetBackupPath();
            }

            // The leading backslash separates the file name from tempPath when the two are joined;
            // the timestamp has second resolution, 14 digits.
            string dumpfilename =  "\\DumpFile_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt";
            // Path.GetFileName keeps only the file name, so the TEMP folder is dropped and the
            // file is placed at the root of the system drive, e.g. C:\DumpFile_yyyyMMddHHmmss.txt.
            // Two instances created within the same second get the same path. Mono has no system
            // directory (empty), so there the root is the file system's, /.
            this._dumpFilePath = Path.GetPathRoot(Environment.SystemDirectory.Length != 0 ? Environment.SystemDirectory : "/") + Path.GetFileName(tempPath + dumpfilename);
        }

        /// <summary>テンポラリDBの作成を実行します。</summary>
        /// <returns>結果の成功・失敗を返します。</returns>
        public RetValue CreateTempDatabase()
        {
            APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Trace, "CreateTempDatabase()");

            // retValue becomes OK only after ExecuteReader returns, and every exception is
            // rethrown, so a caller gets OK or an exception, never NG.
            RetValue retValue = RetValue.NG;

            SQLiteCommand sqlCommand = sqlCreatTempDatabase;
            // Both file paths enter as parameters of the prepared command rather than being
            // spliced into its SQL text.
            sqlCommand.Parameters["@backUpFilePass"].Value = BackupFilePath;
            sqlCommand.Parameters["@dataFilePass"].Value = DatabaseFilePath;

            // Uses the decoded Master connection string, not the target database; a fresh
            // connection is opened per call and closed in finally.
            SQLiteConnection sqlConnect = new SQLiteConnection(SecureStringConverter.Decode(DBConnection.GetConnectionString("Master")));
            SQLiteDataReader reader = null;

            try
            {
                if (sqlConnect == null)
                {
                    throw new ArgumentNullException("conn");
                }

                sqlConnect.Open();
                sqlCommand.Connection = sqlConnect;
                // This timeout is written onto the shared command field, so it stays set for any
                // later use of the same command.
                sqlCommand.CommandTimeout = TIME_OUT_NUM_MAX;
                reader = sqlCommand.ExecuteReader();
                retValue = RetValue.OK;
            }
            catch (SQLiteException ex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "CreateTempDatabase() ★SqlException ex=" + ex.ToString());
                // SQLite errors get an extra detailed log through WriteAPLogSqlException before
                // being rethrown.
                WriteAPLogSqlException(ex); // 調査用ログ
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "CreateTempDatabase() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if (sqlConnect != null)
                {
                    sqlConnect.Close();
                }

                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }

            return retValue;
        }

        /// <summary>DBのバージョンを取得します。</summary>
        /// <param name="dbPath">DBのパス</param>
        /// <returns>DBバージョン</returns>
        public string GetDatabaseVersion(string dbPath)
        {
            // DBの作成
            SQLiteDBConnection connection = new SQLiteDBConnection();
            // A separate temp connection is opened on dbPath, so the version comes from that file
            // alone and the connection is dropped before the string is returned.
            connection.SqlConnectionForTemp(dbPath);

            // DBバージョンを取得する
            string DBVersion = GetDBVersion(connection);

            // DB切断
            connection.Disconnect();

            return DBVersion;
        }

        /// <summary>旧データべースの取り込みを実行します。</summary>
        /// <param name="connection">NULLは指定不可</param>
        public void ApplyOldDatabaseExecTrans(SQLiteDBConnection connection)
        {
            APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Trace, "ApplyOldDatabaseExecTrans()");

            // connection is the current database that receives the import; null is rejected before
            // Result or any other state changes.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Setting 1 first means every exception path leaves Result at 1, which both catch
            // blocks repeat.
            _retValue = 1;
            try
            {
                // バックアップＤＢの作成
                SQLiteDBConnection ASDB_TEMPConnection = new SQLiteDBConnection();
                // The backup copy: version reads, the device check, the ASM300Lite cleanup and
                // WriteTableData all run on this connection, while the current database only
                // receives the rebuilt tables.
                ASDB_TEMPConnection.SqlConnectionForTemp(this._backupFilePath, this._backupFilePath2, this._backupFilePath3, this._backupFilePath4);

                // DBバージョンを取得する
                GetDBVersion(connection);
                string ASDB_TEMPVersion = GetDBVersion(ASDB_TEMPConnection);

                // DBのバックアップ先XMLファイルからDBバージョンを取得
                XmlDocument document = new XmlDocument();
                // Each importData element in the scheme file carries a version attribute naming
                // the backup version its table scheme belongs to.
                document.Load(_xmlFilePath);

                XmlNodeList dbVerChk = document.GetElementsByTagName("importData");
                _arrayDBVersion = new string[dbVerChk.Count];

                for (int i = 0; i < dbVerChk.Count; i++)
                {
                    XmlElement qryNode = (XmlElement)dbVerChk.Item(i);
                    _arrayDBVersion[i] = qryNode.GetAttribute("version");
                }

                //バックアップからバージョン情報を抜き出す
                string strRep = ASDB_TEMPVersion.Replace(".", "");
                int versionnum = int.Parse(strRep);

                string strXmlNodeName = "";
                int intXmlTag = 0;

                bool backupVersionChkFlg = false;
                int backupVersionChkXmlCount = 0;
                int backupVersionMaxData = 0;


                // Below 440, when CheckSqlServerVersion returns false, or when DatabaseConversion
                // is configured as 1, the backup is matched to the node whose version is default
                // instead of its own number.
                if (versionnum < Convert.ToInt32("440"))
                {
                    strRep = "default";
                }
                else if (!this.CheckSqlServerVersion())
                {
                    strRep = "default";
                }
                else if (ConstantManager.Instance.GetAsInt("DatabaseConversion") == 1)
                {
                    strRep = "default";
                }

                // Nodes are compared in document order as dot-stripped strings, and the first
                // match loads its scheme and stops the scan; for example strRep 450 matches
                // version 4.5.0, and a default node gets tag 0.
                for (int i = 0; i < dbVerChk.Count; i++)
                {
                    XmlElement qryNode = (XmlElement)dbVerChk.Item(i);

                    strXmlNodeName = _arrayDBVersion[i].Replace(".", "");
                    if (strXmlNodeName == "default")
                    {
                        intXmlTag = 0;
                    }
                    else
                    {
                        intXmlTag = int.Parse(strXmlNodeName);
                    }

                    // backupVersionChkXmlCount records the index of the node that is later loaded
                    // as a fallback scheme when no node matched.
                    if (backupVersionMaxData < intXmlTag)
                    {
                        backupVersionChkXmlCount = i;
                    }

                    if (strRep == strXmlNodeName)
                    {
                        ReadTableSchemeXML(qryNode);
                        backupVersionChkFlg = true;
                        break;
                    }
                }

                // 機器登録可能数を取得
                int maxRecorder = ConstantManager.Instance.GetAsInt("MaxRecorder");
                int maxIndependentCamera = ConstantManager.Instance.GetAsInt("MaxIndependenceCamera");
                int maxIndependentEncoder = ConstantManager.Instance.GetAsInt("MaxIndependenceEncoder");
                int maxIndependentNetworkMic = ConstantManager.Instance.GetAsInt("MaxIndependenceNetworkMic");

                LicenceKeyManage.Instance.GetOptionInfoCountFromRegistKeyInfoOptionList(
                    ref maxRecorder, ref maxIndependentCamera, ref maxIndependentEncoder, ref maxIndependentNetworkMic);

                // デバイス登録数チェック
                if (!CheckDeviceNumber(ASDB_TEMPConnection, maxRecorder, maxIndependentCamera, maxIndependentEncoder, maxIndependentNetworkMic))
                {
                    _retValue = 10;
                }

                else
                {
                    // 【TV-A600】ライセンスID350(ASM300Lite) 取込済の日時情報取得処理(旧UUID)
                    List<RegistKeyInfoMain> getRegistkeyInfo = LicenceKeyManage.Instance.RegistKeyInfoMain;
                    // Applies only when exactly one main licence key is registered and its
                    // category is ASM300Lite; an empty limit date then sets Result 9, which later
                    // skips the import.
                    if (1 == getRegistkeyInfo.Count && ELicenceKeyOptionType.ASM300Lite == (ELicenceKeyOptionType)getRegistkeyInfo[0].Category)
                    {
                        string limitDate = string.Empty;
                        GetASM300LiteVerInfo(ASDB_TEMPConnection, out limitDate);
                        if (limitDate == "")
                        {
                            _retValue = 9;
                        }
                    }
                    
                    // 【TV-A600】ライセンスID350(ASM300Lite) 取込済情報の削除
                    delASM300LiteVerInfo(ASDB_TEMPConnection);

                    ASDB_TEMPConnection.Commit();

                    if (_retValue != 9)
                    {
                        // No node matched: the recorded fallback node is loaded, Result becomes 8,
                        // and no data is moved to the current database.
                        if (!backupVersionChkFlg)
                        {
                            XmlElement qryNode = (XmlElement)dbVerChk.Item(backupVersionChkXmlCount);
                            ReadTableSchemeXML(qryNode);

                            // 後方修正用
                            _retValue = 8;
                        }
                        else
                        {
                            // ASM200のライセンスアップデートバージョン取得
                            string oldVersion = string.Empty;
                            // True when the current database's version is newer than the backup's;
                            // oldVersion receives the backup's version, which is later handed to
                            // WriteTableData.
                            bool caseAsmUpdate = CheckApplyDBVersion(connection, ASDB_TEMPConnection, ref oldVersion);

                            // 入れ替え対象判定
                            bool isOldDatabaseASM200 = IsASM200Data(ASDB_TEMPConnection);

                            // 入れ替え対象のレイアウトパターン取得
                            Dictionary<int, int> dicLayoutPattern = new Dictionary<int, int>();
                            // Only backups older than version 100 have their layout patterns read
                            // for TableDataImport; otherwise the dictionary stays empty.
                            if (isOldDatabaseASM200)
                            {
                                dicLayoutPattern = GetLayoutPattern(ASDB_TEMPConnection);
                            }

                            // MACアドレス取得
                            string mac = string.Empty;
                            try
                            {
                                // The first interface that is neither loopback nor tunnel is
                                // taken, even if its address is empty; any enumeration error is
                                // logged and turned into ArgumentNullException.
                                NetworkInterface[] networkInterfaces = NetworkInterface.GetAllNetworkInterfaces();

                                foreach (NetworkInterface ni in networkInterfaces)
                                {
                                    if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback
                                        && ni.NetworkInterfaceType != NetworkInterfaceType.Tunnel)
                                    {
                                        mac = ni.GetPhysicalAddress().ToString();
                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlUserSetting.AddUserDataExecTrans() MACアドレス取得失敗 " + ex.Message);
                                throw new ArgumentNullException("MACAddress");
                            }

                            if (mac == string.Empty)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlUserSetting.AddUserDataExecTrans() MACアドレス取得失敗");
                                throw new ArgumentNullException("MACAddress");
                            }

                            // Only 12-character addresses are accepted and regrouped in pairs, so
                            // 001A2B3C4D5E becomes 00-1A-2B-3C-4D-5E; any other length throws, and
                            // the outer handler sets Result 1.
                            if (mac.Length == 12)
                            {
                                mac = string.Format("{0}-{1}-{2}-{3}-{4}-{5}", mac.Substring(0, 2), mac.Substring(2, 2), mac.Substring(4, 2),
                                mac.Substring(6, 2), mac.Substring(8, 2), mac.Substring(10, 2));
                            }
                            else
                            {
                                APLog.Print("TRACE", APLog.LogLevel.Trace, "SqlUserSetting.AddUserDataExecTrans() MACアドレス取得失敗 桁数が異常");
                                throw new ArgumentNullException("MACAddress");
                            }

                            // データをテーブル単位で移し替える
                            for (int tableCounter = 0; tableCounter < _arrayOldTableName.Length; tableCounter++)
                            {
                                WriteTableData(ASDB_TEMPConnection, _arrayOldTableName[tableCounter], isOldDatabaseASM200, oldVersion, mac);
                            }

                            // The current database is changed only from here on, in this order:
                            // the registry table is dropped and recreated, existing data deleted,
                            // default rows added, then backup data imported.
                            DropRegistryTable(connection);
                            CreateRegistryTable(connection);

                            DeleteTableData(connection);

                            PreAddDefaultNewRows(ASDB_TEMPConnection, connection);

                            TableDataImport(ASDB_TEMPConnection, connection, dicLayoutPattern);

                            // DBバージョンがASM200の時　アラーム・トラブルブザーのDEFAULT値を更新
                            if (caseAsmUpdate)
                            {
                                // 【TV-A600（V7.0）】UUID廃止に伴う機器番号で参照するテーブルの更新処理
                                UpdateAlarmTroubleBuzzerCount(connection, ASDB_TEMPConnection);
                            }

                            // 7 marks a completed import.
                            _retValue = 7;
                        }
                    }
                }

                // Reached on every path that does not throw, including Result 8, 9 and 10.
                ASDB_TEMPConnection.Disconnect();
            }
            catch (SQLiteException ex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "ApplyOldDatabaseExecTrans() ★SqlException ex=" + ex.ToString());
                WriteAPLogSqlException(ex); // 調査用ログ

                _retValue = 1;
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "ApplyOldDatabaseExecTrans() ★Exception ex=" + ex.ToString());

                _retValue = 1;
                throw;
            }
            finally
            {
                // The dump file is deleted after every run, whether the import succeeded or threw.
                DumpFileDelete();
            }
        }

         /// <summary>
        /// DBのバージョンチェックを行います。
        /// </summary>
        /// <param name="ASDBConnection"></param>
        /// <param name="ASDB_TEMPConnection"></param>
        /// <param name="oldVersion"></param>
        private bool CheckApplyDBVersion(SQLiteDBConnection ASDBConnection, SQLiteDBConnection ASDB_TEMPConnection, ref string oldVersion)
        {
            APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Trace, "CheckApplyDBVersion()");

            // The same command runs first on the backup copy and then on the current database, so
            // both must return MAX_DB_VERSION and MAX_EXE_DISTINCTION.
            SQLiteCommand sqlCommand = sqlGetMaxDBVersion;
            sqlCommand.CommandTimeout = TIME_OUT_NUM;

            SQLiteDataReader ASDB_reader = null;
            SQLiteDataReader ASDB_TEMP_reader = null;

            bool updateFlnFlg = false;
            try
            {
                ASDB_TEMP_reader = ASDB_TEMPConnection.ExecQuery(sqlCommand);
                string ASDB_Version = "";

                if (ASDB_TEMP_reader.HasRows)
                {
                    ASDB_TEMP_reader.Read();
                    oldVersion = ASDB_TEMP_reader["MAX_DB_VERSION"].ToString();
                    ASDB_TEMP_reader["MAX_EXE_DISTINCTION"].ToString();

                    // The backup reader is closed before the same command is executed on the other
                    // connection.
                    if (ASDB_TEMP_reader != null && !ASDB_TEMP_reader.IsClosed)
                    {
                        ASDB_TEMP_reader.Close();
                        ASDB_TEMP_reader.Dispose();
                    }
                }
                else
                {
                    // With no row in the backup copy, the method throws before the current
                    // database is queried.
                    APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "CheckApplyDBVersion() ★両方のDBに結果がない為エラー");
                    throw new System.Exception("両DB結果なしエラー");
                }

                ASDB_reader = ASDBConnection.ExecQuery(sqlCommand);

                if (ASDB_reader.HasRows)
                {
                    ASDB_reader.Read();

                    try
                    {
                        ASDB_Version = ASDB_reader["MAX_DB_VERSION"].ToString();
                        ASDB_reader["MAX_EXE_DISTINCTION"].ToString();

                        // ChangeAsDbTempForASM200Backup runs after the current version is read and
                        // before the comparison, so it also runs when the result is false or the
                        // versions fail to parse.
                        ChangeAsDbTempForASM200Backup(ASDB_TEMPConnection);

                        // Decimal comparison: current 5.10 against backup 4.60 gives true, and
                        // equal versions give false.
                        if (Convert.ToDecimal(ASDB_Version) > Convert.ToDecimal(oldVersion))
                        {
                            updateFlnFlg = true;
                        }
                    }
                    catch (FormatException e)
                    {
                        // Versions that are not plain decimals, such as 5.1.0, fall back to string
                        // comparison, so 5.1.0 against 4.6.0 is decided by the first character and
                        // counts as newer.
                        APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "CheckApplyDBVersion() ★FormatException ex=" + e.ToString());

                        string oldVer = ASDB_Version;
                        string olderVer = oldVersion;

                        APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "CheckApplyDBVersion() ASDB_Version=" + oldVer + ", ASDBTemp_Version" + olderVer);

                        if (oldVer.CompareTo(olderVer) > 0)
                        {
                            updateFlnFlg = true;
                        }
                    }
                }
                else
                {
                    APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "CheckApplyDBVersion() ★両方のDBに結果がない為エラー");
                    throw new System.Exception("両DB結果なしエラー");
                }
            }
            catch (SQLiteException ex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "CheckApplyDBVersion() ★SqlException ex=" + ex.ToString());
                WriteAPLogSqlException(ex); // 調査用ログ
                throw;
            }
            catch(Exception ex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "CheckApplyDBVersion() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if (ASDB_reader != null && !ASDB_reader.IsClosed)
                {
                    ASDB_reader.Close();
                    ASDB_reader.Dispose();
                }

                if (ASDB_TEMP_reader != null && !ASDB_TEMP_reader.IsClosed)
                {
                    ASDB_TEMP_reader.Close();
                    ASDB_TEMP_reader.Dispose();
                }
            }

            // true only when the current database's version compared greater than the backup's.
            return updateFlnFlg;
        }

        #region 入れ替え対象判定処理
        /// <summary>
        /// ASM200の入れ替え対象判定処理
        /// </summary>
        /// <param name="ASDB_TEMPConnection"></param>
        private bool IsASM200Data(SQLiteDBConnection ASDB_TEMPConnection)
        {
            // Reads the backup's MAX_DB_VERSION with the shared command and reports whether it is
            // below 100.
            bool ret = false;
            string oldVersion = "";
            
            APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Trace, "IsASM200Data()");

            SQLiteCommand sqlCommand = this.sqlGetMaxDBVersion;
            sqlCommand.CommandTimeout = SqlApplyOldDatabaseSetting.TIME_OUT_NUM;

            SQLiteDataReader ASDB_TEMP_reader = null;

            try
            {
                ASDB_TEMP_reader = ASDB_TEMPConnection.ExecQuery(sqlCommand);

                if (ASDB_TEMP_reader.HasRows)
                {
                    ASDB_TEMP_reader.Read();
                    oldVersion = ASDB_TEMP_reader["MAX_DB_VERSION"].ToString();
                    ASDB_TEMP_reader["MAX_EXE_DISTINCTION"].ToString();

                    if (ASDB_TEMP_reader != null && !ASDB_TEMP_reader.IsClosed)
                    {
                        ASDB_TEMP_reader.Close();
                        ASDB_TEMP_reader.Dispose();
                    }

                    try
                    {
                        // For example, 4.60 or 99.9 give true, while 100 or 100.5 give false.
                        if (100m > Convert.ToDecimal(oldVersion))
                        {
                            ret = true;
                        }
                    }
                    catch (FormatException e)
                    {
                        APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "CheckApplyDBVersion() ★FormatException ex=" + e.ToString());

                        // Fallback for non-decimal versions, compared as strings: 0.9.1 gives true
                        // because 1 sorts after 0, but 4.6.0 gives false because 1 sorts before 4.
                        string oldVer = "100";
                        string olderVer = oldVersion;

                        if (oldVer.CompareTo(olderVer) > 0)
                        {
                            ret = true;
                        }
                    }
                }
                else
                {
                    // A missing row in the backup copy is treated as an error, not as a false
                    // result.
                    APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "CheckApplyDBVersion() ★両方のDBに結果がない為エラー");
                    throw new System.Exception("両DB結果なしエラー");
                }
            }
            catch (SQLiteException ex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "CheckApplyDBVersion() ★SqlException ex=" + ex.ToString());
                WriteAPLogSqlException(ex); // 調査用ログ
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Error, "CheckApplyDBVersion() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if (ASDB_TEMP_reader != null && !ASDB_TEMP_reader.IsClosed)
                {
                    ASDB_TEMP_reader.Close();
                    ASDB_TEMP_reader.Dispose();
                }
            }

            return ret;
        }
        #endregion
    }
}
