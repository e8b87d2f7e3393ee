/*
 * Loads and caches licence state: a setup key, a usage start date, installation info, an MPRID
 * string, and lists of main and option registration keys. The local flag passed to the constructor
 * decides how registry values are read: a non-local object reads through a remoting proxy over an
 * IPC channel, and a local one reads the machine registry itself. The constructor resolves the
 * setup key, falling back first to a per-user registry value and then to a built-in product ID,
 * and seeds placeholder defaults. GetRegistry or GetRegistryDirect must run afterwards to replace
 * those defaults with stored data. GetRegistry reads in a fixed order, stops early whenever the
 * shared instance reports that registry access is not ready, and re-creates the MPRID when its
 * destination digits disagree with installation or key data. One static field backs both Instance
 * and InstanceDirect.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Logic.LicenceRemoteObject;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using System;
using System.Collections.Generic;
using System.Management;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using Microsoft.Win32;
using RegistryKey = Microsoft.Win32.RegistryKey;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// ライセンスキー管理クラス
    /// </summary>
    public partial class LicenceKeyManage
    {
        #region 定数
        /// <summary>
        /// Chosen by the constructor when Check64bitOs returns false.
        /// </summary>
        private const string SOFTWARE_PASS_32BIT = "SOFTWARE";                // 32bit用
        /// <summary>
        /// Chosen on a 64-bit OS. The constructor stores the chosen root in _SoftwarePass, and
        /// subkey constants such as PRODUCT_TYPE_PASS_NO are appended to it to form full key paths.
        /// </summary>
        private const string SOFTWARE_PASS_64BIT = @"SOFTWARE\Wow6432Node";   // 64Bit用

        /// <summary>
        /// This is the same subkey as SETUP_KEY_USE_PASS, so the start date and the setup key are
        /// told apart only by their value names and decode keys below.
        /// </summary>
        private const string START_DATE_USE_PASS = @"\fssk\diskmng\.4";        // 利用開始日使用パス

        private const string SETUP_KEY_USE_PASS = @"\fssk\diskmng\.4";         // セットアップキー　利用パス

        private const string START_DATE_USE_NAME = "num";                      // 利用開始日使用名

        private const string SETUP_KEY_USE_NAME = "num1";                      // セットアップキー　利用パス

        private const string START_DATE_DECODE_KEY = "4";                      // 利用開始日 復号キー

        private const string SETUP_KEY_DECODE_KEY = "44";                      // セットアップキー　復号キー

        private const string INSTALL_INFO_KEY = "ASM300_Constant";                 // インストール情報ガサブキー

        private const string INSTALL_INFO_MODELCODE = "ProductCode";               // インストール情報ガ型式コード名

        private const string INSTALL_INFO_DESTINATIONSCODE = "RegionType";         // インストール情報ガ仕向けコード名

        /// <summary> インストール情報DLLの暗号版キーのキー名 </summary>
        private const string INSTALL_INFO_ENCRYPTEDVERSION_KEY_NAME = "EncryptedVersion";

        /// <summary> インストール情報DLLの製品区分コードのキー名 </summary>
        private const string INSTALL_INFO_PRODUCTCATEGORY_KEY_NAME = "ProductCategory";

        private const string MPRD_INFO_USE_PASS_AS2M00 = @"\Lorvolin\ASM200";       // MPRD情報利用パス

        private const string MPRD_INFO_USE_NAME = "CREATEID";                      // MPRD情報利用名

        /// <summary>
        /// Appended to _SoftwarePass to form the key that holds the LICENCE_KEY value read by the
        /// constructor and by GetRegistryDirect(true).
        /// </summary>
        private const string PRODUCT_TYPE_PASS_NO = @"\Dradelin";                        // 製品タイプ利用パス

        private const string MAIN_TYPE_NAME = "MAIN";                              // メインタイプ名

        private const string MAIN_TYPE_NAME2 = "MAIN2";                            // メイン2タイプ名

        private const string OPTION_TYPE_NAME = "OPTION";                          // オプションタイプ名

        private const string OPTION_NUM_NAME = "NUM";                              // オプションタイプ名のNUM用

        private const string PRODUCT_VALUE = "product";                              // “プロダクト”

        private const string DEMO_VALUE = "demo";                                    // “デモ”

        /// <summary>
        /// The per-user fallback. The constructor opens this subkey under HKEY_CURRENT_USER and
        /// reads SETUP_NAME from it when the machine-level read fails.
        /// </summary>
        private const string SETUP_PASS = "Identities";                                    // セットアップレジストリパス

        private const string SETUP_NAME = "Default User ID";                               // セットアップレジストリ情報取得ウエアフォルダ

        /// <summary>
        /// When _setupKey equals this value, GetRegistry and GetRegistryDirect try to fetch a
        /// replacement setup key before reading anything else.
        /// </summary>
        private const string SETUP_DEFAULT_KEY = "as65";                               // セットアップレジストリデフォルト値

        /// <summary>
        /// The last-resort setup key. The constructor assigns it when neither the machine nor the
        /// per-user registry yields a non-empty key.
        /// </summary>
        private const string SETUP_PRODUCT_ID = "3C8CACD6-24D2-428B-B85B-A698002803B8";  // セットアップ製品ID

        private const string LICENCE_KEY = "LicenceUserID";                         // レジストリキー

        private const int SAMPLE_DAYS = 90;                                          // 体験版　サンプル版　の期間

        // ASM200
        private const string DEMO_REGISTKEY_ASM200 = "0000001000000001";             // レジストリキー　ASM200　デモ版
        // ASM20
        private const string DEMO_REGISTKEY_ASM20 = "0000002000000001";              // レジストリキー　ASM20　デモ版
        // ASM300
        private const string DEMO_REGISTKEY_ASM300 = "0000001000000002";             // レジストリキー　ASM300　デモ版
        // ASM30
        private const string DEMO_REGISTKEY_ASM30 = "0000002000000002";              // レジストリキー　ASM30　デモ版

        // ASM300 Reference
        private const string RETAIL_REGISTKEY_ASM300_REFERENCE = "0000009000000002";           // レジストリキー　ASM300　デモ版

        // ASM30 Reference
        private const string RETAIL_REGISTKEY_ASM30_REFERENCE = "0000009000000003";              // レジストリキー　ASM30　デモ版

        // ASE202
        private const string DEMO_REGISTKEY_ASE202 = "0000003000000002";            // レジストリキー　ASE202　デモ版

        // ASE203
        private const string DEMO_REGISTKEY_ASE203 = "0000003000000003";           // レジストリキー　ASE203　デモ版

        // ASE204
        private const string DEMO_REGISTKEY_ASE204 = "0000003000000004";           // レジストリキー　ASE204　デモ版

        // ASE250
        private const string DEMO_REGISTKEY_ASE250 = "0000004000000050";           // レジストリキー　ASE250　体験版

        // Lib
        private const string DEMO_REGISTKEY_MIKAMI = "0000009000000001";           // レジストリキー　Lib　デモ版

        // Lib Facesearch
        private const string DEMO_REGISTKEY_FACESEARCH = "0000009000000009";           // レジストリキー　Lib　デモ版

        // ASE205
        private const string DEMO_REGISTKEY_ASE205 = "0000003000000005";           // レジストリキー　ASE205　デモ版

        // ヒートマップ
        private const string DEMO_REGISTKEY_HEATMAP = "0000004000000001";          // レジストリキー　ヒートマップ　体験版

        // POS集計
        private const string DEMO_REGISTKEY_POS = "0000004000000002";              // レジストリキー　POS集計　体験版

        // ASE251
        private const string DEMO_REGISTKEY_ASE251 = "0000004000000051";           // レジストリキー　ASE251　デモ版

        // ASM200
        private const string DEMO_REGISTRATIONNO_ASM200 = "001000001000";            // 登録番号　ASM200　デモ版

        // ASM20
        private const string DEMO_REGISTRATIONNO_ASM20 = "001000002000";             // 登録番号　ASM20　デモ版

        // ASM300
        private const string DEMO_REGISTRATIONNO_ASM300 = "002000001000";            // 登録番号　ASM300　デモ版

        // ASM30
        private const string DEMO_REGISTRATIONNO_ASM30 = "002000002000";             // 登録番号　ASM30　デモ版


        // ASM300 Reference
        private const string RETAIL_REGISTRATIONNO_ASM300_REFERENCE = "002000009000";          // 登録番号　ASM300　デモ版

        // ASM30 Reference
        private const string RETAIL_REGISTRATIONNO_ASM30_REFERENCE = "003000009000";             // 登録番号　ASM30　デモ版

        // ASE202
        private const string DEMO_REGISTRATIONNO_ASE202 = "002000003000";           // 登録番号　ASE202　デモ版

        // ASE203
        private const string DEMO_REGISTRATIONNO_ASE203 = "003000003000";           // 登録番号　ASE203　デモ版

        // ASE204
        private const string DEMO_REGISTRATIONNO_ASE204 = "004000003000";           // 登録番号　ASE204　デモ版

        // ASE250
        private const string DEMO_REGISTRATIONNO_ASE250 = "000000004500";           // 登録番号　ASE250　体験版

        // Lib
        private const string DEMO_REGISTRATIONNO_MIKAMI = "001000009000";           // 登録番号　Lib　デモ版

        // Lib Facesearch
        private const string DEMO_REGISTRATIONNO_FACESEARCH = "009000009000";           // 登録番号　Lib　デモ版

        // ASE205
        private const string DEMO_REGISTRATIONNO_ASE205 = "005000003000";           // 登録番号　ASE205　デモ版
        // ヒートマップ
        private const string DEMO_REGISTRATIONNO_HEATMAP = "001000004000";          // 登録番号　ヒートマップ　体験版

        // POS集計
        private const string DEMO_REGISTRATIONNO_POS = "002000004000";              // 登録番号　POS集計　体験版

        // ASE251
        private const string DEMO_REGISTRATIONNO_ASE251 = "001000004500";           // 登録番号　ASE251　デモ版

        // 標準的な拡張子の最大数
        private const int USUAL_EXTENSION_MAX = 4;

        // 最大接続可能レコーダ台数
        private const int MAX_RECORDER = 100;

        // 最大接続可能カメラ台数
        private const int MAX_CAMERA = 256;

        // 最大接続可能エンコーダ台数
        private const int MAX_ENCORDER = 64;
        // 最大接続可能マイク台数
        private const int MAX_NETWORKMIC = 256;
        #endregion 定数

        #region 外部関数
        /// <summary> 隠しレジストリ作成 </summary>
        [DllImport("Fw.RegHide.dll", EntryPoint = "RegHideCreate", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr RegHideCreate([MarshalAs(UnmanagedType.LPWStr)] string pass);

        /// <summary> 隠しレジストリオープン </summary>
        [DllImport("Fw.RegHide.dll", EntryPoint = "RegHideOpen", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr RegHideOpen([MarshalAs(UnmanagedType.LPWStr)] string pass);

        /// <summary> 隠しレジストリ値設定 </summary>
        [DllImport("Fw.RegHide.dll", EntryPoint = "RegHideSet", CallingConvention = CallingConvention.Cdecl)]
        public static extern int RegHideSet(IntPtr handl, [MarshalAs(UnmanagedType.LPWStr)] string Value, [MarshalAs(UnmanagedType.LPWStr)] string ValueKey);

        /// <summary> 隠しレジストリ値取得 </summary>
        [DllImport("Fw.RegHide.dll", EntryPoint = "RegHideQuery", CallingConvention = CallingConvention.Cdecl)]
        public static extern int RegHideQuery(IntPtr handl, [MarshalAs(UnmanagedType.LPWStr)] string Value, StringBuilder ValueKey);

        /// <summary> 隠しレジストリ値削除 </summary>
        [DllImport("Fw.RegHide.dll", EntryPoint = "RegHideDeleteValue", CallingConvention = CallingConvention.Cdecl)]
        public static extern int RegHideDeleteValue(IntPtr handl, [MarshalAs(UnmanagedType.LPWStr)] string Value);

        /// <summary> 隠しレジストリ削除 </summary>
        [DllImport("Fw.RegHide.dll", EntryPoint = "RegHideDelete", CallingConvention = CallingConvention.Cdecl)]
        public static extern int RegHideDelete(IntPtr handl);
        #endregion 外部関数

        #region singletonを定義
        /// <summary> LicenceKeyManageのインスタンス </summary>
        private static LicenceKeyManage instance;
        /// <summary> LicenceKeyManageのインスタンスを返す </summary>
        public static LicenceKeyManage Instance
        {
            // Shares the instance field with InstanceDirect, so whichever getter runs first fixes
            // the mode. For example, reading Instance first builds a remoting-backed object, and a
            // later InstanceDirect returns that same object rather than a local one.
            get
            {
                if (instance == null)
                {
                    instance = new LicenceKeyManage(false);
                }
                return instance;
            }
        }
        // VSTからコンストラクタ引数指定でこのクラスのインスタンスを参照する場合は、このメンバ変数を参照する。
        public static LicenceKeyManage InstanceDirect
        {
            // Builds the shared object with local = true, which skips the IPC channel and reads
            // the registry directly, but only if no instance exists yet.
            get
            {
                if (instance == null)
                {
                    instance = new LicenceKeyManage(true);
                }
                return instance;
            }
        }
        #endregion

        #region 変数定義
        // レジストリ
        private string MPRD_INFO_USE_PASS = RegistryMove.FileMoveInstallPass("\\Lorvolin\\ASM300", "\\garsaVik\\ASM300");           // MPRD情報利用パス

        /// <summary>
        /// Resolved once per object from two candidate subkeys by RegistryMove.FileMoveInstallPass,
        /// before the constructor body runs.
        /// </summary>
        private string PRODUCT_TYPE_PASS_DAY = RegistryMove.FileMoveInstallPass("\\Lorvolin\\ClientsInfo",
                                                                                "\\garsaVik\\ClientsInfo");         // 日付レジストリパス

        /// <summary>
        /// Empty until the constructor picks the 32-bit or 64-bit root, so the constructor's
        /// registry reads rely on that choice happening first.
        /// </summary>
        private string _SoftwarePass = string.Empty; // プロダクトタイプパス(32bit/64Bit切替用)

        //ファイルパス
        private readonly string BACKUP_FILE_PATH = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Dradelin";
        private const string BACKUP_FILE_NAME = "SystemInfo.bin";

        /// <summary> ライセンスリモートオブジェクト </summary>
        private LicenceRemoteObject msg;

        /// <summary>レジストリアクセス準備完了フラグ</summary>
        private bool _registryAccessReady;
        /// <summary>レジストリアクセス準備完了フラグを取得する(セットアップキーによってプロダクトIDが変更されている可能性があるため確認が必要)</summary>
        public bool RegistryAccessReady
        {
            // GetRegistry reads this flag on the shared Instance between its read steps and
            // returns as soon as it is false. The constructor's catch block sets it to false.
            get { return _registryAccessReady;}
        }

        // インストール情報
        private List<RegistKeyInfoMain> _lRegistKeyInfoMain = new List<RegistKeyInfoMain>();             // レジストリキー情報（メイン）

        /// <summary>
        /// GetRegistry and GetRegistryDirect replace this list whole when the option read succeeds,
        /// and clear it when the read fails.
        /// </summary>
        private List<RegistKeyInfoOption> _lRegistKeyInfoOption = new List<RegistKeyInfoOption>();          // レジストリキー情報（オプション）

        private List<string> _lPluginInfoOption = new List<string>();                                    // プラグイン情報（オプション）

        /// <summary> インストール情報  </summary>
        private InstallationInfo _instrallationInfo;

        // プロパティ
        /// <summary> インストール情報 </summary>
        public InstallationInfo InstallationInfo { get { return _instrallationInfo; } set { _instrallationInfo = value; } }

        /// <summary> 利用開始日 </summary>
        private DateTime _startDate;
        /// <summary>
        /// The constructor sets this to DateTime.Now. It is overwritten only when a start-date read
        /// succeeds.
        /// </summary>
        public DateTime StartDate { get { return _startDate; } set { _startDate = value; } }

        /// <summary> MPRID情報 </summary>
        private string _strMPRIDInfo;
        /// <summary>
        /// GetRegistry treats the characters at index 6 and 7 of this string as a two-digit
        /// destination code.
        /// </summary>
        public string MPRIDInfo { get { return _strMPRIDInfo; } set { _strMPRIDInfo = value; } }

        /// <summary> レジストリキー情報（メイン） </summary>
        public List<RegistKeyInfoMain> RegistKeyInfoMain { get { return _lRegistKeyInfoMain; } set { _lRegistKeyInfoMain = value; } }

        /// <summary> レジストリキー情報（メイン）で登録済の製品情報 </summary>
        public RegistKeyInfoMain RegistKeyInfoMainRegisted
        {
            // Returns the first main entry that is registered and whose SoftCategory is neither 1
            // nor 2. For example, entries with (existence 1, category 2) and then (existence 1,
            // category 3) yield the second one.
            get
            {
                foreach (RegistKeyInfoMain info in _lRegistKeyInfoMain)
                {
                    if (info.RegistrationExistence == 1)
                    {
                        if (info.SoftCategory != 1
                            && info.SoftCategory != 2)
                        {
                            return info;
                        }
                    }
                }

                // When no entry qualifies, a fresh default object comes back instead of null, so
                // callers must check its fields rather than test for null.
                return new RegistKeyInfoMain();
            }
        }

        /// <summary> レジストリキー情報（オプション） </summary>
        public List<RegistKeyInfoOption> RegistKeyInfoOption { get { return _lRegistKeyInfoOption; } set { _lRegistKeyInfoOption = value; } }

       
        /// <summary>
        /// Holds the resolved setup key. GetRegistry compares it with SETUP_DEFAULT_KEY to decide
        /// whether to look up a replacement.
        /// </summary>
        private string _setupKey = "";

        /// <summary>
        /// Cleared and rebuilt only when GetRegistry is called with getPlugin = true.
        /// </summary>
        private List<LicencePluginInfo> _dicPluginInfo = new List<LicencePluginInfo>();

        private List<Int32> _lASE203Code = new List<int>();

        private bool _local;

        public bool Local { get { return _local; } set { _local = value; } }
        #endregion 変数定義

        #region コンストラクタ
        /// <summary>
        /// ライセンスキー管理クラスコンストラクタ
        /// </summary>
        public LicenceKeyManage(bool local = false)
        {
            // Stored first because the rest of the constructor branches on it, both for creating
            // the proxy and for choosing a remote or direct read.
            _local = local;

            if (!_local)
            {
                // An IpcClientChannel registers under its ChannelName ("ipc client"; "unix" under
                // Mono). Checking for it first lets a second instance in the process reuse that
                // channel, because RegisterChannel rejects a duplicate name.
                var chan = new System.Runtime.Remoting.Channels.Ipc.IpcClientChannel();
                if (System.Runtime.Remoting.Channels.ChannelServices.GetChannel(chan.ChannelName) == null)
                {
                    // The second argument turns on channel security except when the Mono.Runtime
                    // type exists, that is, when running under Mono.
                    System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(chan, Type.GetType("Mono.Runtime") == null);
                }
                // Activator.GetObject only builds a transparent proxy. The server at this IPC URI
                // is first contacted when a member is called, so a missing server surfaces at the
                // first remote read.
                msg = (LicenceRemoteObject)Activator.GetObject(typeof(LicenceRemoteObject),
                                                                "ipc://licenceReg/message");
            }

            // 32/64bitのチェックを行う
            if (Check64bitOs())
            {
                _SoftwarePass = SOFTWARE_PASS_64BIT;
            }
            else
            {
                _SoftwarePass = SOFTWARE_PASS_32BIT;
            }

            // Declared outside the try so that the per-user lookup inside it can assign the key.
            RegistryKey regKey = null;

            // レジストリからセットアップキー情報の取得
            try
            {
                // Stays false if the read throws, but the exception still jumps to the catch, so
                // the per-user fallback runs only when a read returns false.
                bool readResult = false;
                if (!_local)
                {
                    // On a 64-bit OS this reads LicenceUserID under SOFTWARE\Wow6432Node\Dradelin,
                    // and under SOFTWARE\Dradelin otherwise.
                    readResult = LicenceRemoteObjectWrapper.ReadKey(msg, _SoftwarePass + PRODUCT_TYPE_PASS_NO,
                                                                      LICENCE_KEY, "", ref _setupKey, true);
                }
                else
                {
                    // A local object reads the same path and value name as the remote read, but
                    // does so in-process.
                    readResult = ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, LICENCE_KEY, "",
                                                                ref _setupKey, true);
                }

                // Falls back to HKEY_CURRENT_USER only when the machine-level read did not
                // succeed.
                if (!readResult)
                {
                    // カレントユーザー(HKEY_CURRENT_USER）からの取得を試みる
                    regKey = Registry.CurrentUser.OpenSubKey(SETUP_PASS);
                    // If the Identities subkey is missing, regKey is null and the key becomes
                    // null. If the value exists but is not a string, the cast throws and control
                    // goes to the catch.
                    _setupKey = (String)regKey?.GetValue(SETUP_NAME);
                    APLog.Print("TRACE", APLog.LogLevel.Debug, "LicenceKeyManage() _setupKey取得成功(CurrentUser)=" + _setupKey);

                    // 取得できない場合にはデフォルトキーを代入
                    if (String.IsNullOrEmpty(_setupKey))
                    {
                        // Covers both a missing value and an empty string read from the per-user
                        // key.
                        _setupKey = SETUP_PRODUCT_ID;
                        APLog.Print("TRACE", APLog.LogLevel.Debug, "LicenceKeyManage() _setupKey:" + _setupKey);
                    }

                    // 取得したセットアップキーの情報を設定する
                    DateTime NowTime = new DateTime(0);
                    // Writes the resolved key back, passing a DateTime of zero ticks
                    // (DateTime.MinValue) as the registration date.
                    CreateRegistry(_setupKey, 6, NowTime);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookups or in CreateRegistry lands here. The key may still be
                // empty at this point, which the check below handles.
                _registryAccessReady = false;
                APLog.Print("TRACE", APLog.LogLevel.Debug, "LicenceKeyManage() _setupKey取得失敗");
            }

            // A second fallback for the case where the catch above skipped the assignment of
            // SETUP_PRODUCT_ID.
            if (string.IsNullOrEmpty(_setupKey))
            {
                _setupKey = SETUP_PRODUCT_ID;
            }

            //レジストリに保存する為の値
            _instrallationInfo.EncryptedVersion = string.Empty;
            _instrallationInfo.ProductCategory = string.Empty;
            _instrallationInfo.ModelCode = string.Empty;
            // -1 marks an unknown destination. GetRegistry formats it with "D2" as "-01", which
            // never equals a two-character MPRID slice, so the MPRID is regenerated.
            _instrallationInfo.DestinationsCode = -1;
            _startDate = DateTime.Now;
            _strMPRIDInfo = string.Empty;

            // Recorder用製品登録情報取得
            RegistKeyInfoMain regKeyInfo = new RegistKeyInfoMain();
            // Seeds one placeholder entry, so the main list is not empty before GetRegistry or
            // GetRegistryDirect replaces it.
            regKeyInfo.RegistKey = "0000000000000000";
            regKeyInfo.RegistrationNo = "000000000000";
            regKeyInfo.ProductNo = string.Empty;
            regKeyInfo.Category = 0;
            regKeyInfo.SoftCategory = 0;
            regKeyInfo.Destinations = -1;
            regKeyInfo.RegistrationDate = DateTime.Now;
            // An existence of 0 keeps RegistKeyInfoMainRegisted from returning this placeholder.
            regKeyInfo.RegistrationExistence = 0;
            _lRegistKeyInfoMain.Add(regKeyInfo);
        }
        #endregion コンストラクタ
        #region メソッド

        /// <summary>
        /// レジストリよりライセンスキー情報を取得する
        /// </summary>
        public void GetRegistry(bool getPlugin = false)
        {
            // Reads each licence item into a local first and copies it into the fields only when
            // that read succeeds. The order is start date, registry installation info, XML
            // installation info, MPRID, main keys, two MPRID consistency checks, and then option
            // keys. Any exception is swallowed, leaving the fields updated so far in place.
            try
            {
                // With the default setup key, the method first tries to obtain a real one. It then
                // returns early unless the shared Instance reports access ready; note that the
                // Instance getter builds a non-local instance if none exists.
                if (_setupKey == SETUP_DEFAULT_KEY)
                {
                    string getSetupKey = null;
                    // The current key is kept when GetSetupKey fails.
                    if (GetSetupKey(ref getSetupKey))
                    {
                        _setupKey = getSetupKey;
                    }

                    //レジストリアクセス準備完了時にレジストリ情報置き換え
                    if(!Instance.RegistryAccessReady) { return; }
                }

                // Plugin data is gathered before any licence value, and only on request, so a
                // plain GetRegistry() leaves _dicPluginInfo as it was.
                if (getPlugin)
                {
                    _dicPluginInfo?.Clear();
                    // Name, ProductName, ProductCode and SubProductCodes are indexed by the same
                    // i, so AddOnManager is expected to keep these lists aligned.
                    for (int i = 0; i < AddOnManager.Instance.Name.Count; i++)
                    {
                        // Only add-ons whose vendor string is exactly "PIPS" are copied. The
                        // vendor lookup runs again below to fill plugin.Vendor.
                        if ("PIPS" == AddOnManager.Instance.GetVendor(AddOnManager.Instance.Name[i]))
                        {
                            var plugin = new LicencePluginInfo();
                            plugin.Name = AddOnManager.Instance.Name[i];
                            plugin.Vendor = AddOnManager.Instance.GetVendor(AddOnManager.Instance.Name[i]);
                            plugin.ProductName = AddOnManager.Instance.ProductName[i];
                            plugin.ProductCode = AddOnManager.Instance.ProductCode[i];
                            plugin.SubProductCodes = AddOnManager.Instance.SubProductCodes[i];

                            _dicPluginInfo?.Add(plugin);
                        }
                    }
                }

                // 取得情報の初期化
                DateTime startDate = DateTime.Now;
                // Fresh locals mean a failed read never overwrites a field with half-filled data.
                InstallationInfo installInfo = new InstallationInfo();
                string strMPRIDInfo = string.Empty;
                List<RegistKeyInfoMain> lRegistKeyInfoMain = new List<RegistKeyInfoMain>();
                List<RegistKeyInfoOption> lRegistKeyInfoOption = new List<RegistKeyInfoOption>();

                // 利用開始日・製品タイプの取得
                if (GetStartDate(ref startDate))
                {
                    // After each step the method returns when the shared instance's ready flag is
                    // false, leaving later fields with their previous values.
                    _startDate = startDate;
                }
                //レジストリアクセス準備完了時にレジストリ情報置き換え
                if (instance != null && !Instance.RegistryAccessReady) { return; }

                // インストール情報の取得
                if (GetInstallationInfoFromRegstry(ref installInfo))
                {
                    // Only the model and destination codes come from the registry. The encrypted
                    // version and product category come from the XML step below.
                    _instrallationInfo.ModelCode = installInfo.ModelCode;
                    _instrallationInfo.DestinationsCode = installInfo.DestinationsCode;
                }
                //レジストリアクセス準備完了時にレジストリ情報置き換え
                if (instance != null && !Instance.RegistryAccessReady) { return; }

                // インストール情報ファイルの情報を取得
                if (GetInstallationInfoFromXml(ref installInfo))
                {
                    // The same installInfo is reused, so the XML read receives the values the
                    // registry step already put into it.
                    _instrallationInfo.EncryptedVersion = installInfo.EncryptedVersion;
                    _instrallationInfo.ProductCategory = installInfo.ProductCategory;
                }
                //レジストリアクセス準備完了時にレジストリ情報置き換え
                if (instance != null && !Instance.RegistryAccessReady) { return; }

                // MPRID情報の取得
                if (GetMPRIDInfo(ref strMPRIDInfo))
                {
                    // On failure, CreateMPRIDInfo runs but this method does not reread the value,
                    // so _strMPRIDInfo keeps its previous contents (empty after construction) for
                    // the checks below.
                    _strMPRIDInfo = strMPRIDInfo;
                }
                else
                {
                    // MPRID情報から生成
                    CreateMPRIDInfo();
                }
                //レジストリアクセス準備完了時にレジストリ情報置き換え
                if (instance != null && !Instance.RegistryAccessReady) { return; }

                // レジストリキー情報（メイン）の取得
                if (GetRegistKeyInfoMain(ref lRegistKeyInfoMain))
                {
                    // A successful read replaces the seeded placeholder list entirely.
                    _lRegistKeyInfoMain = lRegistKeyInfoMain;
                }
                else
                {
                    // A failed read leaves the main list empty, which routes the first consistency
                    // check to the installation destination code.
                    _lRegistKeyInfoMain.Clear();
                }
                //レジストリアクセス準備完了時にレジストリ情報置き換え
                if (instance != null && !Instance.RegistryAccessReady) { return; }

                // MPRID情報とインストール情報との整合性チェック
                if (_lRegistKeyInfoMain.Count == 0)
                {
                    // Characters at index 6 and 7 are taken as the MPRID destination. For example,
                    // "03" matches DestinationsCode 3. A string shorter than 8 characters throws
                    // here, and the outer catch ends the method before the options are read.
                    string mprdDestinations = _strMPRIDInfo.Substring(6, 2);
                    // "D2" pads to two digits, so 5 becomes "05" while -1 becomes "-01".
                    string installInfoDestinations = _instrallationInfo.DestinationsCode.ToString("D2");

                    if (!mprdDestinations.Equals(installInfoDestinations))
                    {
                        // MPRID情報から生成
                        CreateMPRIDInfo();
                        // The regenerated MPRID is reread so the field holds the new value. If the
                        // reread fails, the old value stays.
                        if (GetMPRIDInfo(ref strMPRIDInfo))
                        {
                            _strMPRIDInfo = strMPRIDInfo;
                        }
                    }
                }

                // MPRID情報とレジストリキー情報のメインとの整合性チェック
                if (_lRegistKeyInfoMain.Count > 0)
                {
                    // Runs only when main keys exist, so exactly one of the two checks applies on
                    // each call.
                    string mprdDestinations = _strMPRIDInfo.Substring(6, 2);

                    // Only the first main entry is compared, and only when its Category is 2.
                    // Other categories leave the MPRID untouched.
                    if (_lRegistKeyInfoMain[0].Category == 2)
                    {
                        // For example, Destinations 12 formats as "12". An MPRID slice of "07"
                        // would then trigger regeneration.
                        string registKeyDestinations = _lRegistKeyInfoMain[0].Destinations.ToString("D2");

                        // 指定条件を満たす場合は、MPRD情報を再作成する
                        if (!mprdDestinations.Equals(registKeyDestinations))
                        {
                            // MPRID情報から生成
                            CreateMPRIDInfo();
                            if (GetMPRIDInfo(ref strMPRIDInfo))
                            {
                                _strMPRIDInfo = strMPRIDInfo;
                            }
                        }
                    }
                }

                // レジストリキー情報（オプション）の取得
                if (GetRegistKeyInfoOption(ref lRegistKeyInfoOption))
                {
                    // Option keys are read last, so any early return or exception above leaves the
                    // previous option list in place.
                    _lRegistKeyInfoOption = lRegistKeyInfoOption;
                }
                else
                {
                    _lRegistKeyInfoOption.Clear();
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// 直接レジストリを取得してライセンスキー情報を取得する
        /// </summary>
        /// <param name="flag">true：セットアップキーを直接レジストリから取得/false：直接取得しない</param>
        public void GetRegistryDirect(bool flag = false)
        {
            // Same read order as GetRegistry, but it does not check the ready flag, gather
            // plugins, create a missing MPRID, or run the consistency checks, so each field simply
            // keeps its old value when its read fails.
            try
            {

                if (flag)
                {
                    // With flag set, the setup key is reread from the local registry, even on an
                    // object built for remote access.
                    ReadRegistryKey(_SoftwarePass + PRODUCT_TYPE_PASS_NO, LICENCE_KEY, "", ref _setupKey, true);
                }
                // 値初期化
                if (_setupKey == SETUP_DEFAULT_KEY)
                {
                    string getSetupKey = null;
                    // Uses the direct variant of the setup-key lookup. The current key is kept on
                    // failure.
                    if (GetSetupKeyDirect(ref getSetupKey))
                    {
                        _setupKey = getSetupKey;
                    }
                }

                // 取得情報の初期化
                DateTime startDate = DateTime.Now;
                InstallationInfo installInfo = new InstallationInfo();
                string strMPRIDInfo = string.Empty;
                List<RegistKeyInfoMain> lRegistKeyInfoMain = new List<RegistKeyInfoMain>();
                List<RegistKeyInfoOption> lRegistKeyInfoOption = new List<RegistKeyInfoOption>();

                // 利用開始日・製品タイプの取得
                if (GetStartDateDirect(ref startDate))
                {
                    // Each Direct helper reads the registry itself rather than going through the
                    // remote object.
                    _startDate = startDate;
                }

                // インストール情報の取得
                if (GetInstallationInfoFromRegstryDirect(ref installInfo))
                {
                    _instrallationInfo.ModelCode = installInfo.ModelCode;
                    _instrallationInfo.DestinationsCode = installInfo.DestinationsCode;
                }

                // インストール情報ファイルの情報を取得
                if (GetInstallationInfoFromXml(ref installInfo))
                {
                    // The XML step is shared with GetRegistry and has no direct variant.
                    _instrallationInfo.EncryptedVersion = installInfo.EncryptedVersion;
                    _instrallationInfo.ProductCategory = installInfo.ProductCategory;
                }

                // MPRID情報の取得
                if (GetMPRIDInfoDirect(ref strMPRIDInfo))
                {
                    // No CreateMPRIDInfo fallback here, so a failed read leaves _strMPRIDInfo as
                    // it was.
                    _strMPRIDInfo = strMPRIDInfo;
                }

                // レジストリキー情報（メイン）の取得
                if (GetRegistKeyInfoMainDirect(ref lRegistKeyInfoMain))
                {
                    // As in GetRegistry, the list is replaced whole on success and cleared on
                    // failure.
                    _lRegistKeyInfoMain = lRegistKeyInfoMain;
                }
                else
                {
                    _lRegistKeyInfoMain.Clear();
                }

                // レジストリキー情報（オプション）の取得
                if (GetRegistKeyInfoOptionDirect(ref lRegistKeyInfoOption))
                {
                    _lRegistKeyInfoOption = lRegistKeyInfoOption;
                }
                else
                {
                    _lRegistKeyInfoOption.Clear();
                }
            }
            catch (Exception e)
            {
            }

        }

        /// <summary>
        /// レジストリ作成
        /// </summary>
        /// <param name="strSetting">製品ID</param>
        /// <param name="select">識別フラグ</param>
        /// <param name="registrationDate">登録日</param>
        ///<returns></returns>
         public bool CreateRegistry(string strSetting, int select, DateTime registrationDate)
        {
            // The three-argument form used by the constructor. It forwards with a fixed third
            // argument of 1, so callers needing another value must call the four-argument
            // overload.
            return CreateRegistry(strSetting, select, 1, registrationDate);
        }

		#endregion メソッド
    }
}
